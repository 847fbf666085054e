namespace ValriLix.ValriLixNameSpace {
    using System.Xml.Serialization;
    using System;
    using System.ServiceModel;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34281")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_5_7/")]
    public enum AccountType {
        
        /// <remarks/>
        Group,
        
        /// <remarks/>
        Retailer,
        
        /// <remarks/>
        Terminal,
        
        /// <remarks/>
        Customer,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_5_7/", ConfigurationName="ValriLixNameSpace.giftcard_5_7Soap")]
    public interface giftcard_5_7Soap {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.loyaltyinabox.com/giftcard_5_7/Login", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="ResultCode")]
        int Login(out string ResultDescription, out ValriLix.ValriLixNameSpace.Account_3_2 Account, string UserName, string Password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.loyaltyinabox.com/giftcard_5_7/Logout", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="ResultCode")]
        int Logout(out string ResultDescription);
        
        // CODEGEN: Generating message contract since message ActivateCard has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://www.loyaltyinabox.com/giftcard_5_7/ActivateCard", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ValriLix.ValriLixNameSpace.ActivateCardResponse ActivateCard(ValriLix.ValriLixNameSpace.ActivateCardRequest request);
        
        // CODEGEN: Generating message contract since message ActivateCardSimulate has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://www.loyaltyinabox.com/giftcard_5_7/ActivateCardSimulate", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ValriLix.ValriLixNameSpace.ActivateCardSimulateResponse ActivateCardSimulate(ValriLix.ValriLixNameSpace.ActivateCardSimulateRequest request);
        
        // CODEGEN: Generating message contract since message Reload has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://www.loyaltyinabox.com/giftcard_5_7/Reload", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ValriLix.ValriLixNameSpace.ReloadResponse Reload(ValriLix.ValriLixNameSpace.ReloadRequest request);
        
        // CODEGEN: Generating message contract since message Refund has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://www.loyaltyinabox.com/giftcard_5_7/Refund", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ValriLix.ValriLixNameSpace.RefundResponse Refund(ValriLix.ValriLixNameSpace.RefundRequest request);
        
        // CODEGEN: Generating message contract since message ReloadSimulate has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://www.loyaltyinabox.com/giftcard_5_7/ReloadSimulate", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ValriLix.ValriLixNameSpace.ReloadSimulateResponse ReloadSimulate(ValriLix.ValriLixNameSpace.ReloadSimulateRequest request);
        
        // CODEGEN: Generating message contract since message Purchase has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://www.loyaltyinabox.com/giftcard_5_7/Purchase", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ValriLix.ValriLixNameSpace.PurchaseResponse Purchase(ValriLix.ValriLixNameSpace.PurchaseRequest request);
        
        // CODEGEN: Generating message contract since message ExternalPurchase has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://www.loyaltyinabox.com/giftcard_5_7/ExternalPurchase", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ValriLix.ValriLixNameSpace.ExternalPurchaseResponse ExternalPurchase(ValriLix.ValriLixNameSpace.ExternalPurchaseRequest request);
        
        // CODEGEN: Generating message contract since message PurchaseSimulate has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://www.loyaltyinabox.com/giftcard_5_7/PurchaseSimulate", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ValriLix.ValriLixNameSpace.PurchaseSimulateResponse PurchaseSimulate(ValriLix.ValriLixNameSpace.PurchaseSimulateRequest request);
        
        // CODEGEN: Generating message contract since message Cancel has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://www.loyaltyinabox.com/giftcard_5_7/Cancel", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ValriLix.ValriLixNameSpace.CancelResponse Cancel(ValriLix.ValriLixNameSpace.CancelRequest request);
        
        // CODEGEN: Generating message contract since message CancelBySequenceNumber has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://www.loyaltyinabox.com/giftcard_5_7/CancelBySequenceNumber", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ValriLix.ValriLixNameSpace.CancelBySequenceNumberResponse CancelBySequenceNumber(ValriLix.ValriLixNameSpace.CancelBySequenceNumberRequest request);
        
        // CODEGEN: Generating message contract since message CancelTransactionByRefPos has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://www.loyaltyinabox.com/giftcard_5_7/CancelTransactionByRefPos", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ValriLix.ValriLixNameSpace.CancelTransactionByRefPosResponse CancelTransactionByRefPos(ValriLix.ValriLixNameSpace.CancelTransactionByRefPosRequest request);
        
        // CODEGEN: Generating message contract since message GetConfiguration has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://www.loyaltyinabox.com/giftcard_5_7/GetConfiguration", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ValriLix.ValriLixNameSpace.GetConfigurationResponse GetConfiguration(ValriLix.ValriLixNameSpace.GetConfigurationRequest request);
        
        // CODEGEN: Generating message contract since message GetCard has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://www.loyaltyinabox.com/giftcard_5_7/GetCard", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ValriLix.ValriLixNameSpace.GetCardResponse GetCard(ValriLix.ValriLixNameSpace.GetCardRequest request);
        
        // CODEGEN: Generating message contract since message GetCardActions has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://www.loyaltyinabox.com/giftcard_5_7/GetCardActions", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ValriLix.ValriLixNameSpace.GetCardActionsResponse GetCardActions(ValriLix.ValriLixNameSpace.GetCardActionsRequest request);
        
        // CODEGEN: Generating message contract since message GetTransactions has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://www.loyaltyinabox.com/giftcard_5_7/GetTransactions", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ValriLix.ValriLixNameSpace.GetTransactionsResponse GetTransactions(ValriLix.ValriLixNameSpace.GetTransactionsRequest request);
        
        // CODEGEN: Generating message contract since message ReactivateCard has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://www.loyaltyinabox.com/giftcard_5_7/ReactivateCard", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ValriLix.ValriLixNameSpace.ReactivateCardResponse ReactivateCard(ValriLix.ValriLixNameSpace.ReactivateCardRequest request);
        
        // CODEGEN: Generating message contract since message BlockCard has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://www.loyaltyinabox.com/giftcard_5_7/BlockCard", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ValriLix.ValriLixNameSpace.BlockCardResponse BlockCard(ValriLix.ValriLixNameSpace.BlockCardRequest request);
        
        // CODEGEN: Generating message contract since message UnBlockCard has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://www.loyaltyinabox.com/giftcard_5_7/UnBlockCard", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ValriLix.ValriLixNameSpace.UnBlockCardResponse UnBlockCard(ValriLix.ValriLixNameSpace.UnBlockCardRequest request);
        
        // CODEGEN: Generating message contract since message SetCardRules has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://www.loyaltyinabox.com/giftcard_5_7/SetCardRules", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ValriLix.ValriLixNameSpace.SetCardRulesResponse SetCardRules(ValriLix.ValriLixNameSpace.SetCardRulesRequest request);

        // CODEGEN: Generating message contract since message GetTransactionTotalsPerBrand has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://www.loyaltyinabox.com/giftcard_5_7/GetTransactionTotalsPerBrand", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ValriLix.ValriLixNameSpace.GetTransactionTotalsPerBrandResponse GetTransactionTotalsPerBrand(ValriLix.ValriLixNameSpace.GetTransactionTotalsPerBrandRequest request);
        
        // CODEGEN: Generating message contract since message GetDayTotals has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://www.loyaltyinabox.com/giftcard_5_7/GetDayTotals", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ValriLix.ValriLixNameSpace.GetDayTotalsResponse GetDayTotals(ValriLix.ValriLixNameSpace.GetDayTotalsRequest request);
        
        // CODEGEN: Generating message contract since message CloseShift has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://www.loyaltyinabox.com/giftcard_5_7/CloseShift", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ValriLix.ValriLixNameSpace.CloseShiftResponse CloseShift(ValriLix.ValriLixNameSpace.CloseShiftRequest request);
        
        // CODEGEN: Generating message contract since message GetShiftTotals has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://www.loyaltyinabox.com/giftcard_5_7/GetShiftTotals", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ValriLix.ValriLixNameSpace.GetShiftTotalsResponse GetShiftTotals(ValriLix.ValriLixNameSpace.GetShiftTotalsRequest request);
        
        // CODEGEN: Generating message contract since message CancelCloseShift has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://www.loyaltyinabox.com/giftcard_5_7/CancelCloseShift", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ValriLix.ValriLixNameSpace.CancelCloseShiftResponse CancelCloseShift(ValriLix.ValriLixNameSpace.CancelCloseShiftRequest request);
        
        // CODEGEN: Generating message contract since message AddCard has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://www.loyaltyinabox.com/giftcard_5_7/AddCard", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ValriLix.ValriLixNameSpace.AddCardResponse AddCard(ValriLix.ValriLixNameSpace.AddCardRequest request);
        
        // CODEGEN: Generating message contract since message SetCardExpiryDate has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://www.loyaltyinabox.com/giftcard_5_7/SetCardExpiryDate", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ValriLix.ValriLixNameSpace.SetCardExpiryDateResponse SetCardExpiryDate(ValriLix.ValriLixNameSpace.SetCardExpiryDateRequest request);

        // CODEGEN: Generating message contract since message GetCardExtendedDetails has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://www.loyaltyinabox.com/giftcard_5_7/GetCardExtendedDetails", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ValriLix.ValriLixNameSpace.GetCardExtendedDetailsResponse GetCardExtendedDetails(ValriLix.ValriLixNameSpace.GetCardExtendedDetailsRequest request);
        
        // CODEGEN: Generating message contract since message IssueCard has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://www.loyaltyinabox.com/giftcard_5_7/IssueCard", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ValriLix.ValriLixNameSpace.IssueCardResponse IssueCard(ValriLix.ValriLixNameSpace.IssueCardRequest request);
        
        // CODEGEN: Generating message contract since message Credit has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://www.loyaltyinabox.com/giftcard_5_7/Credit", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ValriLix.ValriLixNameSpace.CreditResponse Credit(ValriLix.ValriLixNameSpace.CreditRequest request);
        
        // CODEGEN: Generating message contract since message GetSerialIdByCardCode has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://www.loyaltyinabox.com/giftcard_5_7/GetSerialIdByCardCode", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ValriLix.ValriLixNameSpace.GetSerialIdByCardCodeResponse GetSerialIdByCardCode(ValriLix.ValriLixNameSpace.GetSerialIdByCardCodeRequest request);
        
        // CODEGEN: Generating message contract since message SetCardBlockDate has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://www.loyaltyinabox.com/giftcard_5_7/SetCardBlockDate", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ValriLix.ValriLixNameSpace.SetCardBlockDateResponse SetCardBlockDate(ValriLix.ValriLixNameSpace.SetCardBlockDateRequest request);
        
        // CODEGEN: Generating message contract since message ReplaceCard has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://www.loyaltyinabox.com/giftcard_5_7/ReplaceCard", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ValriLix.ValriLixNameSpace.ReplaceCardResponse ReplaceCard(ValriLix.ValriLixNameSpace.ReplaceCardRequest request);
    }
}
