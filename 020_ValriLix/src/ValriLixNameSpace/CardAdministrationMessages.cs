namespace ValriLix.ValriLixNameSpace {
    using System.Diagnostics;
    using System.Xml;
    using System.Xml.Serialization;
    using System;
    using System.ComponentModel;
    using System.ServiceModel;
    using System.ServiceModel.Description;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="IssueAndBlockCard", WrapperNamespace="http://www.loyaltyinabox.com/giftcard_6_4/", IsWrapped=true)]
    public partial class IssueAndBlockCardRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/")]
        public Authenticate Authenticate;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=0)]
        public TransactionHeader TransactionHeader;
        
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
        public GiftcardCardBusinessRules Rules;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=10)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public ExternalCardReference[] ExternalCardReferences;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=11)]
        public IssueCardMode Mode;
        
        public IssueAndBlockCardRequest() {
        }
        
        public IssueAndBlockCardRequest(Authenticate Authenticate, TransactionHeader TransactionHeader, string EAN, long Value, string Currency, string Custom1, string Custom2, string Custom3, string Custom4, string Custom5, GiftcardCardBusinessRules Rules, ExternalCardReference[] ExternalCardReferences, IssueCardMode Mode) {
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
    [System.ServiceModel.MessageContractAttribute(WrapperName="IssueAndBlockCardResponse", WrapperNamespace="http://www.loyaltyinabox.com/giftcard_6_4/", IsWrapped=true)]
    public partial class IssueAndBlockCardResponse {
        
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
        public BusinessRules BusinessRules;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=9)]
        public string Disclaimer;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=10)]
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime ExpiryDate;
        
        public IssueAndBlockCardResponse() {
        }
        
        public IssueAndBlockCardResponse(int ResultCode, string ResultDescription, string CardId, string PIN, long TransactionId, long CardOldBalance, long CardNewBalance, string BrandName, BusinessRules BusinessRules, string Disclaimer, System.DateTime ExpiryDate) {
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
    [System.ServiceModel.MessageContractAttribute(WrapperName="Credit", WrapperNamespace="http://www.loyaltyinabox.com/giftcard_6_4/", IsWrapped=true)]
    public partial class CreditRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/")]
        public Authenticate Authenticate;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=0)]
        public TransactionHeader TransactionHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=1)]
        public string CardId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=2)]
        public long Value;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=3)]
        public string Currency;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=4)]
        public ContactDetailsData ContactDetails;
        
        public CreditRequest() {
        }
        
        public CreditRequest(Authenticate Authenticate, TransactionHeader TransactionHeader, string CardId, long Value, string Currency, ContactDetailsData ContactDetails) {
            this.Authenticate = Authenticate;
            this.TransactionHeader = TransactionHeader;
            this.CardId = CardId;
            this.Value = Value;
            this.Currency = Currency;
            this.ContactDetails = ContactDetails;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CreditResponse", WrapperNamespace="http://www.loyaltyinabox.com/giftcard_6_4/", IsWrapped=true)]
    public partial class CreditResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=0)]
        public int ResultCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=1)]
        public string ResultDescription;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=2)]
        public string IssuedCardId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=3)]
        public string IssuedCardPIN;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=4)]
        public string IssuedCardBrandName;
        
        public CreditResponse() {
        }
        
        public CreditResponse(int ResultCode, string ResultDescription, string IssuedCardId, string IssuedCardPIN, string IssuedCardBrandName) {
            this.ResultCode = ResultCode;
            this.ResultDescription = ResultDescription;
            this.IssuedCardId = IssuedCardId;
            this.IssuedCardPIN = IssuedCardPIN;
            this.IssuedCardBrandName = IssuedCardBrandName;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetSerialIdByCardCode", WrapperNamespace="http://www.loyaltyinabox.com/giftcard_6_4/", IsWrapped=true)]
    public partial class GetSerialIdByCardCodeRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/")]
        public Authenticate Authenticate;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=0)]
        public string CardId;
        
        public GetSerialIdByCardCodeRequest() {
        }
        
        public GetSerialIdByCardCodeRequest(Authenticate Authenticate, string CardId) {
            this.Authenticate = Authenticate;
            this.CardId = CardId;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetSerialIdByCardCodeResponse", WrapperNamespace="http://www.loyaltyinabox.com/giftcard_6_4/", IsWrapped=true)]
    public partial class GetSerialIdByCardCodeResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=0)]
        public int ResultCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=1)]
        public string ResultDescription;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=2)]
        public string SerialId;
        
        public GetSerialIdByCardCodeResponse() {
        }
        
        public GetSerialIdByCardCodeResponse(int ResultCode, string ResultDescription, string SerialId) {
            this.ResultCode = ResultCode;
            this.ResultDescription = ResultDescription;
            this.SerialId = SerialId;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SetCardBlockDate", WrapperNamespace="http://www.loyaltyinabox.com/giftcard_6_4/", IsWrapped=true)]
    public partial class SetCardBlockDateRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/")]
        public Authenticate Authenticate;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=0)]
        public string CardId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=1)]
        public System.DateTime BlockDate;
        
        public SetCardBlockDateRequest() {
        }
        
        public SetCardBlockDateRequest(Authenticate Authenticate, string CardId, System.DateTime BlockDate) {
            this.Authenticate = Authenticate;
            this.CardId = CardId;
            this.BlockDate = BlockDate;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SetCardBlockDateResponse", WrapperNamespace="http://www.loyaltyinabox.com/giftcard_6_4/", IsWrapped=true)]
    public partial class SetCardBlockDateResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=0)]
        public int ResultCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=1)]
        public string ResultDescription;
        
        public SetCardBlockDateResponse() {
        }
        
        public SetCardBlockDateResponse(int ResultCode, string ResultDescription) {
            this.ResultCode = ResultCode;
            this.ResultDescription = ResultDescription;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ReplaceCard", WrapperNamespace="http://www.loyaltyinabox.com/giftcard_6_4/", IsWrapped=true)]
    public partial class ReplaceCardRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/")]
        public Authenticate Authenticate;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=0)]
        public string CardId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=1)]
        public string NewCardId;
        
        public ReplaceCardRequest() {
        }
        
        public ReplaceCardRequest(Authenticate Authenticate, string CardId, string NewCardId) {
            this.Authenticate = Authenticate;
            this.CardId = CardId;
            this.NewCardId = NewCardId;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ReplaceCardResponse", WrapperNamespace="http://www.loyaltyinabox.com/giftcard_6_4/", IsWrapped=true)]
    public partial class ReplaceCardResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=0)]
        public int ResultCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=1)]
        public string ResultDescription;
        
        public ReplaceCardResponse() {
        }
        
        public ReplaceCardResponse(int ResultCode, string ResultDescription) {
            this.ResultCode = ResultCode;
            this.ResultDescription = ResultDescription;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="TransferCardBalanceTag", WrapperNamespace="http://www.loyaltyinabox.com/giftcard_6_4/", IsWrapped=true)]
    public partial class TransferCardBalanceTagRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/")]
        public Authenticate Authenticate;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=0)]
        public TransactionHeader TransactionHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=1)]
        public string CardId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=2)]
        public string BalanceTagSource;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=3)]
        public string BalanceTagDestination;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=4)]
        public long Value;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=5)]
        public string Currency;
        
        public TransferCardBalanceTagRequest() {
        }
        
        public TransferCardBalanceTagRequest(Authenticate Authenticate, TransactionHeader TransactionHeader, string CardId, string BalanceTagSource, string BalanceTagDestination, long Value, string Currency) {
            this.Authenticate = Authenticate;
            this.TransactionHeader = TransactionHeader;
            this.CardId = CardId;
            this.BalanceTagSource = BalanceTagSource;
            this.BalanceTagDestination = BalanceTagDestination;
            this.Value = Value;
            this.Currency = Currency;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="TransferCardBalanceTagResponse", WrapperNamespace="http://www.loyaltyinabox.com/giftcard_6_4/", IsWrapped=true)]
    public partial class TransferCardBalanceTagResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=0)]
        public int ResultCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=1)]
        public string ResultDescription;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=2)]
        public long TransactionId;
        
        public TransferCardBalanceTagResponse() {
        }
        
        public TransferCardBalanceTagResponse(int ResultCode, string ResultDescription, long TransactionId) {
            this.ResultCode = ResultCode;
            this.ResultDescription = ResultDescription;
            this.TransactionId = TransactionId;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ExpireCardBalanceTag", WrapperNamespace="http://www.loyaltyinabox.com/giftcard_6_4/", IsWrapped=true)]
    public partial class ExpireCardBalanceTagRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/")]
        public Authenticate Authenticate;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=0)]
        public TransactionHeader TransactionHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=1)]
        public string CardId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=2)]
        public string BalanceTag;
        
        public ExpireCardBalanceTagRequest() {
        }
        
        public ExpireCardBalanceTagRequest(Authenticate Authenticate, TransactionHeader TransactionHeader, string CardId, string BalanceTag) {
            this.Authenticate = Authenticate;
            this.TransactionHeader = TransactionHeader;
            this.CardId = CardId;
            this.BalanceTag = BalanceTag;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ExpireCardBalanceTagResponse", WrapperNamespace="http://www.loyaltyinabox.com/giftcard_6_4/", IsWrapped=true)]
    public partial class ExpireCardBalanceTagResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=0)]
        public int ResultCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=1)]
        public string ResultDescription;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=2)]
        public long TransactionId;
        
        public ExpireCardBalanceTagResponse() {
        }
        
        public ExpireCardBalanceTagResponse(int ResultCode, string ResultDescription, long TransactionId) {
            this.ResultCode = ResultCode;
            this.ResultDescription = ResultDescription;
            this.TransactionId = TransactionId;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetCustomer", WrapperNamespace="http://www.loyaltyinabox.com/giftcard_6_4/", IsWrapped=true)]
    public partial class GetCustomerRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/")]
        public Authenticate Authenticate;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=0)]
        public string CustomerId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=1)]
        public string CardId;
        
        public GetCustomerRequest() {
        }
        
        public GetCustomerRequest(Authenticate Authenticate, string CustomerId, string CardId) {
            this.Authenticate = Authenticate;
            this.CustomerId = CustomerId;
            this.CardId = CardId;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetCustomerResponse", WrapperNamespace="http://www.loyaltyinabox.com/giftcard_6_4/", IsWrapped=true)]
    public partial class GetCustomerResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=0)]
        public int ResultCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=1)]
        public string ResultDescription;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=2)]
        public GiftcardCustomerDetails Customer;
        
        public GetCustomerResponse() {
        }
        
        public GetCustomerResponse(int ResultCode, string ResultDescription, GiftcardCustomerDetails Customer) {
            this.ResultCode = ResultCode;
            this.ResultDescription = ResultDescription;
            this.Customer = Customer;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetTransactionStatus", WrapperNamespace="http://www.loyaltyinabox.com/giftcard_6_4/", IsWrapped=true)]
    public partial class GetTransactionStatusRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/")]
        public Authenticate Authenticate;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=0)]
        public string CardId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=1)]
        public long TransactionId;
        
        public GetTransactionStatusRequest() {
        }
        
        public GetTransactionStatusRequest(Authenticate Authenticate, string CardId, long TransactionId) {
            this.Authenticate = Authenticate;
            this.CardId = CardId;
            this.TransactionId = TransactionId;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetTransactionStatusResponse", WrapperNamespace="http://www.loyaltyinabox.com/giftcard_6_4/", IsWrapped=true)]
    public partial class GetTransactionStatusResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=0)]
        public int ResultCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=1)]
        public string ResultDescription;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=2)]
        public TransactionDetails TransactionDetails;
        
        public GetTransactionStatusResponse() {
        }
        
        public GetTransactionStatusResponse(int ResultCode, string ResultDescription, TransactionDetails TransactionDetails) {
            this.ResultCode = ResultCode;
            this.ResultDescription = ResultDescription;
            this.TransactionDetails = TransactionDetails;
        }
    }
}
