namespace ValriLix.ValriLixNameSpace {
    using System.Diagnostics;
    using System.ServiceModel;
    using System.CodeDom.Compiler;
    using System;
    using System.Xml.Serialization;
    using System.ServiceModel.Channels;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="ValriLixNameSpace.giftcard_5_7Soap")]
    public interface giftcard_5_7Soap {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ValriLix.com/Namespace/Login", ReplyAction="http://ValriLix.com/Namespace/LoginResponse")]
        int Login(out string ResultDescription, out Account_3_2 Account, string UserName, string Password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ValriLix.com/Namespace/Logout", ReplyAction="http://ValriLix.com/Namespace/LogoutResponse")]
        int Logout(out string ResultDescription);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ValriLix.com/Namespace/ActivateCard", ReplyAction="http://ValriLix.com/Namespace/ActivateCardResponse")]
        ActivateCardResponse ActivateCard(ActivateCardRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ValriLix.com/Namespace/ActivateCardSimulate", ReplyAction="http://ValriLix.com/Namespace/ActivateCardSimulateResponse")]
        ActivateCardSimulateResponse ActivateCardSimulate(ActivateCardSimulateRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ValriLix.com/Namespace/Reload", ReplyAction="http://ValriLix.com/Namespace/ReloadResponse")]
        ReloadResponse Reload(ReloadRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ValriLix.com/Namespace/Refund", ReplyAction="http://ValriLix.com/Namespace/RefundResponse")]
        RefundResponse Refund(RefundRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ValriLix.com/Namespace/ReloadSimulate", ReplyAction="http://ValriLix.com/Namespace/ReloadSimulateResponse")]
        ReloadSimulateResponse ReloadSimulate(ReloadSimulateRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ValriLix.com/Namespace/Purchase", ReplyAction="http://ValriLix.com/Namespace/PurchaseResponse")]
        PurchaseResponse Purchase(PurchaseRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ValriLix.com/Namespace/ExternalPurchase", ReplyAction="http://ValriLix.com/Namespace/ExternalPurchaseResponse")]
        ExternalPurchaseResponse ExternalPurchase(ExternalPurchaseRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ValriLix.com/Namespace/PurchaseSimulate", ReplyAction="http://ValriLix.com/Namespace/PurchaseSimulateResponse")]
        PurchaseSimulateResponse PurchaseSimulate(PurchaseSimulateRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ValriLix.com/Namespace/Cancel", ReplyAction="http://ValriLix.com/Namespace/CancelResponse")]
        CancelResponse Cancel(CancelRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ValriLix.com/Namespace/CancelBySequenceNumber", ReplyAction="http://ValriLix.com/Namespace/CancelBySequenceNumberResponse")]
        CancelBySequenceNumberResponse CancelBySequenceNumber(CancelBySequenceNumberRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ValriLix.com/Namespace/CancelTransactionByRefPos", ReplyAction="http://ValriLix.com/Namespace/CancelTransactionByRefPosResponse")]
        CancelTransactionByRefPosResponse CancelTransactionByRefPos(CancelTransactionByRefPosRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ValriLix.com/Namespace/GetConfiguration", ReplyAction="http://ValriLix.com/Namespace/GetConfigurationResponse")]
        GetConfigurationResponse GetConfiguration(GetConfigurationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ValriLix.com/Namespace/GetCard", ReplyAction="http://ValriLix.com/Namespace/GetCardResponse")]
        GetCardResponse GetCard(GetCardRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ValriLix.com/Namespace/GetCardActions", ReplyAction="http://ValriLix.com/Namespace/GetCardActionsResponse")]
        GetCardActionsResponse GetCardActions(GetCardActionsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ValriLix.com/Namespace/GetTransactions", ReplyAction="http://ValriLix.com/Namespace/GetTransactionsResponse")]
        GetTransactionsResponse GetTransactions(GetTransactionsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ValriLix.com/Namespace/ReactivateCard", ReplyAction="http://ValriLix.com/Namespace/ReactivateCardResponse")]
        ReactivateCardResponse ReactivateCard(ReactivateCardRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ValriLix.com/Namespace/BlockCard", ReplyAction="http://ValriLix.com/Namespace/BlockCardResponse")]
        BlockCardResponse BlockCard(BlockCardRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ValriLix.com/Namespace/UnBlockCard", ReplyAction="http://ValriLix.com/Namespace/UnBlockCardResponse")]
        UnBlockCardResponse UnBlockCard(UnBlockCardRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ValriLix.com/Namespace/SetCardRules", ReplyAction="http://ValriLix.com/Namespace/SetCardRulesResponse")]
        SetCardRulesResponse SetCardRules(SetCardRulesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ValriLix.com/Namespace/GetTransactionTotalsPerBrand", ReplyAction="http://ValriLix.com/Namespace/GetTransactionTotalsPerBrandResponse")]
        GetTransactionTotalsPerBrandResponse GetTransactionTotalsPerBrand(GetTransactionTotalsPerBrandRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ValriLix.com/Namespace/GetDayTotals", ReplyAction="http://ValriLix.com/Namespace/GetDayTotalsResponse")]
        GetDayTotalsResponse GetDayTotals(GetDayTotalsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ValriLix.com/Namespace/CloseShift", ReplyAction="http://ValriLix.com/Namespace/CloseShiftResponse")]
        CloseShiftResponse CloseShift(CloseShiftRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ValriLix.com/Namespace/GetShiftTotals", ReplyAction="http://ValriLix.com/Namespace/GetShiftTotalsResponse")]
        GetShiftTotalsResponse GetShiftTotals(GetShiftTotalsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ValriLix.com/Namespace/CancelCloseShift", ReplyAction="http://ValriLix.com/Namespace/CancelCloseShiftResponse")]
        CancelCloseShiftResponse CancelCloseShift(CancelCloseShiftRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ValriLix.com/Namespace/AddCard", ReplyAction="http://ValriLix.com/Namespace/AddCardResponse")]
        AddCardResponse AddCard(AddCardRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ValriLix.com/Namespace/SetCardExpiryDate", ReplyAction="http://ValriLix.com/Namespace/SetCardExpiryDateResponse")]
        SetCardExpiryDateResponse SetCardExpiryDate(SetCardExpiryDateRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ValriLix.com/Namespace/GetCardExtendedDetails", ReplyAction="http://ValriLix.com/Namespace/GetCardExtendedDetailsResponse")]
        GetCardExtendedDetailsResponse GetCardExtendedDetails(GetCardExtendedDetailsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ValriLix.com/Namespace/IssueCard", ReplyAction="http://ValriLix.com/Namespace/IssueCardResponse")]
        IssueCardResponse IssueCard(IssueCardRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ValriLix.com/Namespace/Credit", ReplyAction="http://ValriLix.com/Namespace/CreditResponse")]
        CreditResponse Credit(CreditRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ValriLix.com/Namespace/GetSerialIdByCardCode", ReplyAction="http://ValriLix.com/Namespace/GetSerialIdByCardCodeResponse")]
        GetSerialIdByCardCodeResponse GetSerialIdByCardCode(GetSerialIdByCardCodeRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ValriLix.com/Namespace/SetCardBlockDate", ReplyAction="http://ValriLix.com/Namespace/SetCardBlockDateResponse")]
        SetCardBlockDateResponse SetCardBlockDate(SetCardBlockDateRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ValriLix.com/Namespace/ReplaceCard", ReplyAction="http://ValriLix.com/Namespace/ReplaceCardResponse")]
        ReplaceCardResponse ReplaceCard(ReplaceCardRequest request);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface giftcard_5_7SoapChannel : giftcard_5_7Soap, System.ServiceModel.IClientChannel {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class giftcard_5_7SoapClient : System.ServiceModel.ClientBase<giftcard_5_7Soap>, giftcard_5_7Soap {
        
        public giftcard_5_7SoapClient() {
        }
        
        public giftcard_5_7SoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public giftcard_5_7SoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public giftcard_5_7SoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public giftcard_5_7SoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public int Login(out string ResultDescription, out Account_3_2 Account, string UserName, string Password)
        {
            return base.Channel.Login(out ResultDescription, out Account, UserName, Password);
        }
        
        public int Logout(out string ResultDescription) {
            return base.Channel.Logout(out ResultDescription);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ActivateCardResponse giftcard_5_7Soap.ActivateCard(ActivateCardRequest request) {
            return base.Channel.ActivateCard(request);
        }
        
        public Encryption ActivateCard(Authenticate Authenticate, TransactionHeader2 TransactionHeader, string EAN, string CardId, string MSRTrackDetails, long Value, string Currency, string Custom1, string Custom2, string Custom3, string Custom4, string Custom5, string Email, POSSpecifications POSSpecifications, out int ResultCode, out string ResultDescription, out long TransactionId, out long CardOldBalance, out long CardNewBalance, out string BrandName, out BusinessRules BusinessRules, out System.DateTime ExpiryDate, out GiftcardBenefitVoucher[] Benefits, out string Disclaimer) {
            ActivateCardRequest inValue = new ActivateCardRequest();
            inValue.Authenticate = Authenticate;
            inValue.TransactionHeader = TransactionHeader;
            inValue.EAN = EAN;
            inValue.CardId = CardId;
            inValue.MSRTrackDetails = MSRTrackDetails;
            inValue.Value = Value;
            inValue.Currency = Currency;
            inValue.Custom1 = Custom1;
            inValue.Custom2 = Custom2;
            inValue.Custom3 = Custom3;
            inValue.Custom4 = Custom4;
            inValue.Custom5 = Custom5;
            inValue.Email = Email;
            inValue.POSSpecifications = POSSpecifications;
            ActivateCardResponse retVal = ((giftcard_5_7Soap)(this)).ActivateCard(inValue);
            ResultCode = retVal.ResultCode;
            ResultDescription = retVal.ResultDescription;
            TransactionId = retVal.TransactionId;
            CardOldBalance = retVal.CardOldBalance;
            CardNewBalance = retVal.CardNewBalance;
            BrandName = retVal.BrandName;
            BusinessRules = retVal.BusinessRules;
            ExpiryDate = retVal.ExpiryDate;
            Benefits = retVal.Benefits;
            Disclaimer = retVal.Disclaimer;
            return retVal.Encryption;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ActivateCardSimulateResponse giftcard_5_7Soap.ActivateCardSimulate(ActivateCardSimulateRequest request) {
            return base.Channel.ActivateCardSimulate(request);
        }
        
        public Encryption ActivateCardSimulate(Authenticate Authenticate, TransactionHeader2 TransactionHeader, string EAN, string CardId, string MSRTrackDetails, long Value, string Currency, string Custom1, string Custom2, string Custom3, string Custom4, string Custom5, string Email, POSSpecifications POSSpecifications, out int ResultCode, out string ResultDescription, out long TransactionId, out long CardOldBalance, out long CardNewBalance, out string BrandName, out BusinessRules BusinessRules, out System.DateTime ExpiryDate, out GiftcardBenefitVoucher[] Benefits, out string Disclaimer) {
            ActivateCardSimulateRequest inValue = new ActivateCardSimulateRequest();
            inValue.Authenticate = Authenticate;
            inValue.TransactionHeader = TransactionHeader;
            inValue.EAN = EAN;
            inValue.CardId = CardId;
            inValue.MSRTrackDetails = MSRTrackDetails;
            inValue.Value = Value;
            inValue.Currency = Currency;
            inValue.Custom1 = Custom1;
            inValue.Custom2 = Custom2;
            inValue.Custom3 = Custom3;
            inValue.Custom4 = Custom4;
            inValue.Custom5 = Custom5;
            inValue.Email = Email;
            inValue.POSSpecifications = POSSpecifications;
            ActivateCardSimulateResponse retVal = ((giftcard_5_7Soap)(this)).ActivateCardSimulate(inValue);
            ResultCode = retVal.ResultCode;
            ResultDescription = retVal.ResultDescription;
            TransactionId = retVal.TransactionId;
            CardOldBalance = retVal.CardOldBalance;
            CardNewBalance = retVal.CardNewBalance;
            BrandName = retVal.BrandName;
            BusinessRules = retVal.BusinessRules;
            ExpiryDate = retVal.ExpiryDate;
            Benefits = retVal.Benefits;
            Disclaimer = retVal.Disclaimer;
            return retVal.Encryption;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ReloadResponse giftcard_5_7Soap.Reload(ReloadRequest request) {
            return base.Channel.Reload(request);
        }
        
        public int Reload(Authenticate Authenticate, TransactionHeader2 TransactionHeader, string EAN, string CardId, string MSRTrackDetails, long Value, string Currency, string ProductId, string CategoryId, string Custom1, string Custom2, string Custom3, string Custom4, string Custom5, string Email, string BalanceTag, out string ResultDescription, out long TransactionId, out long CardOldBalance, out long CardNewBalance, out string BrandName, out BusinessRules BusinessRules) {
            ReloadRequest inValue = new ReloadRequest();
            inValue.Authenticate = Authenticate;
            inValue.TransactionHeader = TransactionHeader;
            inValue.EAN = EAN;
            inValue.CardId = CardId;
            inValue.MSRTrackDetails = MSRTrackDetails;
            inValue.Value = Value;
            inValue.Currency = Currency;
            inValue.ProductId = ProductId;
            inValue.CategoryId = CategoryId;
            inValue.Custom1 = Custom1;
            inValue.Custom2 = Custom2;
            inValue.Custom3 = Custom3;
            inValue.Custom4 = Custom4;
            inValue.Custom5 = Custom5;
            inValue.Email = Email;
            inValue.BalanceTag = BalanceTag;
            ReloadResponse retVal = ((giftcard_5_7Soap)(this)).Reload(inValue);
            ResultDescription = retVal.ResultDescription;
            TransactionId = retVal.TransactionId;
            CardOldBalance = retVal.CardOldBalance;
            CardNewBalance = retVal.CardNewBalance;
            BrandName = retVal.BrandName;
            BusinessRules = retVal.BusinessRules;
            return retVal.ResultCode;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RefundResponse giftcard_5_7Soap.Refund(RefundRequest request) {
            return base.Channel.Refund(request);
        }
        
        public int Refund(Authenticate Authenticate, TransactionHeader2 TransactionHeader, string EAN, string CardId, string MSRTrackDetails, long Value, string Currency, string ProductId, string CategoryId, string Custom1, string Custom2, string Custom3, string Custom4, string Custom5, out string ResultDescription, out long TransactionId, out long CardOldBalance, out long CardNewBalance, out string BrandName, out BusinessRules BusinessRules)
        {
            RefundRequest inValue = new RefundRequest();
            inValue.Authenticate = Authenticate;
            inValue.TransactionHeader = TransactionHeader;
            inValue.EAN = EAN;
            inValue.CardId = CardId;
            inValue.MSRTrackDetails = MSRTrackDetails;
            inValue.Value = Value;
            inValue.Currency = Currency;
            inValue.ProductId = ProductId;
            inValue.CategoryId = CategoryId;
            inValue.Custom1 = Custom1;
            inValue.Custom2 = Custom2;
            inValue.Custom3 = Custom3;
            inValue.Custom4 = Custom4;
            inValue.Custom5 = Custom5;
            RefundResponse retVal = ((giftcard_5_7Soap)(this)).Refund(inValue);
            ResultDescription = retVal.ResultDescription;
            TransactionId = retVal.TransactionId;
            CardOldBalance = retVal.CardOldBalance;
            CardNewBalance = retVal.CardNewBalance;
            BrandName = retVal.BrandName;
            BusinessRules = retVal.BusinessRules;
            return retVal.ResultCode;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ReloadSimulateResponse giftcard_5_7Soap.ReloadSimulate(ReloadSimulateRequest request) {
            return base.Channel.ReloadSimulate(request);
        }
        
        public int ReloadSimulate(Authenticate Authenticate, TransactionHeader2 TransactionHeader, string EAN, string CardId, string MSRTrackDetails, long Value, string Currency, string ProductId, string CategoryId, string Custom1, string Custom2, string Custom3, string Custom4, string Custom5, string Email, string BalanceTag, out string ResultDescription, out long TransactionId, out long CardOldBalance, out long CardNewBalance, out string BrandName, out BusinessRules BusinessRules) {
            ReloadSimulateRequest inValue = new ReloadSimulateRequest();
            inValue.Authenticate = Authenticate;
            inValue.TransactionHeader = TransactionHeader;
            inValue.EAN = EAN;
            inValue.CardId = CardId;
            inValue.MSRTrackDetails = MSRTrackDetails;
            inValue.Value = Value;
            inValue.Currency = Currency;
            inValue.ProductId = ProductId;
            inValue.CategoryId = CategoryId;
            inValue.Custom1 = Custom1;
            inValue.Custom2 = Custom2;
            inValue.Custom3 = Custom3;
            inValue.Custom4 = Custom4;
            inValue.Custom5 = Custom5;
            inValue.Email = Email;
            inValue.BalanceTag = BalanceTag;
            ReloadSimulateResponse retVal = ((giftcard_5_7Soap)(this)).ReloadSimulate(inValue);
            ResultDescription = retVal.ResultDescription;
            TransactionId = retVal.TransactionId;
            CardOldBalance = retVal.CardOldBalance;
            CardNewBalance = retVal.CardNewBalance;
            BrandName = retVal.BrandName;
            BusinessRules = retVal.BusinessRules;
            return retVal.ResultCode;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        PurchaseResponse giftcard_5_7Soap.Purchase(PurchaseRequest request) {
            return base.Channel.Purchase(request);
        }
        
        public int Purchase(Authenticate Authenticate, TransactionHeader2 TransactionHeader, string MSRTrackDetails, string PIN, long Value, string Currency, string ProductId, string CategoryId, string Custom1, string Custom2, string Custom3, string Custom4, string Custom5, string Email, string BalanceTag, ref string CardId, out string ResultDescription, out long TransactionId, out long CardOldBalance, out long CardNewBalance, out string BrandName, out BusinessRules BusinessRules) {
            PurchaseRequest inValue = new PurchaseRequest();
            inValue.Authenticate = Authenticate;
            inValue.TransactionHeader = TransactionHeader;
            inValue.MSRTrackDetails = MSRTrackDetails;
            inValue.PIN = PIN;
            inValue.Value = Value;
            inValue.Currency = Currency;
            inValue.ProductId = ProductId;
            inValue.CategoryId = CategoryId;
            inValue.Custom1 = Custom1;
            inValue.Custom2 = Custom2;
            inValue.Custom3 = Custom3;
            inValue.Custom4 = Custom4;
            inValue.Custom5 = Custom5;
            inValue.Email = Email;
            inValue.BalanceTag = BalanceTag;
            inValue.CardId = CardId;
            PurchaseResponse retVal = ((giftcard_5_7Soap)(this)).Purchase(inValue);
            ResultDescription = retVal.ResultDescription;
            CardId = retVal.CardId;
            TransactionId = retVal.TransactionId;
            CardOldBalance = retVal.CardOldBalance;
            CardNewBalance = retVal.CardNewBalance;
            BrandName = retVal.BrandName;
            BusinessRules = retVal.BusinessRules;
            return retVal.ResultCode;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ExternalPurchaseResponse giftcard_5_7Soap.ExternalPurchase(ExternalPurchaseRequest request) {
            return base.Channel.ExternalPurchase(request);
        }
        
        public int ExternalPurchase(Authenticate Authenticate, TransactionHeader2 TransactionHeader, string CardId, string MSRTrackDetails, string PIN, long Value, string Currency, string ProductId, string CategoryId, string ExternalRef, string Custom1, string Custom2, string Custom3, string Custom4, string Custom5, out string ResultDescription, out long TransactionId, out long CardOldBalance, out long CardNewBalance)
        {
            ExternalPurchaseRequest inValue = new ExternalPurchaseRequest();
            inValue.Authenticate = Authenticate;
            inValue.TransactionHeader = TransactionHeader;
            inValue.CardId = CardId;
            inValue.MSRTrackDetails = MSRTrackDetails;
            inValue.PIN = PIN;
            inValue.Value = Value;
            inValue.Currency = Currency;
            inValue.ProductId = ProductId;
            inValue.CategoryId = CategoryId;
            inValue.ExternalRef = ExternalRef;
            inValue.Custom1 = Custom1;
            inValue.Custom2 = Custom2;
            inValue.Custom3 = Custom3;
            inValue.Custom4 = Custom4;
            inValue.Custom5 = Custom5;
            ExternalPurchaseResponse retVal = ((giftcard_5_7Soap)(this)).ExternalPurchase(inValue);
            ResultDescription = retVal.ResultDescription;
            TransactionId = retVal.TransactionId;
            CardOldBalance = retVal.CardOldBalance;
            CardNewBalance = retVal.CardNewBalance;
            return retVal.ResultCode;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        PurchaseSimulateResponse giftcard_5_7Soap.PurchaseSimulate(PurchaseSimulateRequest request) {
            return base.Channel.PurchaseSimulate(request);
        }
        
        public int PurchaseSimulate(Authenticate Authenticate, TransactionHeader2 TransactionHeader, string CardId, string MSRTrackDetails, string PIN, long Value, string Currency, string ProductId, string CategoryId, string Custom1, string Custom2, string Custom3, string Custom4, string Custom5, string Email, string BalanceTag, out string ResultDescription, out long TransactionId, out long CardOldBalance, out long CardNewBalance, out string BrandName, out BusinessRules BusinessRules) {
            PurchaseSimulateRequest inValue = new PurchaseSimulateRequest();
            inValue.Authenticate = Authenticate;
            inValue.TransactionHeader = TransactionHeader;
            inValue.CardId = CardId;
            inValue.MSRTrackDetails = MSRTrackDetails;
            inValue.PIN = PIN;
            inValue.Value = Value;
            inValue.Currency = Currency;
            inValue.ProductId = ProductId;
            inValue.CategoryId = CategoryId;
            inValue.Custom1 = Custom1;
            inValue.Custom2 = Custom2;
            inValue.Custom3 = Custom3;
            inValue.Custom4 = Custom4;
            inValue.Custom5 = Custom5;
            inValue.Email = Email;
            inValue.BalanceTag = BalanceTag;
            PurchaseSimulateResponse retVal = ((giftcard_5_7Soap)(this)).PurchaseSimulate(inValue);
            ResultDescription = retVal.ResultDescription;
            TransactionId = retVal.TransactionId;
            CardOldBalance = retVal.CardOldBalance;
            CardNewBalance = retVal.CardNewBalance;
            BrandName = retVal.BrandName;
            BusinessRules = retVal.BusinessRules;
            return retVal.ResultCode;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CancelResponse giftcard_5_7Soap.Cancel(CancelRequest request) {
            return base.Channel.Cancel(request);
        }
        
        public int Cancel(Authenticate Authenticate, long TransactionId, out string ResultDescription) {
            CancelRequest inValue = new CancelRequest();
            inValue.Authenticate = Authenticate;
            inValue.TransactionId = TransactionId;
            CancelResponse retVal = ((giftcard_5_7Soap)(this)).Cancel(inValue);
            ResultDescription = retVal.ResultDescription;
            return retVal.ResultCode;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CancelBySequenceNumberResponse giftcard_5_7Soap.CancelBySequenceNumber(CancelBySequenceNumberRequest request) {
            return base.Channel.CancelBySequenceNumber(request);
        }
        
        public int CancelBySequenceNumber(Authenticate Authenticate, long SequenceNumber, out string ResultDescription) {
            CancelBySequenceNumberRequest inValue = new CancelBySequenceNumberRequest();
            inValue.Authenticate = Authenticate;
            inValue.SequenceNumber = SequenceNumber;
            CancelBySequenceNumberResponse retVal = ((giftcard_5_7Soap)(this)).CancelBySequenceNumber(inValue);
            ResultDescription = retVal.ResultDescription;
            return retVal.ResultCode;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CancelTransactionByRefPosResponse giftcard_5_7Soap.CancelTransactionByRefPos(CancelTransactionByRefPosRequest request) {
            return base.Channel.CancelTransactionByRefPos(request);
        }
        
        public int CancelTransactionByRefPos(Authenticate Authenticate, long RefPosToCancel, out string ResultDescription) {
            CancelTransactionByRefPosRequest inValue = new CancelTransactionByRefPosRequest();
            inValue.Authenticate = Authenticate;
            inValue.RefPosToCancel = RefPosToCancel;
            CancelTransactionByRefPosResponse retVal = ((giftcard_5_7Soap)(this)).CancelTransactionByRefPos(inValue);
            ResultDescription = retVal.ResultDescription;
            return retVal.ResultCode;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetConfigurationResponse giftcard_5_7Soap.GetConfiguration(GetConfigurationRequest request) {
            return base.Channel.GetConfiguration(request);
        }
        
        public int GetConfiguration(Authenticate Authenticate, long ConfigurationId, out string ResultDescription, out GiftCardConfiguration Configuration) 
        {
            GetConfigurationRequest inValue = new GetConfigurationRequest();
            inValue.Authenticate = Authenticate;
            inValue.ConfigurationId = ConfigurationId;
            GetConfigurationResponse retVal = ((giftcard_5_7Soap)(this)).GetConfiguration(inValue);
            ResultDescription = retVal.ResultDescription;
            Configuration = retVal.Configuration;
            return retVal.ResultCode;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetCardResponse giftcard_5_7Soap.GetCard(GetCardRequest request) {
            return base.Channel.GetCard(request);
        }
        
        public int GetCard(Authenticate Authenticate, string CardId, string MSRTrackDetails, string PIN, string Email, string BalanceTag, out string ResultDescription, out GiftCard Card) {
            GetCardRequest inValue = new GetCardRequest();
            inValue.Authenticate = Authenticate;
            inValue.CardId = CardId;
            inValue.MSRTrackDetails = MSRTrackDetails;
            inValue.PIN = PIN;
            inValue.Email = Email;
            inValue.BalanceTag = BalanceTag;
            GetCardResponse retVal = ((giftcard_5_7Soap)(this)).GetCard(inValue);
            ResultDescription = retVal.ResultDescription;
            Card = retVal.Card;
            return retVal.ResultCode;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetCardActionsResponse giftcard_5_7Soap.GetCardActions(GetCardActionsRequest request) {
            return base.Channel.GetCardActions(request);
        }
        
        public int GetCardActions(Authenticate Authenticate, string CardId, out string ResultDescription, out GiftcardCardActions Actions) 
        {
            GetCardActionsRequest inValue = new GetCardActionsRequest();
            inValue.Authenticate = Authenticate;
            inValue.CardId = CardId;
            GetCardActionsResponse retVal = ((giftcard_5_7Soap)(this)).GetCardActions(inValue);
            ResultDescription = retVal.ResultDescription;
            Actions = retVal.Actions;
            return retVal.ResultCode;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetTransactionsResponse giftcard_5_7Soap.GetTransactions(GetTransactionsRequest request) {
            return base.Channel.GetTransactions(request);
        }
        
        public int GetTransactions(Authenticate Authenticate, TransactionFilter Filter, ListRange Range, out string ResultDescription, out long TotalListSize, out GiftCardTransaction3[] Transactions) {
            GetTransactionsRequest inValue = new GetTransactionsRequest();
            inValue.Authenticate = Authenticate;
            inValue.Filter = Filter;
            inValue.Range = Range;
            GetTransactionsResponse retVal = ((giftcard_5_7Soap)(this)).GetTransactions(inValue);
            ResultDescription = retVal.ResultDescription;
            TotalListSize = retVal.TotalListSize;
            Transactions = retVal.Transactions;
            return retVal.ResultCode;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ReactivateCardResponse giftcard_5_7Soap.ReactivateCard(ReactivateCardRequest request) {
            return base.Channel.ReactivateCard(request);
        }
        
        public int ReactivateCard(Authenticate Authenticate, string CardId, string SecurityCode, out string ResultDescription) {
            ReactivateCardRequest inValue = new ReactivateCardRequest();
            inValue.Authenticate = Authenticate;
            inValue.CardId = CardId;
            inValue.SecurityCode = SecurityCode;
            ReactivateCardResponse retVal = ((giftcard_5_7Soap)(this)).ReactivateCard(inValue);
            ResultDescription = retVal.ResultDescription;
            return retVal.ResultCode;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        BlockCardResponse giftcard_5_7Soap.BlockCard(BlockCardRequest request) {
            return base.Channel.BlockCard(request);
        }
        
        public int BlockCard(Authenticate Authenticate, string CardId, string Reason, out string ResultDescription) {
            BlockCardRequest inValue = new BlockCardRequest();
            inValue.Authenticate = Authenticate;
            inValue.CardId = CardId;
            inValue.Reason = Reason;
            BlockCardResponse retVal = ((giftcard_5_7Soap)(this)).BlockCard(inValue);
            ResultDescription = retVal.ResultDescription;
            return retVal.ResultCode;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UnBlockCardResponse giftcard_5_7Soap.UnBlockCard(UnBlockCardRequest request) {
            return base.Channel.UnBlockCard(request);
        }
        
        public int UnBlockCard(Authenticate Authenticate, string CardId, string Reason, out string ResultDescription) {
            UnBlockCardRequest inValue = new UnBlockCardRequest();
            inValue.Authenticate = Authenticate;
            inValue.CardId = CardId;
            inValue.Reason = Reason;
            UnBlockCardResponse retVal = ((giftcard_5_7Soap)(this)).UnBlockCard(inValue);
            ResultDescription = retVal.ResultDescription;
            return retVal.ResultCode;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SetCardRulesResponse giftcard_5_7Soap.SetCardRules(SetCardRulesRequest request) {
            return base.Channel.SetCardRules(request);
        }
        
        public int SetCardRules(Authenticate Authenticate, string CardId, long AutoReloadThreshold, long AutoReloadValue, out string ResultDescription) {
            SetCardRulesRequest inValue = new SetCardRulesRequest();
            inValue.Authenticate = Authenticate;
            inValue.CardId = CardId;
            inValue.AutoReloadThreshold = AutoReloadThreshold;
            inValue.AutoReloadValue = AutoReloadValue;
            SetCardRulesResponse retVal = ((giftcard_5_7Soap)(this)).SetCardRules(inValue);
            ResultDescription = retVal.ResultDescription;
            return retVal.ResultCode;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetTransactionTotalsPerBrandResponse giftcard_5_7Soap.GetTransactionTotalsPerBrand(GetTransactionTotalsPerBrandRequest request) {
            return base.Channel.GetTransactionTotalsPerBrand(request);
        }
        
        public int GetTransactionTotalsPerBrand(Authenticate Authenticate, string DateFrom, string DateUpTo, out string ResultDescription, out GiftCardTransactionTotal[] TransactionTotals) {
            GetTransactionTotalsPerBrandRequest inValue = new GetTransactionTotalsPerBrandRequest();
            inValue.Authenticate = Authenticate;
            inValue.DateFrom = DateFrom;
            inValue.DateUpTo = DateUpTo;
            GetTransactionTotalsPerBrandResponse retVal = ((giftcard_5_7Soap)(this)).GetTransactionTotalsPerBrand(inValue);
            ResultDescription = retVal.ResultDescription;
            TransactionTotals = retVal.TransactionTotals;
            return retVal.ResultCode;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetDayTotalsResponse giftcard_5_7Soap.GetDayTotals(GetDayTotalsRequest request) {
            return base.Channel.GetDayTotals(request);
        }
        
        public int GetDayTotals(Authenticate Authenticate, out string ResultDescription, out string StartTime, out string EndTime, out GiftCardTransactionTotal[] TransactionTotals) {
            GetDayTotalsRequest inValue = new GetDayTotalsRequest();
            inValue.Authenticate = Authenticate;
            GetDayTotalsResponse retVal = ((giftcard_5_7Soap)(this)).GetDayTotals(inValue);
            ResultDescription = retVal.ResultDescription;
            StartTime = retVal.StartTime;
            EndTime = retVal.EndTime;
            TransactionTotals = retVal.TransactionTotals;
            return retVal.ResultCode;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CloseShiftResponse giftcard_5_7Soap.CloseShift(CloseShiftRequest request) {
            return base.Channel.CloseShift(request);
        }
        
        public int CloseShift(Authenticate Authenticate, long RefPos, out string ResultDescription, out string ShiftStartTime, out string ShiftEndTime, out GiftCardTransactionTotal[] TransactionTotals) {
            CloseShiftRequest inValue = new CloseShiftRequest();
            inValue.Authenticate = Authenticate;
            inValue.RefPos = RefPos;
            CloseShiftResponse retVal = ((giftcard_5_7Soap)(this)).CloseShift(inValue);
            ResultDescription = retVal.ResultDescription;
            ShiftStartTime = retVal.ShiftStartTime;
            ShiftEndTime = retVal.ShiftEndTime;
            TransactionTotals = retVal.TransactionTotals;
            return retVal.ResultCode;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetShiftTotalsResponse giftcard_5_7Soap.GetShiftTotals(GetShiftTotalsRequest request) {
            return base.Channel.GetShiftTotals(request);
        }
        
        public int GetShiftTotals(Authenticate Authenticate, out string ResultDescription, out string ShiftStartTime, out string ShiftEndTime, out GiftCardTransactionTotal[] TransactionTotals) {
            GetShiftTotalsRequest inValue = new GetShiftTotalsRequest();
            inValue.Authenticate = Authenticate;
            GetShiftTotalsResponse retVal = ((giftcard_5_7Soap)(this)).GetShiftTotals(inValue);
            ResultDescription = retVal.ResultDescription;
            ShiftStartTime = retVal.ShiftStartTime;
            ShiftEndTime = retVal.ShiftEndTime;
            TransactionTotals = retVal.TransactionTotals;
            return retVal.ResultCode;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CancelCloseShiftResponse giftcard_5_7Soap.CancelCloseShift(CancelCloseShiftRequest request) {
            return base.Channel.CancelCloseShift(request);
        }
        
        public int CancelCloseShift(Authenticate Authenticate, long RefPosToCancel, out string ResultDescription) {
            CancelCloseShiftRequest inValue = new CancelCloseShiftRequest();
            inValue.Authenticate = Authenticate;
            inValue.RefPosToCancel = RefPosToCancel;
            CancelCloseShiftResponse retVal = ((giftcard_5_7Soap)(this)).CancelCloseShift(inValue);
            ResultDescription = retVal.ResultDescription;
            return retVal.ResultCode;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        AddCardResponse giftcard_5_7Soap.AddCard(AddCardRequest request) {
            return base.Channel.AddCard(request);
        }
        
        public int AddCard(Authenticate Authenticate, string CardId, string PIN, string TrackInfo, System.DateTime ExpiryDate, out string ResultDescription) {
            AddCardRequest inValue = new AddCardRequest();
            inValue.Authenticate = Authenticate;
            inValue.CardId = CardId;
            inValue.PIN = PIN;
            inValue.TrackInfo = TrackInfo;
            inValue.ExpiryDate = ExpiryDate;
            AddCardResponse retVal = ((giftcard_5_7Soap)(this)).AddCard(inValue);
            ResultDescription = retVal.ResultDescription;
            return retVal.ResultCode;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SetCardExpiryDateResponse giftcard_5_7Soap.SetCardExpiryDate(SetCardExpiryDateRequest request) {
            return base.Channel.SetCardExpiryDate(request);
        }
        
        public int SetCardExpiryDate(Authenticate Authenticate, string CardId, System.DateTime ExpiryDate, out string ResultDescription) {
            SetCardExpiryDateRequest inValue = new SetCardExpiryDateRequest();
            inValue.Authenticate = Authenticate;
            inValue.CardId = CardId;
            inValue.ExpiryDate = ExpiryDate;
            SetCardExpiryDateResponse retVal = ((giftcard_5_7Soap)(this)).SetCardExpiryDate(inValue);
            ResultDescription = retVal.ResultDescription;
            return retVal.ResultCode;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetCardExtendedDetailsResponse giftcard_5_7Soap.GetCardExtendedDetails(GetCardExtendedDetailsRequest request) {
            return base.Channel.GetCardExtendedDetails(request);
        }
        
        public int GetCardExtendedDetails(Authenticate Authenticate, string CardId, out string ResultDescription, out CardExtendedDetails Details) {
            GetCardExtendedDetailsRequest inValue = new GetCardExtendedDetailsRequest();
            inValue.Authenticate = Authenticate;
            inValue.CardId = CardId;
            GetCardExtendedDetailsResponse retVal = ((giftcard_5_7Soap)(this)).GetCardExtendedDetails(inValue);
            ResultDescription = retVal.ResultDescription;
            Details = retVal.Details;
            return retVal.ResultCode;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        IssueCardResponse giftcard_5_7Soap.IssueCard(IssueCardRequest request) {
            return base.Channel.IssueCard(request);
        }
        
        public int IssueCard(Authenticate Authenticate, TransactionHeader2 TransactionHeader, string EAN, long Value, string Currency, string Custom1, string Custom2, string Custom3, string Custom4, string Custom5, GiftcardCardBusinessRules Rules, out string ResultDescription, out string CardId, out string PIN, out long TransactionId, out long CardOldBalance, out long CardNewBalance, out string BrandName, out BusinessRules BusinessRules, out string Disclaimer) {
            IssueCardRequest inValue = new IssueCardRequest();
            inValue.Authenticate = Authenticate;
            inValue.TransactionHeader = TransactionHeader;
            inValue.EAN = EAN;
            inValue.Value = Value;
            inValue.Currency = Currency;
            inValue.Custom1 = Custom1;
            inValue.Custom2 = Custom2;
            inValue.Custom3 = Custom3;
            inValue.Custom4 = Custom4;
            inValue.Custom5 = Custom5;
            inValue.Rules = Rules;
            IssueCardResponse retVal = ((giftcard_5_7Soap)(this)).IssueCard(inValue);
            ResultDescription = retVal.ResultDescription;
            CardId = retVal.CardId;
            PIN = retVal.PIN;
            TransactionId = retVal.TransactionId;
            CardOldBalance = retVal.CardOldBalance;
            CardNewBalance = retVal.CardNewBalance;
            BrandName = retVal.BrandName;
            BusinessRules = retVal.BusinessRules;
            Disclaimer = retVal.Disclaimer;
            return retVal.ResultCode;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CreditResponse giftcard_5_7Soap.Credit(CreditRequest request) {
            return base.Channel.Credit(request);
        }
        
        public int Credit(Authenticate Authenticate, TransactionHeader2 TransactionHeader, string CardId, long Value, string Currency, ContactDetailsData ContactDetails, out string ResultDescription, out string IssuedCardId, out string IssuedCardPIN, out string IssuedCardBrandName) {
            CreditRequest inValue = new CreditRequest();
            inValue.Authenticate = Authenticate;
            inValue.TransactionHeader = TransactionHeader;
            inValue.CardId = CardId;
            inValue.Value = Value;
            inValue.Currency = Currency;
            inValue.ContactDetails = ContactDetails;
            CreditResponse retVal = ((giftcard_5_7Soap)(this)).Credit(inValue);
            ResultDescription = retVal.ResultDescription;
            IssuedCardId = retVal.IssuedCardId;
            IssuedCardPIN = retVal.IssuedCardPIN;
            IssuedCardBrandName = retVal.IssuedCardBrandName;
            return retVal.ResultCode;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetSerialIdByCardCodeResponse giftcard_5_7Soap.GetSerialIdByCardCode(GetSerialIdByCardCodeRequest request) {
            return base.Channel.GetSerialIdByCardCode(request);
        }
        
        public int GetSerialIdByCardCode(Authenticate Authenticate, string CardId, out string ResultDescription, out string SerialId) {
            GetSerialIdByCardCodeRequest inValue = new GetSerialIdByCardCodeRequest();
            inValue.Authenticate = Authenticate;
            inValue.CardId = CardId;
            GetSerialIdByCardCodeResponse retVal = ((giftcard_5_7Soap)(this)).GetSerialIdByCardCode(inValue);
            ResultDescription = retVal.ResultDescription;
            SerialId = retVal.SerialId;
            return retVal.ResultCode;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SetCardBlockDateResponse giftcard_5_7Soap.SetCardBlockDate(SetCardBlockDateRequest request) {
            return base.Channel.SetCardBlockDate(request);
        }
        
        public int SetCardBlockDate(Authenticate Authenticate, string CardId, System.DateTime BlockDate, out string ResultDescription) {
            SetCardBlockDateRequest inValue = new SetCardBlockDateRequest();
            inValue.Authenticate = Authenticate;
            inValue.CardId = CardId;
            inValue.BlockDate = BlockDate;
            SetCardBlockDateResponse retVal = ((giftcard_5_7Soap)(this)).SetCardBlockDate(inValue);
            ResultDescription = retVal.ResultDescription;
            return retVal.ResultCode;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ReplaceCardResponse giftcard_5_7Soap.ReplaceCard(ReplaceCardRequest request) {
            return base.Channel.ReplaceCard(request);
        }
        
        public int ReplaceCard(Authenticate Authenticate, string CardId, string NewCardId, out string ResultDescription) {
            ReplaceCardRequest inValue = new ReplaceCardRequest();
            inValue.Authenticate = Authenticate;
            inValue.CardId = CardId;
            inValue.NewCardId = NewCardId;
            ReplaceCardResponse retVal = ((giftcard_5_7Soap)(this)).ReplaceCard(inValue);
            ResultDescription = retVal.ResultDescription;
            return retVal.ResultCode;
        }
    }
}
