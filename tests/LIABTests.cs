/*
 * Calls each ValriLix.LIAB operation against the gift-card test service at VALRILIX_URL, with one
 * card per behaviour from 6001 to 6007, and checks balances through CheckCard. Cards 6004 and 6005
 * are used by several tests, so those tests read the value first and assert against it. Each
 * transaction carries the current time and a fresh RefPos reference. The last test also counts
 * rows in the store database that the registry names.
 */
using System;
using System.Data.SqlClient;
using System.Globalization;
using Microsoft.Win32;
using ValriLix;
using Xunit;

namespace Tests
{
    /// <summary>
    /// ValriLix.LIAB against the giftcard_6_4 stand-in (stubs/ValriLix, cards in stubs/ValriLix/cards.csv).
    /// </summary>
    public class LIABTests
    {
        /// <summary>
        /// Service URL and account come from the environment and are passed to every LIAB call.
        /// </summary>
        static string Url => Environment.GetEnvironmentVariable("VALRILIX_URL");
        static string User => Environment.GetEnvironmentVariable("VALRILIX_USER");
        static string Password => Environment.GetEnvironmentVariable("VALRILIX_PASSWORD");
        /// <summary>
        /// The sortable "s" pattern, yyyy-MM-ddTHH:mm:ss, which is the same in every culture.
        /// </summary>
        static string Now => DateTime.Now.ToString("s");
        /// <summary>
        /// Keeps the last twelve digits of the tick count, giving a reference below 10^12 that
        /// changes between calls; for example, ticks of 5000000000123 give 123.
        /// </summary>
        static long RefPos() => DateTime.Now.Ticks % 1000000000000L;

        /// <summary>
        /// Reads the card's value through CheckCard, ignoring its return code, and parses it with
        /// the invariant culture because the service answers with a dot, as in "25.00".
        /// </summary>
        static decimal Value(string card)
        {
            new LIAB().CheckCard(Url, User, Password, card, out _, out _, out _, out string value, out _, out _, out _, out _, out _, out _);
            return decimal.Parse(value, CultureInfo.InvariantCulture);
        }

        [Fact]
        public void CheckCardOfAnActiveCardGivesBalanceLimitsAndBrand()
        {
            int rc = new LIAB().CheckCard(Url, User, Password, "6001", out bool active, out bool hasPIN, out _, out string value,
                out string actMin, out string actMax, out string purMin, out string purMax, out string brand, out _);
            Assert.Equal(0, rc);
            Assert.True(active);
            Assert.False(hasPIN);
            Assert.Equal("25.00", value);
            // Activation minimum and maximum, then purchase minimum and maximum, all as
            // dot-decimal strings.
            Assert.Equal(new[] { "5.00", "500.00", "1.00", "250.00" }, new[] { actMin, actMax, purMin, purMax });
            Assert.Equal("Store Gift", brand);
        }

        [Fact]
        public void CheckCardOfAnInactiveCardIsNotActivated()
        {
            int rc = new LIAB().CheckCard(Url, User, Password, "6002", out bool active, out _, out _, out string value,
                out _, out _, out _, out _, out _, out _);
            Assert.NotEqual(0, rc);
            Assert.False(active);
            Assert.Equal("0.00", value);
        }

        [Fact]
        public void GetCustomerGivesTheCustomerOrRejectsAWrongSecretKey()
        {
            Assert.Equal(0, new LIAB().GetCustomer(Url, User, Password, "6001", out string client, out _, "K-6001", out bool rejected));
            Assert.Equal("C-1001", client);
            Assert.False(rejected);
            // A wrong key still returns 0: the rejection shows only through the last out flag,
            // with an empty client.
            Assert.Equal(0, new LIAB().GetCustomer(Url, User, Password, "6001", out client, out _, "wrong", out rejected));
            Assert.True(rejected);
            Assert.Equal("", client);
        }

        [Fact]
        public void ActivateCardActivatesItWithTheAmount()
        {
            Assert.Equal(0, new LIAB().ActivateCard(Url, User, Password, "6003", "10.00", Now, 1, "T-activate", RefPos(), out _));
            new LIAB().CheckCard(Url, User, Password, "6003", out bool active, out bool hasPIN, out _, out string value, out _, out _, out _, out _, out _, out _);
            Assert.True(active);
            // Activation also leaves the card with a PIN and exactly the activated amount.
            Assert.True(hasPIN);
            Assert.Equal("10.00", value);
        }

        [Fact]
        public void PurchaseWithinTheBalanceChargesTheCard()
        {
            decimal before = Value("6005");
            // The receipt XML goes in the last argument; its Currency element carries the
            // service's namespace.
            string receipt = "<Receipt><Currency xmlns=\"http://www.loyaltyinabox.com/giftcard_6_4/\">USD</Currency><Line>Coffee 1.00</Line></Receipt>";
            Assert.Equal(0, new LIAB().Purchase(Url, User, Password, "6005", "1.00", "", 1, Now, 1, "T-purchase", RefPos(), out _, "", receipt));
            Assert.Equal(before - 1.00m, Value("6005"));

            // A host with a decimal comma still passes the amount with a dot, as CheckCard gives it.
            CultureInfo culture = CultureInfo.CurrentCulture;
            // nl-NL formats decimals with a comma, yet the amount string "1.00" must still be
            // accepted; the culture is restored in finally so that later tests run under the
            // original one.
            CultureInfo.CurrentCulture = new CultureInfo("nl-NL");
            try
            {
                Assert.Equal(0, new LIAB().Purchase(Url, User, Password, "6005", "1.00", "", 1, Now, 1, "T-purchase-nl", RefPos(), out _, "", ""));
            }
            finally
            {
                CultureInfo.CurrentCulture = culture;
            }
            // Two purchases of 1.00 in all, so with before = 25.00 the card must read 23.00.
            Assert.Equal(before - 2.00m, Value("6005"));
        }

