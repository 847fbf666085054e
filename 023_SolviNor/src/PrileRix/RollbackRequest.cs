using System.ServiceModel;
using System.Xml.Serialization;

namespace SolviNor.PrileRix
{
    [System.Diagnostics.DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContract(WrapperName = "Rollback", WrapperNamespace = "http://ws.obdavio-cms.nl/wsdl/pointofsale", IsWrapped = true)]
    public class RollbackRequest
    {

        [MessageHeader(Namespace = "http://ws.obdavio-cms.nl/wsdl/pointofsale")]
        public PrileRix.MessageAuthenticationHeader Authentication;
        [MessageBodyMember(Namespace = "http://ws.obdavio-cms.nl/wsdl/pointofsale", Order = 0)]
        public string RequestID;
        [MessageBodyMember(Namespace = "http://ws.obdavio-cms.nl/wsdl/pointofsale", Order = 1)]
        public string Cardnumber;
        [MessageBodyMember(Namespace = "http://ws.obdavio-cms.nl/wsdl/pointofsale", Order = 2)]
        [XmlElement(IsNullable = true)]
        public string VerificationCode;
        [MessageBodyMember(Namespace = "http://ws.obdavio-cms.nl/wsdl/pointofsale", Order = 3)]
        public string OriginalRequestID;
        [MessageBodyMember(Namespace = "http://ws.obdavio-cms.nl/wsdl/pointofsale", Order = 4)]
        [XmlElement(IsNullable = true)]
        public string Comment;

        public RollbackRequest()
        {
        }

        public RollbackRequest(PrileRix.MessageAuthenticationHeader Authentication, string RequestID, string Cardnumber, string VerificationCode, string OriginalRequestID, string Comment)
        {
            this.Authentication = Authentication;
            this.RequestID = RequestID;
            this.Cardnumber = Cardnumber;
            this.VerificationCode = VerificationCode;
            this.OriginalRequestID = OriginalRequestID;
            this.Comment = Comment;
        }
    }
}
