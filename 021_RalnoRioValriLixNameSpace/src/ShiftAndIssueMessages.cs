namespace RalnoRio.ValriLixNameSpace {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetDayTotals", WrapperNamespace="http://www.loyaltyinabox.com/giftcard_6_4/", IsWrapped=true)]
    public class GetDayTotalsRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/")]
        public RalnoRio.ValriLixNameSpace.Authenticate Authenticate;
        
        public GetDayTotalsRequest() {
        }
        
        public GetDayTotalsRequest(RalnoRio.ValriLixNameSpace.Authenticate Authenticate) {
            this.Authenticate = Authenticate;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetDayTotalsResponse", WrapperNamespace="http://www.loyaltyinabox.com/giftcard_6_4/", IsWrapped=true)]
    public class GetDayTotalsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=0)]
        public int ResultCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=1)]
        public string ResultDescription;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=2)]
        public string StartTime;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=3)]
        public string EndTime;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=4)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public RalnoRio.ValriLixNameSpace.GiftCardTransactionTotal[] TransactionTotals;
        
        public GetDayTotalsResponse() {
        }
        
        public GetDayTotalsResponse(int ResultCode, string ResultDescription, string StartTime, string EndTime, RalnoRio.ValriLixNameSpace.GiftCardTransactionTotal[] TransactionTotals) {
            this.ResultCode = ResultCode;
            this.ResultDescription = ResultDescription;
            this.StartTime = StartTime;
            this.EndTime = EndTime;
            this.TransactionTotals = TransactionTotals;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CloseShift", WrapperNamespace="http://www.loyaltyinabox.com/giftcard_6_4/", IsWrapped=true)]
    public class CloseShiftRequest {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/")]
        public RalnoRio.ValriLixNameSpace.Authenticate Authenticate;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.loyaltyinabox.com/giftcard_6_4/", Order = 0)]
        public long RefPos;
        
        public CloseShiftRequest() {
        }
        
        public CloseShiftRequest(RalnoRio.ValriLixNameSpace.Authenticate Authenticate, long RefPos) {
            this.Authenticate = Authenticate;
            this.RefPos = RefPos;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CloseShiftResponse", WrapperNamespace="http://www.loyaltyinabox.com/giftcard_6_4/", IsWrapped=true)]
    public class CloseShiftResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=0)]
        public int ResultCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=1)]
        public string ResultDescription;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=2)]
        public string ShiftStartTime;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=3)]
        public string ShiftEndTime;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=4)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public RalnoRio.ValriLixNameSpace.GiftCardTransactionTotal[] TransactionTotals;
        
        public CloseShiftResponse() {
        }
        
        public CloseShiftResponse(int ResultCode, string ResultDescription, string ShiftStartTime, string ShiftEndTime, RalnoRio.ValriLixNameSpace.GiftCardTransactionTotal[] TransactionTotals) {
            this.ResultCode = ResultCode;
            this.ResultDescription = ResultDescription;
            this.ShiftStartTime = ShiftStartTime;
            this.ShiftEndTime = ShiftEndTime;
            this.TransactionTotals = TransactionTotals;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetShiftTotals", WrapperNamespace="http://www.loyaltyinabox.com/giftcard_6_4/", IsWrapped=true)]
    public class GetShiftTotalsRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/")]
        public RalnoRio.ValriLixNameSpace.Authenticate Authenticate;
        
        public GetShiftTotalsRequest() {
        }
        
        public GetShiftTotalsRequest(RalnoRio.ValriLixNameSpace.Authenticate Authenticate) {
            this.Authenticate = Authenticate;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetShiftTotalsResponse", WrapperNamespace="http://www.loyaltyinabox.com/giftcard_6_4/", IsWrapped=true)]
    public class GetShiftTotalsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=0)]
        public int ResultCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=1)]
        public string ResultDescription;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=2)]
        public string ShiftStartTime;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=3)]
        public string ShiftEndTime;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=4)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public RalnoRio.ValriLixNameSpace.GiftCardTransactionTotal[] TransactionTotals;
        
        public GetShiftTotalsResponse() {
        }
        
        public GetShiftTotalsResponse(int ResultCode, string ResultDescription, string ShiftStartTime, string ShiftEndTime, RalnoRio.ValriLixNameSpace.GiftCardTransactionTotal[] TransactionTotals) {
            this.ResultCode = ResultCode;
            this.ResultDescription = ResultDescription;
            this.ShiftStartTime = ShiftStartTime;
            this.ShiftEndTime = ShiftEndTime;
            this.TransactionTotals = TransactionTotals;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CancelCloseShift", WrapperNamespace="http://www.loyaltyinabox.com/giftcard_6_4/", IsWrapped=true)]
    public class CancelCloseShiftRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/")]
        public RalnoRio.ValriLixNameSpace.Authenticate Authenticate;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=0)]
        public long RefPosToCancel;
        
        public CancelCloseShiftRequest() {
        }
        
        public CancelCloseShiftRequest(RalnoRio.ValriLixNameSpace.Authenticate Authenticate, long RefPosToCancel) {
            this.Authenticate = Authenticate;
            this.RefPosToCancel = RefPosToCancel;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CancelCloseShiftResponse", WrapperNamespace="http://www.loyaltyinabox.com/giftcard_6_4/", IsWrapped=true)]
    public class CancelCloseShiftResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=0)]
        public int ResultCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=1)]
        public string ResultDescription;
        
        public CancelCloseShiftResponse() {
        }
        
        public CancelCloseShiftResponse(int ResultCode, string ResultDescription) {
            this.ResultCode = ResultCode;
            this.ResultDescription = ResultDescription;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="AddCard", WrapperNamespace="http://www.loyaltyinabox.com/giftcard_6_4/", IsWrapped=true)]
    public class AddCardRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/")]
        public RalnoRio.ValriLixNameSpace.Authenticate Authenticate;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=0)]
        public string CardId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=1)]
        public string PIN;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=2)]
        public string TrackInfo;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=3)]
        public System.DateTime ExpiryDate;
        
        public AddCardRequest() {
        }
        
        public AddCardRequest(RalnoRio.ValriLixNameSpace.Authenticate Authenticate, string CardId, string PIN, string TrackInfo, System.DateTime ExpiryDate) {
            this.Authenticate = Authenticate;
            this.CardId = CardId;
            this.PIN = PIN;
            this.TrackInfo = TrackInfo;
            this.ExpiryDate = ExpiryDate;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="AddCardResponse", WrapperNamespace="http://www.loyaltyinabox.com/giftcard_6_4/", IsWrapped=true)]
    public class AddCardResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=0)]
        public int ResultCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=1)]
        public string ResultDescription;
        
        public AddCardResponse() {
        }
        
        public AddCardResponse(int ResultCode, string ResultDescription) {
            this.ResultCode = ResultCode;
            this.ResultDescription = ResultDescription;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SetCardExpiryDate", WrapperNamespace="http://www.loyaltyinabox.com/giftcard_6_4/", IsWrapped=true)]
    public class SetCardExpiryDateRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/")]
        public RalnoRio.ValriLixNameSpace.Authenticate Authenticate;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=0)]
        public string CardId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=1)]
        public System.DateTime ExpiryDate;
        
        public SetCardExpiryDateRequest() {
        }
        
        public SetCardExpiryDateRequest(RalnoRio.ValriLixNameSpace.Authenticate Authenticate, string CardId, System.DateTime ExpiryDate) {
            this.Authenticate = Authenticate;
            this.CardId = CardId;
            this.ExpiryDate = ExpiryDate;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SetCardExpiryDateResponse", WrapperNamespace="http://www.loyaltyinabox.com/giftcard_6_4/", IsWrapped=true)]
    public class SetCardExpiryDateResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=0)]
        public int ResultCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=1)]
        public string ResultDescription;
        
        public SetCardExpiryDateResponse() {
        }
        
        public SetCardExpiryDateResponse(int ResultCode, string ResultDescription) {
            this.ResultCode = ResultCode;
            this.ResultDescription = ResultDescription;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetCardExtendedDetails", WrapperNamespace="http://www.loyaltyinabox.com/giftcard_6_4/", IsWrapped=true)]
    public class GetCardExtendedDetailsRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/")]
        public RalnoRio.ValriLixNameSpace.Authenticate Authenticate;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=0)]
        public string CardId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=1)]
        public string PIN;
        
        public GetCardExtendedDetailsRequest() {
        }
        
        public GetCardExtendedDetailsRequest(RalnoRio.ValriLixNameSpace.Authenticate Authenticate, string CardId, string PIN) {
            this.Authenticate = Authenticate;
            this.CardId = CardId;
            this.PIN = PIN;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetCardExtendedDetailsResponse", WrapperNamespace="http://www.loyaltyinabox.com/giftcard_6_4/", IsWrapped=true)]
    public class GetCardExtendedDetailsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=0)]
        public int ResultCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=1)]
        public string ResultDescription;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=2)]
        public RalnoRio.ValriLixNameSpace.CardExtendedDetails Details;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=3)]
        public string CardUsage;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=4)]
        public int VATPercentage;
        
        public GetCardExtendedDetailsResponse() {
        }
        
        public GetCardExtendedDetailsResponse(int ResultCode, string ResultDescription, RalnoRio.ValriLixNameSpace.CardExtendedDetails Details, string CardUsage, int VATPercentage) {
            this.ResultCode = ResultCode;
            this.ResultDescription = ResultDescription;
            this.Details = Details;
            this.CardUsage = CardUsage;
            this.VATPercentage = VATPercentage;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="IssueCard", WrapperNamespace="http://www.loyaltyinabox.com/giftcard_6_4/", IsWrapped=true)]
    public class IssueCardRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/")]
        public RalnoRio.ValriLixNameSpace.Authenticate Authenticate;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=0)]
        public RalnoRio.ValriLixNameSpace.TransactionHeader TransactionHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=1)]
        public string EAN;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=2)]
        public long Value;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=3)]
        public string Currency;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=4)]
        public string Custom1;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=5)]
        public string Custom2;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=6)]
        public string Custom3;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=7)]
        public string Custom4;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=8)]
        public string Custom5;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=9)]
        public RalnoRio.ValriLixNameSpace.GiftcardCardBusinessRules Rules;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=10)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public RalnoRio.ValriLixNameSpace.ExternalCardReference[] ExternalCardReferences;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=11)]
        public RalnoRio.ValriLixNameSpace.IssueCardMode Mode;
        
        public IssueCardRequest() {
        }
        
        public IssueCardRequest(RalnoRio.ValriLixNameSpace.Authenticate Authenticate, RalnoRio.ValriLixNameSpace.TransactionHeader TransactionHeader, string EAN, long Value, string Currency, string Custom1, string Custom2, string Custom3, string Custom4, string Custom5, RalnoRio.ValriLixNameSpace.GiftcardCardBusinessRules Rules, RalnoRio.ValriLixNameSpace.ExternalCardReference[] ExternalCardReferences, RalnoRio.ValriLixNameSpace.IssueCardMode Mode) {
            this.Authenticate = Authenticate;
            this.TransactionHeader = TransactionHeader;
            this.EAN = EAN;
            this.Value = Value;
            this.Currency = Currency;
            this.Custom1 = Custom1;
            this.Custom2 = Custom2;
            this.Custom3 = Custom3;
            this.Custom4 = Custom4;
            this.Custom5 = Custom5;
            this.Rules = Rules;
            this.ExternalCardReferences = ExternalCardReferences;
            this.Mode = Mode;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="IssueCardResponse", WrapperNamespace="http://www.loyaltyinabox.com/giftcard_6_4/", IsWrapped=true)]
    public class IssueCardResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=0)]
        public int ResultCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=1)]
        public string ResultDescription;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=2)]
        public string CardId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=3)]
        public string PIN;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=4)]
        public long TransactionId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=5)]
        public long CardOldBalance;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=6)]
        public long CardNewBalance;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=7)]
        public string BrandName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=8)]
        public RalnoRio.ValriLixNameSpace.BusinessRules BusinessRules;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=9)]
        public string Disclaimer;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=10)]
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime ExpiryDate;
        
        public IssueCardResponse() {
        }
        
        public IssueCardResponse(int ResultCode, string ResultDescription, string CardId, string PIN, long TransactionId, long CardOldBalance, long CardNewBalance, string BrandName, RalnoRio.ValriLixNameSpace.BusinessRules BusinessRules, string Disclaimer, System.DateTime ExpiryDate) {
            this.ResultCode = ResultCode;
            this.ResultDescription = ResultDescription;
            this.CardId = CardId;
            this.PIN = PIN;
            this.TransactionId = TransactionId;
            this.CardOldBalance = CardOldBalance;
            this.CardNewBalance = CardNewBalance;
            this.BrandName = BrandName;
            this.BusinessRules = BusinessRules;
            this.Disclaimer = Disclaimer;
            this.ExpiryDate = ExpiryDate;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="IssueAndBlockCard", WrapperNamespace="http://www.loyaltyinabox.com/giftcard_6_4/", IsWrapped=true)]
    public class IssueAndBlockCardRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/")]
        public RalnoRio.ValriLixNameSpace.Authenticate Authenticate;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=0)]
        public RalnoRio.ValriLixNameSpace.TransactionHeader TransactionHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=1)]
        public string EAN;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=2)]
        public long Value;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=3)]
        public string Currency;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=4)]
        public string Custom1;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=5)]
        public string Custom2;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=6)]
        public string Custom3;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=7)]
        public string Custom4;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=8)]
        public string Custom5;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=9)]
        public RalnoRio.ValriLixNameSpace.GiftcardCardBusinessRules Rules;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=10)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public RalnoRio.ValriLixNameSpace.ExternalCardReference[] ExternalCardReferences;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=11)]
        public RalnoRio.ValriLixNameSpace.IssueCardMode Mode;
        
        public IssueAndBlockCardRequest() {
        }
        
        public IssueAndBlockCardRequest(RalnoRio.ValriLixNameSpace.Authenticate Authenticate, RalnoRio.ValriLixNameSpace.TransactionHeader TransactionHeader, string EAN, long Value, string Currency, string Custom1, string Custom2, string Custom3, string Custom4, string Custom5, RalnoRio.ValriLixNameSpace.GiftcardCardBusinessRules Rules, RalnoRio.ValriLixNameSpace.ExternalCardReference[] ExternalCardReferences, RalnoRio.ValriLixNameSpace.IssueCardMode Mode) {
            this.Authenticate = Authenticate;
            this.TransactionHeader = TransactionHeader;
            this.EAN = EAN;
            this.Value = Value;
            this.Currency = Currency;
            this.Custom1 = Custom1;
            this.Custom2 = Custom2;
            this.Custom3 = Custom3;
            this.Custom4 = Custom4;
            this.Custom5 = Custom5;
            this.Rules = Rules;
            this.ExternalCardReferences = ExternalCardReferences;
            this.Mode = Mode;
        }
    }
}