        [Fact]
        public void PurchaseOverTheBalanceIsRefused()
        {
            decimal before = Value("6005");
            // An amount above the balance returns -1 with the error text set, and the balance
            // stays where it was.
            Assert.Equal(-1, new LIAB().Purchase(Url, User, Password, "6005", "900.00", "", 1, Now, 1, "T-over", RefPos(), out string text, "", ""));
            Assert.Equal("Not enough balance", text);
            Assert.Equal(before, Value("6005"));
        }

        [Fact]
        public void PurchaseWithASecretKeyGoesStraightToThePurchase()
        {
            decimal before = Value("6004");
            // The key goes in the thirteenth argument, where the key-less purchases pass an empty
            // string.
            Assert.Equal(0, new LIAB().Purchase(Url, User, Password, "6004", "2.00", "", 1, Now, 1, "T-key", RefPos(), out _, "K-6004", ""));
            Assert.Equal(before - 2.00m, Value("6004"));
        }

        [Fact]
        public void RefundWhereAllowedTakesTheAmountOffTheCard()
        {
            decimal before = Value("6005");
            // A refund on 6005 lowers the balance by the amount, the opposite of Reload below.
            Assert.Equal(0, new LIAB().Refund(Url, User, Password, "6005", "1.00", Now, 1, "T-refund", RefPos(), out _));
            Assert.Equal(before - 1.00m, Value("6005"));
        }

        [Fact]
        public void RefundWhereNotAllowedGivesMinusOne()
        {
            // Card 6004 refuses both refund and reload with -1.
            Assert.Equal(-1, new LIAB().Refund(Url, User, Password, "6004", "1.00", Now, 1, "T-norefund", RefPos(), out _));
        }

        [Fact]
        public void RefundOverTheBalanceGivesMinusOne()
        {
            Assert.Equal(-1, new LIAB().Refund(Url, User, Password, "6005", "900.00", Now, 1, "T-refundlow", RefPos(), out _));
        }

        [Fact]
        public void ReloadWhereAllowedAddsTheAmount()
        {
            decimal before = Value("6005");
            Assert.Equal(0, new LIAB().Reload(Url, User, Password, "6005", "2.00", Now, 1, "T-reload", RefPos(), out _));
            Assert.Equal(before + 2.00m, Value("6005"));
        }

        [Fact]
        public void ReloadWhereNotAllowedGivesMinusOne()
        {
            Assert.Equal(-1, new LIAB().Reload(Url, User, Password, "6004", "1.00", Now, 1, "T-noreload", RefPos(), out _));
        }

        [Fact]
        public void ReloadOverTheBalanceAddsTheAmount()
        {
            decimal before = Value("6005");
            // Unlike a purchase or refund, a reload of 40.00 is accepted and simply added.
            Assert.Equal(0, new LIAB().Reload(Url, User, Password, "6005", "40.00", Now, 1, "T-reloadlow", RefPos(), out _));
            Assert.Equal(before + 40.00m, Value("6005"));
        }

        [Fact]
        public void APurchaseThatFailsAfterTheChargeIsCancelled()
        {
            decimal before = Value("6006");
            // Purchase on card 6006 returns -1, yet the balance comes back to its earlier value,
            // so the charge must have been cancelled.
            Assert.Equal(-1, new LIAB().Purchase(Url, User, Password, "6006", "5.00", "", 1, Now, 1, "T-fail", RefPos(), out _, "", ""));
            Assert.Equal(before, Value("6006"));
        }

        [Fact]
        public void ACancelThatFailsIsRecordedInTheStoreDatabase()
        {
            TestRegistry.Require();
            long refPos = RefPos();
            // On card 6007 the cancel fails too, and that failure is expected as one row in
            // OSValrilixFail with this RefPos, card and client reference.
            Assert.Equal(-1, new LIAB().Purchase(Url, User, Password, "6007", "5.00", "", 1, Now, 1, "T-cancelfail", refPos, out _, "", ""));
            const string key = @"HKEY_LOCAL_MACHINE\SOFTWARE\ODBC\ODBC.INI\OpenStore";
            // Server and database are read from the OpenStore ODBC entry in the registry, with
            // Windows integrated security.
            using (var c = new SqlConnection(string.Format("Data Source={0};Initial Catalog={1};Integrated Security=sspi;",
                Registry.GetValue(key, "Server", ""), Registry.GetValue(key, "Database", ""))))
            using (var cmd = new SqlCommand("SELECT COUNT(*) FROM OSValrilixFail WHERE RefPos = @p0 AND CardId = '6007' AND ClientRef = 'T-cancelfail'", c))
            {
                c.Open();
                // RefPos is bound as a parameter; the card and client reference are fixed in the
                // query text.
                cmd.Parameters.AddWithValue("@p0", refPos);
                Assert.Equal(1, Convert.ToInt32(cmd.ExecuteScalar()));
            }
        }
    }
}
