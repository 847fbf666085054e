using System;
using Microsoft.VisualBasic;
using SolviNor;

// Creates SolviNor.OBDAVIOCardClass1 as the POS does, sets the secret key and makes one call with the command-line
// arguments (the service URL comes from OSParam OBDAVIOServer of the store database):
//   KEY Check card dev merch oper reqID verCode amount
//   KEY CardInfo card dev merch oper reqID verCode
//   KEY WithDraw card dev merch oper reqID verCode receiptNumber amount totalamount
//   KEY Refill|Activate card dev merch oper reqID verCode receiptNumber cc amount
//   KEY RollBack card dev merch oper reqID verCode originalreqID comment
class Program
{
    static int Main(string[] a)
    {
        if (a.Length < 8)
        {
            Console.WriteLine("usage: SolviNorExample KEY Check|CardInfo|WithDraw|Refill|Activate|RollBack card dev merch oper reqID verCode ...");
            return 2;
        }
        ITCSCardClass1 card = (ITCSCardClass1)Interaction.CreateObject("SolviNor.OBDAVIOCardClass1");
        card.SecretKey(a[0]);
        string c = a[2], dev = a[3], merch = a[4], oper = a[5], req = a[6], ver = a[7];
        int rc, status, cardstatus = -1, transremaining = -1, refillsremaining = -1;
        string remark, currency = "", expiredate = "";
        long credit = -1, initialvalue = -1, minvalue = -1, maxvalue = -1;
        switch (a[1])
        {
            case "Check":
                rc = card.Check(c, dev, merch, oper, req, ver, long.Parse(a[8]), out status, out remark);
                break;
            case "CardInfo":
                rc = card.CardInfo(c, dev, merch, oper, req, ver, out cardstatus, out currency, out credit, out initialvalue, out minvalue, out maxvalue, out transremaining, out refillsremaining, out expiredate, out status, out remark);
                break;
            case "WithDraw":
                rc = card.WithDraw(c, dev, merch, oper, req, ver, a[8], long.Parse(a[9]), long.Parse(a[10]), out cardstatus, out currency, out credit, out initialvalue, out minvalue, out maxvalue, out transremaining, out refillsremaining, out expiredate, out status, out remark);
                break;
            case "Refill":
                rc = card.Refill(c, dev, merch, oper, req, ver, a[8], int.Parse(a[9]), long.Parse(a[10]), out cardstatus, out currency, out credit, out initialvalue, out minvalue, out maxvalue, out transremaining, out refillsremaining, out expiredate, out status, out remark);
                break;
            case "Activate":
                rc = card.Activate(c, dev, merch, oper, req, ver, a[8], int.Parse(a[9]), long.Parse(a[10]), out cardstatus, out currency, out credit, out initialvalue, out minvalue, out maxvalue, out transremaining, out refillsremaining, out expiredate, out status, out remark);
                break;
            case "RollBack":
                rc = card.RollBack(c, dev, merch, oper, req, ver, a[8], a[9], out cardstatus, out currency, out credit, out initialvalue, out minvalue, out maxvalue, out transremaining, out refillsremaining, out expiredate, out status, out remark);
                break;
            default:
                Console.WriteLine("unknown call " + a[1]);
                return 2;
        }
        Console.WriteLine($"{a[1]} returned {rc}: status={status} remark={remark}");
        Console.WriteLine($"cardstatus={cardstatus} currency={currency} credit={credit} initial={initialvalue} min={minvalue} max={maxvalue} transactions={transremaining} refills={refillsremaining} expires={expiredate}");
        return 0;
    }
}
