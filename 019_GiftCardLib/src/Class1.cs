/*
 * Exposes gift card operations (check, withdraw, refill, balance and activate) through the IClass1
 * interface, with a fixed GUID for COM interop. Each method builds new Giftcard,
 * PointOfSaleIdentifier and Money objects, copies its arguments into them, calls the matching
 * Giftcard method and returns that call's ResultCode as an int. No state is kept between calls, so
 * the methods can be called in any order.
 */
using System;
using System.Runtime.InteropServices;

namespace GiftCardLib
{
    /// <summary> Provides access to giftcard functions. </summary>
    [Guid("9F36EBA8-B605-4c50-84F1-D9F83B766688")]    
    public class Class1 : IClass1
    {
        /// <summary>
        /// Packs the device, merchant and operator IDs into one identifier and the amount into a
        /// Money, then runs Giftcard.Check. The ResultCode enum is cast to int so callers see only
        /// plain integer status codes; remark is passed through unchanged from the Giftcard call.
        /// </summary>
        public int  Check(string cardnum, string devID, string merchID, string OperID, long amount, out string remark)
        {
            GiftCardLib.GiftCardNameSpace.Giftcard myCard = new GiftCardLib.GiftCardNameSpace.Giftcard();   
            GiftCardLib.GiftCardNameSpace.PointOfSaleIdentifier myIdentifier = new GiftCardLib.GiftCardNameSpace.PointOfSaleIdentifier();
            GiftCardLib.GiftCardNameSpace.Money myMoney = new GiftCardLib.GiftCardNameSpace.Money();
            myIdentifier.DeviceID = devID;
            myIdentifier.MerchantID = merchID;
            myIdentifier.OperatorID = OperID;
            myMoney.Amount = amount;          
            // Because remark is an out parameter, it is assigned here by Giftcard.Check before
            // this method returns.
            GiftCardLib.GiftCardNameSpace.ResultCode resultcode = myCard.Check(cardnum, myIdentifier, myMoney, out remark);            
            return ((int)resultcode);
        }

        /// <summary>
        /// Maps its arguments exactly as Check does and differs only in calling Giftcard.Withdraw.
        /// </summary>
        public int  WithDraw(string cardnum, string devID, string merchID, string OperID, long amount, out string remark)
        {
            GiftCardLib.GiftCardNameSpace.Giftcard myCard = new GiftCardLib.GiftCardNameSpace.Giftcard();           
            GiftCardLib.GiftCardNameSpace.PointOfSaleIdentifier myIdentifier = new GiftCardLib.GiftCardNameSpace.PointOfSaleIdentifier();
            GiftCardLib.GiftCardNameSpace.Money myMoney = new GiftCardLib.GiftCardNameSpace.Money();
            myIdentifier.DeviceID = devID;
            myIdentifier.MerchantID = merchID;
            myIdentifier.OperatorID = OperID;
            myMoney.Amount = amount;  
            GiftCardLib.GiftCardNameSpace.ResultCode resultcode = myCard.Withdraw(cardnum, myIdentifier, myMoney, out remark);                        
            return ((int)resultcode);
        }

        /// <summary>
        /// Uses the same argument mapping as Check and WithDraw, but calls Giftcard.Refill.
        /// </summary>
        public int Refill(string cardnum, string devID, string merchID, string OperID, long amount, out string remark)
        {
            GiftCardLib.GiftCardNameSpace.Giftcard myCard = new GiftCardLib.GiftCardNameSpace.Giftcard();            
            GiftCardLib.GiftCardNameSpace.PointOfSaleIdentifier myIdentifier = new GiftCardLib.GiftCardNameSpace.PointOfSaleIdentifier();
            GiftCardLib.GiftCardNameSpace.Money myMoney = new GiftCardLib.GiftCardNameSpace.Money();
            myIdentifier.DeviceID = devID;
            myIdentifier.MerchantID = merchID;
            myIdentifier.OperatorID = OperID;
            myMoney.Amount = amount;  
            GiftCardLib.GiftCardNameSpace.ResultCode resultcode = myCard.Refill(cardnum, myIdentifier, myMoney, out remark);                        
            return ((int)resultcode);
        }

        /// <summary>
        /// Unlike the other methods, this one builds no input Money. It sends a currency to
        /// Giftcard.Balance and returns the balance amount through currenctAmount.
        /// </summary>
        public int Balance(string cardnum, string devID, string merchID, string OperID, long amount, out long currenctAmount, out string remark)
        {
            GiftCardLib.GiftCardNameSpace.Money outPutMoney;
            GiftCardLib.GiftCardNameSpace.Giftcard myCard = new GiftCardLib.GiftCardNameSpace.Giftcard();           
            GiftCardLib.GiftCardNameSpace.PointOfSaleIdentifier myIdentifier = new GiftCardLib.GiftCardNameSpace.PointOfSaleIdentifier();
            // The currency is fixed to EUR, so every balance is requested in EUR whatever the
            // caller passes.
            GiftCardLib.GiftCardNameSpace.Currency currency = GiftCardLib.GiftCardNameSpace.Currency.EUR ;

            myIdentifier.DeviceID = devID;
            myIdentifier.MerchantID = merchID;
            myIdentifier.OperatorID = OperID;
            currency = GiftCardLib.GiftCardNameSpace.Currency.EUR;
            
            GiftCardLib.GiftCardNameSpace.ResultCode resultcode = myCard.Balance(cardnum, myIdentifier, currency, out outPutMoney, out remark);
            // Giftcard.Balance returns the balance in an out Money, and only its Amount is handed
            // back to the caller.
            currenctAmount = outPutMoney.Amount;
            return ((int)resultcode);
        }

        /// <summary>
        /// Uses the same mapping as Check, with the given amount passed to Giftcard.Activate as a
        /// Money.
        /// </summary>
        public int  Activate(string cardnum, string devID, string merchID, string OperID, long amount, out string remark)
        {
            GiftCardLib.GiftCardNameSpace.Giftcard myCard = new GiftCardLib.GiftCardNameSpace.Giftcard();            
            GiftCardLib.GiftCardNameSpace.PointOfSaleIdentifier myIdentifier = new GiftCardLib.GiftCardNameSpace.PointOfSaleIdentifier();
            GiftCardLib.GiftCardNameSpace.Money myMoney = new GiftCardLib.GiftCardNameSpace.Money();
            myIdentifier.DeviceID = devID;
            myIdentifier.MerchantID = merchID;
            myIdentifier.OperatorID = OperID;
            myMoney.Amount = amount; 
            
            GiftCardLib.GiftCardNameSpace.ResultCode resultcode = myCard.Activate(cardnum, myIdentifier, myMoney, out remark);                        
            return ((int)resultcode);
        }
    }
}
