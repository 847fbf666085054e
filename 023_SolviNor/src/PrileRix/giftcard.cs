namespace SolviNor.PrileRix {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="GiftcardSoap", Namespace="http://ws.obdavio-cms.nl/wsdl/pointofsale")]
    public partial class Giftcard : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private MessageAuthenticationHeader authenticationField;
        
        private System.Threading.SendOrPostCallback CardInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback CheckOperationCompleted;
        
        private System.Threading.SendOrPostCallback ActivateOperationCompleted;
        
        private System.Threading.SendOrPostCallback WithdrawOperationCompleted;
        
        private System.Threading.SendOrPostCallback RefillOperationCompleted;
        
        private System.Threading.SendOrPostCallback RollbackOperationCompleted;
        
        public Giftcard() {
            this.Url = "https://test-ws.obdavio-cms.nl/pointofsale.asmx";
        }
        
        public MessageAuthenticationHeader Authentication {
            get {
                return this.authenticationField;
            }
            set {
                this.authenticationField = value;
            }
        }
        
        public event CardInfoCompletedEventHandler CardInfoCompleted;
        
        public event CheckCompletedEventHandler CheckCompleted;
        
        public event ActivateCompletedEventHandler ActivateCompleted;
        
        public event WithdrawCompletedEventHandler WithdrawCompleted;
        
        public event RefillCompletedEventHandler RefillCompleted;
        
        public event RollbackCompletedEventHandler RollbackCompleted;
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("Authentication")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ws.obdavio-cms.nl/wsdl/pointofsale/CardInfo", RequestNamespace="http://ws.obdavio-cms.nl/wsdl/pointofsale", ResponseNamespace="http://ws.obdavio-cms.nl/wsdl/pointofsale", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("Result")]
        public ResultCode CardInfo(ref string RequestID, string Cardnumber, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string VerificationCode, out int Status, out string Remark, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] out Card Card) {
            object[] results = this.Invoke("CardInfo", new object[] {
                        RequestID,
                        Cardnumber,
                        VerificationCode});
            RequestID = ((string)(results[1]));
            Status = ((int)(results[2]));
            Remark = ((string)(results[3]));
            Card = ((Card)(results[4]));
            return ((ResultCode)(results[0]));
        }
        
        public System.IAsyncResult BeginCardInfo(string RequestID, string Cardnumber, string VerificationCode, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CardInfo", new object[] {
                        RequestID,
                        Cardnumber,
                        VerificationCode}, callback, asyncState);
        }
        
        public ResultCode EndCardInfo(System.IAsyncResult asyncResult, out string RequestID, out int Status, out string Remark, out Card Card) {
            object[] results = this.EndInvoke(asyncResult);
            RequestID = ((string)(results[1]));
            Status = ((int)(results[2]));
            Remark = ((string)(results[3]));
            Card = ((Card)(results[4]));
            return ((ResultCode)(results[0]));
        }
        
        public void CardInfoAsync(string RequestID, string Cardnumber, string VerificationCode) {
            this.CardInfoAsync(RequestID, Cardnumber, VerificationCode, null);
        }
        
        public void CardInfoAsync(string RequestID, string Cardnumber, string VerificationCode, object userState) {
            if ((this.CardInfoOperationCompleted == null)) {
                this.CardInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCardInfoOperationCompleted);
            }
            this.InvokeAsync("CardInfo", new object[] {
                        RequestID,
                        Cardnumber,
                        VerificationCode}, this.CardInfoOperationCompleted, userState);
        }
        
        private void OnCardInfoOperationCompleted(object arg) {
            if ((this.CardInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CardInfoCompleted(this, new CardInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("Authentication")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ws.obdavio-cms.nl/wsdl/pointofsale/Check", RequestNamespace="http://ws.obdavio-cms.nl/wsdl/pointofsale", ResponseNamespace="http://ws.obdavio-cms.nl/wsdl/pointofsale", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("Result")]
        public ResultCode Check(ref string RequestID, string Cardnumber, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string VerificationCode, Money Value, out int Status, out string Remark) {
            object[] results = this.Invoke("Check", new object[] {
                        RequestID,
                        Cardnumber,
                        VerificationCode,
                        Value});
            RequestID = ((string)(results[1]));
            Status = ((int)(results[2]));
            Remark = ((string)(results[3]));
            return ((ResultCode)(results[0]));
        }
        
        public System.IAsyncResult BeginCheck(string RequestID, string Cardnumber, string VerificationCode, Money Value, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("Check", new object[] {
                        RequestID,
                        Cardnumber,
                        VerificationCode,
                        Value}, callback, asyncState);
        }
        
        public ResultCode EndCheck(System.IAsyncResult asyncResult, out string RequestID, out int Status, out string Remark) {
            object[] results = this.EndInvoke(asyncResult);
            RequestID = ((string)(results[1]));
            Status = ((int)(results[2]));
            Remark = ((string)(results[3]));
            return ((ResultCode)(results[0]));
        }
        
        public void CheckAsync(string RequestID, string Cardnumber, string VerificationCode, Money Value) {
            this.CheckAsync(RequestID, Cardnumber, VerificationCode, Value, null);
        }
        
        public void CheckAsync(string RequestID, string Cardnumber, string VerificationCode, Money Value, object userState) {
            if ((this.CheckOperationCompleted == null)) {
                this.CheckOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCheckOperationCompleted);
            }
            this.InvokeAsync("Check", new object[] {
                        RequestID,
                        Cardnumber,
                        VerificationCode,
                        Value}, this.CheckOperationCompleted, userState);
        }
        
        private void OnCheckOperationCompleted(object arg) {
            if ((this.CheckCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CheckCompleted(this, new CheckCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("Authentication")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ws.obdavio-cms.nl/wsdl/pointofsale/Activate", RequestNamespace="http://ws.obdavio-cms.nl/wsdl/pointofsale", ResponseNamespace="http://ws.obdavio-cms.nl/wsdl/pointofsale", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("Result")]
        public ResultCode Activate(ref string RequestID, string Cardnumber, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string VerificationCode, Money Value, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string Receiptnumber, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<bool> Creditcard, out int Status, out string Remark, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] out Card Card) {
            object[] results = this.Invoke("Activate", new object[] {
                        RequestID,
                        Cardnumber,
                        VerificationCode,
                        Value,
                        Receiptnumber,
                        Creditcard});
            RequestID = ((string)(results[1]));
            Status = ((int)(results[2]));
            Remark = ((string)(results[3]));
            Card = ((Card)(results[4]));
            return ((ResultCode)(results[0]));
        }
        
        public System.IAsyncResult BeginActivate(string RequestID, string Cardnumber, string VerificationCode, Money Value, string Receiptnumber, System.Nullable<bool> Creditcard, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("Activate", new object[] {
                        RequestID,
                        Cardnumber,
                        VerificationCode,
                        Value,
                        Receiptnumber,
                        Creditcard}, callback, asyncState);
        }
        
        public ResultCode EndActivate(System.IAsyncResult asyncResult, out string RequestID, out int Status, out string Remark, out Card Card) {
            object[] results = this.EndInvoke(asyncResult);
            RequestID = ((string)(results[1]));
            Status = ((int)(results[2]));
            Remark = ((string)(results[3]));
            Card = ((Card)(results[4]));
            return ((ResultCode)(results[0]));
        }
        
        public void ActivateAsync(string RequestID, string Cardnumber, string VerificationCode, Money Value, string Receiptnumber, System.Nullable<bool> Creditcard) {
            this.ActivateAsync(RequestID, Cardnumber, VerificationCode, Value, Receiptnumber, Creditcard, null);
        }
        
        public void ActivateAsync(string RequestID, string Cardnumber, string VerificationCode, Money Value, string Receiptnumber, System.Nullable<bool> Creditcard, object userState) {
            if ((this.ActivateOperationCompleted == null)) {
                this.ActivateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnActivateOperationCompleted);
            }
            this.InvokeAsync("Activate", new object[] {
                        RequestID,
                        Cardnumber,
                        VerificationCode,
                        Value,
                        Receiptnumber,
                        Creditcard}, this.ActivateOperationCompleted, userState);
        }
        
        private void OnActivateOperationCompleted(object arg) {
            if ((this.ActivateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ActivateCompleted(this, new ActivateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("Authentication")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ws.obdavio-cms.nl/wsdl/pointofsale/Withdraw", RequestNamespace="http://ws.obdavio-cms.nl/wsdl/pointofsale", ResponseNamespace="http://ws.obdavio-cms.nl/wsdl/pointofsale", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("Result")]
        public ResultCode Withdraw(ref string RequestID, string Cardnumber, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string VerificationCode, Money Value, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string Receiptnumber, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] Money TotalOrderAmount, out int Status, out string Remark, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] out Card Card) {
            object[] results = this.Invoke("Withdraw", new object[] {
                        RequestID,
                        Cardnumber,
                        VerificationCode,
                        Value,
                        Receiptnumber,
                        TotalOrderAmount});
            RequestID = ((string)(results[1]));
            Status = ((int)(results[2]));
            Remark = ((string)(results[3]));
            Card = ((Card)(results[4]));
            return ((ResultCode)(results[0]));
        }
        
        public System.IAsyncResult BeginWithdraw(string RequestID, string Cardnumber, string VerificationCode, Money Value, string Receiptnumber, Money TotalOrderAmount, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("Withdraw", new object[] {
                        RequestID,
                        Cardnumber,
                        VerificationCode,
                        Value,
                        Receiptnumber,
                        TotalOrderAmount}, callback, asyncState);
        }
        
        public ResultCode EndWithdraw(System.IAsyncResult asyncResult, out string RequestID, out int Status, out string Remark, out Card Card) {
            object[] results = this.EndInvoke(asyncResult);
            RequestID = ((string)(results[1]));
            Status = ((int)(results[2]));
            Remark = ((string)(results[3]));
            Card = ((Card)(results[4]));
            return ((ResultCode)(results[0]));
        }
        
        public void WithdrawAsync(string RequestID, string Cardnumber, string VerificationCode, Money Value, string Receiptnumber, Money TotalOrderAmount) {
            this.WithdrawAsync(RequestID, Cardnumber, VerificationCode, Value, Receiptnumber, TotalOrderAmount, null);
        }
        
        public void WithdrawAsync(string RequestID, string Cardnumber, string VerificationCode, Money Value, string Receiptnumber, Money TotalOrderAmount, object userState) {
            if ((this.WithdrawOperationCompleted == null)) {
                this.WithdrawOperationCompleted = new System.Threading.SendOrPostCallback(this.OnWithdrawOperationCompleted);
            }
            this.InvokeAsync("Withdraw", new object[] {
                        RequestID,
                        Cardnumber,
                        VerificationCode,
                        Value,
                        Receiptnumber,
                        TotalOrderAmount}, this.WithdrawOperationCompleted, userState);
        }
        
        private void OnWithdrawOperationCompleted(object arg) {
            if ((this.WithdrawCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.WithdrawCompleted(this, new WithdrawCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("Authentication")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ws.obdavio-cms.nl/wsdl/pointofsale/Refill", RequestNamespace="http://ws.obdavio-cms.nl/wsdl/pointofsale", ResponseNamespace="http://ws.obdavio-cms.nl/wsdl/pointofsale", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("Result")]
        public ResultCode Refill(ref string RequestID, string Cardnumber, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string VerificationCode, Money Value, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string Receiptnumber, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<bool> Creditcard, out int Status, out string Remark, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] out Card Card) {
            object[] results = this.Invoke("Refill", new object[] {
                        RequestID,
                        Cardnumber,
                        VerificationCode,
                        Value,
                        Receiptnumber,
                        Creditcard});
            RequestID = ((string)(results[1]));
            Status = ((int)(results[2]));
            Remark = ((string)(results[3]));
            Card = ((Card)(results[4]));
            return ((ResultCode)(results[0]));
        }
        
        public System.IAsyncResult BeginRefill(string RequestID, string Cardnumber, string VerificationCode, Money Value, string Receiptnumber, System.Nullable<bool> Creditcard, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("Refill", new object[] {
                        RequestID,
                        Cardnumber,
                        VerificationCode,
                        Value,
                        Receiptnumber,
                        Creditcard}, callback, asyncState);
        }
        
        public ResultCode EndRefill(System.IAsyncResult asyncResult, out string RequestID, out int Status, out string Remark, out Card Card) {
            object[] results = this.EndInvoke(asyncResult);
            RequestID = ((string)(results[1]));
            Status = ((int)(results[2]));
            Remark = ((string)(results[3]));
            Card = ((Card)(results[4]));
            return ((ResultCode)(results[0]));
        }
        
        public void RefillAsync(string RequestID, string Cardnumber, string VerificationCode, Money Value, string Receiptnumber, System.Nullable<bool> Creditcard) {
            this.RefillAsync(RequestID, Cardnumber, VerificationCode, Value, Receiptnumber, Creditcard, null);
        }
        
        public void RefillAsync(string RequestID, string Cardnumber, string VerificationCode, Money Value, string Receiptnumber, System.Nullable<bool> Creditcard, object userState) {
            if ((this.RefillOperationCompleted == null)) {
                this.RefillOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRefillOperationCompleted);
            }
            this.InvokeAsync("Refill", new object[] {
                        RequestID,
                        Cardnumber,
                        VerificationCode,
                        Value,
                        Receiptnumber,
                        Creditcard}, this.RefillOperationCompleted, userState);
        }
        
        private void OnRefillOperationCompleted(object arg) {
            if ((this.RefillCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RefillCompleted(this, new RefillCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("Authentication")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ws.obdavio-cms.nl/wsdl/pointofsale/Rollback", RequestNamespace="http://ws.obdavio-cms.nl/wsdl/pointofsale", ResponseNamespace="http://ws.obdavio-cms.nl/wsdl/pointofsale", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("Result")]
        public ResultCode Rollback(ref string RequestID, string Cardnumber, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string VerificationCode, string OriginalRequestID, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string Comment, out int Status, out string Remark, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] out Card Card) {
            object[] results = this.Invoke("Rollback", new object[] {
                        RequestID,
                        Cardnumber,
                        VerificationCode,
                        OriginalRequestID,
                        Comment});
            RequestID = ((string)(results[1]));
            Status = ((int)(results[2]));
            Remark = ((string)(results[3]));
            Card = ((Card)(results[4]));
            return ((ResultCode)(results[0]));
        }
        
        public System.IAsyncResult BeginRollback(string RequestID, string Cardnumber, string VerificationCode, string OriginalRequestID, string Comment, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("Rollback", new object[] {
                        RequestID,
                        Cardnumber,
                        VerificationCode,
                        OriginalRequestID,
                        Comment}, callback, asyncState);
        }
        
        public ResultCode EndRollback(System.IAsyncResult asyncResult, out string RequestID, out int Status, out string Remark, out Card Card) {
            object[] results = this.EndInvoke(asyncResult);
            RequestID = ((string)(results[1]));
            Status = ((int)(results[2]));
            Remark = ((string)(results[3]));
            Card = ((Card)(results[4]));
            return ((ResultCode)(results[0]));
        }
        
        public void RollbackAsync(string RequestID, string Cardnumber, string VerificationCode, string OriginalRequestID, string Comment) {
            this.RollbackAsync(RequestID, Cardnumber, VerificationCode, OriginalRequestID, Comment, null);
        }
        
        public void RollbackAsync(string RequestID, string Cardnumber, string VerificationCode, string OriginalRequestID, string Comment, object userState) {
            if ((this.RollbackOperationCompleted == null)) {
                this.RollbackOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRollbackOperationCompleted);
            }
            this.InvokeAsync("Rollback", new object[] {
                        RequestID,
                        Cardnumber,
                        VerificationCode,
                        OriginalRequestID,
                        Comment}, this.RollbackOperationCompleted, userState);
        }
        
        private void OnRollbackOperationCompleted(object arg) {
            if ((this.RollbackCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RollbackCompleted(this, new RollbackCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    // Not [Serializable]: Mono's WCF writes message headers with the data-contract serializer, which takes public members then.
    [System.Xml.Serialization.XmlRootAttribute("Authentication", Namespace="http://ws.obdavio-cms.nl/wsdl/pointofsale", IsNullable=false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.obdavio-cms.nl/wsdl/pointofsale")]
    public partial class MessageAuthenticationHeader : System.Web.Services.Protocols.SoapHeader {
        
        private PointOfSaleIdentifier pointOfSaleField;
        
        private string hashField;
        
        private System.Xml.XmlAttribute[] anyAttrField;
        
        public PointOfSaleIdentifier PointOfSale {
            get {
                return this.pointOfSaleField;
            }
            set {
                this.pointOfSaleField = value;
            }
        }
        
        public string Hash {
            get {
                return this.hashField;
            }
            set {
                this.hashField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr {
            get {
                return this.anyAttrField;
            }
            set {
                this.anyAttrField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    // Not [Serializable]: Mono's WCF writes message headers with the data-contract serializer, which takes public members then.
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.obdavio-cms.nl/wsdl/pointofsale")]
    public partial class PointOfSaleIdentifier {
        
        private string merchantIDField;
        
        private string deviceIDField;
        
        private string operatorIDField;
        
        public string MerchantID {
            get {
                return this.merchantIDField;
            }
            set {
                this.merchantIDField = value;
            }
        }
        
        public string DeviceID {
            get {
                return this.deviceIDField;
            }
            set {
                this.deviceIDField = value;
            }
        }
        
        public string OperatorID {
            get {
                return this.operatorIDField;
            }
            set {
                this.operatorIDField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.obdavio-cms.nl/wsdl/pointofsale")]
    public partial class Money {
        
        private Currency currencyField;
        
        private long amountField;
        
        public Currency Currency {
            get {
                return this.currencyField;
            }
            set {
                this.currencyField = value;
            }
        }
        
        public long Amount {
            get {
                return this.amountField;
            }
            set {
                this.amountField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class CardInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal CardInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public ResultCode Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ResultCode)(this.results[0]));
            }
        }
        
        public string RequestID {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[1]));
            }
        }
        
        public int Status {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[2]));
            }
        }
        
        public string Remark {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[3]));
            }
        }
        
        public Card Card {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Card)(this.results[4]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class CheckCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal CheckCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public ResultCode Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ResultCode)(this.results[0]));
            }
        }
        
        public string RequestID {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[1]));
            }
        }
        
        public int Status {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[2]));
            }
        }
        
        public string Remark {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[3]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ActivateCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal ActivateCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public ResultCode Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ResultCode)(this.results[0]));
            }
        }
        
        public string RequestID {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[1]));
            }
        }
        
        public int Status {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[2]));
            }
        }
        
        public string Remark {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[3]));
            }
        }
        
        public Card Card {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Card)(this.results[4]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class WithdrawCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal WithdrawCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public ResultCode Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ResultCode)(this.results[0]));
            }
        }
        
        public string RequestID {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[1]));
            }
        }
        
        public int Status {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[2]));
            }
        }
        
        public string Remark {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[3]));
            }
        }
        
        public Card Card {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Card)(this.results[4]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class RefillCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal RefillCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public ResultCode Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ResultCode)(this.results[0]));
            }
        }
        
        public string RequestID {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[1]));
            }
        }
        
        public int Status {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[2]));
            }
        }
        
        public string Remark {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[3]));
            }
        }
        
        public Card Card {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Card)(this.results[4]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class RollbackCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal RollbackCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public ResultCode Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ResultCode)(this.results[0]));
            }
        }
        
        public string RequestID {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[1]));
            }
        }
        
        public int Status {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[2]));
            }
        }
        
        public string Remark {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[3]));
            }
        }
        
        public Card Card {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Card)(this.results[4]));
            }
        }
    }
}
