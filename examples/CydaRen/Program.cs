// Example for 015 CydaRen: grant the Users group rights on a folder: FOLDER [Read|FullControl].
// Windows ACLs only; elsewhere it prints the error the code reports.
using System;
using Garranix.Classes;

class Program
{
    static int Main(string[] args)
    {
        try
        {
            var rights = args.Length > 1 ? (AccessRights)Enum.Parse(typeof(AccessRights), args[1], true) : AccessRights.Read;
            CydaRen.SetDirectorySecurity(args[0], rights, true);
            Console.WriteLine("SetDirectorySecurity: done");
            return 0;
        }
        catch (Exception ex)
        {
            Console.WriteLine("Error: " + ex.GetType().Name + ": " + ex.Message);
            return 1;
        }
    }
}
