namespace RalnoRio.ValriLixNameSpace
{
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetTransactions", WrapperNamespace="http://www.loyaltyinabox.com/giftcard_6_4/", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class GetTransactionsRequest
    {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/")]
        public Authenticate Authenticate;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=0)]
        public TransactionFilter Filter;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=1)]
        public ListRange Range;
        
        public GetTransactionsRequest()
        {
        }
        
        public GetTransactionsRequest(Authenticate Authenticate, TransactionFilter Filter, ListRange Range)
        {
            this.Authenticate = Authenticate;
            this.Filter = Filter;
            this.Range = Range;
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetTransactionsResponse", WrapperNamespace="http://www.loyaltyinabox.com/giftcard_6_4/", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class GetTransactionsResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=0)]
        public int ResultCode;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=1)]
        public string ResultDescription;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=2)]
        public long TotalListSize;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=3)]
        [System.Xml.Serialization.XmlArrayItemAttribute("GiftCardTransaction", IsNullable=false)]
        public GiftCardTransaction_6_0[] Transactions;
        
        public GetTransactionsResponse()
        {
        }
        
        public GetTransactionsResponse(int ResultCode, string ResultDescription, long TotalListSize, GiftCardTransaction_6_0[] Transactions)
        {
            this.ResultCode = ResultCode;
            this.ResultDescription = ResultDescription;
            this.TotalListSize = TotalListSize;
            this.Transactions = Transactions;
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="ReactivateCard", WrapperNamespace="http://www.loyaltyinabox.com/giftcard_6_4/", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class ReactivateCardRequest
    {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/")]
        public Authenticate Authenticate;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=0)]
        public string CardId;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=1)]
        public string SecurityCode;
        
        public ReactivateCardRequest()
        {
        }
        
        public ReactivateCardRequest(Authenticate Authenticate, string CardId, string SecurityCode)
        {
            this.Authenticate = Authenticate;
            this.CardId = CardId;
            this.SecurityCode = SecurityCode;
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="ReactivateCardResponse", WrapperNamespace="http://www.loyaltyinabox.com/giftcard_6_4/", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class ReactivateCardResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=0)]
        public int ResultCode;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=1)]
        public string ResultDescription;
        
        public ReactivateCardResponse()
        {
        }
        
        public ReactivateCardResponse(int ResultCode, string ResultDescription)
        {
            this.ResultCode = ResultCode;
            this.ResultDescription = ResultDescription;
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="BlockCard", WrapperNamespace="http://www.loyaltyinabox.com/giftcard_6_4/", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class BlockCardRequest
    {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/")]
        public Authenticate Authenticate;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=0)]
        public string CardId;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=1)]
        public string Reason;
        
        public BlockCardRequest()
        {
        }
        
        public BlockCardRequest(Authenticate Authenticate, string CardId, string Reason)
        {
            this.Authenticate = Authenticate;
            this.CardId = CardId;
            this.Reason = Reason;
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="BlockCardResponse", WrapperNamespace="http://www.loyaltyinabox.com/giftcard_6_4/", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class BlockCardResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=0)]
        public int ResultCode;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=1)]
        public string ResultDescription;
        
        public BlockCardResponse()
        {
        }
        
        public BlockCardResponse(int ResultCode, string ResultDescription)
        {
            this.ResultCode = ResultCode;
            this.ResultDescription = ResultDescription;
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="UnBlockCard", WrapperNamespace="http://www.loyaltyinabox.com/giftcard_6_4/", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class UnBlockCardRequest
    {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/")]
        public Authenticate Authenticate;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=0)]
        public string CardId;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=1)]
        public string Reason;
        
        public UnBlockCardRequest()
        {
        }
        
        public UnBlockCardRequest(Authenticate Authenticate, string CardId, string Reason)
        {
            this.Authenticate = Authenticate;
            this.CardId = CardId;
            this.Reason = Reason;
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="UnBlockCardResponse", WrapperNamespace="http://www.loyaltyinabox.com/giftcard_6_4/", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class UnBlockCardResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=0)]
        public int ResultCode;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=1)]
        public string ResultDescription;
        
        public UnBlockCardResponse()
        {
        }
        
        public UnBlockCardResponse(int ResultCode, string ResultDescription)
        {
            this.ResultCode = ResultCode;
            this.ResultDescription = ResultDescription;
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="SetCardRules", WrapperNamespace="http://www.loyaltyinabox.com/giftcard_6_4/", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class SetCardRulesRequest
    {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/")]
        public Authenticate Authenticate;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=0)]
        public string CardId;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=1)]
        public long AutoReloadThreshold;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=2)]
        public long AutoReloadValue;
        
        public SetCardRulesRequest()
        {
        }
        
        public SetCardRulesRequest(Authenticate Authenticate, string CardId, long AutoReloadThreshold, long AutoReloadValue)
        {
            this.Authenticate = Authenticate;
            this.CardId = CardId;
            this.AutoReloadThreshold = AutoReloadThreshold;
            this.AutoReloadValue = AutoReloadValue;
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="SetCardRulesResponse", WrapperNamespace="http://www.loyaltyinabox.com/giftcard_6_4/", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class SetCardRulesResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=0)]
        public int ResultCode;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=1)]
        public string ResultDescription;
        
        public SetCardRulesResponse()
        {
        }
        
        public SetCardRulesResponse(int ResultCode, string ResultDescription)
        {
            this.ResultCode = ResultCode;
            this.ResultDescription = ResultDescription;
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetTransactionTotalsPerBrand", WrapperNamespace="http://www.loyaltyinabox.com/giftcard_6_4/", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class GetTransactionTotalsPerBrandRequest
    {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/")]
        public Authenticate Authenticate;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=0)]
        public string DateFrom;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=1)]
        public string DateUpTo;
        
        public GetTransactionTotalsPerBrandRequest()
        {
        }
        
        public GetTransactionTotalsPerBrandRequest(Authenticate Authenticate, string DateFrom, string DateUpTo)
        {
            this.Authenticate = Authenticate;
            this.DateFrom = DateFrom;
            this.DateUpTo = DateUpTo;
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetTransactionTotalsPerBrandResponse", WrapperNamespace="http://www.loyaltyinabox.com/giftcard_6_4/", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class GetTransactionTotalsPerBrandResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=0)]
        public int ResultCode;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=1)]
        public string ResultDescription;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/", Order=2)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public GiftCardTransactionTotal[] TransactionTotals;
        
        public GetTransactionTotalsPerBrandResponse()
        {
        }
        
        public GetTransactionTotalsPerBrandResponse(int ResultCode, string ResultDescription, GiftCardTransactionTotal[] TransactionTotals)
        {
            this.ResultCode = ResultCode;
            this.ResultDescription = ResultDescription;
            this.TransactionTotals = TransactionTotals;
        }
    }
}
