namespace SolviNor.PrileRix {
    using System;
    using System.Xml.Serialization;
    using System.CodeDom.Compiler;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://ws.obdavio-cms.nl/wsdl/pointofsale", ConfigurationName="PrileRix.GiftcardSoap")]
    public interface GiftcardSoap {
        
        // CODEGEN: Generating message contract since message CardInfoRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.obdavio-cms.nl/wsdl/pointofsale/CardInfo", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        CardInfoResponse CardInfo(CardInfoRequest request);
        
        // CODEGEN: Generating message contract since message CheckRequest has headers
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.obdavio-cms.nl/wsdl/pointofsale/Check", ReplyAction="*")]
        CheckResponse Check(CheckRequest request);
        
        // CODEGEN: Generating message contract since message ActivateRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.obdavio-cms.nl/wsdl/pointofsale/Activate", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ActivateResponse Activate(ActivateRequest request);
        
        // CODEGEN: Generating message contract since message WithdrawRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.obdavio-cms.nl/wsdl/pointofsale/Withdraw", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        WithdrawResponse Withdraw(WithdrawRequest request);
        
        // CODEGEN: Generating message contract since message RefillRequest has headers
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.obdavio-cms.nl/wsdl/pointofsale/Refill", ReplyAction="*")]
        RefillResponse Refill(RefillRequest request);
        
        // CODEGEN: Generating message contract since message RollbackRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.obdavio-cms.nl/wsdl/pointofsale/Rollback", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        RollbackResponse Rollback(RollbackRequest request);
    }
    
    
    [System.Serializable]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.obdavio-cms.nl/wsdl/pointofsale")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.233")]
    public enum CardStatus {
        
        Unknown,
        
        Registered,
        
        Active,
        
        Deactivated,
        
        Suspended,
    }

    [System.Serializable]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.obdavio-cms.nl/wsdl/pointofsale")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.233")]
    public enum ResultCode {
        
        Success,
        
        AccessError,
        
        CreditError,
        
        StatusError,
        
        ServerError,
        
        ClientError,
    }
    
    
    [System.Serializable]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.obdavio-cms.nl/wsdl/pointofsale")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.233")]
    public enum Currency {
        
        EUR,
    }
}

namespace SolviNor.PrileRix {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    public delegate void ActivateCompletedEventHandler(object sender, ActivateCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    public delegate void CardInfoCompletedEventHandler(object sender, CardInfoCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    public delegate void CheckCompletedEventHandler(object sender, CheckCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    public delegate void WithdrawCompletedEventHandler(object sender, WithdrawCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    public delegate void RefillCompletedEventHandler(object sender, RefillCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    public delegate void RollbackCompletedEventHandler(object sender, RollbackCompletedEventArgs e);
}
