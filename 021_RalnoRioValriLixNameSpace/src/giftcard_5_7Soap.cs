namespace RalnoRio.ValriLixNameSpace {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.36366")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_5_7/")]
    public enum AccountType {
        
        Group,
        
        Retailer,
        
        Terminal,
        
        Customer,
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_5_7/")]
    public class Account_3_2 {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_5_7/", ConfigurationName="ValriLixNameSpace.giftcard_5_7Soap")]
    public interface giftcard_5_7Soap {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.loyaltyinabox.com/giftcard_5_7/Login", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="ResultCode")]
        int Login(out string ResultDescription, out Account_3_2 Account, string UserName, string Password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.loyaltyinabox.com/giftcard_5_7/Logout", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="ResultCode")]
        int Logout(out string ResultDescription);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.loyaltyinabox.com/giftcard_5_7/ActivateCard", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ActivateCardResponse ActivateCard(ActivateCardRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.loyaltyinabox.com/giftcard_5_7/ActivateCardSimulate", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ActivateCardSimulateResponse ActivateCardSimulate(ActivateCardSimulateRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.loyaltyinabox.com/giftcard_5_7/Reload", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ReloadResponse Reload(ReloadRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.loyaltyinabox.com/giftcard_5_7/Refund", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        RefundResponse Refund(RefundRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.loyaltyinabox.com/giftcard_5_7/ReloadSimulate", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ReloadSimulateResponse ReloadSimulate(ReloadSimulateRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.loyaltyinabox.com/giftcard_5_7/Purchase", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        PurchaseResponse Purchase(PurchaseRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.loyaltyinabox.com/giftcard_5_7/ExternalPurchase", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ExternalPurchaseResponse ExternalPurchase(ExternalPurchaseRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.loyaltyinabox.com/giftcard_5_7/PurchaseSimulate", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        PurchaseSimulateResponse PurchaseSimulate(PurchaseSimulateRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.loyaltyinabox.com/giftcard_5_7/Cancel", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        CancelResponse Cancel(CancelRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.loyaltyinabox.com/giftcard_5_7/CancelBySequenceNumber", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        CancelBySequenceNumberResponse CancelBySequenceNumber(CancelBySequenceNumberRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.loyaltyinabox.com/giftcard_5_7/CancelTransactionByRefPos", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        CancelTransactionByRefPosResponse CancelTransactionByRefPos(CancelTransactionByRefPosRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.loyaltyinabox.com/giftcard_5_7/GetConfiguration", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetConfigurationResponse GetConfiguration(GetConfigurationRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.loyaltyinabox.com/giftcard_5_7/GetCard", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetCardResponse GetCard(GetCardRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.loyaltyinabox.com/giftcard_5_7/GetCardActions", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetCardActionsResponse GetCardActions(GetCardActionsRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.loyaltyinabox.com/giftcard_5_7/GetTransactions", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetTransactionsResponse GetTransactions(GetTransactionsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.loyaltyinabox.com/giftcard_5_7/ReactivateCard", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ReactivateCardResponse ReactivateCard(ReactivateCardRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.loyaltyinabox.com/giftcard_5_7/BlockCard", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        BlockCardResponse BlockCard(BlockCardRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.loyaltyinabox.com/giftcard_5_7/UnBlockCard", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        UnBlockCardResponse UnBlockCard(UnBlockCardRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.loyaltyinabox.com/giftcard_5_7/SetCardRules", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        SetCardRulesResponse SetCardRules(SetCardRulesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.loyaltyinabox.com/giftcard_5_7/GetTransactionTotalsPerBrand", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetTransactionTotalsPerBrandResponse GetTransactionTotalsPerBrand(GetTransactionTotalsPerBrandRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.loyaltyinabox.com/giftcard_5_7/GetDayTotals", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetDayTotalsResponse GetDayTotals(GetDayTotalsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.loyaltyinabox.com/giftcard_5_7/CloseShift", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        CloseShiftResponse CloseShift(CloseShiftRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.loyaltyinabox.com/giftcard_5_7/GetShiftTotals", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetShiftTotalsResponse GetShiftTotals(GetShiftTotalsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.loyaltyinabox.com/giftcard_5_7/CancelCloseShift", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        CancelCloseShiftResponse CancelCloseShift(CancelCloseShiftRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.loyaltyinabox.com/giftcard_5_7/AddCard", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        AddCardResponse AddCard(AddCardRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.loyaltyinabox.com/giftcard_5_7/SetCardExpiryDate", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        SetCardExpiryDateResponse SetCardExpiryDate(SetCardExpiryDateRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.loyaltyinabox.com/giftcard_5_7/GetCardExtendedDetails", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetCardExtendedDetailsResponse GetCardExtendedDetails(GetCardExtendedDetailsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.loyaltyinabox.com/giftcard_5_7/IssueCard", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        IssueCardResponse IssueCard(IssueCardRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.loyaltyinabox.com/giftcard_5_7/Credit", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        CreditResponse Credit(CreditRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.loyaltyinabox.com/giftcard_5_7/GetSerialIdByCardCode", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetSerialIdByCardCodeResponse GetSerialIdByCardCode(GetSerialIdByCardCodeRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.loyaltyinabox.com/giftcard_5_7/SetCardBlockDate", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        SetCardBlockDateResponse SetCardBlockDate(SetCardBlockDateRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.loyaltyinabox.com/giftcard_5_7/ReplaceCard", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ReplaceCardResponse ReplaceCard(ReplaceCardRequest request);
    }
    
}
