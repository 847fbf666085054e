namespace WcfServiceQueryClient.ServiceReference2 {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="ServiceReference2.IQuery")]
    public interface IQuery {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IQuery/TestConnection", ReplyAction="http://tempuri.org/IQuery/TestConnectionResponse")]
        bool TestConnection();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IQuery/ExecuteQueryReader", ReplyAction="http://tempuri.org/IQuery/ExecuteQueryReaderResponse")]
        bool ExecuteQueryReader(out string sCompressedResult, string sClientMachineName, string sSQL);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IQuery/GetLastErrorMessage", ReplyAction="http://tempuri.org/IQuery/GetLastErrorMessageResponse")]
        string GetLastErrorMessage();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IQuery/PrefetchTransactionInfo", ReplyAction="http://tempuri.org/IQuery/PrefetchTransactionInfoResponse")]
        bool PrefetchTransactionInfo(out string sCompressedResult, string sClientMachineName, int storeId, int terminalId, System.DateTime businessDate, decimal transactionNumber, short occurenceNumber);
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class QueryClient : System.ServiceModel.ClientBase<IQuery>, IQuery {
        
        public QueryClient() {
        }
        
        public QueryClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public QueryClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public QueryClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public QueryClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public bool TestConnection() {
            return base.Channel.TestConnection();
        }
        
        public bool ExecuteQueryReader(out string sCompressedResult, string sClientMachineName, string sSQL) {
            return base.Channel.ExecuteQueryReader(out sCompressedResult, sClientMachineName, sSQL);
        }
        
        public string GetLastErrorMessage() {
            return base.Channel.GetLastErrorMessage();
        }
        
        public bool PrefetchTransactionInfo(out string sCompressedResult, string sClientMachineName, int storeId, int terminalId, System.DateTime businessDate, decimal transactionNumber, short occurenceNumber) {
            return base.Channel.PrefetchTransactionInfo(out sCompressedResult, sClientMachineName, storeId, terminalId, businessDate, transactionNumber, occurenceNumber);
        }

    }
}
