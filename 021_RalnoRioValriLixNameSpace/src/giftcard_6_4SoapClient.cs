namespace RalnoRio.ValriLixNameSpace {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.ServiceModel;
    using System.CodeDom.Compiler;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class giftcard_6_4SoapClient : System.ServiceModel.ClientBase<giftcard_6_4Soap>, giftcard_6_4Soap {
        
        public giftcard_6_4SoapClient() {
        }
        
        public giftcard_6_4SoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public giftcard_6_4SoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public giftcard_6_4SoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public giftcard_6_4SoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ActivateCardResponse giftcard_6_4Soap.ActivateCard(ActivateCardRequest request) {
            return base.Channel.ActivateCard(request);
        }
        
        public Encryption ActivateCard(Authenticate Authenticate, TransactionHeader TransactionHeader, string EAN, string CardId, string MSRTrackDetails, long Value, string Currency, string Custom1, string Custom2, string Custom3, string Custom4, string Custom5, string Email, POSSpecifications POSSpecifications, ExternalCardReference[] ExternalCardReferences, out int ResultCode, out string ResultDescription, out long TransactionId, out long CardOldBalance, out long CardNewBalance, out string BrandName, out BusinessRules BusinessRules, out System.DateTime ExpiryDate, out GiftcardBenefitVoucher[] Benefits, out string Disclaimer) {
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
            inValue.ExternalCardReferences = ExternalCardReferences;
            ActivateCardResponse retVal = ((giftcard_6_4Soap)(this)).ActivateCard(inValue);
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
        ActivateAndBlockCardResponse giftcard_6_4Soap.ActivateAndBlockCard(ActivateAndBlockCardRequest request) {
            return base.Channel.ActivateAndBlockCard(request);
        }
        
        public Encryption ActivateAndBlockCard(Authenticate Authenticate, TransactionHeader TransactionHeader, string EAN, string CardId, string MSRTrackDetails, long Value, string Currency, string Custom1, string Custom2, string Custom3, string Custom4, string Custom5, string Email, POSSpecifications POSSpecifications, ExternalCardReference[] ExternalCardReferences, out int ResultCode, out string ResultDescription, out long TransactionId, out long CardOldBalance, out long CardNewBalance, out string BrandName, out BusinessRules BusinessRules, out System.DateTime ExpiryDate, out GiftcardBenefitVoucher[] Benefits, out string Disclaimer) {
            ActivateAndBlockCardRequest inValue = new ActivateAndBlockCardRequest();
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
            inValue.ExternalCardReferences = ExternalCardReferences;
            ActivateAndBlockCardResponse retVal = ((giftcard_6_4Soap)(this)).ActivateAndBlockCard(inValue);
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
        ActivateCardSimulateResponse giftcard_6_4Soap.ActivateCardSimulate(ActivateCardSimulateRequest request) {
            return base.Channel.ActivateCardSimulate(request);
        }
        
        public Encryption ActivateCardSimulate(Authenticate Authenticate, TransactionHeader TransactionHeader, string EAN, string CardId, string MSRTrackDetails, long Value, string Currency, string Custom1, string Custom2, string Custom3, string Custom4, string Custom5, string Email, POSSpecifications POSSpecifications, ExternalCardReference[] ExternalCardReferences, out int ResultCode, out string ResultDescription, out long TransactionId, out long CardOldBalance, out long CardNewBalance, out string BrandName, out BusinessRules BusinessRules, out System.DateTime ExpiryDate, out GiftcardBenefitVoucher[] Benefits, out string Disclaimer) {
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
            inValue.ExternalCardReferences = ExternalCardReferences;
            ActivateCardSimulateResponse retVal = ((giftcard_6_4Soap)(this)).ActivateCardSimulate(inValue);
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
        ReloadResponse giftcard_6_4Soap.Reload(ReloadRequest request) {
            return base.Channel.Reload(request);
        }
        
        public int Reload(Authenticate Authenticate, TransactionHeader TransactionHeader, string EAN, string CardId, string MSRTrackDetails, long Value, string Currency, string ProductId, string CategoryId, string Custom1, string Custom2, string Custom3, string Custom4, string Custom5, string Email, string BalanceTag, System.DateTime ExpirationDateTime, out string ResultDescription, out long TransactionId, out long CardOldBalance, out long CardNewBalance, out string BrandName, out BusinessRules BusinessRules) {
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
            inValue.ExpirationDateTime = ExpirationDateTime;
            ReloadResponse retVal = ((giftcard_6_4Soap)(this)).Reload(inValue);
            ResultDescription = retVal.ResultDescription;
            TransactionId = retVal.TransactionId;
            CardOldBalance = retVal.CardOldBalance;
            CardNewBalance = retVal.CardNewBalance;
            BrandName = retVal.BrandName;
            BusinessRules = retVal.BusinessRules;
            return retVal.ResultCode;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RefundResponse giftcard_6_4Soap.Refund(RefundRequest request) {
            return base.Channel.Refund(request);
        }
        
        public int Refund(Authenticate Authenticate, TransactionHeader TransactionHeader, string EAN, string CardId, string MSRTrackDetails, long Value, string Currency, string ProductId, string CategoryId, string Custom1, string Custom2, string Custom3, string Custom4, string Custom5, out string ResultDescription, out long TransactionId, out long CardOldBalance, out long CardNewBalance, out string BrandName, out BusinessRules BusinessRules) {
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
            RefundResponse retVal = ((giftcard_6_4Soap)(this)).Refund(inValue);
            ResultDescription = retVal.ResultDescription;
            TransactionId = retVal.TransactionId;
            CardOldBalance = retVal.CardOldBalance;
            CardNewBalance = retVal.CardNewBalance;
            BrandName = retVal.BrandName;
            BusinessRules = retVal.BusinessRules;
            return retVal.ResultCode;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ReloadSimulateResponse giftcard_6_4Soap.ReloadSimulate(ReloadSimulateRequest request) {
            return base.Channel.ReloadSimulate(request);
        }
        
        public int ReloadSimulate(Authenticate Authenticate, TransactionHeader TransactionHeader, string EAN, string CardId, string MSRTrackDetails, long Value, string Currency, string ProductId, string CategoryId, string Custom1, string Custom2, string Custom3, string Custom4, string Custom5, string Email, string BalanceTag, System.DateTime ExpirationDateTime, out string ResultDescription, out long TransactionId, out long CardOldBalance, out long CardNewBalance, out string BrandName, out BusinessRules BusinessRules) {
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
            inValue.ExpirationDateTime = ExpirationDateTime;
            ReloadSimulateResponse retVal = ((giftcard_6_4Soap)(this)).ReloadSimulate(inValue);
            ResultDescription = retVal.ResultDescription;
            TransactionId = retVal.TransactionId;
            CardOldBalance = retVal.CardOldBalance;
            CardNewBalance = retVal.CardNewBalance;
            BrandName = retVal.BrandName;
            BusinessRules = retVal.BusinessRules;
            return retVal.ResultCode;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        PurchaseResponse giftcard_6_4Soap.Purchase(PurchaseRequest request) {
            return base.Channel.Purchase(request);
        }
        
        public int Purchase(Authenticate Authenticate, TransactionHeader TransactionHeader, string MSRTrackDetails, string PIN, long Value, string Currency, string ProductId, string CategoryId, string Custom1, string Custom2, string Custom3, string Custom4, string Custom5, string Email, string BalanceTag, ref string CardId, ref Receipt Receipt, out string ResultDescription, out long TransactionId, out long CardOldBalance, out long CardNewBalance, out string BrandName, out BusinessRules BusinessRules) {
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
            inValue.Receipt = Receipt;
            PurchaseResponse retVal = ((giftcard_6_4Soap)(this)).Purchase(inValue);
            ResultDescription = retVal.ResultDescription;
            CardId = retVal.CardId;
            TransactionId = retVal.TransactionId;
            CardOldBalance = retVal.CardOldBalance;
            CardNewBalance = retVal.CardNewBalance;
            BrandName = retVal.BrandName;
            BusinessRules = retVal.BusinessRules;
            Receipt = retVal.Receipt;
            return retVal.ResultCode;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ExternalPurchaseResponse giftcard_6_4Soap.ExternalPurchase(ExternalPurchaseRequest request) {
            return base.Channel.ExternalPurchase(request);
        }
        
        public int ExternalPurchase(Authenticate Authenticate, TransactionHeader TransactionHeader, string CardId, string MSRTrackDetails, string PIN, long Value, string Currency, string ProductId, string CategoryId, string ExternalRef, string Custom1, string Custom2, string Custom3, string Custom4, string Custom5, out string ResultDescription, out long TransactionId, out long CardOldBalance, out long CardNewBalance) {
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
            ExternalPurchaseResponse retVal = ((giftcard_6_4Soap)(this)).ExternalPurchase(inValue);
            ResultDescription = retVal.ResultDescription;
            TransactionId = retVal.TransactionId;
            CardOldBalance = retVal.CardOldBalance;
            CardNewBalance = retVal.CardNewBalance;
            return retVal.ResultCode;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        PurchaseSimulateResponse giftcard_6_4Soap.PurchaseSimulate(PurchaseSimulateRequest request) {
            return base.Channel.PurchaseSimulate(request);
        }
        
        public int PurchaseSimulate(Authenticate Authenticate, TransactionHeader TransactionHeader, string CardId, string MSRTrackDetails, string PIN, long Value, string Currency, string ProductId, string CategoryId, string Custom1, string Custom2, string Custom3, string Custom4, string Custom5, string Email, string BalanceTag, ref Receipt Receipt, out string ResultDescription, out long TransactionId, out long CardOldBalance, out long CardNewBalance, out string BrandName, out BusinessRules BusinessRules) {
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
            inValue.Receipt = Receipt;
            PurchaseSimulateResponse retVal = ((giftcard_6_4Soap)(this)).PurchaseSimulate(inValue);
            ResultDescription = retVal.ResultDescription;
            TransactionId = retVal.TransactionId;
            CardOldBalance = retVal.CardOldBalance;
            CardNewBalance = retVal.CardNewBalance;
            BrandName = retVal.BrandName;
            BusinessRules = retVal.BusinessRules;
            Receipt = retVal.Receipt;
            return retVal.ResultCode;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CancelResponse giftcard_6_4Soap.Cancel(CancelRequest request) {
            return base.Channel.Cancel(request);
        }
        
        public int Cancel(Authenticate Authenticate, long TransactionId, string EAN, string CardId, out string ResultDescription) {
            CancelRequest inValue = new CancelRequest();
            inValue.Authenticate = Authenticate;
            inValue.TransactionId = TransactionId;
            inValue.EAN = EAN;
            inValue.CardId = CardId;
            CancelResponse retVal = ((giftcard_6_4Soap)(this)).Cancel(inValue);
            ResultDescription = retVal.ResultDescription;
            return retVal.ResultCode;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CancelTransactionByRefPosResponse giftcard_6_4Soap.CancelTransactionByRefPos(CancelTransactionByRefPosRequest request) {
            return base.Channel.CancelTransactionByRefPos(request);
        }
        
        public int CancelTransactionByRefPos(Authenticate Authenticate, long RefPosToCancel, string EAN, string CardId, out string ResultDescription) {
            CancelTransactionByRefPosRequest inValue = new CancelTransactionByRefPosRequest();
            inValue.Authenticate = Authenticate;
            inValue.RefPosToCancel = RefPosToCancel;
            inValue.EAN = EAN;
            inValue.CardId = CardId;
            CancelTransactionByRefPosResponse retVal = ((giftcard_6_4Soap)(this)).CancelTransactionByRefPos(inValue);
            ResultDescription = retVal.ResultDescription;
            return retVal.ResultCode;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetConfigurationResponse giftcard_6_4Soap.GetConfiguration(GetConfigurationRequest request) {
            return base.Channel.GetConfiguration(request);
        }
        
        public int GetConfiguration(Authenticate Authenticate, long ConfigurationId, out string ResultDescription, out GiftCardConfiguration Configuration) {
            GetConfigurationRequest inValue = new GetConfigurationRequest();
            inValue.Authenticate = Authenticate;
            inValue.ConfigurationId = ConfigurationId;
            GetConfigurationResponse retVal = ((giftcard_6_4Soap)(this)).GetConfiguration(inValue);
            ResultDescription = retVal.ResultDescription;
            Configuration = retVal.Configuration;
            return retVal.ResultCode;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetCardResponse giftcard_6_4Soap.GetCard(GetCardRequest request) {
            return base.Channel.GetCard(request);
        }
        
        public int GetCard(Authenticate Authenticate, string CardId, string MSRTrackDetails, string PIN, string Email, string BalanceTag, ref Receipt Receipt, out string ResultDescription, out GiftCard Card, out string CardUsage, out int VATPercentage) {
            GetCardRequest inValue = new GetCardRequest();
            inValue.Authenticate = Authenticate;
            inValue.CardId = CardId;
            inValue.MSRTrackDetails = MSRTrackDetails;
            inValue.PIN = PIN;
            inValue.Email = Email;
            inValue.BalanceTag = BalanceTag;
            inValue.Receipt = Receipt;
            GetCardResponse retVal = ((giftcard_6_4Soap)(this)).GetCard(inValue);
            ResultDescription = retVal.ResultDescription;
            Card = retVal.Card;
            Receipt = retVal.Receipt;
            CardUsage = retVal.CardUsage;
            VATPercentage = retVal.VATPercentage;
            return retVal.ResultCode;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetCardActionsResponse giftcard_6_4Soap.GetCardActions(GetCardActionsRequest request) {
            return base.Channel.GetCardActions(request);
        }
        
        public int GetCardActions(Authenticate Authenticate, string CardId, out string ResultDescription, out GiftcardCardActions Actions) {
            GetCardActionsRequest inValue = new GetCardActionsRequest();
            inValue.Authenticate = Authenticate;
            inValue.CardId = CardId;
            GetCardActionsResponse retVal = ((giftcard_6_4Soap)(this)).GetCardActions(inValue);
            ResultDescription = retVal.ResultDescription;
            Actions = retVal.Actions;
            return retVal.ResultCode;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetTransactionsResponse giftcard_6_4Soap.GetTransactions(GetTransactionsRequest request) {
            return base.Channel.GetTransactions(request);
        }
        
        public int GetTransactions(Authenticate Authenticate, TransactionFilter Filter, ListRange Range, out string ResultDescription, out long TotalListSize, out GiftCardTransaction_6_0[] Transactions) {
            GetTransactionsRequest inValue = new GetTransactionsRequest();
            inValue.Authenticate = Authenticate;
            inValue.Filter = Filter;
            inValue.Range = Range;
            GetTransactionsResponse retVal = ((giftcard_6_4Soap)(this)).GetTransactions(inValue);
            ResultDescription = retVal.ResultDescription;
            TotalListSize = retVal.TotalListSize;
            Transactions = retVal.Transactions;
            return retVal.ResultCode;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ReactivateCardResponse giftcard_6_4Soap.ReactivateCard(ReactivateCardRequest request) {
            return base.Channel.ReactivateCard(request);
        }
        
        public int ReactivateCard(Authenticate Authenticate, string CardId, string SecurityCode, out string ResultDescription) {
            ReactivateCardRequest inValue = new ReactivateCardRequest();
            inValue.Authenticate = Authenticate;
            inValue.CardId = CardId;
            inValue.SecurityCode = SecurityCode;
            ReactivateCardResponse retVal = ((giftcard_6_4Soap)(this)).ReactivateCard(inValue);
            ResultDescription = retVal.ResultDescription;
            return retVal.ResultCode;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        BlockCardResponse giftcard_6_4Soap.BlockCard(BlockCardRequest request) {
            return base.Channel.BlockCard(request);
        }
        
        public int BlockCard(Authenticate Authenticate, string CardId, string Reason, out string ResultDescription) {
            BlockCardRequest inValue = new BlockCardRequest();
            inValue.Authenticate = Authenticate;
            inValue.CardId = CardId;
            inValue.Reason = Reason;
            BlockCardResponse retVal = ((giftcard_6_4Soap)(this)).BlockCard(inValue);
            ResultDescription = retVal.ResultDescription;
            return retVal.ResultCode;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UnBlockCardResponse giftcard_6_4Soap.UnBlockCard(UnBlockCardRequest request) {
            return base.Channel.UnBlockCard(request);
        }
        
        public int UnBlockCard(Authenticate Authenticate, string CardId, string Reason, out string ResultDescription) {
            UnBlockCardRequest inValue = new UnBlockCardRequest();
            inValue.Authenticate = Authenticate;
            inValue.CardId = CardId;
            inValue.Reason = Reason;
            UnBlockCardResponse retVal = ((giftcard_6_4Soap)(this)).UnBlockCard(inValue);
            ResultDescription = retVal.ResultDescription;
            return retVal.ResultCode;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SetCardRulesResponse giftcard_6_4Soap.SetCardRules(SetCardRulesRequest request) {
            return base.Channel.SetCardRules(request);
        }
        
        public int SetCardRules(Authenticate Authenticate, string CardId, long AutoReloadThreshold, long AutoReloadValue, out string ResultDescription) {
            SetCardRulesRequest inValue = new SetCardRulesRequest();
            inValue.Authenticate = Authenticate;
            inValue.CardId = CardId;
            inValue.AutoReloadThreshold = AutoReloadThreshold;
            inValue.AutoReloadValue = AutoReloadValue;
            SetCardRulesResponse retVal = ((giftcard_6_4Soap)(this)).SetCardRules(inValue);
            ResultDescription = retVal.ResultDescription;
            return retVal.ResultCode;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetTransactionTotalsPerBrandResponse giftcard_6_4Soap.GetTransactionTotalsPerBrand(GetTransactionTotalsPerBrandRequest request) {
            return base.Channel.GetTransactionTotalsPerBrand(request);
        }
        
        public int GetTransactionTotalsPerBrand(Authenticate Authenticate, string DateFrom, string DateUpTo, out string ResultDescription, out GiftCardTransactionTotal[] TransactionTotals) {
            GetTransactionTotalsPerBrandRequest inValue = new GetTransactionTotalsPerBrandRequest();
            inValue.Authenticate = Authenticate;
            inValue.DateFrom = DateFrom;
            inValue.DateUpTo = DateUpTo;
            GetTransactionTotalsPerBrandResponse retVal = ((giftcard_6_4Soap)(this)).GetTransactionTotalsPerBrand(inValue);
            ResultDescription = retVal.ResultDescription;
            TransactionTotals = retVal.TransactionTotals;
            return retVal.ResultCode;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetDayTotalsResponse giftcard_6_4Soap.GetDayTotals(GetDayTotalsRequest request) {
            return base.Channel.GetDayTotals(request);
        }
        
        public int GetDayTotals(Authenticate Authenticate, out string ResultDescription, out string StartTime, out string EndTime, out GiftCardTransactionTotal[] TransactionTotals) {
            GetDayTotalsRequest inValue = new GetDayTotalsRequest();
            inValue.Authenticate = Authenticate;
            GetDayTotalsResponse retVal = ((giftcard_6_4Soap)(this)).GetDayTotals(inValue);
            ResultDescription = retVal.ResultDescription;
            StartTime = retVal.StartTime;
            EndTime = retVal.EndTime;
            TransactionTotals = retVal.TransactionTotals;
            return retVal.ResultCode;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CloseShiftResponse giftcard_6_4Soap.CloseShift(CloseShiftRequest request) {
            return base.Channel.CloseShift(request);
        }
        
        public int CloseShift(Authenticate Authenticate, long RefPos, out string ResultDescription, out string ShiftStartTime, out string ShiftEndTime, out GiftCardTransactionTotal[] TransactionTotals) {
            CloseShiftRequest inValue = new CloseShiftRequest();
            inValue.Authenticate = Authenticate;
            inValue.RefPos = RefPos;
            CloseShiftResponse retVal = ((giftcard_6_4Soap)(this)).CloseShift(inValue);
            ResultDescription = retVal.ResultDescription;
            ShiftStartTime = retVal.ShiftStartTime;
            ShiftEndTime = retVal.ShiftEndTime;
            TransactionTotals = retVal.TransactionTotals;
            return retVal.ResultCode;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetShiftTotalsResponse giftcard_6_4Soap.GetShiftTotals(GetShiftTotalsRequest request) {
            return base.Channel.GetShiftTotals(request);
        }
        
        public int GetShiftTotals(Authenticate Authenticate, out string ResultDescription, out string ShiftStartTime, out string ShiftEndTime, out GiftCardTransactionTotal[] TransactionTotals) {
            GetShiftTotalsRequest inValue = new GetShiftTotalsRequest();
            inValue.Authenticate = Authenticate;
            GetShiftTotalsResponse retVal = ((giftcard_6_4Soap)(this)).GetShiftTotals(inValue);
            ResultDescription = retVal.ResultDescription;
            ShiftStartTime = retVal.ShiftStartTime;
            ShiftEndTime = retVal.ShiftEndTime;
            TransactionTotals = retVal.TransactionTotals;
            return retVal.ResultCode;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CancelCloseShiftResponse giftcard_6_4Soap.CancelCloseShift(CancelCloseShiftRequest request) {
            return base.Channel.CancelCloseShift(request);
        }
        
        public int CancelCloseShift(Authenticate Authenticate, long RefPosToCancel, out string ResultDescription) {
            CancelCloseShiftRequest inValue = new CancelCloseShiftRequest();
            inValue.Authenticate = Authenticate;
            inValue.RefPosToCancel = RefPosToCancel;
            CancelCloseShiftResponse retVal = ((giftcard_6_4Soap)(this)).CancelCloseShift(inValue);
            ResultDescription = retVal.ResultDescription;
            return retVal.ResultCode;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        AddCardResponse giftcard_6_4Soap.AddCard(AddCardRequest request) {
            return base.Channel.AddCard(request);
        }
        
        public int AddCard(Authenticate Authenticate, string CardId, string PIN, string TrackInfo, System.DateTime ExpiryDate, out string ResultDescription) {
            AddCardRequest inValue = new AddCardRequest();
            inValue.Authenticate = Authenticate;
            inValue.CardId = CardId;
            inValue.PIN = PIN;
            inValue.TrackInfo = TrackInfo;
            inValue.ExpiryDate = ExpiryDate;
            AddCardResponse retVal = ((giftcard_6_4Soap)(this)).AddCard(inValue);
            ResultDescription = retVal.ResultDescription;
            return retVal.ResultCode;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SetCardExpiryDateResponse giftcard_6_4Soap.SetCardExpiryDate(SetCardExpiryDateRequest request) {
            return base.Channel.SetCardExpiryDate(request);
        }
        
        public int SetCardExpiryDate(Authenticate Authenticate, string CardId, System.DateTime ExpiryDate, out string ResultDescription) {
            SetCardExpiryDateRequest inValue = new SetCardExpiryDateRequest();
            inValue.Authenticate = Authenticate;
            inValue.CardId = CardId;
            inValue.ExpiryDate = ExpiryDate;
            SetCardExpiryDateResponse retVal = ((giftcard_6_4Soap)(this)).SetCardExpiryDate(inValue);
            ResultDescription = retVal.ResultDescription;
            return retVal.ResultCode;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetCardExtendedDetailsResponse giftcard_6_4Soap.GetCardExtendedDetails(GetCardExtendedDetailsRequest request) {
            return base.Channel.GetCardExtendedDetails(request);
        }
        
        public int GetCardExtendedDetails(Authenticate Authenticate, string CardId, string PIN, out string ResultDescription, out CardExtendedDetails Details, out string CardUsage, out int VATPercentage) {
            GetCardExtendedDetailsRequest inValue = new GetCardExtendedDetailsRequest();
            inValue.Authenticate = Authenticate;
            inValue.CardId = CardId;
            inValue.PIN = PIN;
            GetCardExtendedDetailsResponse retVal = ((giftcard_6_4Soap)(this)).GetCardExtendedDetails(inValue);
            ResultDescription = retVal.ResultDescription;
            Details = retVal.Details;
            CardUsage = retVal.CardUsage;
            VATPercentage = retVal.VATPercentage;
            return retVal.ResultCode;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        IssueCardResponse giftcard_6_4Soap.IssueCard(IssueCardRequest request) {
            return base.Channel.IssueCard(request);
        }
        
        public int IssueCard(Authenticate Authenticate, TransactionHeader TransactionHeader, string EAN, long Value, string Currency, string Custom1, string Custom2, string Custom3, string Custom4, string Custom5, GiftcardCardBusinessRules Rules, ExternalCardReference[] ExternalCardReferences, IssueCardMode Mode, out string ResultDescription, out string CardId, out string PIN, out long TransactionId, out long CardOldBalance, out long CardNewBalance, out string BrandName, out BusinessRules BusinessRules, out string Disclaimer, out System.DateTime ExpiryDate) {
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
            inValue.ExternalCardReferences = ExternalCardReferences;
            inValue.Mode = Mode;
            IssueCardResponse retVal = ((giftcard_6_4Soap)(this)).IssueCard(inValue);
            ResultDescription = retVal.ResultDescription;
            CardId = retVal.CardId;
            PIN = retVal.PIN;
            TransactionId = retVal.TransactionId;
            CardOldBalance = retVal.CardOldBalance;
            CardNewBalance = retVal.CardNewBalance;
            BrandName = retVal.BrandName;
            BusinessRules = retVal.BusinessRules;
            Disclaimer = retVal.Disclaimer;
            ExpiryDate = retVal.ExpiryDate;
            return retVal.ResultCode;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        IssueAndBlockCardResponse giftcard_6_4Soap.IssueAndBlockCard(IssueAndBlockCardRequest request) {
            return base.Channel.IssueAndBlockCard(request);
        }
        
        public int IssueAndBlockCard(Authenticate Authenticate, TransactionHeader TransactionHeader, string EAN, long Value, string Currency, string Custom1, string Custom2, string Custom3, string Custom4, string Custom5, GiftcardCardBusinessRules Rules, ExternalCardReference[] ExternalCardReferences, IssueCardMode Mode, out string ResultDescription, out string CardId, out string PIN, out long TransactionId, out long CardOldBalance, out long CardNewBalance, out string BrandName, out BusinessRules BusinessRules, out string Disclaimer, out System.DateTime ExpiryDate) {
            IssueAndBlockCardRequest inValue = new IssueAndBlockCardRequest();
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
            inValue.ExternalCardReferences = ExternalCardReferences;
            inValue.Mode = Mode;
            IssueAndBlockCardResponse retVal = ((giftcard_6_4Soap)(this)).IssueAndBlockCard(inValue);
            ResultDescription = retVal.ResultDescription;
            CardId = retVal.CardId;
            PIN = retVal.PIN;
            TransactionId = retVal.TransactionId;
            CardOldBalance = retVal.CardOldBalance;
            CardNewBalance = retVal.CardNewBalance;
            BrandName = retVal.BrandName;
            BusinessRules = retVal.BusinessRules;
            Disclaimer = retVal.Disclaimer;
            ExpiryDate = retVal.ExpiryDate;
            return retVal.ResultCode;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CreditResponse giftcard_6_4Soap.Credit(CreditRequest request) {
            return base.Channel.Credit(request);
        }
        
        public int Credit(Authenticate Authenticate, TransactionHeader TransactionHeader, string CardId, long Value, string Currency, ContactDetailsData ContactDetails, out string ResultDescription, out string IssuedCardId, out string IssuedCardPIN, out string IssuedCardBrandName) {
            CreditRequest inValue = new CreditRequest();
            inValue.Authenticate = Authenticate;
            inValue.TransactionHeader = TransactionHeader;
            inValue.CardId = CardId;
            inValue.Value = Value;
            inValue.Currency = Currency;
            inValue.ContactDetails = ContactDetails;
            CreditResponse retVal = ((giftcard_6_4Soap)(this)).Credit(inValue);
            ResultDescription = retVal.ResultDescription;
            IssuedCardId = retVal.IssuedCardId;
            IssuedCardPIN = retVal.IssuedCardPIN;
            IssuedCardBrandName = retVal.IssuedCardBrandName;
            return retVal.ResultCode;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetSerialIdByCardCodeResponse giftcard_6_4Soap.GetSerialIdByCardCode(GetSerialIdByCardCodeRequest request) {
            return base.Channel.GetSerialIdByCardCode(request);
        }
        
        public int GetSerialIdByCardCode(Authenticate Authenticate, string CardId, out string ResultDescription, out string SerialId) {
            GetSerialIdByCardCodeRequest inValue = new GetSerialIdByCardCodeRequest();
            inValue.Authenticate = Authenticate;
            inValue.CardId = CardId;
            GetSerialIdByCardCodeResponse retVal = ((giftcard_6_4Soap)(this)).GetSerialIdByCardCode(inValue);
            ResultDescription = retVal.ResultDescription;
            SerialId = retVal.SerialId;
            return retVal.ResultCode;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SetCardBlockDateResponse giftcard_6_4Soap.SetCardBlockDate(SetCardBlockDateRequest request) {
            return base.Channel.SetCardBlockDate(request);
        }
        
        public int SetCardBlockDate(Authenticate Authenticate, string CardId, System.DateTime BlockDate, out string ResultDescription) {
            SetCardBlockDateRequest inValue = new SetCardBlockDateRequest();
            inValue.Authenticate = Authenticate;
            inValue.CardId = CardId;
            inValue.BlockDate = BlockDate;
            SetCardBlockDateResponse retVal = ((giftcard_6_4Soap)(this)).SetCardBlockDate(inValue);
            ResultDescription = retVal.ResultDescription;
            return retVal.ResultCode;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ReplaceCardResponse giftcard_6_4Soap.ReplaceCard(ReplaceCardRequest request) {
            return base.Channel.ReplaceCard(request);
        }
        
        public int ReplaceCard(Authenticate Authenticate, string CardId, string NewCardId, out string ResultDescription) {
            ReplaceCardRequest inValue = new ReplaceCardRequest();
            inValue.Authenticate = Authenticate;
            inValue.CardId = CardId;
            inValue.NewCardId = NewCardId;
            ReplaceCardResponse retVal = ((giftcard_6_4Soap)(this)).ReplaceCard(inValue);
            ResultDescription = retVal.ResultDescription;
            return retVal.ResultCode;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TransferCardBalanceTagResponse giftcard_6_4Soap.TransferCardBalanceTag(TransferCardBalanceTagRequest request) {
            return base.Channel.TransferCardBalanceTag(request);
        }
        
        public int TransferCardBalanceTag(Authenticate Authenticate, TransactionHeader TransactionHeader, string CardId, string BalanceTagSource, string BalanceTagDestination, long Value, string Currency, out string ResultDescription, out long TransactionId) {
            TransferCardBalanceTagRequest inValue = new TransferCardBalanceTagRequest();
            inValue.Authenticate = Authenticate;
            inValue.TransactionHeader = TransactionHeader;
            inValue.CardId = CardId;
            inValue.BalanceTagSource = BalanceTagSource;
            inValue.BalanceTagDestination = BalanceTagDestination;
            inValue.Value = Value;
            inValue.Currency = Currency;
            TransferCardBalanceTagResponse retVal = ((giftcard_6_4Soap)(this)).TransferCardBalanceTag(inValue);
            ResultDescription = retVal.ResultDescription;
            TransactionId = retVal.TransactionId;
            return retVal.ResultCode;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ExpireCardBalanceTagResponse giftcard_6_4Soap.ExpireCardBalanceTag(ExpireCardBalanceTagRequest request) {
            return base.Channel.ExpireCardBalanceTag(request);
        }
        
        public int ExpireCardBalanceTag(Authenticate Authenticate, TransactionHeader TransactionHeader, string CardId, string BalanceTag, out string ResultDescription, out long TransactionId) {
            ExpireCardBalanceTagRequest inValue = new ExpireCardBalanceTagRequest();
            inValue.Authenticate = Authenticate;
            inValue.TransactionHeader = TransactionHeader;
            inValue.CardId = CardId;
            inValue.BalanceTag = BalanceTag;
            ExpireCardBalanceTagResponse retVal = ((giftcard_6_4Soap)(this)).ExpireCardBalanceTag(inValue);
            ResultDescription = retVal.ResultDescription;
            TransactionId = retVal.TransactionId;
            return retVal.ResultCode;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetCustomerResponse giftcard_6_4Soap.GetCustomer(GetCustomerRequest request) {
            return base.Channel.GetCustomer(request);
        }
        
        public int GetCustomer(Authenticate Authenticate, string CustomerId, string CardId, out string ResultDescription, out GiftcardCustomerDetails Customer) {
            GetCustomerRequest inValue = new GetCustomerRequest();
            inValue.Authenticate = Authenticate;
            inValue.CustomerId = CustomerId;
            inValue.CardId = CardId;
            GetCustomerResponse retVal = ((giftcard_6_4Soap)(this)).GetCustomer(inValue);
            ResultDescription = retVal.ResultDescription;
            Customer = retVal.Customer;
            return retVal.ResultCode;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetTransactionStatusResponse giftcard_6_4Soap.GetTransactionStatus(GetTransactionStatusRequest request) {
            return base.Channel.GetTransactionStatus(request);
        }
        
        public int GetTransactionStatus(Authenticate Authenticate, string CardId, long TransactionId, out string ResultDescription, out TransactionDetails TransactionDetails) {
            GetTransactionStatusRequest inValue = new GetTransactionStatusRequest();
            inValue.Authenticate = Authenticate;
            inValue.CardId = CardId;
            inValue.TransactionId = TransactionId;
            GetTransactionStatusResponse retVal = ((giftcard_6_4Soap)(this)).GetTransactionStatus(inValue);
            ResultDescription = retVal.ResultDescription;
            TransactionDetails = retVal.TransactionDetails;
            return retVal.ResultCode;
        }
    }
}
