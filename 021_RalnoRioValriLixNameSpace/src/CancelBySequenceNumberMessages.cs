namespace RalnoRio.ValriLixNameSpace {

    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContract(WrapperName="CancelBySequenceNumber", WrapperNamespace="http://www.loyaltyinabox.com/giftcard_5_7/", IsWrapped=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class CancelBySequenceNumberRequest {

        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_5_7/")]
        public Authenticate Authenticate;

        [System.ServiceModel.MessageBodyMember(Namespace="http://www.loyaltyinabox.com/giftcard_5_7/", Order=0)]
        public long SequenceNumber;

        public CancelBySequenceNumberRequest() {
        }

        public CancelBySequenceNumberRequest(Authenticate Authenticate, long SequenceNumber) {
            this.Authenticate = Authenticate;
            this.SequenceNumber = SequenceNumber;
        }
    }

    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContract(WrapperName="CancelBySequenceNumberResponse", WrapperNamespace="http://www.loyaltyinabox.com/giftcard_5_7/", IsWrapped=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class CancelBySequenceNumberResponse {

        [System.ServiceModel.MessageBodyMember(Namespace="http://www.loyaltyinabox.com/giftcard_5_7/", Order=0)]
        public int ResultCode;

        [System.ServiceModel.MessageBodyMember(Namespace="http://www.loyaltyinabox.com/giftcard_5_7/", Order=1)]
        public string ResultDescription;

        public CancelBySequenceNumberResponse() {
        }

        public CancelBySequenceNumberResponse(int ResultCode, string ResultDescription) {
            this.ResultCode = ResultCode;
            this.ResultDescription = ResultDescription;
        }
    }
}
