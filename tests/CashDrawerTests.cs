/*
 * Drives the ValneRel.CashDrawer COM object through its OPOS calls and counts the kicks the test
 * service on the printer's port records, one line per kick, in the file that KICK_DRAWER_LOG
 * names. Each test writes the printer's registry values first and only then creates the object and
 * opens it. Counts are always compared with the count taken at the start of a test, because the
 * log file is shared by all tests.
 */
using System;
using System.IO;
using System.Threading;
using Microsoft.VisualBasic;
using Microsoft.Win32;
using ValneRel;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The OPOS cash-drawer service object (001) against the drawer stand-in (stubs/Kick) on the receipt printer's port.
    /// </summary>
    public class CashDrawerTests
    {
        /// <summary>
        /// Property indexes for GetPropertyNumber and SetPropertyNumber; ResultCode reads the
        /// outcome of the last property set.
        /// </summary>
        const int DeviceEnabled = 3, ResultCode = 6, CashDrawerOpened = 1001;

        static string Log => Environment.GetEnvironmentVariable("KICK_DRAWER_LOG");

        /// <summary>
        /// Gives zero while the log file does not exist yet, so the first test starts from zero.
        /// </summary>
        static int Kicks() => File.Exists(Log) ? File.ReadAllLines(Log).Length : 0;

        /// <summary>
        /// The ProgID under the ReceiptPrinter key names the POSPrinter service key written next,
        /// whose Port, Baudrate, Parity and Stop values the kick is expected to use.
        /// </summary>
        static CashDrawer_Interface CreateWithPrinter(string baudCode, string stopCode)
        {
            TestRegistry.Require();
            Registry.LocalMachine.CreateSubKey(@"SOFTWARE\LORROLIO\POSDevices\ReceiptPrinter\OPOS").SetValue("ProgID", "TestPrinter");
            RegistryKey printer = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\OLEforRetail\ServiceOPOS\POSPrinter\TestPrinter");
            printer.SetValue("", "TestPrinter");
            printer.SetValue("Port", Environment.GetEnvironmentVariable("KICK_DRAWER_PORT"));
            printer.SetValue("Baudrate", baudCode);
            printer.SetValue("Parity", "0");
            printer.SetValue("Stop", stopCode);
            return (CashDrawer_Interface)Interaction.CreateObject("ValneRel.CashDrawer");
        }

        static void WaitForKicks(int count)
        {
            // Polls at most 40 times 50 ms, two seconds, then waits 200 ms more so that one kick
            // too many would also reach the log before the exact count is asserted.
            for (int i = 0; i < 40 && Kicks() < count; i++) Thread.Sleep(50);
            Thread.Sleep(200);
        }

        [Fact]
        public void OpenDrawerKicksThePrinterPortWithItsRegistrySettingsAtMostOnceASecond()
        {
            var drawer = CreateWithPrinter("6", "3"); // codes: 9600 baud, two stop bits
            object co = null;
            int before = Kicks();
            Assert.Equal(0, drawer.OpenService("CashDrawer", "CashDrawer", ref co));
            Assert.Equal(0, drawer.ClaimDevice(1000));
            Assert.Equal(0, drawer.OpenDrawer());
            // A second OpenDrawer right after the first still returns 0 but must not add a second
            // line to the log.
            Assert.Equal(0, drawer.OpenDrawer());
            Assert.Equal(1, drawer.GetPropertyNumber(CashDrawerOpened));
            WaitForKicks(before + 1);
            string[] lines = File.ReadAllLines(Log);
            Assert.Equal(before + 1, lines.Length);
            Assert.Equal("9600 baud, 2 stop bits: ESC p 0 25 250", lines[before]);

            // Just over a second after the first kick, the next OpenDrawer must kick again.
            Thread.Sleep(1100);
            Assert.Equal(0, drawer.OpenDrawer());
            WaitForKicks(before + 2);
            Assert.Equal(before + 2, Kicks());
        }

        [Fact]
        public void OpenDrawerWhenClosedOrUnclaimedGivesTheOposCodeAndNoKick()
        {
            var drawer = CreateWithPrinter("7", "1");
            object co = null;
            int before = Kicks();
            Assert.Equal(101, drawer.OpenDrawer()); // OPOS_E_CLOSED
            drawer.OpenService("CashDrawer", "CashDrawer", ref co);
            Assert.Equal(103, drawer.OpenDrawer()); // OPOS_E_NOTCLAIMED
            Assert.Equal(0, drawer.GetPropertyNumber(CashDrawerOpened));
            // The wait gives a kick sent by mistake time to reach the log before the count is
            // compared.
            Thread.Sleep(300);
            Assert.Equal(before, Kicks());
        }

        [Fact]
        public void DeviceEnabledIsSetAndReadOnlyWhenOpen()
        {
            var drawer = CreateWithPrinter("7", "1");
            object co = null;
            drawer.SetPropertyNumber(DeviceEnabled, 0);
            Assert.Equal(106, drawer.GetPropertyNumber(ResultCode)); // OPOS_E_ILLEGAL while closed
            drawer.OpenService("CashDrawer", "CashDrawer", ref co);
            // After OpenService the same set gives ResultCode 0, and the value reads back both for
            // 0 and for 1.
            drawer.SetPropertyNumber(DeviceEnabled, 0);
            Assert.Equal(0, drawer.GetPropertyNumber(ResultCode));
            Assert.Equal(0, drawer.GetPropertyNumber(DeviceEnabled));
            drawer.SetPropertyNumber(DeviceEnabled, 1);
            Assert.Equal(1, drawer.GetPropertyNumber(DeviceEnabled));
        }
    }
}
