using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.ServiceModel;

namespace ValriLix.ValriLixNameSpace
{
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThrough]
    [MessageContract(WrapperName = "SetCardRulesResponse", WrapperNamespace = "http://www.loyaltyinabox.com/giftcard_6_4/", IsWrapped = true)]
    public class SetCardRulesResponse
    {
        [MessageBodyMember(Namespace = "http://www.loyaltyinabox.com/giftcard_6_4/", Order = 0)]
        public int ResultCode;

        [MessageBodyMember(Namespace = "http://www.loyaltyinabox.com/giftcard_6_4/", Order = 1)]
        public string ResultDescription;

        public SetCardRulesResponse()
        {
        }

        public SetCardRulesResponse(int ResultCode, string ResultDescription)
        {
            this.ResultCode = ResultCode;
            this.ResultDescription = ResultDescription;
        }
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThrough]
    [MessageContract(WrapperName = "GetTransactionTotalsPerBrand", WrapperNamespace = "http://www.loyaltyinabox.com/giftcard_6_4/", IsWrapped = true)]
    public class GetTransactionTotalsPerBrandRequest
    {
        [MessageHeader(Namespace = "http://www.loyaltyinabox.com/giftcard_6_4/")]
        public Authenticate Authenticate;

        [MessageBodyMember(Namespace = "http://www.loyaltyinabox.com/giftcard_6_4/", Order = 0)]
        public string DateFrom;

        [MessageBodyMember(Namespace = "http://www.loyaltyinabox.com/giftcard_6_4/", Order = 1)]
        public string DateUpTo;

        public GetTransactionTotalsPerBrandRequest()
        {
        }

        public GetTransactionTotalsPerBrandRequest(Authenticate Authenticate, string DateFrom, string DateUpTo)
        {
            this.Authenticate = Authenticate;
            this.DateFrom = DateFrom;
            this.DateUpTo = DateUpTo;
        }
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThrough]
    [MessageContract(WrapperName = "GetTransactionTotalsPerBrandResponse", WrapperNamespace = "http://www.loyaltyinabox.com/giftcard_6_4/", IsWrapped = true)]
    public class GetTransactionTotalsPerBrandResponse
    {
        [MessageBodyMember(Namespace = "http://www.loyaltyinabox.com/giftcard_6_4/", Order = 0)]
        public int ResultCode;

        [MessageBodyMember(Namespace = "http://www.loyaltyinabox.com/giftcard_6_4/", Order = 1)]
        public string ResultDescription;

        [System.Xml.Serialization.XmlArrayItem(IsNullable = false)]
        [MessageBodyMember(Namespace = "http://www.loyaltyinabox.com/giftcard_6_4/", Order = 2)]
        public GiftCardTransactionTotal[] TransactionTotals;

        public GetTransactionTotalsPerBrandResponse()
        {
        }

        public GetTransactionTotalsPerBrandResponse(int ResultCode, string ResultDescription, GiftCardTransactionTotal[] TransactionTotals)
        {
            this.ResultCode = ResultCode;
            this.ResultDescription = ResultDescription;
            this.TransactionTotals = TransactionTotals;
        }
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThrough]
    [MessageContract(WrapperName = "GetDayTotals", WrapperNamespace = "http://www.loyaltyinabox.com/giftcard_6_4/", IsWrapped = true)]
    public class GetDayTotalsRequest
    {
        [MessageHeader(Namespace = "http://www.loyaltyinabox.com/giftcard_6_4/")]
        public Authenticate Authenticate;

        public GetDayTotalsRequest()
        {
        }

        public GetDayTotalsRequest(Authenticate Authenticate)
        {
            this.Authenticate = Authenticate;
        }
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThrough]
    [MessageContract(WrapperName = "GetDayTotalsResponse", WrapperNamespace = "http://www.loyaltyinabox.com/giftcard_6_4/", IsWrapped = true)]
    public class GetDayTotalsResponse
    {
        [MessageBodyMember(Namespace = "http://www.loyaltyinabox.com/giftcard_6_4/", Order = 0)]
        public int ResultCode;

        [MessageBodyMember(Namespace = "http://www.loyaltyinabox.com/giftcard_6_4/", Order = 1)]
        public string ResultDescription;

        [MessageBodyMember(Namespace = "http://www.loyaltyinabox.com/giftcard_6_4/", Order = 2)]
        public string StartTime;

        [MessageBodyMember(Namespace = "http://www.loyaltyinabox.com/giftcard_6_4/", Order = 3)]
        public string EndTime;

        [System.Xml.Serialization.XmlArrayItem(IsNullable = false)]
        [MessageBodyMember(Namespace = "http://www.loyaltyinabox.com/giftcard_6_4/", Order = 4)]
        public GiftCardTransactionTotal[] TransactionTotals;

        public GetDayTotalsResponse()
        {
        }

        public GetDayTotalsResponse(int ResultCode, string ResultDescription, string StartTime, string EndTime, GiftCardTransactionTotal[] TransactionTotals)
        {
            this.ResultCode = ResultCode;
            this.ResultDescription = ResultDescription;
            this.StartTime = StartTime;
            this.EndTime = EndTime;
            this.TransactionTotals = TransactionTotals;
        }
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThrough]
    [MessageContract(WrapperName = "CloseShift", WrapperNamespace = "http://www.loyaltyinabox.com/giftcard_6_4/", IsWrapped = true)]
    public class CloseShiftRequest
    {
        [MessageHeader(Namespace = "http://www.loyaltyinabox.com/giftcard_6_4/")]
        public Authenticate Authenticate;

        [MessageBodyMember(Namespace = "http://www.loyaltyinabox.com/giftcard_6_4/", Order = 0)]
        public long RefPos;

        public CloseShiftRequest()
        {
        }

        public CloseShiftRequest(Authenticate Authenticate, long RefPos)
        {
            this.Authenticate = Authenticate;
            this.RefPos = RefPos;
        }
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThrough]
    [MessageContract(WrapperName = "CloseShiftResponse", WrapperNamespace = "http://www.loyaltyinabox.com/giftcard_6_4/", IsWrapped = true)]
    public class CloseShiftResponse
    {
        [MessageBodyMember(Namespace = "http://www.loyaltyinabox.com/giftcard_6_4/", Order = 0)]
        public int ResultCode;

        [MessageBodyMember(Namespace = "http://www.loyaltyinabox.com/giftcard_6_4/", Order = 1)]
        public string ResultDescription;

        [MessageBodyMember(Namespace = "http://www.loyaltyinabox.com/giftcard_6_4/", Order = 2)]
        public string ShiftStartTime;

        [MessageBodyMember(Namespace = "http://www.loyaltyinabox.com/giftcard_6_4/", Order = 3)]
        public string ShiftEndTime;

        [System.Xml.Serialization.XmlArrayItem(IsNullable = false)]
        [MessageBodyMember(Namespace = "http://www.loyaltyinabox.com/giftcard_6_4/", Order = 4)]
        public GiftCardTransactionTotal[] TransactionTotals;

        public CloseShiftResponse()
        {
        }

        public CloseShiftResponse(int ResultCode, string ResultDescription, string ShiftStartTime, string ShiftEndTime, GiftCardTransactionTotal[] TransactionTotals)
        {
            this.ResultCode = ResultCode;
            this.ResultDescription = ResultDescription;
            this.ShiftStartTime = ShiftStartTime;
            this.ShiftEndTime = ShiftEndTime;
            this.TransactionTotals = TransactionTotals;
        }
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThrough]
    [MessageContract(WrapperName = "GetShiftTotals", WrapperNamespace = "http://www.loyaltyinabox.com/giftcard_6_4/", IsWrapped = true)]
    public class GetShiftTotalsRequest
    {
        [MessageHeader(Namespace = "http://www.loyaltyinabox.com/giftcard_6_4/")]
        public Authenticate Authenticate;

        public GetShiftTotalsRequest()
        {
        }

        public GetShiftTotalsRequest(Authenticate Authenticate)
        {
            this.Authenticate = Authenticate;
        }
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThrough]
    [MessageContract(WrapperName = "GetShiftTotalsResponse", WrapperNamespace = "http://www.loyaltyinabox.com/giftcard_6_4/", IsWrapped = true)]
    public class GetShiftTotalsResponse
    {
        [MessageBodyMember(Namespace = "http://www.loyaltyinabox.com/giftcard_6_4/", Order = 0)]
        public int ResultCode;

        [MessageBodyMember(Namespace = "http://www.loyaltyinabox.com/giftcard_6_4/", Order = 1)]
        public string ResultDescription;

        [MessageBodyMember(Namespace = "http://www.loyaltyinabox.com/giftcard_6_4/", Order = 2)]
        public string ShiftStartTime;

        [MessageBodyMember(Namespace = "http://www.loyaltyinabox.com/giftcard_6_4/", Order = 3)]
        public string ShiftEndTime;

        [System.Xml.Serialization.XmlArrayItem(IsNullable = false)]
        [MessageBodyMember(Namespace = "http://www.loyaltyinabox.com/giftcard_6_4/", Order = 4)]
        public GiftCardTransactionTotal[] TransactionTotals;

        public GetShiftTotalsResponse()
        {
        }

        public GetShiftTotalsResponse(int ResultCode, string ResultDescription, string ShiftStartTime, string ShiftEndTime, GiftCardTransactionTotal[] TransactionTotals)
        {
            this.ResultCode = ResultCode;
            this.ResultDescription = ResultDescription;
            this.ShiftStartTime = ShiftStartTime;
            this.ShiftEndTime = ShiftEndTime;
            this.TransactionTotals = TransactionTotals;
        }
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThrough]
    [MessageContract(WrapperName = "CancelCloseShift", WrapperNamespace = "http://www.loyaltyinabox.com/giftcard_6_4/", IsWrapped = true)]
    public class CancelCloseShiftRequest
    {
        [MessageHeader(Namespace = "http://www.loyaltyinabox.com/giftcard_6_4/")]
        public Authenticate Authenticate;

        [MessageBodyMember(Namespace = "http://www.loyaltyinabox.com/giftcard_6_4/", Order = 0)]
        public long RefPosToCancel;

        public CancelCloseShiftRequest()
        {
        }

        public CancelCloseShiftRequest(Authenticate Authenticate, long RefPosToCancel)
        {
            this.Authenticate = Authenticate;
            this.RefPosToCancel = RefPosToCancel;
        }
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThrough]
    [MessageContract(WrapperName = "CancelCloseShiftResponse", WrapperNamespace = "http://www.loyaltyinabox.com/giftcard_6_4/", IsWrapped = true)]
    public class CancelCloseShiftResponse
    {
        [MessageBodyMember(Namespace = "http://www.loyaltyinabox.com/giftcard_6_4/", Order = 0)]
        public int ResultCode;

        [MessageBodyMember(Namespace = "http://www.loyaltyinabox.com/giftcard_6_4/", Order = 1)]
        public string ResultDescription;

        public CancelCloseShiftResponse()
        {
        }

        public CancelCloseShiftResponse(int ResultCode, string ResultDescription)
        {
            this.ResultCode = ResultCode;
            this.ResultDescription = ResultDescription;
        }
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThrough]
    [MessageContract(WrapperName = "AddCard", WrapperNamespace = "http://www.loyaltyinabox.com/giftcard_6_4/", IsWrapped = true)]
    public class AddCardRequest
    {
        [MessageHeader(Namespace = "http://www.loyaltyinabox.com/giftcard_6_4/")]
        public Authenticate Authenticate;

        [MessageBodyMember(Namespace = "http://www.loyaltyinabox.com/giftcard_6_4/", Order = 0)]
        public string CardId;

        [MessageBodyMember(Namespace = "http://www.loyaltyinabox.com/giftcard_6_4/", Order = 1)]
        public string PIN;

        [MessageBodyMember(Namespace = "http://www.loyaltyinabox.com/giftcard_6_4/", Order = 2)]
        public string TrackInfo;

        [MessageBodyMember(Namespace = "http://www.loyaltyinabox.com/giftcard_6_4/", Order = 3)]
        public System.DateTime ExpiryDate;

        public AddCardRequest()
        {
        }

        public AddCardRequest(Authenticate Authenticate, string CardId, string PIN, string TrackInfo, System.DateTime ExpiryDate)
        {
            this.Authenticate = Authenticate;
            this.CardId = CardId;
            this.PIN = PIN;
            this.TrackInfo = TrackInfo;
            this.ExpiryDate = ExpiryDate;
        }
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThrough]
    [MessageContract(WrapperName = "AddCardResponse", WrapperNamespace = "http://www.loyaltyinabox.com/giftcard_6_4/", IsWrapped = true)]
    public class AddCardResponse
    {
        [MessageBodyMember(Namespace = "http://www.loyaltyinabox.com/giftcard_6_4/", Order = 0)]
        public int ResultCode;

        [MessageBodyMember(Namespace = "http://www.loyaltyinabox.com/giftcard_6_4/", Order = 1)]
        public string ResultDescription;

        public AddCardResponse()
        {
        }

        public AddCardResponse(int ResultCode, string ResultDescription)
        {
            this.ResultCode = ResultCode;
            this.ResultDescription = ResultDescription;
        }
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThrough]
    [MessageContract(WrapperName = "SetCardExpiryDate", WrapperNamespace = "http://www.loyaltyinabox.com/giftcard_6_4/", IsWrapped = true)]
    public class SetCardExpiryDateRequest
    {
        [MessageHeader(Namespace = "http://www.loyaltyinabox.com/giftcard_6_4/")]
        public Authenticate Authenticate;

        [MessageBodyMember(Namespace = "http://www.loyaltyinabox.com/giftcard_6_4/", Order = 0)]
        public string CardId;

        [MessageBodyMember(Namespace = "http://www.loyaltyinabox.com/giftcard_6_4/", Order = 1)]
        public System.DateTime ExpiryDate;

        public SetCardExpiryDateRequest()
        {
        }

        public SetCardExpiryDateRequest(Authenticate Authenticate, string CardId, System.DateTime ExpiryDate)
        {
            this.Authenticate = Authenticate;
            this.CardId = CardId;
            this.ExpiryDate = ExpiryDate;
        }
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThrough]
    [MessageContract(WrapperName = "SetCardExpiryDateResponse", WrapperNamespace = "http://www.loyaltyinabox.com/giftcard_6_4/", IsWrapped = true)]
    public class SetCardExpiryDateResponse
    {
        [MessageBodyMember(Namespace = "http://www.loyaltyinabox.com/giftcard_6_4/", Order = 0)]
        public int ResultCode;

        [MessageBodyMember(Namespace = "http://www.loyaltyinabox.com/giftcard_6_4/", Order = 1)]
        public string ResultDescription;

        public SetCardExpiryDateResponse()
        {
        }

        public SetCardExpiryDateResponse(int ResultCode, string ResultDescription)
        {
            this.ResultCode = ResultCode;
            this.ResultDescription = ResultDescription;
        }
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThrough]
    [MessageContract(WrapperName = "GetCardExtendedDetails", WrapperNamespace = "http://www.loyaltyinabox.com/giftcard_6_4/", IsWrapped = true)]
    public class GetCardExtendedDetailsRequest
    {
        [MessageHeader(Namespace = "http://www.loyaltyinabox.com/giftcard_6_4/")]
        public Authenticate Authenticate;

        [MessageBodyMember(Namespace = "http://www.loyaltyinabox.com/giftcard_6_4/", Order = 0)]
        public string CardId;

        [MessageBodyMember(Namespace = "http://www.loyaltyinabox.com/giftcard_6_4/", Order = 1)]
        public string PIN;

        public GetCardExtendedDetailsRequest()
        {
        }

        public GetCardExtendedDetailsRequest(Authenticate Authenticate, string CardId, string PIN)
        {
            this.Authenticate = Authenticate;
            this.CardId = CardId;
            this.PIN = PIN;
        }
    }
}
#pragma warning restore 1591
