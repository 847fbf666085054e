using System.ServiceModel;
using System.Xml.Serialization;

namespace SolviNor.PrileRix
{
    [System.Diagnostics.DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContract(WrapperName = "RollbackResponse", WrapperNamespace = "http://ws.obdavio-cms.nl/wsdl/pointofsale", IsWrapped = true)]
    public class RollbackResponse
    {

        [MessageBodyMember(Namespace = "http://ws.obdavio-cms.nl/wsdl/pointofsale", Order = 0)]
        public string RequestID;
        [MessageBodyMember(Namespace = "http://ws.obdavio-cms.nl/wsdl/pointofsale", Order = 1)]
        public ResultCode Result;
        [MessageBodyMember(Namespace = "http://ws.obdavio-cms.nl/wsdl/pointofsale", Order = 2)]
        public int Status;
        [MessageBodyMember(Namespace = "http://ws.obdavio-cms.nl/wsdl/pointofsale", Order = 3)]
        public string Remark;
        [MessageBodyMember(Namespace = "http://ws.obdavio-cms.nl/wsdl/pointofsale", Order = 4)]
        [XmlElement(IsNullable = true)]
        public Card Card;

        public RollbackResponse()
        {
        }

        public RollbackResponse(string RequestID, ResultCode Result, int Status, string Remark, Card Card)
        {
            this.RequestID = RequestID;
            this.Result = Result;
            this.Status = Status;
            this.Remark = Remark;
            this.Card = Card;
        }
    }
}
