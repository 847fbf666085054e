// Example for 012 RSDRegister: register (or with /u unregister) a COM/.NET file: [/u] FILE.
// RegAsm, InstallUtil and regsvr32 exist only on Windows; elsewhere it prints the error the code reports.
using System;
using Garranix.Classes;

class Program
{
    static int Main(string[] args)
    {
        bool unregister = args.Length > 1 && args[0] == "/u";
        string file = args[args.Length - 1];
        try
        {
            bool result = unregister ? RSDRegister.UnRegisterFile(file) : RSDRegister.RegisterFile(file);
            Console.WriteLine((unregister ? "UnRegisterFile: " : "RegisterFile: ") + result);
            return result ? 0 : 1;
        }
        catch (Exception ex)
        {
            Console.WriteLine("Error: " + ex.GetType().Name + ": " + ex.Message);
            return 1;
        }
    }
}
