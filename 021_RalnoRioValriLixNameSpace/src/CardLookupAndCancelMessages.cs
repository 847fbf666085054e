namespace RalnoRio.ValriLixNameSpace {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System.ComponentModel;
    using System.ServiceModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="PurchaseSimulateResponse", WrapperNamespace="http://www.loyaltyinabox.com/giftcard_6_4/", IsWrapped=true)]
    public class PurchaseSimulateResponse {
        
        [MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=0)]
        public int ResultCode;
        
        [MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=1)]
        public string ResultDescription;
        
        [MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=2)]
        public long TransactionId;
        
        [MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=3)]
        public long CardOldBalance;
        
        [MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=4)]
        public long CardNewBalance;
        
        [MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=5)]
        public string BrandName;
        
        [MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=6)]
        public RalnoRio.ValriLixNameSpace.BusinessRules BusinessRules;
        
        [MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=7)]
        public RalnoRio.ValriLixNameSpace.Receipt Receipt;
        
        public PurchaseSimulateResponse() {
        }
        
        public PurchaseSimulateResponse(int ResultCode, string ResultDescription, long TransactionId, long CardOldBalance, long CardNewBalance, string BrandName, RalnoRio.ValriLixNameSpace.BusinessRules BusinessRules, RalnoRio.ValriLixNameSpace.Receipt Receipt) {
            this.ResultCode = ResultCode;
            this.ResultDescription = ResultDescription;
            this.TransactionId = TransactionId;
            this.CardOldBalance = CardOldBalance;
            this.CardNewBalance = CardNewBalance;
            this.BrandName = BrandName;
            this.BusinessRules = BusinessRules;
            this.Receipt = Receipt;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="Cancel", WrapperNamespace="http://www.loyaltyinabox.com/giftcard_6_4/", IsWrapped=true)]
    public class CancelRequest {
        
        [MessageHeaderAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/")]
        public RalnoRio.ValriLixNameSpace.Authenticate Authenticate;
        
        [MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=0)]
        public long TransactionId;
        
        [MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=1)]
        public string EAN;

        [MessageBodyMemberAttribute(Namespace = "http://www.loyaltyinabox.com/giftcard_6_4/", Order = 2)]
        public string CardId;
        
        public CancelRequest() {
        }
        
        public CancelRequest(RalnoRio.ValriLixNameSpace.Authenticate Authenticate, long TransactionId, string EAN, string CardId) {
            this.Authenticate = Authenticate;
            this.TransactionId = TransactionId;
            this.EAN = EAN;
            this.CardId = CardId;            
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="CancelResponse", WrapperNamespace="http://www.loyaltyinabox.com/giftcard_6_4/", IsWrapped=true)]
    public class CancelResponse {
        
        [MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=0)]
        public int ResultCode;
        
        [MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=1)]
        public string ResultDescription;
        
        public CancelResponse() {
        }
        
        public CancelResponse(int ResultCode, string ResultDescription) {
            this.ResultCode = ResultCode;
            this.ResultDescription = ResultDescription;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="CancelTransactionByRefPos", WrapperNamespace="http://www.loyaltyinabox.com/giftcard_6_4/", IsWrapped=true)]
    public class CancelTransactionByRefPosRequest {
        
        [MessageHeaderAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/")]
        public RalnoRio.ValriLixNameSpace.Authenticate Authenticate;
        
        [MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=0)]
        public long RefPosToCancel;
        
        [MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=1)]
        public string EAN;

        [MessageBodyMemberAttribute(Namespace = "http://www.loyaltyinabox.com/giftcard_6_4/", Order = 2)]
        public string CardId;
        
        public CancelTransactionByRefPosRequest() {
        }
        
        public CancelTransactionByRefPosRequest(RalnoRio.ValriLixNameSpace.Authenticate Authenticate, long RefPosToCancel, string EAN, string CardId) {
            this.Authenticate = Authenticate;
            this.RefPosToCancel = RefPosToCancel;
            this.EAN = EAN;
            this.CardId = CardId;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="CancelTransactionByRefPosResponse", WrapperNamespace="http://www.loyaltyinabox.com/giftcard_6_4/", IsWrapped=true)]
    public class CancelTransactionByRefPosResponse {
        
        [MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=0)]
        public int ResultCode;
        
        [MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=1)]
        public string ResultDescription;
        
        public CancelTransactionByRefPosResponse() {
        }
        
        public CancelTransactionByRefPosResponse(int ResultCode, string ResultDescription) {
            this.ResultCode = ResultCode;
            this.ResultDescription = ResultDescription;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="GetConfiguration", WrapperNamespace="http://www.loyaltyinabox.com/giftcard_6_4/", IsWrapped=true)]
    public class GetConfigurationRequest {
        
        [MessageHeaderAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/")]
        public RalnoRio.ValriLixNameSpace.Authenticate Authenticate;
        
        [MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=0)]
        public long ConfigurationId;
        
        public GetConfigurationRequest() {
        }
        
        public GetConfigurationRequest(RalnoRio.ValriLixNameSpace.Authenticate Authenticate, long ConfigurationId) {
            this.Authenticate = Authenticate;
            this.ConfigurationId = ConfigurationId;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="GetConfigurationResponse", WrapperNamespace="http://www.loyaltyinabox.com/giftcard_6_4/", IsWrapped=true)]
    public class GetConfigurationResponse {
        
        [MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=0)]
        public int ResultCode;
        
        [MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=1)]
        public string ResultDescription;
        
        [MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=2)]
        public RalnoRio.ValriLixNameSpace.GiftCardConfiguration Configuration;
        
        public GetConfigurationResponse() {
        }
        
        public GetConfigurationResponse(int ResultCode, string ResultDescription, RalnoRio.ValriLixNameSpace.GiftCardConfiguration Configuration) {
            this.ResultCode = ResultCode;
            this.ResultDescription = ResultDescription;
            this.Configuration = Configuration;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="GetCard", WrapperNamespace="http://www.loyaltyinabox.com/giftcard_6_4/", IsWrapped=true)]
    public class GetCardRequest {
        
        [MessageHeaderAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/")]
        public RalnoRio.ValriLixNameSpace.Authenticate Authenticate;
        
        [MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=0)]
        public string CardId;
        
        [MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=1)]
        public string MSRTrackDetails;
        
        [MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=2)]
        public string PIN;
        
        [MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=3)]
        public string Email;
        
        [MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=4)]
        public string BalanceTag;
        
        [MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=5)]
        public RalnoRio.ValriLixNameSpace.Receipt Receipt;
        
        public GetCardRequest() {
        }
        
        public GetCardRequest(RalnoRio.ValriLixNameSpace.Authenticate Authenticate, string CardId, string MSRTrackDetails, string PIN, string Email, string BalanceTag, RalnoRio.ValriLixNameSpace.Receipt Receipt) {
            this.Authenticate = Authenticate;
            this.CardId = CardId;
            this.MSRTrackDetails = MSRTrackDetails;
            this.PIN = PIN;
            this.Email = Email;
            this.BalanceTag = BalanceTag;
            this.Receipt = Receipt;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="GetCardResponse", WrapperNamespace="http://www.loyaltyinabox.com/giftcard_6_4/", IsWrapped=true)]
    public class GetCardResponse {
        
        [MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=0)]
        public int ResultCode;
        
        [MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=1)]
        public string ResultDescription;
        
        [MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=2)]
        public RalnoRio.ValriLixNameSpace.GiftCard Card;
        
        [MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=3)]
        public RalnoRio.ValriLixNameSpace.Receipt Receipt;

        [MessageBodyMemberAttribute(Namespace = "http://www.loyaltyinabox.com/giftcard_6_4/", Order = 4)]
        public string CardUsage;

        [MessageBodyMemberAttribute(Namespace = "http://www.loyaltyinabox.com/giftcard_6_4/", Order = 5)]
        public int VATPercentage;
        
        public GetCardResponse() {
        }
        
        public GetCardResponse(int ResultCode, string ResultDescription, RalnoRio.ValriLixNameSpace.GiftCard Card, RalnoRio.ValriLixNameSpace.Receipt Receipt, string CardUsage, int VATPercentage) {
            this.ResultCode = ResultCode;
            this.ResultDescription = ResultDescription;
            this.Card = Card;
            this.Receipt = Receipt;
            this.CardUsage = CardUsage;
            this.VATPercentage = VATPercentage;
            
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="GetCardActions", WrapperNamespace="http://www.loyaltyinabox.com/giftcard_6_4/", IsWrapped=true)]
    public class GetCardActionsRequest {
        
        [MessageHeaderAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/")]
        public RalnoRio.ValriLixNameSpace.Authenticate Authenticate;
        
        [MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=0)]
        public string CardId;
        
        public GetCardActionsRequest() {
        }
        
        public GetCardActionsRequest(RalnoRio.ValriLixNameSpace.Authenticate Authenticate, string CardId) {
            this.Authenticate = Authenticate;
            this.CardId = CardId;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="GetCardActionsResponse", WrapperNamespace="http://www.loyaltyinabox.com/giftcard_6_4/", IsWrapped=true)]
    public class GetCardActionsResponse {
        
        [MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=0)]
        public int ResultCode;
        
        [MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=1)]
        public string ResultDescription;
        
        [MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=2)]
        public RalnoRio.ValriLixNameSpace.GiftcardCardActions Actions;
        
        public GetCardActionsResponse() {
        }
        
        public GetCardActionsResponse(int ResultCode, string ResultDescription, RalnoRio.ValriLixNameSpace.GiftcardCardActions Actions) {
            this.ResultCode = ResultCode;
            this.ResultDescription = ResultDescription;
            this.Actions = Actions;
        }
    }
}
