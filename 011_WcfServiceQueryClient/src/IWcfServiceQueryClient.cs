/*
 * Declares the COM-exposed contract for testing connections, running SQL queries, committing XML,
 * reading the last error, stopping and prefetching transaction data. Most operations report
 * success as a bool and return any data through out strings.
 */
using System;
using System.Data.SqlClient;
using System.Security.Cryptography;
using System.Security.Policy;
using System.Runtime.InteropServices;
using WcfServiceQueryClient.ServiceReference2;

namespace WcfServiceQueryClient
{
    /// <summary>
    /// The fixed GUID keeps the interface's COM identity stable, so registered COM clients keep
    /// binding to it.
    /// </summary>
    [Guid("052AA406-F05C-4be6-AD08-DCF18518854E")]
    [ComVisible(true)]
    public interface IWcfServiceQueryClient
    {
        bool TestConnection();
        
        bool TestConnectionDirect();
        
        bool ExecuteQueryReader(
            string sSQL,
            out string sResult);

        bool CommitXMLToDB(
            string sXML, 
            out string sTableName
            );

        string GetLastErrorMessage();
        
        void Stop();
        
        bool PrefetchTransactionInfo(
        int callerTerminalId,
        int trxStoreId,
        int trxTerminalId,
        DateTime trxBusinessDate,
        string trxTransactionNumber,
        short trxOccurenceNumber
        );

    }
}
