using System;
using Microsoft.VisualBasic;
using Microsoft.Win32;
using ValneRel;

// Opens the cash drawer as the POS's OPOS control does, through the service object ValneRel.CashDrawer.
// Usage: CashDrawer.exe [PRINTER PORT BAUD_CODE PARITY_CODE STOP_CODE]
// With arguments, the receipt printer's OPOS keys that the service object reads are written first.
class Program
{
    static void Main(string[] args)
    {
        if (args.Length >= 5)
        {
            Registry.LocalMachine.CreateSubKey(@"SOFTWARE\LORROLIO\POSDevices\ReceiptPrinter\OPOS").SetValue("ProgID", args[0]);
            RegistryKey printer = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\OLEforRetail\ServiceOPOS\POSPrinter\" + args[0]);
            printer.SetValue("", args[0]);
            printer.SetValue("Port", args[1]);
            printer.SetValue("Baudrate", args[2]);
            printer.SetValue("Parity", args[3]);
            printer.SetValue("Stop", args[4]);
        }
        var drawer = (CashDrawer_Interface)Interaction.CreateObject("ValneRel.CashDrawer");
        object co = null;
        Console.WriteLine("OpenService: " + drawer.OpenService("CashDrawer", "CashDrawer", ref co));
        Console.WriteLine("ClaimDevice: " + drawer.ClaimDevice(1000));
        drawer.SetPropertyNumber(3, 1); // DeviceEnabled
        Console.WriteLine("ResultCode: " + drawer.GetPropertyNumber(6));
        Console.WriteLine("OpenDrawer: " + drawer.OpenDrawer());
        Console.WriteLine("DrawerOpened: " + drawer.GetPropertyNumber(1001));
        Console.WriteLine("ReleaseDevice: " + drawer.ReleaseDevice());
        Console.WriteLine("CloseService: " + drawer.CloseService());
    }
}
