/*
 * Sends one receipt through the control unit in a fixed order: open the port, then status,
 * identity, start, header, item, extra sums, payment, signature, and finally close. After each
 * step it prints the box's answer and error state. The exit code is 2 for missing arguments, and 1
 * when the port fails to open or the last step leaves an error or warning; otherwise it is 0.
 */
using System;
using DorroLia;

// One whole receipt through the CleanCash control unit on a serial port.
// Usage: ControllBox.exe PORT RECEIPT_ID DESCRIPTION AMOUNT   (e.g. COM3 1001 Coffee 25,00)
class Program
{
    static ControllBoxAPI box = new ControllBoxAPI();

    static void Print(string step, string answer)
    {
        Console.WriteLine("{0}: {1} (comm {2}, box {3}{4})", step, answer, box.CheckErrorComm, box.CheckErrorBox,
            box.CheckErrorOrWarning ? ", " + box.CheckErrorMessage : "");
    }

    static int Main(string[] args)
    {
        if (args.Length < 4)
        {
            Console.Error.WriteLine("usage: ControllBox.exe PORT RECEIPT_ID DESCRIPTION AMOUNT");
            return 2;
        }
        box.SetOpenComPort(args[0]);
        Print("open " + args[0], "");
        // Only a failed open stops the run early; all later steps run even after an error.
        if (box.CheckErrorComm != 0) return 1;
        box.SendStatusInformationRequest("SIR");
        Print("status", box.GetSIRMess);
        box.SendIdentityRequest("IR");
        Print("identity", box.GetIQMess);
        box.SendStartReceipt("SR");
        Print("start", box.GetACKMess);
        // args[3] is passed as text in several places, so it must use the same comma-decimal form
        // as the fixed "0,00" sums.
        box.SendReceiptheader(DateTime.Now.ToString("yyyyMMddHHmm"), long.Parse(args[1]), "POS1", "1", "1", "5560000000",
            args[3], "0,00", "normal", "25,00;" + args[3], "", "", "");
        Print("header", box.GetACKMess);
        box.SendReceiptItem("1", "0", "0", "1", args[3], "1", args[2]);
        Print("item", box.GetACKMess);
        box.SendReceiptExtraSum(new[] { "0,00", "0,00" });
        Print("extra sums", box.GetACKMess);
        box.SendPaymentInformation(new[] { "SEK;" + args[3] });
        Print("payment", box.GetACKMess);
        box.SendSignatureRequest("SI");
        Print("signature", box.GetSQMess);
        box.ClosePort();
        return box.CheckErrorOrWarning ? 1 : 0;
    }
}
