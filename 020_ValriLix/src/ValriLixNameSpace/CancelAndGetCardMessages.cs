namespace ValriLix.ValriLixNameSpace {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="Cancel", WrapperNamespace="http://www.loyaltyinabox.com/giftcard_6_4/", IsWrapped=true)]
    public class CancelRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/")]
        public ValriLix.ValriLixNameSpace.Authenticate Authenticate;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=0)]
        public long TransactionId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=1)]
        public string EAN;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=2)]
        public string CardId;
        
        public CancelRequest() {
        }
        
        public CancelRequest(ValriLix.ValriLixNameSpace.Authenticate Authenticate, long TransactionId, string EAN, string CardId) {
            this.Authenticate = Authenticate;
            this.TransactionId = TransactionId;
            this.EAN = EAN;
            this.CardId = CardId;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetCard", WrapperNamespace="http://www.loyaltyinabox.com/giftcard_6_4/", IsWrapped=true)]
    public class GetCardRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/")]
        public ValriLix.ValriLixNameSpace.Authenticate Authenticate;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=0)]
        public string CardId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=1)]
        public string MSRTrackDetails;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=2)]
        public string PIN;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=3)]
        public string Email;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=4)]
        public string BalanceTag;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=5)]
        public ValriLix.ValriLixNameSpace.Receipt Receipt;
        
        public GetCardRequest() {
        }
        
        public GetCardRequest(ValriLix.ValriLixNameSpace.Authenticate Authenticate, string CardId, string MSRTrackDetails, string PIN, string Email, string BalanceTag, ValriLix.ValriLixNameSpace.Receipt Receipt) {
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
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetCardResponse", WrapperNamespace="http://www.loyaltyinabox.com/giftcard_6_4/", IsWrapped=true)]
    public class GetCardResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=0)]
        public int ResultCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=1)]
        public string ResultDescription;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=2)]
        public ValriLix.ValriLixNameSpace.GiftCard Card;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=3)]
        public ValriLix.ValriLixNameSpace.Receipt Receipt;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=4)]
        public string CardUsage;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=5)]
        public int VATPercentage;
        
        public GetCardResponse() {
        }
        
        public GetCardResponse(int ResultCode, string ResultDescription, ValriLix.ValriLixNameSpace.GiftCard Card, ValriLix.ValriLixNameSpace.Receipt Receipt, string CardUsage, int VATPercentage) {
            this.ResultCode = ResultCode;
            this.ResultDescription = ResultDescription;
            this.Card = Card;
            this.Receipt = Receipt;
            this.CardUsage = CardUsage;
            this.VATPercentage = VATPercentage;
        }
    }
}
