namespace SolviNor.PrileRix {
    using System;
    using System.ServiceModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class GiftcardSoapClient : System.ServiceModel.ClientBase<GiftcardSoap>, GiftcardSoap {
        
        public GiftcardSoapClient() {
        }
        
        public GiftcardSoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public GiftcardSoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public GiftcardSoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public GiftcardSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SolviNor.PrileRix.CardInfoResponse SolviNor.PrileRix.GiftcardSoap.CardInfo(SolviNor.PrileRix.CardInfoRequest request) {
            return base.Channel.CardInfo(request);
        }
        
        public SolviNor.PrileRix.ResultCode CardInfo(SolviNor.PrileRix.MessageAuthenticationHeader Authentication, ref string RequestID, string Cardnumber, string VerificationCode, out int Status, out string Remark, out SolviNor.PrileRix.Card Card) {
            SolviNor.PrileRix.CardInfoRequest inValue = new SolviNor.PrileRix.CardInfoRequest();
            inValue.Authentication = Authentication;
            inValue.RequestID = RequestID;
            inValue.Cardnumber = Cardnumber;
            inValue.VerificationCode = VerificationCode;
            SolviNor.PrileRix.CardInfoResponse retVal = ((SolviNor.PrileRix.GiftcardSoap)(this)).CardInfo(inValue);
            RequestID = retVal.RequestID;
            Status = retVal.Status;
            Remark = retVal.Remark;
            Card = retVal.Card;
            return retVal.Result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SolviNor.PrileRix.CheckResponse SolviNor.PrileRix.GiftcardSoap.Check(SolviNor.PrileRix.CheckRequest request) {
            return base.Channel.Check(request);
        }
        
        public SolviNor.PrileRix.ResultCode Check(SolviNor.PrileRix.MessageAuthenticationHeader Authentication, ref string RequestID, string Cardnumber, string VerificationCode, SolviNor.PrileRix.Money Value, out int Status, out string Remark) {
            SolviNor.PrileRix.CheckRequest inValue = new SolviNor.PrileRix.CheckRequest();
            inValue.Authentication = Authentication;
            inValue.RequestID = RequestID;
            inValue.Cardnumber = Cardnumber;
            inValue.VerificationCode = VerificationCode;
            inValue.Value = Value;
            SolviNor.PrileRix.CheckResponse retVal = ((SolviNor.PrileRix.GiftcardSoap)(this)).Check(inValue);
            RequestID = retVal.RequestID;
            Status = retVal.Status;
            Remark = retVal.Remark;
            return retVal.Result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SolviNor.PrileRix.ActivateResponse SolviNor.PrileRix.GiftcardSoap.Activate(SolviNor.PrileRix.ActivateRequest request) {
            return base.Channel.Activate(request);
        }
        
        public SolviNor.PrileRix.ResultCode Activate(SolviNor.PrileRix.MessageAuthenticationHeader Authentication, ref string RequestID, string Cardnumber, string VerificationCode, SolviNor.PrileRix.Money Value, string Receiptnumber, System.Nullable<bool> Creditcard, out int Status, out string Remark, out SolviNor.PrileRix.Card Card) {
            SolviNor.PrileRix.ActivateRequest inValue = new SolviNor.PrileRix.ActivateRequest();
            inValue.Authentication = Authentication;
            inValue.RequestID = RequestID;
            inValue.Cardnumber = Cardnumber;
            inValue.VerificationCode = VerificationCode;
            inValue.Value = Value;
            inValue.Receiptnumber = Receiptnumber;
            inValue.Creditcard = Creditcard;
            SolviNor.PrileRix.ActivateResponse retVal = ((SolviNor.PrileRix.GiftcardSoap)(this)).Activate(inValue);
            RequestID = retVal.RequestID;
            Status = retVal.Status;
            Remark = retVal.Remark;
            Card = retVal.Card;
            return retVal.Result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SolviNor.PrileRix.WithdrawResponse SolviNor.PrileRix.GiftcardSoap.Withdraw(SolviNor.PrileRix.WithdrawRequest request) {
            return base.Channel.Withdraw(request);
        }
        
        public SolviNor.PrileRix.ResultCode Withdraw(SolviNor.PrileRix.MessageAuthenticationHeader Authentication, ref string RequestID, string Cardnumber, string VerificationCode, SolviNor.PrileRix.Money Value, string Receiptnumber, SolviNor.PrileRix.Money TotalOrderAmount, out int Status, out string Remark, out SolviNor.PrileRix.Card Card) {
            SolviNor.PrileRix.WithdrawRequest inValue = new SolviNor.PrileRix.WithdrawRequest();
            inValue.Authentication = Authentication;
            inValue.RequestID = RequestID;
            inValue.Cardnumber = Cardnumber;
            inValue.VerificationCode = VerificationCode;
            inValue.Value = Value;
            inValue.Receiptnumber = Receiptnumber;
            inValue.TotalOrderAmount = TotalOrderAmount;
            SolviNor.PrileRix.WithdrawResponse retVal = ((SolviNor.PrileRix.GiftcardSoap)(this)).Withdraw(inValue);
            RequestID = retVal.RequestID;
            Status = retVal.Status;
            Remark = retVal.Remark;
            Card = retVal.Card;
            return retVal.Result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SolviNor.PrileRix.RefillResponse SolviNor.PrileRix.GiftcardSoap.Refill(SolviNor.PrileRix.RefillRequest request) {
            return base.Channel.Refill(request);
        }
        
        public SolviNor.PrileRix.ResultCode Refill(SolviNor.PrileRix.MessageAuthenticationHeader Authentication, ref string RequestID, string Cardnumber, string VerificationCode, SolviNor.PrileRix.Money Value, string Receiptnumber, System.Nullable<bool> Creditcard, out int Status, out string Remark, out SolviNor.PrileRix.Card Card) {
            SolviNor.PrileRix.RefillRequest inValue = new SolviNor.PrileRix.RefillRequest();
            inValue.Authentication = Authentication;
            inValue.RequestID = RequestID;
            inValue.Cardnumber = Cardnumber;
            inValue.VerificationCode = VerificationCode;
            inValue.Value = Value;
            inValue.Receiptnumber = Receiptnumber;
            inValue.Creditcard = Creditcard;
            SolviNor.PrileRix.RefillResponse retVal = ((SolviNor.PrileRix.GiftcardSoap)(this)).Refill(inValue);
            RequestID = retVal.RequestID;
            Status = retVal.Status;
            Remark = retVal.Remark;
            Card = retVal.Card;
            return retVal.Result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SolviNor.PrileRix.RollbackResponse SolviNor.PrileRix.GiftcardSoap.Rollback(SolviNor.PrileRix.RollbackRequest request) {
            return base.Channel.Rollback(request);
        }
        
        public SolviNor.PrileRix.ResultCode Rollback(SolviNor.PrileRix.MessageAuthenticationHeader Authentication, ref string RequestID, string Cardnumber, string VerificationCode, string OriginalRequestID, string Comment, out int Status, out string Remark, out SolviNor.PrileRix.Card Card) {
            SolviNor.PrileRix.RollbackRequest inValue = new SolviNor.PrileRix.RollbackRequest();
            inValue.Authentication = Authentication;
            inValue.RequestID = RequestID;
            inValue.Cardnumber = Cardnumber;
            inValue.VerificationCode = VerificationCode;
            inValue.OriginalRequestID = OriginalRequestID;
            inValue.Comment = Comment;
            SolviNor.PrileRix.RollbackResponse retVal = ((SolviNor.PrileRix.GiftcardSoap)(this)).Rollback(inValue);
            RequestID = retVal.RequestID;
            Status = retVal.Status;
            Remark = retVal.Remark;
            Card = retVal.Card;
            return retVal.Result;
        }
    }
}
