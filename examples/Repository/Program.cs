/*
 * Makes one call on the Repository.ClassRep COM object and prints its return value. The object is
 * created late-bound from its ProgID and cast to IClassRep. The url and credentials are the first
 * three arguments for every call, but they are passed in a different order to GetWebOrder than to
 * the other two methods.
 */
using System;
using System.Globalization;
using Microsoft.VisualBasic;

// Usage: RepositoryExample.exe url username password onhold desc company storexid terminalid
//        RepositoryExample.exe url username password status desc company storexid terminalid weborderref status(0|1) amountpaid
//        RepositoryExample.exe url username password order orderno
class Program
{
    static int Main(string[] args)
    {
        // Only five arguments are checked here. "onhold" reads up to args[7] and "status" up to
        // args[10], so shorter lists throw an uncaught IndexOutOfRangeException.
        if (args.Length < 5)
        {
            Console.WriteLine("usage: RepositoryExample url username password onhold desc company storexid terminalid");
            Console.WriteLine("       RepositoryExample url username password status desc company storexid terminalid weborderref status amountpaid");
            Console.WriteLine("       RepositoryExample url username password order orderno");
            return 2;
        }
        var rep = (Repository.IClassRep)Interaction.CreateObject("Repository.ClassRep");
        string url = args[0], username = args[1], password = args[2];
        switch (args[3])
        {
            case "onhold":
                // The url goes last here, after username and password.
                Console.WriteLine(rep.GetOrdersOnHold(args[4], args[5], args[6], args[7], username, password, url));
                break;
            case "status":
                // The amount is parsed with the invariant culture, so "12.50" reads as 12.5
                // whatever the machine's decimal separator.
                Console.WriteLine(rep.WebOrderStatus(args[4], args[5], args[6], args[7], args[8], int.Parse(args[9]),
                    double.Parse(args[10], CultureInfo.InvariantCulture), username, password, url));
                break;
            case "order":
                // In this call the url comes before username and password.
                Console.WriteLine(rep.GetWebOrder(args[4], url, username, password));
                break;
            default:
                Console.WriteLine("unknown call " + args[3]);
                return 2;
        }
        return 0;
    }
}
