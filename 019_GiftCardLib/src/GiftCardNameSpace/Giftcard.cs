/*
 * Turns each gift-card call into one request on a new PrileRix.Giftcard client that is disposed
 * when the call ends, so calls share no state. Client puts the caller's point-of-sale identifiers
 * into the authentication header. Each call sends a new request id, and Copy passes the amount
 * across. The service's result code is cast to the local ResultCode. The service's remark is
 * handed back, and the client's other out values are thrown away.
 */
using System;
using PrileRix = SolviNor.PrileRix;

namespace GiftCardLib.GiftCardNameSpace
{
    /// <summary>
    /// GiftCardLib's reference to the OBDAVIO point-of-sale service, of the older contract (the point of sale passed
    /// with each call, Balance), joined to 023's ASMX client SolviNor.PrileRix.Giftcard at its default URL. Values are
    /// copied into 023's types: subclasses of them fail in the XML serializer.
    /// </summary>
    public class Giftcard
    {
        public ResultCode Check(string cardnumber, PointOfSaleIdentifier pointOfSale, Money value, out string remark)
        {
            using (PrileRix.Giftcard client = Client(pointOfSale))
            {
                // A new GUID string goes with every call, so a retry is a separate request to the
                // service. The value that the ref parameter writes back is never read.
                string requestId = Guid.NewGuid().ToString();
                // The cast matches values by number, not by name, so ResultCode has to keep the
                // same order as PrileRix.ResultCode. For example, a service value of 2 arrives as
                // CreditError.
                return (ResultCode)client.Check(ref requestId, cardnumber, null, Copy(value), out _, out remark);
            }
        }

        public ResultCode Withdraw(string cardnumber, PointOfSaleIdentifier pointOfSale, Money value, out string remark)
        {
            using (PrileRix.Giftcard client = Client(pointOfSale))
            {
                string requestId = Guid.NewGuid().ToString();
                // Withdraw, Refill and Activate all make the same call: null for the three
                // optional arguments, and their three extra outputs dropped apart from the remark.
                return (ResultCode)client.Withdraw(ref requestId, cardnumber, null, Copy(value), null, null, out _, out remark, out _);
            }
        }

        public ResultCode Refill(string cardnumber, PointOfSaleIdentifier pointOfSale, Money value, out string remark)
        {
            using (PrileRix.Giftcard client = Client(pointOfSale))
            {
                string requestId = Guid.NewGuid().ToString();
                return (ResultCode)client.Refill(ref requestId, cardnumber, null, Copy(value), null, null, out _, out remark, out _);
            }
        }

        public ResultCode Activate(string cardnumber, PointOfSaleIdentifier pointOfSale, Money value, out string remark)
        {
            using (PrileRix.Giftcard client = Client(pointOfSale))
            {
                string requestId = Guid.NewGuid().ToString();
                return (ResultCode)client.Activate(ref requestId, cardnumber, null, Copy(value), null, null, out _, out remark, out _);
            }
        }

        /// <summary>The card's credit through CardInfo; 0 when no card came back.</summary>
        public ResultCode Balance(string cardnumber, PointOfSaleIdentifier pointOfSale, Currency currency, out Money balance, out string remark)
        {
            using (PrileRix.Giftcard client = Client(pointOfSale))
            {
                string requestId = Guid.NewGuid().ToString();
                PrileRix.ResultCode result = client.CardInfo(ref requestId, cardnumber, null, out _, out remark, out PrileRix.Card card);
                // If the service returns no card, card is null and the balance is 0. The currency
                // always comes from the caller's argument, never from the service.
                balance = new Money { Currency = currency, Amount = card?.Credit ?? 0 };
                return (ResultCode)result;
            }
        }

        private static PrileRix.Giftcard Client(PointOfSaleIdentifier pointOfSale)
        {
            PrileRix.Giftcard client = new PrileRix.Giftcard();
            client.Authentication = new PrileRix.MessageAuthenticationHeader();
            // The identifiers are copied field by field into the client's own header type, because
            // the two types are distinct.
            client.Authentication.PointOfSale = new PrileRix.PointOfSaleIdentifier
            {
                MerchantID = pointOfSale.MerchantID,
                DeviceID = pointOfSale.DeviceID,
                OperatorID = pointOfSale.OperatorID,
            };
            return client;
        }

        private static PrileRix.Money Copy(Money value)
        {
            // Currency is also cast by number, so the two Currency enums must keep the same order.
            // A null value throws here, before any request is sent.
            return new PrileRix.Money { Currency = (PrileRix.Currency)value.Currency, Amount = value.Amount };
        }
    }

    public class PointOfSaleIdentifier
    {
        public string MerchantID { get; set; }
        public string DeviceID { get; set; }
        public string OperatorID { get; set; }
    }

    public class Money
    {
        public Currency Currency { get; set; }
        public long Amount { get; set; }
    }

    /// <summary>In 023's order: the numbers are what the POS sees.</summary>
    public enum ResultCode
    {
        /// <summary>
        /// Success is 0, the enum's default value.
        /// </summary>
        Success,
        AccessError,
        CreditError,
        StatusError,
        ServerError,
        ClientError,
    }

    public enum Currency
    {
        EUR,
    }
}
