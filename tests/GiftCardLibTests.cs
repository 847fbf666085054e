/*
 * Runs each operation of GiftCardLib.Class1 against the OBDAVIO test service, using one card of
 * the 71xx range per test, and checks the effect with a Balance call. Every call passes the
 * merchant from OBDAVIO_OLD_MERCHANT. Balance must return 0 before its out value is used.
 */
using System;
using GiftCardLib;
using Xunit;

namespace Tests
{
    /// <summary>
    /// GiftCardLib.Class1 against the OBDAVIO stand-in (cards 71xx of stubs/OBDAVIO/cards.csv) at the default URL of 023's
    /// ASMX client, whose host name stubs/OBDAVIO/start.sh points at 127.0.0.1.
    /// </summary>
    public class GiftCardLibTests
    {
        static string Merchant => Environment.GetEnvironmentVariable("OBDAVIO_OLD_MERCHANT");

        static long Balance(string card)
        {
            Assert.Equal(0, new Class1().Balance(card, "D1", Merchant, "O1", 0, out long balance, out _));
            return balance;
        }

        [Fact]
        public void BalanceReturnsTheCredit()
        {
            Assert.Equal(1234, Balance("7104"));
        }

        [Fact]
        public void ActivateLoadsARegisteredCard()
        {
            Assert.Equal(0, new Class1().Activate("7101", "D1", Merchant, "O1", 2000, out _));
            Assert.Equal(2000, Balance("7101"));
        }

        [Fact]
        public void CheckOfAnActiveCardWithinItsCreditSucceeds()
        {
            Assert.Equal(0, new Class1().Check("7102", "D1", Merchant, "O1", 100, out _));
        }

        [Fact]
        public void WithDrawTakesTheAmountOff()
        {
            // Card 7102 is also used by the Check test, so it is read first, and the withdrawal of
            // 1000 must lower that reading by exactly 1000.
            long before = Balance("7102");
            Assert.Equal(0, new Class1().WithDraw("7102", "D1", Merchant, "O1", 1000, out _));
            Assert.Equal(before - 1000, Balance("7102"));
        }

        [Fact]
        public void RefillAddsTheAmount()
        {
            long before = Balance("7103");
            // A refill of 500 on 7103: with before = B, the card must then read B + 500.
            Assert.Equal(0, new Class1().Refill("7103", "D1", Merchant, "O1", 500, out _));
            Assert.Equal(before + 500, Balance("7103"));
        }
    }
}
