namespace ValriLix.ValriLixNameSpace {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3062.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/")]
    public class PrinterSpecifications : object, System.ComponentModel.INotifyPropertyChanged {
        
        private int charactersPerLineField;
        
        private bool charactersPerLineFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int CharactersPerLine {
            get {
                return this.charactersPerLineField;
            }
            set {
                this.charactersPerLineField = value;
                this.RaisePropertyChanged("CharactersPerLine");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CharactersPerLineSpecified {
            get {
                return this.charactersPerLineFieldSpecified;
            }
            set {
                this.charactersPerLineFieldSpecified = value;
                this.RaisePropertyChanged("CharactersPerLineSpecified");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3062.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/")]
    public class POSSpecifications : object, System.ComponentModel.INotifyPropertyChanged {
        
        private PrinterSpecifications printerField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public PrinterSpecifications Printer {
            get {
                return this.printerField;
            }
            set {
                this.printerField = value;
                this.RaisePropertyChanged("Printer");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ActivateCard", WrapperNamespace="http://www.loyaltyinabox.com/giftcard_6_4/", IsWrapped=true)]
    public class ActivateCardRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/")]
        public Authenticate Authenticate;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=0)]
        public TransactionHeader TransactionHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=1)]
        public string EAN;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=2)]
        public string CardId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=3)]
        public string MSRTrackDetails;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=4)]
        public long Value;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=5)]
        public string Currency;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=6)]
        public string Custom1;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=7)]
        public string Custom2;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=8)]
        public string Custom3;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=9)]
        public string Custom4;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=10)]
        public string Custom5;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=11)]
        public string Email;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=12)]
        public POSSpecifications POSSpecifications;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=13)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public ExternalCardReference[] ExternalCardReferences;
        
        public ActivateCardRequest() {
        }
        
        public ActivateCardRequest(Authenticate Authenticate, TransactionHeader TransactionHeader, string EAN, string CardId, string MSRTrackDetails, long Value, string Currency, string Custom1, string Custom2, string Custom3, string Custom4, string Custom5, string Email, POSSpecifications POSSpecifications, ExternalCardReference[] ExternalCardReferences) {
            this.Authenticate = Authenticate;
            this.TransactionHeader = TransactionHeader;
            this.EAN = EAN;
            this.CardId = CardId;
            this.MSRTrackDetails = MSRTrackDetails;
            this.Value = Value;
            this.Currency = Currency;
            this.Custom1 = Custom1;
            this.Custom2 = Custom2;
            this.Custom3 = Custom3;
            this.Custom4 = Custom4;
            this.Custom5 = Custom5;
            this.Email = Email;
            this.POSSpecifications = POSSpecifications;
            this.ExternalCardReferences = ExternalCardReferences;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ActivateCardResponse", WrapperNamespace="http://www.loyaltyinabox.com/giftcard_6_4/", IsWrapped=true)]
    public class ActivateCardResponse {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/")]
        public Encryption Encryption;
        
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
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=5)]
        public string BrandName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=6)]
        public BusinessRules BusinessRules;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=7)]
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime ExpiryDate;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=8)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Voucher", IsNullable=false)]
        public GiftcardBenefitVoucher[] Benefits;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=9)]
        public string Disclaimer;
        
        public ActivateCardResponse() {
        }
        
        public ActivateCardResponse(Encryption Encryption, int ResultCode, string ResultDescription, long TransactionId, long CardOldBalance, long CardNewBalance, string BrandName, BusinessRules BusinessRules, System.DateTime ExpiryDate, GiftcardBenefitVoucher[] Benefits, string Disclaimer) {
            this.Encryption = Encryption;
            this.ResultCode = ResultCode;
            this.ResultDescription = ResultDescription;
            this.TransactionId = TransactionId;
            this.CardOldBalance = CardOldBalance;
            this.CardNewBalance = CardNewBalance;
            this.BrandName = BrandName;
            this.BusinessRules = BusinessRules;
            this.ExpiryDate = ExpiryDate;
            this.Benefits = Benefits;
            this.Disclaimer = Disclaimer;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ActivateAndBlockCard", WrapperNamespace="http://www.loyaltyinabox.com/giftcard_6_4/", IsWrapped=true)]
    public class ActivateAndBlockCardRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/")]
        public Authenticate Authenticate;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=0)]
        public TransactionHeader TransactionHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=1)]
        public string EAN;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=2)]
        public string CardId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=3)]
        public string MSRTrackDetails;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=4)]
        public long Value;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=5)]
        public string Currency;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=6)]
        public string Custom1;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=7)]
        public string Custom2;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=8)]
        public string Custom3;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=9)]
        public string Custom4;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=10)]
        public string Custom5;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=11)]
        public string Email;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=12)]
        public POSSpecifications POSSpecifications;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=13)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public ExternalCardReference[] ExternalCardReferences;
        
        public ActivateAndBlockCardRequest() {
        }
        
        public ActivateAndBlockCardRequest(Authenticate Authenticate, TransactionHeader TransactionHeader, string EAN, string CardId, string MSRTrackDetails, long Value, string Currency, string Custom1, string Custom2, string Custom3, string Custom4, string Custom5, string Email, POSSpecifications POSSpecifications, ExternalCardReference[] ExternalCardReferences) {
            this.Authenticate = Authenticate;
            this.TransactionHeader = TransactionHeader;
            this.EAN = EAN;
            this.CardId = CardId;
            this.MSRTrackDetails = MSRTrackDetails;
            this.Value = Value;
            this.Currency = Currency;
            this.Custom1 = Custom1;
            this.Custom2 = Custom2;
            this.Custom3 = Custom3;
            this.Custom4 = Custom4;
            this.Custom5 = Custom5;
            this.Email = Email;
            this.POSSpecifications = POSSpecifications;
            this.ExternalCardReferences = ExternalCardReferences;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ActivateAndBlockCardResponse", WrapperNamespace="http://www.loyaltyinabox.com/giftcard_6_4/", IsWrapped=true)]
    public class ActivateAndBlockCardResponse {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/")]
        public Encryption Encryption;
        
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
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=5)]
        public string BrandName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=6)]
        public BusinessRules BusinessRules;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=7)]
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime ExpiryDate;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=8)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Voucher", IsNullable=false)]
        public GiftcardBenefitVoucher[] Benefits;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=9)]
        public string Disclaimer;
        
        public ActivateAndBlockCardResponse() {
        }
        
        public ActivateAndBlockCardResponse(Encryption Encryption, int ResultCode, string ResultDescription, long TransactionId, long CardOldBalance, long CardNewBalance, string BrandName, BusinessRules BusinessRules, System.DateTime ExpiryDate, GiftcardBenefitVoucher[] Benefits, string Disclaimer) {
            this.Encryption = Encryption;
            this.ResultCode = ResultCode;
            this.ResultDescription = ResultDescription;
            this.TransactionId = TransactionId;
            this.CardOldBalance = CardOldBalance;
            this.CardNewBalance = CardNewBalance;
            this.BrandName = BrandName;
            this.BusinessRules = BusinessRules;
            this.ExpiryDate = ExpiryDate;
            this.Benefits = Benefits;
            this.Disclaimer = Disclaimer;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ActivateCardSimulate", WrapperNamespace="http://www.loyaltyinabox.com/giftcard_6_4/", IsWrapped=true)]
    public class ActivateCardSimulateRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/")]
        public Authenticate Authenticate;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=0)]
        public TransactionHeader TransactionHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=1)]
        public string EAN;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=2)]
        public string CardId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=3)]
        public string MSRTrackDetails;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=4)]
        public long Value;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=5)]
        public string Currency;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=6)]
        public string Custom1;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=7)]
        public string Custom2;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=8)]
        public string Custom3;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=9)]
        public string Custom4;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=10)]
        public string Custom5;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=11)]
        public string Email;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=12)]
        public POSSpecifications POSSpecifications;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=13)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public ExternalCardReference[] ExternalCardReferences;
        
        public ActivateCardSimulateRequest() {
        }
        
        public ActivateCardSimulateRequest(Authenticate Authenticate, TransactionHeader TransactionHeader, string EAN, string CardId, string MSRTrackDetails, long Value, string Currency, string Custom1, string Custom2, string Custom3, string Custom4, string Custom5, string Email, POSSpecifications POSSpecifications, ExternalCardReference[] ExternalCardReferences) {
            this.Authenticate = Authenticate;
            this.TransactionHeader = TransactionHeader;
            this.EAN = EAN;
            this.CardId = CardId;
            this.MSRTrackDetails = MSRTrackDetails;
            this.Value = Value;
            this.Currency = Currency;
            this.Custom1 = Custom1;
            this.Custom2 = Custom2;
            this.Custom3 = Custom3;
            this.Custom4 = Custom4;
            this.Custom5 = Custom5;
            this.Email = Email;
            this.POSSpecifications = POSSpecifications;
            this.ExternalCardReferences = ExternalCardReferences;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ActivateCardSimulateResponse", WrapperNamespace="http://www.loyaltyinabox.com/giftcard_6_4/", IsWrapped=true)]
    public class ActivateCardSimulateResponse {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/")]
        public Encryption Encryption;
        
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
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=5)]
        public string BrandName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=6)]
        public BusinessRules BusinessRules;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=7)]
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime ExpiryDate;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=8)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Voucher", IsNullable=false)]
        public GiftcardBenefitVoucher[] Benefits;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=9)]
        public string Disclaimer;
        
        public ActivateCardSimulateResponse() {
        }
        
        public ActivateCardSimulateResponse(Encryption Encryption, int ResultCode, string ResultDescription, long TransactionId, long CardOldBalance, long CardNewBalance, string BrandName, BusinessRules BusinessRules, System.DateTime ExpiryDate, GiftcardBenefitVoucher[] Benefits, string Disclaimer) {
            this.Encryption = Encryption;
            this.ResultCode = ResultCode;
            this.ResultDescription = ResultDescription;
            this.TransactionId = TransactionId;
            this.CardOldBalance = CardOldBalance;
            this.CardNewBalance = CardNewBalance;
            this.BrandName = BrandName;
            this.BusinessRules = BusinessRules;
            this.ExpiryDate = ExpiryDate;
            this.Benefits = Benefits;
            this.Disclaimer = Disclaimer;
        }
    }
}
