// Example for 010 Retry and ExceptionHander: an action that fails twice, then succeeds.
// Arguments: [INTERVAL_SECONDS] [RETRY_COUNT] (defaults 1 and 3).
using System;
using Garranix.Classes;

class Program
{
    static void Main(string[] args)
    {
        int interval = args.Length > 0 ? int.Parse(args[0]) : 1;
        int count = args.Length > 1 ? int.Parse(args[1]) : 3;
        int tries = 0;
        string result = ExceptionHander.Catch(() => Retry.OnEx(interval, count, () =>
        {
            tries++;
            if (tries < 3)
                throw new InvalidOperationException("try " + tries + " failed");
            return "succeeded on try " + tries;
        }), "gave up after " + count + " tries");
        Console.WriteLine(result);
    }
}
