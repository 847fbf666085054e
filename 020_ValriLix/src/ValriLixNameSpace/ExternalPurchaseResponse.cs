namespace ValriLix.ValriLixNameSpace {
    [System.ServiceModel.MessageContract(WrapperName="ExternalPurchaseResponse", WrapperNamespace="http://www.loyaltyinabox.com/giftcard_6_4/", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class ExternalPurchaseResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=0)]
        public int ResultCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=1)]
        public string ResultDescription;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=2)]
        public long TransactionId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=3)]
        public long CardOldBalance;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=4)]
        public long CardNewBalance;
        
        public ExternalPurchaseResponse() {
        }
        
        public ExternalPurchaseResponse(int ResultCode, string ResultDescription, long TransactionId, long CardOldBalance, long CardNewBalance) {
            this.ResultCode = ResultCode;
            this.ResultDescription = ResultDescription;
            this.TransactionId = TransactionId;
            this.CardOldBalance = CardOldBalance;
            this.CardNewBalance = CardNewBalance;
        }
    }
}
