namespace ValriLix.ValriLixNameSpace {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetCardExtendedDetailsResponse", WrapperNamespace="http://www.loyaltyinabox.com/giftcard_6_4/", IsWrapped=true)]
    public class GetCardExtendedDetailsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=0)]
        public int ResultCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=1)]
        public string ResultDescription;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=2)]
        public ValriLix.ValriLixNameSpace.CardExtendedDetails Details;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=3)]
        public string CardUsage;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=4)]
        public int VATPercentage;
        
        public GetCardExtendedDetailsResponse() {
        }
        
        public GetCardExtendedDetailsResponse(int ResultCode, string ResultDescription, ValriLix.ValriLixNameSpace.CardExtendedDetails Details, string CardUsage, int VATPercentage) {
            this.ResultCode = ResultCode;
            this.ResultDescription = ResultDescription;
            this.Details = Details;
            this.CardUsage = CardUsage;
            this.VATPercentage = VATPercentage;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="IssueCard", WrapperNamespace="http://www.loyaltyinabox.com/giftcard_6_4/", IsWrapped=true)]
    public class IssueCardRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/")]
        public ValriLix.ValriLixNameSpace.Authenticate Authenticate;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=0)]
        public ValriLix.ValriLixNameSpace.TransactionHeader TransactionHeader;
        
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
        public ValriLix.ValriLixNameSpace.GiftcardCardBusinessRules Rules;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=10)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public ValriLix.ValriLixNameSpace.ExternalCardReference[] ExternalCardReferences;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=11)]
        public ValriLix.ValriLixNameSpace.IssueCardMode Mode;
        
        public IssueCardRequest() {
        }
        
        public IssueCardRequest(ValriLix.ValriLixNameSpace.Authenticate Authenticate, ValriLix.ValriLixNameSpace.TransactionHeader TransactionHeader, string EAN, long Value, string Currency, string Custom1, string Custom2, string Custom3, string Custom4, string Custom5, ValriLix.ValriLixNameSpace.GiftcardCardBusinessRules Rules, ValriLix.ValriLixNameSpace.ExternalCardReference[] ExternalCardReferences, ValriLix.ValriLixNameSpace.IssueCardMode Mode) {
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
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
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
        public ValriLix.ValriLixNameSpace.BusinessRules BusinessRules;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=9)]
        public string Disclaimer;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=10)]
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime ExpiryDate;
        
        public IssueCardResponse() {
        }
        
        public IssueCardResponse(int ResultCode, string ResultDescription, string CardId, string PIN, long TransactionId, long CardOldBalance, long CardNewBalance, string BrandName, ValriLix.ValriLixNameSpace.BusinessRules BusinessRules, string Disclaimer, System.DateTime ExpiryDate) {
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
}
