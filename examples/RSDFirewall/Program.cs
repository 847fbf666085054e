// Example for 004 RSDFirewall: NAME PORT PROGRAM. Opens the port, allows the program, enables file and printer
// sharing, turns the firewall on, allows ping, then removes what it added, printing each result. On an OS version of
// 6 or more RSDFirewall takes the Vista path, which runs on Windows only: there each call logs why and reports false.
using System;
using Garranix.Classes;

class Program
{
    static void Main(string[] args)
    {
        string name = args.Length > 0 ? args[0] : "Example";
        int port = args.Length > 1 ? int.Parse(args[1]) : 8080;
        string program = args.Length > 2 ? args[2] : typeof(Program).Assembly.Location;

        Console.WriteLine("AddPort: " + RSDFirewall.AddPort(name, port));
        Console.WriteLine("AddProgram: " + RSDFirewall.AddProgram(name, program));
        Console.WriteLine("EnableService: " + RSDFirewall.EnableService(Garranix.Classes.Xp.ServiceType.FileAndPrint));
        Console.WriteLine("SetFirewallState: " + RSDFirewall.SetFirewallState(true));
        Console.WriteLine("AllowPing: " + RSDFirewall.AllowPing());
        Console.WriteLine("RemovePort: " + RSDFirewall.RemovePort(name, port));
        Console.WriteLine("RemoveProgram: " + RSDFirewall.RemoveProgram(name, program));
    }
}
