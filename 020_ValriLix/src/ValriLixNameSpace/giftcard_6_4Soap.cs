namespace ValriLix.ValriLixNameSpace {
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", ConfigurationName="ValriLixNameSpace.giftcard_6_4Soap")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface giftcard_6_4Soap {
        
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.OperationContractAttribute(Action="http://www.loyaltyinabox.com/giftcard_6_4/ActivateCard", ReplyAction="*")]
        ValriLix.ValriLixNameSpace.ActivateCardResponse ActivateCard(ValriLix.ValriLixNameSpace.ActivateCardRequest request);
        
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.OperationContractAttribute(Action="http://www.loyaltyinabox.com/giftcard_6_4/ActivateAndBlockCard", ReplyAction="*")]
        ValriLix.ValriLixNameSpace.ActivateAndBlockCardResponse ActivateAndBlockCard(ValriLix.ValriLixNameSpace.ActivateAndBlockCardRequest request);
        
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.OperationContractAttribute(Action="http://www.loyaltyinabox.com/giftcard_6_4/ActivateCardSimulate", ReplyAction="*")]
        ValriLix.ValriLixNameSpace.ActivateCardSimulateResponse ActivateCardSimulate(ValriLix.ValriLixNameSpace.ActivateCardSimulateRequest request);
        
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.OperationContractAttribute(Action="http://www.loyaltyinabox.com/giftcard_6_4/Reload", ReplyAction="*")]
        ValriLix.ValriLixNameSpace.ReloadResponse Reload(ValriLix.ValriLixNameSpace.ReloadRequest request);
        
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.OperationContractAttribute(Action="http://www.loyaltyinabox.com/giftcard_6_4/Refund", ReplyAction="*")]
        ValriLix.ValriLixNameSpace.RefundResponse Refund(ValriLix.ValriLixNameSpace.RefundRequest request);
        
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.OperationContractAttribute(Action="http://www.loyaltyinabox.com/giftcard_6_4/ReloadSimulate", ReplyAction="*")]
        ValriLix.ValriLixNameSpace.ReloadSimulateResponse ReloadSimulate(ValriLix.ValriLixNameSpace.ReloadSimulateRequest request);
        
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.OperationContractAttribute(Action="http://www.loyaltyinabox.com/giftcard_6_4/Purchase", ReplyAction="*")]
        ValriLix.ValriLixNameSpace.PurchaseResponse Purchase(ValriLix.ValriLixNameSpace.PurchaseRequest request);
        
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.OperationContractAttribute(Action="http://www.loyaltyinabox.com/giftcard_6_4/ExternalPurchase", ReplyAction="*")]
        ValriLix.ValriLixNameSpace.ExternalPurchaseResponse ExternalPurchase(ValriLix.ValriLixNameSpace.ExternalPurchaseRequest request);
        
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.OperationContractAttribute(Action="http://www.loyaltyinabox.com/giftcard_6_4/PurchaseSimulate", ReplyAction="*")]
        ValriLix.ValriLixNameSpace.PurchaseSimulateResponse PurchaseSimulate(ValriLix.ValriLixNameSpace.PurchaseSimulateRequest request);
        
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.OperationContractAttribute(Action="http://www.loyaltyinabox.com/giftcard_6_4/Cancel", ReplyAction="*")]
        ValriLix.ValriLixNameSpace.CancelResponse Cancel(ValriLix.ValriLixNameSpace.CancelRequest request);
        
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.OperationContractAttribute(Action="http://www.loyaltyinabox.com/giftcard_6_4/CancelTransactionByRefPos", ReplyAction="*")]
        ValriLix.ValriLixNameSpace.CancelTransactionByRefPosResponse CancelTransactionByRefPos(ValriLix.ValriLixNameSpace.CancelTransactionByRefPosRequest request);
        
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.OperationContractAttribute(Action="http://www.loyaltyinabox.com/giftcard_6_4/GetConfiguration", ReplyAction="*")]
        ValriLix.ValriLixNameSpace.GetConfigurationResponse GetConfiguration(ValriLix.ValriLixNameSpace.GetConfigurationRequest request);
        
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.OperationContractAttribute(Action="http://www.loyaltyinabox.com/giftcard_6_4/GetCard", ReplyAction="*")]
        ValriLix.ValriLixNameSpace.GetCardResponse GetCard(ValriLix.ValriLixNameSpace.GetCardRequest request);
        
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.OperationContractAttribute(Action="http://www.loyaltyinabox.com/giftcard_6_4/GetCardActions", ReplyAction="*")]
        ValriLix.ValriLixNameSpace.GetCardActionsResponse GetCardActions(ValriLix.ValriLixNameSpace.GetCardActionsRequest request);
        
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.OperationContractAttribute(Action="http://www.loyaltyinabox.com/giftcard_6_4/GetTransactions", ReplyAction="*")]
        ValriLix.ValriLixNameSpace.GetTransactionsResponse GetTransactions(ValriLix.ValriLixNameSpace.GetTransactionsRequest request);
        
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.OperationContractAttribute(Action="http://www.loyaltyinabox.com/giftcard_6_4/ReactivateCard", ReplyAction="*")]
        ValriLix.ValriLixNameSpace.ReactivateCardResponse ReactivateCard(ValriLix.ValriLixNameSpace.ReactivateCardRequest request);
        
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.OperationContractAttribute(Action="http://www.loyaltyinabox.com/giftcard_6_4/BlockCard", ReplyAction="*")]
        ValriLix.ValriLixNameSpace.BlockCardResponse BlockCard(ValriLix.ValriLixNameSpace.BlockCardRequest request);
        
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.OperationContractAttribute(Action="http://www.loyaltyinabox.com/giftcard_6_4/UnBlockCard", ReplyAction="*")]
        ValriLix.ValriLixNameSpace.UnBlockCardResponse UnBlockCard(ValriLix.ValriLixNameSpace.UnBlockCardRequest request);
        
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.OperationContractAttribute(Action="http://www.loyaltyinabox.com/giftcard_6_4/SetCardRules", ReplyAction="*")]
        ValriLix.ValriLixNameSpace.SetCardRulesResponse SetCardRules(ValriLix.ValriLixNameSpace.SetCardRulesRequest request);
        
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.OperationContractAttribute(Action="http://www.loyaltyinabox.com/giftcard_6_4/GetTransactionTotalsPerBrand", ReplyAction="*")]
        ValriLix.ValriLixNameSpace.GetTransactionTotalsPerBrandResponse GetTransactionTotalsPerBrand(ValriLix.ValriLixNameSpace.GetTransactionTotalsPerBrandRequest request);
        
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.OperationContractAttribute(Action="http://www.loyaltyinabox.com/giftcard_6_4/GetDayTotals", ReplyAction="*")]
        ValriLix.ValriLixNameSpace.GetDayTotalsResponse GetDayTotals(ValriLix.ValriLixNameSpace.GetDayTotalsRequest request);
        
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.OperationContractAttribute(Action="http://www.loyaltyinabox.com/giftcard_6_4/CloseShift", ReplyAction="*")]
        ValriLix.ValriLixNameSpace.CloseShiftResponse CloseShift(ValriLix.ValriLixNameSpace.CloseShiftRequest request);
        
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.OperationContractAttribute(Action="http://www.loyaltyinabox.com/giftcard_6_4/GetShiftTotals", ReplyAction="*")]
        ValriLix.ValriLixNameSpace.GetShiftTotalsResponse GetShiftTotals(ValriLix.ValriLixNameSpace.GetShiftTotalsRequest request);
        
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.OperationContractAttribute(Action="http://www.loyaltyinabox.com/giftcard_6_4/CancelCloseShift", ReplyAction="*")]
        ValriLix.ValriLixNameSpace.CancelCloseShiftResponse CancelCloseShift(ValriLix.ValriLixNameSpace.CancelCloseShiftRequest request);
        
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.OperationContractAttribute(Action="http://www.loyaltyinabox.com/giftcard_6_4/AddCard", ReplyAction="*")]
        ValriLix.ValriLixNameSpace.AddCardResponse AddCard(ValriLix.ValriLixNameSpace.AddCardRequest request);
        
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.OperationContractAttribute(Action="http://www.loyaltyinabox.com/giftcard_6_4/SetCardExpiryDate", ReplyAction="*")]
        ValriLix.ValriLixNameSpace.SetCardExpiryDateResponse SetCardExpiryDate(ValriLix.ValriLixNameSpace.SetCardExpiryDateRequest request);
        
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.OperationContractAttribute(Action="http://www.loyaltyinabox.com/giftcard_6_4/GetCardExtendedDetails", ReplyAction="*")]
        ValriLix.ValriLixNameSpace.GetCardExtendedDetailsResponse GetCardExtendedDetails(ValriLix.ValriLixNameSpace.GetCardExtendedDetailsRequest request);
        
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.OperationContractAttribute(Action="http://www.loyaltyinabox.com/giftcard_6_4/IssueCard", ReplyAction="*")]
        ValriLix.ValriLixNameSpace.IssueCardResponse IssueCard(ValriLix.ValriLixNameSpace.IssueCardRequest request);
        
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.OperationContractAttribute(Action="http://www.loyaltyinabox.com/giftcard_6_4/IssueAndBlockCard", ReplyAction="*")]
        ValriLix.ValriLixNameSpace.IssueAndBlockCardResponse IssueAndBlockCard(ValriLix.ValriLixNameSpace.IssueAndBlockCardRequest request);
        
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.OperationContractAttribute(Action="http://www.loyaltyinabox.com/giftcard_6_4/Credit", ReplyAction="*")]
        ValriLix.ValriLixNameSpace.CreditResponse Credit(ValriLix.ValriLixNameSpace.CreditRequest request);
        
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.OperationContractAttribute(Action="http://www.loyaltyinabox.com/giftcard_6_4/GetSerialIdByCardCode", ReplyAction="*")]
        ValriLix.ValriLixNameSpace.GetSerialIdByCardCodeResponse GetSerialIdByCardCode(ValriLix.ValriLixNameSpace.GetSerialIdByCardCodeRequest request);
        
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.OperationContractAttribute(Action="http://www.loyaltyinabox.com/giftcard_6_4/SetCardBlockDate", ReplyAction="*")]
        ValriLix.ValriLixNameSpace.SetCardBlockDateResponse SetCardBlockDate(ValriLix.ValriLixNameSpace.SetCardBlockDateRequest request);
        
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.OperationContractAttribute(Action="http://www.loyaltyinabox.com/giftcard_6_4/ReplaceCard", ReplyAction="*")]
        ValriLix.ValriLixNameSpace.ReplaceCardResponse ReplaceCard(ValriLix.ValriLixNameSpace.ReplaceCardRequest request);
        
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.OperationContractAttribute(Action="http://www.loyaltyinabox.com/giftcard_6_4/TransferCardBalanceTag", ReplyAction="*")]
        ValriLix.ValriLixNameSpace.TransferCardBalanceTagResponse TransferCardBalanceTag(ValriLix.ValriLixNameSpace.TransferCardBalanceTagRequest request);
        
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.OperationContractAttribute(Action="http://www.loyaltyinabox.com/giftcard_6_4/ExpireCardBalanceTag", ReplyAction="*")]
        ValriLix.ValriLixNameSpace.ExpireCardBalanceTagResponse ExpireCardBalanceTag(ValriLix.ValriLixNameSpace.ExpireCardBalanceTagRequest request);
        
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.OperationContractAttribute(Action="http://www.loyaltyinabox.com/giftcard_6_4/GetCustomer", ReplyAction="*")]
        ValriLix.ValriLixNameSpace.GetCustomerResponse GetCustomer(ValriLix.ValriLixNameSpace.GetCustomerRequest request);
        
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.OperationContractAttribute(Action="http://www.loyaltyinabox.com/giftcard_6_4/GetTransactionStatus", ReplyAction="*")]
        ValriLix.ValriLixNameSpace.GetTransactionStatusResponse GetTransactionStatus(ValriLix.ValriLixNameSpace.GetTransactionStatusRequest request);
    }
}
