/*
 * Runs the card client's operations (Activate, Check, CardInfo, WithDraw, Refill, RollBack)
 * against cards 7001 to 7006 and checks return codes, status outputs and credit. The merchant and
 * secret key come from environment variables. Each test builds a fresh client through Card, and
 * every call gets a new GUID as its request id. Balance-changing tests read the card's credit
 * first through Credit and assert relative to it, so they hold whatever credit earlier calls left
 * on the card.
 */
using System;
using SolviNor;
using Xunit;

namespace Tests
{
    /// <summary>
    /// SolviNor.OBDAVIOCardClass1 against the OBDAVIO stand-in (stubs/OBDAVIO, cards 70xx of its cards.csv), found through
    /// OSParam OBDAVIOServer of the store database.
    /// </summary>
    public class SolviNorTests
    {
        static string Merchant => Environment.GetEnvironmentVariable("OBDAVIO_MERCHANT");
        static string Key => Environment.GetEnvironmentVariable("OBDAVIO_KEY");
        /// <summary>
        /// Every call yields a distinct request id. The RollBack test keeps one of them to name the
        /// withdrawal it undoes.
        /// </summary>
        static string Req() => Guid.NewGuid().ToString();

        /// <summary>
        /// A null key falls back to the environment key. Passing "wrong" is how the access-error
        /// test reaches the failure path.
        /// </summary>
        static OBDAVIOCardClass1 Card(string key = null)
        {
            TestRegistry.Require();
            var c = new OBDAVIOCardClass1();
            c.SecretKey(key ?? Key);
            return c;
        }

        static long Credit(string card)
        {
            // Only the credit output is kept, and the return code is ignored. On a failed call the
            // value is whatever the method sets, for example -1 on a key error.
            Card().CardInfo(card, "D1", Merchant, "O1", Req(), "", out _, out _, out long credit, out _, out _, out _, out _, out _, out _, out _, out _);
            return credit;
        }

        [Fact]
        public void ActivateMakesARegisteredCardActiveWithTheAmount()
        {
            // The call returns 0 and a credit equal to the 2500 argument.
            int rc = Card().Activate("7001", "D1", Merchant, "O1", Req(), "", "R-1", 0, 2500, out int cardstatus, out string currency, out long credit,
                out _, out _, out _, out _, out _, out _, out _, out _);
            Assert.Equal(0, rc);
            Assert.Equal(2, cardstatus); // Active
            Assert.Equal("EUR", currency);
            Assert.Equal(2500, credit);
        }

        [Fact]
        public void CheckOfARegisteredCardSucceeds()
        {
            Assert.Equal(0, Card().Check("7003", "D1", Merchant, "O1", Req(), "", 100, out int status, out _));
            Assert.Equal(0, status);
        }

        [Fact]
        public void CheckOfACardNotRegisteredGivesStatusError221()
        {
            Assert.Equal(3, Card().Check("7002", "D1", Merchant, "O1", Req(), "", 100, out int status, out _));
            Assert.Equal(221, status);
        }

        [Fact]
        public void CardInfoGivesTheCardsValues()
        {
            int rc = Card().CardInfo("7002", "D1", Merchant, "O1", Req(), "", out int cardstatus, out string currency, out long credit, out long initial,
                out long min, out long max, out int transactions, out int refills, out string expires, out _, out _);
            Assert.Equal(0, rc);
            // Packing the seven numeric outputs into one long array lets a single assertion
            // compare them in order.
            Assert.Equal(new long[] { 2, 5000, 5000, 1000, 50000, 10, 5 }, new long[] { cardstatus, credit, initial, min, max, transactions, refills });
            Assert.Equal("EUR", currency);
            // The expiry string is compared through ToShortDateString, so the expected text
            // follows the current culture's short date format.
            Assert.Equal(new DateTime(2030, 12, 31).ToShortDateString(), expires);
        }

        [Fact]
        public void WithDrawWithinTheCreditTakesItOffTheCard()
        {
            long before = Credit("7005");
            Assert.Equal(0, Card().WithDraw("7005", "D1", Merchant, "O1", Req(), "", "R-2", 500, 500, out _, out _, out long credit,
                out _, out _, out _, out _, out _, out _, out _, out _));
            // For example, a starting credit of 5000 must come back as 4500.
            Assert.Equal(before - 500, credit);
        }

        [Fact]
        public void WithDrawOverTheCreditGivesCreditError()
        {
            long before = Credit("7005");
            // Asking one more than the whole credit returns 2 and leaves the credit output
            // unchanged.
            Assert.Equal(2, Card().WithDraw("7005", "D1", Merchant, "O1", Req(), "", "R-3", before + 1, before + 1, out _, out _, out long credit,
                out _, out _, out _, out _, out _, out _, out _, out _));
            Assert.Equal(before, credit);
        }

        [Fact]
        public void RefillAddsToTheCredit()
        {
            long before = Credit("7004");
            Assert.Equal(0, Card().Refill("7004", "D1", Merchant, "O1", Req(), "", "R-4", 1, 700, out _, out _, out long credit,
                out _, out _, out _, out _, out _, out _, out _, out _));
            Assert.Equal(before + 700, credit);
        }

        [Fact]
        public void RollBackOfAWithDrawRestoresTheCredit()
        {
            long before = Credit("7006");
            // The withdrawal's own request id is passed to RollBack as the request to undo, while
            // RollBack itself gets a fresh id.
            string withdraw = Req();
            Assert.Equal(0, Card().WithDraw("7006", "D1", Merchant, "O1", withdraw, "", "R-5", 1000, 1000, out _, out _, out _,
                out _, out _, out _, out _, out _, out _, out _, out _));
            Assert.Equal(0, Card().RollBack("7006", "D1", Merchant, "O1", Req(), "", withdraw, "wrong amount", out _, out _, out long credit,
                out _, out _, out _, out _, out _, out _, out _, out _));
            Assert.Equal(before, credit);
        }

        [Fact]
        public void AWrongSecretKeyGivesAccessError()
        {
            Assert.Equal(1, Card("wrong").CardInfo("7002", "D1", Merchant, "O1", Req(), "", out _, out _, out long credit,
                out _, out _, out _, out _, out _, out _, out _, out _));
            // A rejected key gives return code 1 and a credit output of -1.
            Assert.Equal(-1, credit);
        }

        [Fact]
        public void CalculateSHA1GivesUpperCaseHex()
        {
            // The expected value is the SHA-1 digest of "abc" as 40 upper-case hex digits.
            Assert.Equal("A9993E364706816ABA3E25717850C26C9CD0D89D", new OBDAVIOCardClass1().CalculateSHA1("abc"));
        }
    }
}
