using System;
using DalveTo;
using Microsoft.VisualBasic;

// Loyalty balance and withdraw through DalveTo.DalveTo, as the POS calls it (run under xvfb-run: it hosts a form).
// Usage: DalveToExample.exe CARD SITE TERMINAL AMOUNT
class Program
{
    [STAThread]
    static void Main(string[] args)
    {
        var loyalty = (IDalveTo)Interaction.CreateObject("DalveTo.DalveTo");
        int site = int.Parse(args[1]);
        short terminal = short.Parse(args[2]);
        long balance, oldBalance, newBalance;
        int code = loyalty.Balance(args[0], site, terminal, 1, out balance);
        Console.WriteLine("Balance: {0} ({1}), points {2}", code, (RETURNCODES)code, balance);
        code = loyalty.WithDraw(args[0], site, terminal, 2, long.Parse(args[3]), out oldBalance, out newBalance);
        Console.WriteLine("WithDraw: {0} ({1}), points {2} -> {3}", code, (RETURNCODES)code, oldBalance, newBalance);
    }
}
