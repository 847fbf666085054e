using System;
using GiftCardLib;
using Microsoft.VisualBasic;

// Creates GiftCardLib.Class1 as the POS does and makes one call with the command-line arguments; the service is the
// default URL of 023's ASMX client:
//   Check|WithDraw|Refill|Balance|Activate card dev merch oper amount
class Program
{
    static int Main(string[] a)
    {
        if (a.Length < 6)
        {
            Console.WriteLine("usage: GiftCardLibExample Check|WithDraw|Refill|Balance|Activate card dev merch oper amount");
            return 2;
        }
        IClass1 card = (IClass1)Interaction.CreateObject("GiftCardLib.Class1");
        long amount = long.Parse(a[5]), balance = 0;
        string remark;
        int rc;
        switch (a[0])
        {
            case "Check": rc = card.Check(a[1], a[2], a[3], a[4], amount, out remark); break;
            case "WithDraw": rc = card.WithDraw(a[1], a[2], a[3], a[4], amount, out remark); break;
            case "Refill": rc = card.Refill(a[1], a[2], a[3], a[4], amount, out remark); break;
            case "Activate": rc = card.Activate(a[1], a[2], a[3], a[4], amount, out remark); break;
            case "Balance": rc = card.Balance(a[1], a[2], a[3], a[4], amount, out balance, out remark); Console.WriteLine($"balance={balance}"); break;
            default: Console.WriteLine("unknown call " + a[0]); return 2;
        }
        Console.WriteLine($"{a[0]} returned {rc}: {remark}");
        return 0;
    }
}
