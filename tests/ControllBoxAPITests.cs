using System;
using System.Runtime.InteropServices;
using DorroLia;
using Xunit;

namespace Tests
{
    /// <summary>
    /// ControllBoxAPI (002) against the CleanCash control-unit stand-in (stubs/CleanCash) on its pty.
    /// </summary>
    public class ControllBoxAPITests
    {
        static ControllBoxAPI Open()
        {
            var box = new ControllBoxAPI();
            box.SetOpenComPort(Environment.GetEnvironmentVariable("CLEANCASH_PORT"));
            Assert.Equal(0, box.CheckErrorComm);
            return box;
        }

        static void Accepted(ControllBoxAPI box)
        {
            Assert.False(box.CheckErrorOrWarning, box.CheckErrorMessage);
        }

        [Fact]
        public void OpeningAPortThatDoesNotExistGivesCommError1()
        {
            var box = new ControllBoxAPI();
            box.SetOpenComPort("/nonexistent/COM99");
            Assert.Equal(1, box.CheckErrorComm);
            Assert.False(string.IsNullOrEmpty(box.CheckErrorMessage));
            Assert.True(box.CheckErrorOrWarning);
            box.ClosePort(); // after a failed open too
        }

        [Fact]
        public void AWholeReceiptIsAcceptedFrameByFrameAndSigned()
        {
            var box = Open();
            try
            {
                box.SendStatusInformationRequest("SIR");
                Accepted(box);
                Assert.Equal("OK", box.GetSIRMess);
                box.SendIdentityRequest("IR");
                Accepted(box);
                Assert.StartsWith("MANID:", box.GetIQMess);
                box.SendStartReceipt("SR");
                Accepted(box);
                box.SendReceiptheader("201612131200", 1001, "POS1", "7", "1", "5560000000", "25,00", "0,00", "normal",
                    "25,00;5,00", "", "", "");
                Accepted(box);
                // 226 characters of description make the RI frame 256 bytes long, length field "100".
                box.SendReceiptItem("1", "0", "0", "1", "25,00", "1", new string('A', 226));
                Accepted(box);
                box.SendReceiptItem("2", "0", "0", "1", "0,00", "1", "Kaffe p\u00e5"); // length and checksum count the bytes sent
                Accepted(box);
                box.SendReceiptExtraSum(new[] { "0,00", "", "0,00" });
                Accepted(box);
                box.SendPaymentInformation(new[] { "SEK;20,00", "MC;5,00" });
                Accepted(box);
                Assert.Equal("OK", box.GetACKMess);
                box.SendSignatureRequest("SI");
                Accepted(box);
                Assert.Matches("^[0-9A-F]{40}$", box.GetSQMess);
            }
            finally { box.ClosePort(); }
        }

        [Fact]
        public void ANakAnswerSetsTheBoxErrorAndItsText()
        {
            var box = Open();
            try
            {
                box.SendStartReceipt("SR");
                box.SendReceiptItem("1", "0", "0", "1", "25,00", "1", "Coffee"); // no receipt header yet
                Assert.Equal(4, box.CheckErrorBox);
                Assert.Equal("Invalid sequense", box.CheckErrorMessage);
                Assert.True(box.CheckErrorOrWarning);
            }
            finally { box.ClosePort(); }
        }

        [DllImport("libc")] static extern int posix_openpt(int flags);
        [DllImport("libc")] static extern int grantpt(int fd);
        [DllImport("libc")] static extern int unlockpt(int fd);
        [DllImport("libc")] static extern IntPtr ptsname(int fd);
        [DllImport("libc")] static extern int close(int fd);

        [Fact]
        public void NoAnswerGivesTheNoContactCode()
        {
            // A port whose other end is held but never answers: a control unit that is switched off.
            int master = posix_openpt(2 | 0x100); // O_RDWR | O_NOCTTY
            Assert.True(master >= 0 && grantpt(master) == 0 && unlockpt(master) == 0);
            var box = new ControllBoxAPI();
            try
            {
                box.SetOpenComPort(Marshal.PtrToStringAnsi(ptsname(master)));
                Assert.Equal(0, box.CheckErrorComm);
                // SIR reads only what is buffered; the other requests call ReadExisting on an empty port, which under
                // Mono waits for data with no end instead of returning "".
                box.SendStatusInformationRequest("SIR");
                Assert.Equal(41, box.CheckErrorBox);
                Assert.Equal("Ingen kontakt", box.CheckErrorMessage);
                box.ClosePort();
            }
            finally { close(master); }
        }
    }
}
