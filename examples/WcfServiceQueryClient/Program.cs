/*
 * Makes one call on the WcfServiceQueryClient2 COM object, created late-bound from its ProgID. The
 * finally block calls Stop once the object exists, even when a call throws. Exceptions are not
 * caught, so after Stop they end the program. The "commit" command chains two calls: the text that
 * ExecuteQueryReader returns through result is passed to CommitXMLToDB.
 */
using System;
using System.Globalization;
using Microsoft.VisualBasic;

// Usage: WcfServiceQueryClientExample.exe test | direct | lasterror
//        WcfServiceQueryClientExample.exe query "SQL or <CACHE ID=.. TIMEOUT=..>SQL</CACHE>"
//        WcfServiceQueryClientExample.exe commit "SQL"      (runs the query, then loads its result into a ## table)
//        WcfServiceQueryClientExample.exe prefetch callerTerminalId storeId terminalId yyyy-MM-dd transactionNumber occurenceNumber
class Program
{
    static int Main(string[] args)
    {
        // With no arguments, the program exits before the COM object is created, so Stop is never
        // needed on this path.
        if (args.Length == 0)
        {
            Console.WriteLine("usage: WcfServiceQueryClientExample test|direct|lasterror|query SQL|commit SQL|prefetch caller store terminal date number occurence");
            return 2;
        }
        var client = (WcfServiceQueryClient.IWcfServiceQueryClient)Interaction.CreateObject("WcfServiceQueryClient.WcfServiceQueryClient2");
        try
        {
            string result, table;
            switch (args[0])
            {
                case "test":
                    Console.WriteLine("TestConnection: " + client.TestConnection());
                    break;
                case "direct":
                    Console.WriteLine("TestConnectionDirect: " + client.TestConnectionDirect());
                    break;
                case "lasterror":
                    Console.WriteLine("GetLastErrorMessage: " + client.GetLastErrorMessage());
                    break;
                case "query":
                    // The method's return value is printed first, then the result text it set. A
                    // missing SQL argument throws IndexOutOfRangeException, and Stop still runs.
                    Console.WriteLine("ExecuteQueryReader: " + client.ExecuteQueryReader(args[1], out result));
                    Console.WriteLine(result);
                    break;
                case "commit":
                    Console.WriteLine("ExecuteQueryReader: " + client.ExecuteQueryReader(args[1], out result));
                    // The query text is passed on unchecked, even when ExecuteQueryReader reports
                    // a failure.
                    Console.WriteLine("CommitXMLToDB: " + client.CommitXMLToDB(result, out table));
                    Console.WriteLine("table: " + table);
                    break;
                case "prefetch":
                    // The date must match yyyy-MM-dd exactly, or ParseExact throws
                    // FormatException. The transaction number stays a string. The occurrence
                    // number must fit a short, -32768 to 32767, or the parse throws
                    // OverflowException.
                    Console.WriteLine("PrefetchTransactionInfo: " + client.PrefetchTransactionInfo(int.Parse(args[1]), int.Parse(args[2]),
                        int.Parse(args[3]), DateTime.ParseExact(args[4], "yyyy-MM-dd", CultureInfo.InvariantCulture), args[5], short.Parse(args[6])));
                    break;
                default:
                    Console.WriteLine("unknown call " + args[0]);
                    // Returning from inside the try still runs the finally, so Stop is called for
                    // an unknown command too.
                    return 2;
            }
        }
        finally
        {
            client.Stop();
        }
        // Exit code 0 means only that no exception was thrown. What the called method reported is
        // visible only in the printed output.
        return 0;
    }
}
