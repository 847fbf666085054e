namespace SolviNor.PrileRix {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.ServiceModel;
    using System.ComponentModel;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CardInfo", WrapperNamespace="http://ws.cardservice.example/wsdl/pointofsale", IsWrapped=true)]
    public partial class CardInfoRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://ws.cardservice.example/wsdl/pointofsale")]
        public SolviNor.PrileRix.MessageAuthenticationHeader Authentication;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.cardservice.example/wsdl/pointofsale", Order=0)]
        public string RequestID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.cardservice.example/wsdl/pointofsale", Order=1)]
        public string Cardnumber;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.cardservice.example/wsdl/pointofsale", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string VerificationCode;
        
        public CardInfoRequest() {
        }
        
        public CardInfoRequest(SolviNor.PrileRix.MessageAuthenticationHeader Authentication, string RequestID, string Cardnumber, string VerificationCode) {
            this.Authentication = Authentication;
            this.RequestID = RequestID;
            this.Cardnumber = Cardnumber;
            this.VerificationCode = VerificationCode;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CardInfoResponse", WrapperNamespace="http://ws.cardservice.example/wsdl/pointofsale", IsWrapped=true)]
    public partial class CardInfoResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.cardservice.example/wsdl/pointofsale", Order=0)]
        public string RequestID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.cardservice.example/wsdl/pointofsale", Order=1)]
        public SolviNor.PrileRix.ResultCode Result;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.cardservice.example/wsdl/pointofsale", Order=2)]
        public int Status;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.cardservice.example/wsdl/pointofsale", Order=3)]
        public string Remark;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.cardservice.example/wsdl/pointofsale", Order=4)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public SolviNor.PrileRix.Card Card;
        
        public CardInfoResponse() {
        }
        
        public CardInfoResponse(string RequestID, SolviNor.PrileRix.ResultCode Result, int Status, string Remark, SolviNor.PrileRix.Card Card) {
            this.RequestID = RequestID;
            this.Result = Result;
            this.Status = Status;
            this.Remark = Remark;
            this.Card = Card;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="Check", WrapperNamespace="http://ws.cardservice.example/wsdl/pointofsale", IsWrapped=true)]
    public partial class CheckRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://ws.cardservice.example/wsdl/pointofsale")]
        public SolviNor.PrileRix.MessageAuthenticationHeader Authentication;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.cardservice.example/wsdl/pointofsale", Order=0)]
        public string RequestID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.cardservice.example/wsdl/pointofsale", Order=1)]
        public string Cardnumber;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.cardservice.example/wsdl/pointofsale", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string VerificationCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.cardservice.example/wsdl/pointofsale", Order=3)]
        public SolviNor.PrileRix.Money Value;
        
        public CheckRequest() {
        }
        
        public CheckRequest(SolviNor.PrileRix.MessageAuthenticationHeader Authentication, string RequestID, string Cardnumber, string VerificationCode, SolviNor.PrileRix.Money Value) {
            this.Authentication = Authentication;
            this.RequestID = RequestID;
            this.Cardnumber = Cardnumber;
            this.VerificationCode = VerificationCode;
            this.Value = Value;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CheckResponse", WrapperNamespace="http://ws.cardservice.example/wsdl/pointofsale", IsWrapped=true)]
    public partial class CheckResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.cardservice.example/wsdl/pointofsale", Order=0)]
        public string RequestID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.cardservice.example/wsdl/pointofsale", Order=1)]
        public SolviNor.PrileRix.ResultCode Result;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.cardservice.example/wsdl/pointofsale", Order=2)]
        public int Status;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.cardservice.example/wsdl/pointofsale", Order=3)]
        public string Remark;
        
        public CheckResponse() {
        }
        
        public CheckResponse(string RequestID, SolviNor.PrileRix.ResultCode Result, int Status, string Remark) {
            this.RequestID = RequestID;
            this.Result = Result;
            this.Status = Status;
            this.Remark = Remark;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="Activate", WrapperNamespace="http://ws.cardservice.example/wsdl/pointofsale", IsWrapped=true)]
    public partial class ActivateRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://ws.cardservice.example/wsdl/pointofsale")]
        public SolviNor.PrileRix.MessageAuthenticationHeader Authentication;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.cardservice.example/wsdl/pointofsale", Order=0)]
        public string RequestID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.cardservice.example/wsdl/pointofsale", Order=1)]
        public string Cardnumber;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.cardservice.example/wsdl/pointofsale", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string VerificationCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.cardservice.example/wsdl/pointofsale", Order=3)]
        public SolviNor.PrileRix.Money Value;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.cardservice.example/wsdl/pointofsale", Order=4)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Receiptnumber;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.cardservice.example/wsdl/pointofsale", Order=5)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> Creditcard;
        
        public ActivateRequest() {
        }
        
        public ActivateRequest(SolviNor.PrileRix.MessageAuthenticationHeader Authentication, string RequestID, string Cardnumber, string VerificationCode, SolviNor.PrileRix.Money Value, string Receiptnumber, System.Nullable<bool> Creditcard) {
            this.Authentication = Authentication;
            this.RequestID = RequestID;
            this.Cardnumber = Cardnumber;
            this.VerificationCode = VerificationCode;
            this.Value = Value;
            this.Receiptnumber = Receiptnumber;
            this.Creditcard = Creditcard;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ActivateResponse", WrapperNamespace="http://ws.cardservice.example/wsdl/pointofsale", IsWrapped=true)]
    public partial class ActivateResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.cardservice.example/wsdl/pointofsale", Order=0)]
        public string RequestID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.cardservice.example/wsdl/pointofsale", Order=1)]
        public SolviNor.PrileRix.ResultCode Result;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.cardservice.example/wsdl/pointofsale", Order=2)]
        public int Status;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.cardservice.example/wsdl/pointofsale", Order=3)]
        public string Remark;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.cardservice.example/wsdl/pointofsale", Order=4)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public SolviNor.PrileRix.Card Card;
        
        public ActivateResponse() {
        }
        
        public ActivateResponse(string RequestID, SolviNor.PrileRix.ResultCode Result, int Status, string Remark, SolviNor.PrileRix.Card Card) {
            this.RequestID = RequestID;
            this.Result = Result;
            this.Status = Status;
            this.Remark = Remark;
            this.Card = Card;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="Withdraw", WrapperNamespace="http://ws.cardservice.example/wsdl/pointofsale", IsWrapped=true)]
    public partial class WithdrawRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://ws.cardservice.example/wsdl/pointofsale")]
        public SolviNor.PrileRix.MessageAuthenticationHeader Authentication;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.cardservice.example/wsdl/pointofsale", Order=0)]
        public string RequestID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.cardservice.example/wsdl/pointofsale", Order=1)]
        public string Cardnumber;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.cardservice.example/wsdl/pointofsale", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string VerificationCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.cardservice.example/wsdl/pointofsale", Order=3)]
        public SolviNor.PrileRix.Money Value;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.cardservice.example/wsdl/pointofsale", Order=4)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Receiptnumber;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.cardservice.example/wsdl/pointofsale", Order=5)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public SolviNor.PrileRix.Money TotalOrderAmount;
        
        public WithdrawRequest() {
        }
        
        public WithdrawRequest(SolviNor.PrileRix.MessageAuthenticationHeader Authentication, string RequestID, string Cardnumber, string VerificationCode, SolviNor.PrileRix.Money Value, string Receiptnumber, SolviNor.PrileRix.Money TotalOrderAmount) {
            this.Authentication = Authentication;
            this.RequestID = RequestID;
            this.Cardnumber = Cardnumber;
            this.VerificationCode = VerificationCode;
            this.Value = Value;
            this.Receiptnumber = Receiptnumber;
            this.TotalOrderAmount = TotalOrderAmount;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="WithdrawResponse", WrapperNamespace="http://ws.cardservice.example/wsdl/pointofsale", IsWrapped=true)]
    public partial class WithdrawResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.cardservice.example/wsdl/pointofsale", Order=0)]
        public string RequestID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.cardservice.example/wsdl/pointofsale", Order=1)]
        public SolviNor.PrileRix.ResultCode Result;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.cardservice.example/wsdl/pointofsale", Order=2)]
        public int Status;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.cardservice.example/wsdl/pointofsale", Order=3)]
        public string Remark;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.cardservice.example/wsdl/pointofsale", Order=4)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public SolviNor.PrileRix.Card Card;
        
        public WithdrawResponse() {
        }
        
        public WithdrawResponse(string RequestID, SolviNor.PrileRix.ResultCode Result, int Status, string Remark, SolviNor.PrileRix.Card Card) {
            this.RequestID = RequestID;
            this.Result = Result;
            this.Status = Status;
            this.Remark = Remark;
            this.Card = Card;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="Refill", WrapperNamespace="http://ws.cardservice.example/wsdl/pointofsale", IsWrapped=true)]
    public partial class RefillRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://ws.cardservice.example/wsdl/pointofsale")]
        public SolviNor.PrileRix.MessageAuthenticationHeader Authentication;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.cardservice.example/wsdl/pointofsale", Order=0)]
        public string RequestID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.cardservice.example/wsdl/pointofsale", Order=1)]
        public string Cardnumber;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.cardservice.example/wsdl/pointofsale", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string VerificationCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.cardservice.example/wsdl/pointofsale", Order=3)]
        public SolviNor.PrileRix.Money Value;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.cardservice.example/wsdl/pointofsale", Order=4)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Receiptnumber;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.cardservice.example/wsdl/pointofsale", Order=5)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> Creditcard;
        
        public RefillRequest() {
        }
        
        public RefillRequest(SolviNor.PrileRix.MessageAuthenticationHeader Authentication, string RequestID, string Cardnumber, string VerificationCode, SolviNor.PrileRix.Money Value, string Receiptnumber, System.Nullable<bool> Creditcard) {
            this.Authentication = Authentication;
            this.RequestID = RequestID;
            this.Cardnumber = Cardnumber;
            this.VerificationCode = VerificationCode;
            this.Value = Value;
            this.Receiptnumber = Receiptnumber;
            this.Creditcard = Creditcard;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RefillResponse", WrapperNamespace="http://ws.cardservice.example/wsdl/pointofsale", IsWrapped=true)]
    public partial class RefillResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.cardservice.example/wsdl/pointofsale", Order=0)]
        public string RequestID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.cardservice.example/wsdl/pointofsale", Order=1)]
        public SolviNor.PrileRix.ResultCode Result;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.cardservice.example/wsdl/pointofsale", Order=2)]
        public int Status;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.cardservice.example/wsdl/pointofsale", Order=3)]
        public string Remark;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.cardservice.example/wsdl/pointofsale", Order=4)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public SolviNor.PrileRix.Card Card;
        
        public RefillResponse() {
        }
        
        public RefillResponse(string RequestID, SolviNor.PrileRix.ResultCode Result, int Status, string Remark, SolviNor.PrileRix.Card Card) {
            this.RequestID = RequestID;
            this.Result = Result;
            this.Status = Status;
            this.Remark = Remark;
            this.Card = Card;
        }
    }
}
