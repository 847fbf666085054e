namespace RalnoRio.ValriLixNameSpace {
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", ConfigurationName="ValriLixNameSpace.giftcard_6_4Soap")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface giftcard_6_4Soap {
        
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.OperationContractAttribute(Action="http://www.loyaltyinabox.com/giftcard_6_4/ActivateCard", ReplyAction="*")]
        RalnoRio.ValriLixNameSpace.ActivateCardResponse ActivateCard(RalnoRio.ValriLixNameSpace.ActivateCardRequest request);
        
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.OperationContractAttribute(Action="http://www.loyaltyinabox.com/giftcard_6_4/ActivateAndBlockCard", ReplyAction="*")]
        RalnoRio.ValriLixNameSpace.ActivateAndBlockCardResponse ActivateAndBlockCard(RalnoRio.ValriLixNameSpace.ActivateAndBlockCardRequest request);
        
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.OperationContractAttribute(Action="http://www.loyaltyinabox.com/giftcard_6_4/ActivateCardSimulate", ReplyAction="*")]
        RalnoRio.ValriLixNameSpace.ActivateCardSimulateResponse ActivateCardSimulate(RalnoRio.ValriLixNameSpace.ActivateCardSimulateRequest request);
        
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.OperationContractAttribute(Action="http://www.loyaltyinabox.com/giftcard_6_4/Reload", ReplyAction="*")]
        RalnoRio.ValriLixNameSpace.ReloadResponse Reload(RalnoRio.ValriLixNameSpace.ReloadRequest request);
        
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.OperationContractAttribute(Action="http://www.loyaltyinabox.com/giftcard_6_4/Refund", ReplyAction="*")]
        RalnoRio.ValriLixNameSpace.RefundResponse Refund(RalnoRio.ValriLixNameSpace.RefundRequest request);
        
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.OperationContractAttribute(Action="http://www.loyaltyinabox.com/giftcard_6_4/ReloadSimulate", ReplyAction="*")]
        RalnoRio.ValriLixNameSpace.ReloadSimulateResponse ReloadSimulate(RalnoRio.ValriLixNameSpace.ReloadSimulateRequest request);
        
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.OperationContractAttribute(Action="http://www.loyaltyinabox.com/giftcard_6_4/Purchase", ReplyAction="*")]
        RalnoRio.ValriLixNameSpace.PurchaseResponse Purchase(RalnoRio.ValriLixNameSpace.PurchaseRequest request);
        
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.OperationContractAttribute(Action="http://www.loyaltyinabox.com/giftcard_6_4/ExternalPurchase", ReplyAction="*")]
        RalnoRio.ValriLixNameSpace.ExternalPurchaseResponse ExternalPurchase(RalnoRio.ValriLixNameSpace.ExternalPurchaseRequest request);
        
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.OperationContractAttribute(Action="http://www.loyaltyinabox.com/giftcard_6_4/PurchaseSimulate", ReplyAction="*")]
        RalnoRio.ValriLixNameSpace.PurchaseSimulateResponse PurchaseSimulate(RalnoRio.ValriLixNameSpace.PurchaseSimulateRequest request);
        
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.OperationContractAttribute(Action="http://www.loyaltyinabox.com/giftcard_6_4/Cancel", ReplyAction="*")]
        RalnoRio.ValriLixNameSpace.CancelResponse Cancel(RalnoRio.ValriLixNameSpace.CancelRequest request);
        
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.OperationContractAttribute(Action="http://www.loyaltyinabox.com/giftcard_6_4/CancelTransactionByRefPos", ReplyAction="*")]
        RalnoRio.ValriLixNameSpace.CancelTransactionByRefPosResponse CancelTransactionByRefPos(RalnoRio.ValriLixNameSpace.CancelTransactionByRefPosRequest request);
        
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.OperationContractAttribute(Action="http://www.loyaltyinabox.com/giftcard_6_4/GetConfiguration", ReplyAction="*")]
        RalnoRio.ValriLixNameSpace.GetConfigurationResponse GetConfiguration(RalnoRio.ValriLixNameSpace.GetConfigurationRequest request);
        
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.OperationContractAttribute(Action="http://www.loyaltyinabox.com/giftcard_6_4/GetCard", ReplyAction="*")]
        RalnoRio.ValriLixNameSpace.GetCardResponse GetCard(RalnoRio.ValriLixNameSpace.GetCardRequest request);
        
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.OperationContractAttribute(Action="http://www.loyaltyinabox.com/giftcard_6_4/GetCardActions", ReplyAction="*")]
        RalnoRio.ValriLixNameSpace.GetCardActionsResponse GetCardActions(RalnoRio.ValriLixNameSpace.GetCardActionsRequest request);
        
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.OperationContractAttribute(Action="http://www.loyaltyinabox.com/giftcard_6_4/GetTransactions", ReplyAction="*")]
        RalnoRio.ValriLixNameSpace.GetTransactionsResponse GetTransactions(RalnoRio.ValriLixNameSpace.GetTransactionsRequest request);
        
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.OperationContractAttribute(Action="http://www.loyaltyinabox.com/giftcard_6_4/ReactivateCard", ReplyAction="*")]
        RalnoRio.ValriLixNameSpace.ReactivateCardResponse ReactivateCard(RalnoRio.ValriLixNameSpace.ReactivateCardRequest request);
        
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.OperationContractAttribute(Action="http://www.loyaltyinabox.com/giftcard_6_4/BlockCard", ReplyAction="*")]
        RalnoRio.ValriLixNameSpace.BlockCardResponse BlockCard(RalnoRio.ValriLixNameSpace.BlockCardRequest request);
        
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.OperationContractAttribute(Action="http://www.loyaltyinabox.com/giftcard_6_4/UnBlockCard", ReplyAction="*")]
        RalnoRio.ValriLixNameSpace.UnBlockCardResponse UnBlockCard(RalnoRio.ValriLixNameSpace.UnBlockCardRequest request);
        
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.OperationContractAttribute(Action="http://www.loyaltyinabox.com/giftcard_6_4/SetCardRules", ReplyAction="*")]
        RalnoRio.ValriLixNameSpace.SetCardRulesResponse SetCardRules(RalnoRio.ValriLixNameSpace.SetCardRulesRequest request);
        
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.OperationContractAttribute(Action="http://www.loyaltyinabox.com/giftcard_6_4/GetTransactionTotalsPerBrand", ReplyAction="*")]
        RalnoRio.ValriLixNameSpace.GetTransactionTotalsPerBrandResponse GetTransactionTotalsPerBrand(RalnoRio.ValriLixNameSpace.GetTransactionTotalsPerBrandRequest request);
        
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.OperationContractAttribute(Action="http://www.loyaltyinabox.com/giftcard_6_4/GetDayTotals", ReplyAction="*")]
        RalnoRio.ValriLixNameSpace.GetDayTotalsResponse GetDayTotals(RalnoRio.ValriLixNameSpace.GetDayTotalsRequest request);
        
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.OperationContractAttribute(Action="http://www.loyaltyinabox.com/giftcard_6_4/CloseShift", ReplyAction="*")]
        RalnoRio.ValriLixNameSpace.CloseShiftResponse CloseShift(RalnoRio.ValriLixNameSpace.CloseShiftRequest request);
        
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.OperationContractAttribute(Action="http://www.loyaltyinabox.com/giftcard_6_4/GetShiftTotals", ReplyAction="*")]
        RalnoRio.ValriLixNameSpace.GetShiftTotalsResponse GetShiftTotals(RalnoRio.ValriLixNameSpace.GetShiftTotalsRequest request);
        
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.OperationContractAttribute(Action="http://www.loyaltyinabox.com/giftcard_6_4/CancelCloseShift", ReplyAction="*")]
        RalnoRio.ValriLixNameSpace.CancelCloseShiftResponse CancelCloseShift(RalnoRio.ValriLixNameSpace.CancelCloseShiftRequest request);
        
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.OperationContractAttribute(Action="http://www.loyaltyinabox.com/giftcard_6_4/AddCard", ReplyAction="*")]
        RalnoRio.ValriLixNameSpace.AddCardResponse AddCard(RalnoRio.ValriLixNameSpace.AddCardRequest request);
        
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.OperationContractAttribute(Action="http://www.loyaltyinabox.com/giftcard_6_4/SetCardExpiryDate", ReplyAction="*")]
        RalnoRio.ValriLixNameSpace.SetCardExpiryDateResponse SetCardExpiryDate(RalnoRio.ValriLixNameSpace.SetCardExpiryDateRequest request);
        
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.OperationContractAttribute(Action="http://www.loyaltyinabox.com/giftcard_6_4/GetCardExtendedDetails", ReplyAction="*")]
        RalnoRio.ValriLixNameSpace.GetCardExtendedDetailsResponse GetCardExtendedDetails(RalnoRio.ValriLixNameSpace.GetCardExtendedDetailsRequest request);
        
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.OperationContractAttribute(Action="http://www.loyaltyinabox.com/giftcard_6_4/IssueCard", ReplyAction="*")]
        RalnoRio.ValriLixNameSpace.IssueCardResponse IssueCard(RalnoRio.ValriLixNameSpace.IssueCardRequest request);
        
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.OperationContractAttribute(Action="http://www.loyaltyinabox.com/giftcard_6_4/IssueAndBlockCard", ReplyAction="*")]
        RalnoRio.ValriLixNameSpace.IssueAndBlockCardResponse IssueAndBlockCard(RalnoRio.ValriLixNameSpace.IssueAndBlockCardRequest request);
        
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.OperationContractAttribute(Action="http://www.loyaltyinabox.com/giftcard_6_4/Credit", ReplyAction="*")]
        RalnoRio.ValriLixNameSpace.CreditResponse Credit(RalnoRio.ValriLixNameSpace.CreditRequest request);
        
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.OperationContractAttribute(Action="http://www.loyaltyinabox.com/giftcard_6_4/GetSerialIdByCardCode", ReplyAction="*")]
        RalnoRio.ValriLixNameSpace.GetSerialIdByCardCodeResponse GetSerialIdByCardCode(RalnoRio.ValriLixNameSpace.GetSerialIdByCardCodeRequest request);
        
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.OperationContractAttribute(Action="http://www.loyaltyinabox.com/giftcard_6_4/SetCardBlockDate", ReplyAction="*")]
        RalnoRio.ValriLixNameSpace.SetCardBlockDateResponse SetCardBlockDate(RalnoRio.ValriLixNameSpace.SetCardBlockDateRequest request);
        
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.OperationContractAttribute(Action="http://www.loyaltyinabox.com/giftcard_6_4/ReplaceCard", ReplyAction="*")]
        RalnoRio.ValriLixNameSpace.ReplaceCardResponse ReplaceCard(RalnoRio.ValriLixNameSpace.ReplaceCardRequest request);
        
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.OperationContractAttribute(Action="http://www.loyaltyinabox.com/giftcard_6_4/TransferCardBalanceTag", ReplyAction="*")]
        RalnoRio.ValriLixNameSpace.TransferCardBalanceTagResponse TransferCardBalanceTag(RalnoRio.ValriLixNameSpace.TransferCardBalanceTagRequest request);
        
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.OperationContractAttribute(Action="http://www.loyaltyinabox.com/giftcard_6_4/ExpireCardBalanceTag", ReplyAction="*")]
        RalnoRio.ValriLixNameSpace.ExpireCardBalanceTagResponse ExpireCardBalanceTag(RalnoRio.ValriLixNameSpace.ExpireCardBalanceTagRequest request);
        
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.OperationContractAttribute(Action="http://www.loyaltyinabox.com/giftcard_6_4/GetCustomer", ReplyAction="*")]
        RalnoRio.ValriLixNameSpace.GetCustomerResponse GetCustomer(RalnoRio.ValriLixNameSpace.GetCustomerRequest request);
        
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.OperationContractAttribute(Action="http://www.loyaltyinabox.com/giftcard_6_4/GetTransactionStatus", ReplyAction="*")]
        RalnoRio.ValriLixNameSpace.GetTransactionStatusResponse GetTransactionStatus(RalnoRio.ValriLixNameSpace.GetTransactionStatusRequest request);
    }
}
