/*
 * Posts JSON through the CyteLix COM object, created by ProgID, passing all seven arguments in
 * order, then prints the returned body, the result code and the error text.
 */
using System;
using Microsoft.VisualBasic;

// Usage: CyteLixExample.exe url company key secret username password json
class Program
{
    static int Main(string[] args)
    {
        if (args.Length != 7)
        {
            Console.WriteLine("usage: CyteLixExample url company key secret username password json");
            return 2;
        }
        var cytelix = (CyteLix.ICyteLix)Interaction.CreateObject("CyteLix.CyteLix");
        int result;
        string error;
        string body = cytelix.PostData(args[0], args[1], args[2], args[3], args[4], args[5], args[6], out result, out error);
        Console.WriteLine("body: " + body);
        Console.WriteLine("result: " + result);
        Console.WriteLine("error: " + error);
        // Success depends only on a non-empty body; the result code is printed but never checked.
        return body.Length > 0 ? 0 : 1;
    }
}
