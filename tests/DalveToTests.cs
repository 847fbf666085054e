/*
 * Calls DalveTo's Balance and WithDraw through its COM ProgID and checks the points against the
 * ledger, the error log and the argument checks. It also raises the MINOLORTalker wrapper's
 * TransactionComplete event directly. The tests share one ledger, so each withdrawal test reads
 * the balance first and asserts against that reading.
 */
using System;
using System.ComponentModel;
using System.Configuration;
using System.IO;
using AxDalnoLin;
using DalveTo;
using Microsoft.VisualBasic;
using Xunit;

namespace Tests
{
    /// <summary>
    /// DalveTo (013) through its hidden form and the MINOLORTalker control (003, 006) on the stand-in
    /// (stubs/MINOLORTalker) with the points ledger of stubs/MINOLORTalker/ledger.txt; the host is Tests.dll.config's.
    /// </summary>
    public class DalveToTests
    {
        /// <summary>
        /// Card numbers of 19 and 14 digits; the 19-digit card holds 1200 points, and only the
        /// 14-digit card is withdrawn from.
        /// </summary>
        const string Swiped = "6012345678901234567", Keyed = "12345678901234";
        const string LogPath = @"C:\LORROLIO\Logs\BrineLix.log";

        static IDalveTo Create() => (IDalveTo)Interaction.CreateObject("DalveTo.DalveTo");

        /// <summary>
        /// Asserts result code 0 before the out value is used, so a failed lookup fails the test
        /// instead of passing on a balance of 0.
        /// </summary>
        static long BalanceOf(IDalveTo loyalty, string card)
        {
            long balance;
            Assert.Equal(0, loyalty.Balance(card, 10, 2, 1, out balance));
            return balance;
        }

        [Fact]
        public void BalanceOfAKnownCard()
        {
            Assert.Equal(1200, BalanceOf(Create(), Swiped));
        }

        [Fact]
        public void WithDrawWithinTheBalanceRedeemsThePoints()
        {
            var loyalty = Create();
            long before = BalanceOf(loyalty, Keyed), oldBalance, newBalance;
            // With before = B, a withdrawal of 100 reports B as the old and B − 100 as the new
            // balance, and a fresh Balance call must show the same.
            Assert.Equal(0, loyalty.WithDraw(Keyed, 10, 2, 2, 100, out oldBalance, out newBalance));
            Assert.Equal(before, oldBalance);
            Assert.Equal(before - 100, newBalance);
            Assert.Equal(before - 100, BalanceOf(loyalty, Keyed));
        }

        [Fact]
        public void WithDrawAboveTheBalanceGivesCode6AndLogsTheFailure()
        {
            var loyalty = Create();
            long before = BalanceOf(loyalty, Keyed), oldBalance, newBalance;
            // Form1 creates its log folder as one name "C:\LORROLIO\Logs", but under MONO_IOMAP (test.sh) the file
            // path's backslashes are folders: give the log that folder, as the store machine has it.
            Directory.CreateDirectory("C:/LORROLIO/Logs");
            int lines = 0;
            // A missing or unreadable log counts as zero lines.
            try { lines = File.ReadAllLines(LogPath).Length; } catch (IOException) { } // File.Exists does not map the path
            // One point more than the balance is refused, and both out balances stay at the
            // balance read before.
            Assert.Equal((int)RETURNCODES.OLLT_HOST_ERR_REQUEST_INVALID, loyalty.WithDraw(Keyed, 10, 2, 3, before + 1, out oldBalance, out newBalance));
            Assert.Equal(before, oldBalance);
            Assert.Equal(before, newBalance);
            string[] log = File.ReadAllLines(LogPath);
            Assert.Equal(lines + 1, log.Length);
            // The card number is logged masked: ten asterisks and the last four of its 14 digits.
            Assert.Contains("[Error] Form.WithDraw(\"**********1234\", 10, 2, 3, " + (before + 1) + ") -> ResultCode = 6", log[lines]);
        }

        [Fact]
        public void WrongArgumentsAreRefusedBeforeTheControl()
        {
            var loyalty = Create();
            long balance, oldBalance, newBalance;
            // A 13-digit card gives -20, a zero second argument -23, and a zero third argument in
            // WithDraw -24.
            Assert.Equal(-20, loyalty.Balance("1234567890123", 10, 2, 1, out balance));
            Assert.Equal(-23, loyalty.Balance(Keyed, 0, 2, 1, out balance));
            Assert.Equal(-24, loyalty.WithDraw(Keyed, 10, 0, 1, 5, out oldBalance, out newBalance));
        }

        [Fact]
        public void TransactionCompleteReachesTheWrapperEvent()
        {
            var talker = new AxMINOLORTalker();
            ((ISupportInitialize)talker).BeginInit();
            ((ISupportInitialize)talker).EndInit();
            object sender = null;
            talker.TransactionComplete += (s, e) => sender = s;
            talker.HostAddress = ConfigurationManager.AppSettings["HostAddress"];
            Assert.Equal(0, talker.StartTransaction());
            talker.CardNumber = Swiped;
            Assert.Equal(0, talker.SetBalanceRequest());
            Assert.Equal(0, talker.SendTransaction(-1));
            // The event must already have fired when SendTransaction returns, with the wrapper
            // itself as sender.
            Assert.Same(talker, sender);
            Assert.Equal(0, talker.EndTransaction());
            talker.Dispose();
        }
    }
}
