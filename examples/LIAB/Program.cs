/*
 * Runs one call on the ValriLix.LIAB COM object and prints what comes back. The object is created
 * late-bound from its registered ProgID and used through the ILIAB interface. The first argument
 * chooses the call, and arguments one to four always go in as url, user, password and card. The
 * three transaction calls and Purchase also share one timestamp, the same source and operator
 * values, and refpos.
 */
using System;
using Microsoft.VisualBasic;
using ValriLix;

// Creates ValriLix.LIAB as the POS does and makes one call with the command-line arguments:
//   CheckCard|GetCustomer url user password card [secretKey]
//   ActivateCard|Refund|Reload url user password card amount refpos
//   Purchase url user password card amount refpos [PIN] [secretKey] [receiptXml]
class Program
{
    static int Main(string[] a)
    {
        // Five arguments cover only the call name and the four shared values. With fewer, the
        // program exits with 2 before any COM object is created.
        if (a.Length < 5)
        {
            Console.WriteLine("usage: LIABExample CheckCard|GetCustomer|ActivateCard|Purchase|Refund|Reload url user password card [amount refpos] ...");
            return 2;
        }
        ILIAB liab = (ILIAB)Interaction.CreateObject("ValriLix.LIAB");
        // A missing optional argument becomes "", so a GetCustomer call without a secret key
        // passes an empty string in its place.
        string Arg(int i) => a.Length > i ? a[i] : "";
        // The "s" format is the sortable local time yyyy-MM-ddTHH:mm:ss, with no time-zone offset.
        string now = DateTime.Now.ToString("s");
        // A seventh argument that is not a number throws FormatException, which nothing here
        // catches. Without a seventh argument, refpos is 0.
        long refpos = a.Length > 6 ? long.Parse(a[6]) : 0;
        string sResult;
        int rc;
        switch (a[0])
        {
            case "CheckCard":
                rc = liab.CheckCard(a[1], a[2], a[3], a[4], out bool active, out bool hasPIN, out bool pinNumeric, out string value,
                    out string actMin, out string actMax, out string purMin, out string purMax, out string brand, out sResult);
                Console.WriteLine($"activated={active} hasPIN={hasPIN} PINisNumeric={pinNumeric} value={value} activate={actMin}..{actMax} purchase={purMin}..{purMax} brand={brand}");
                break;
            case "GetCustomer":
                rc = liab.GetCustomer(a[1], a[2], a[3], a[4], out string client, out sResult, Arg(5), out bool rejected);
                Console.WriteLine($"clientNumber={client} rejected={rejected}");
                break;
            case "ActivateCard":
                // The amount in a[5] is passed unparsed as a string. Calls that need it fail with
                // IndexOutOfRangeException when it is absent.
                rc = liab.ActivateCard(a[1], a[2], a[3], a[4], a[5], now, 1, "example", refpos, out sResult);
                break;
            case "Purchase":
                // In Purchase, refpos fills two argument positions. Arg(7), Arg(8) and Arg(9) fall
                // back to "" when the PIN, secret key or receipt is omitted.
                rc = liab.Purchase(a[1], a[2], a[3], a[4], a[5], Arg(7), refpos, now, 1, "example", refpos, out sResult, Arg(8), Arg(9));
                break;
            case "Refund":
                rc = liab.Refund(a[1], a[2], a[3], a[4], a[5], now, 1, "example", refpos, out sResult);
                break;
            case "Reload":
                rc = liab.Reload(a[1], a[2], a[3], a[4], a[5], now, 1, "example", refpos, out sResult);
                break;
            default:
                Console.WriteLine("unknown call " + a[0]);
                return 2;
        }
        // The exit code is 0 whatever rc says, so the caller must read rc from this line.
        Console.WriteLine($"{a[0]} returned {rc}: {sResult}");
        return 0;
    }
}
