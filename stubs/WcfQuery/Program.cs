// Stand-in for the head office's WCF Query service at http://<OESI_OSCWWWServer>/WcfServiceQuery/Query.svc that
// 011_WcfServiceQueryClient calls (contract IQuery of its ServiceReference2/Reference.cs, built in here too).
// Arguments: port, connection string of the head-office database (on the SQL Server stand-in).
// It binds as the client does (WSHttpBinding, no security, reliable session), on 127.0.0.1 only.
//  - TestConnection: true when the head-office database answers.
//  - ExecuteQueryReader: runs the SQL it is sent there; the result is the DataSet XML of the reader's schema table
//    (rows "SchemaTable") and its rows ("Table1"), packed as base64 of a 4-byte length and the gzip'd XML.
//  - PrefetchTransactionInfo: the transaction's rows of OSTransaction, packed the same way.
//  - GetLastErrorMessage: the error of the last call that failed.
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.IO.Compression;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Dispatcher;
using System.Text;
using WcfServiceQueryClient.ServiceReference2;

[ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, AddressFilterMode = AddressFilterMode.Any)]
class QueryService : IQuery
{
    readonly string connectionString;
    string lastError = "";

    public QueryService(string connectionString)
    {
        this.connectionString = connectionString;
    }

    public bool TestConnection()
    {
        try
        {
            using (var conn = new SqlConnection(connectionString))
                conn.Open();
            return true;
        }
        catch (Exception ex)
        {
            lastError = ex.Message;
            Console.WriteLine("TestConnection: " + ex.Message);
            return false;
        }
    }

    public bool ExecuteQueryReader(out string sCompressedResult, string sClientMachineName, string sSQL)
    {
        Console.WriteLine("ExecuteQueryReader from {0}: {1}", sClientMachineName, sSQL);
        return Run(out sCompressedResult, new SqlCommand(sSQL));
    }

    public string GetLastErrorMessage()
    {
        return lastError;
    }

    public bool PrefetchTransactionInfo(out string sCompressedResult, string sClientMachineName, int storeId, int terminalId,
        DateTime businessDate, decimal transactionNumber, short occurenceNumber)
    {
        Console.WriteLine("PrefetchTransactionInfo from {0}: {1}/{2}/{3:yyyy-MM-dd}/{4}/{5}", sClientMachineName,
            storeId, terminalId, businessDate, transactionNumber, occurenceNumber);
        var command = new SqlCommand("SELECT * FROM OSTransaction WHERE StoreId = @StoreId AND TerminalId = @TerminalId" +
            " AND BusinessDate = @BusinessDate AND TransactionNumber = @TransactionNumber AND OccurenceNumber = @OccurenceNumber");
        command.Parameters.AddWithValue("@StoreId", storeId);
        command.Parameters.AddWithValue("@TerminalId", terminalId);
        command.Parameters.AddWithValue("@BusinessDate", businessDate.Date);
        command.Parameters.AddWithValue("@TransactionNumber", transactionNumber);
        command.Parameters.AddWithValue("@OccurenceNumber", occurenceNumber);
        return Run(out sCompressedResult, command);
    }

    bool Run(out string packed, SqlCommand command)
    {
        packed = "";
        try
        {
            using (var conn = new SqlConnection(connectionString))
            {
                conn.Open();
                command.Connection = conn;
                var result = new DataSet();
                using (SqlDataReader reader = command.ExecuteReader())
                {
                    DataTable schema = reader.GetSchemaTable();
                    var rows = new DataTable("Table1");
                    rows.Load(reader);
                    if (schema != null)
                        result.Tables.Add(schema);
                    result.Tables.Add(rows);
                }
                var xml = new StringWriter();
                result.WriteXml(xml);
                packed = Pack(xml.ToString());
                return true;
            }
        }
        catch (Exception ex)
        {
            lastError = ex.Message;
            Console.WriteLine(" -> " + ex.Message);
            return false;
        }
    }

    // base64 of [4-byte length of the UTF-8 text][gzip of the text], as the client's Decompress reads it.
    static string Pack(string text)
    {
        byte[] data = Encoding.UTF8.GetBytes(text);
        var zipped = new MemoryStream();
        zipped.Write(BitConverter.GetBytes(data.Length), 0, 4);
        using (var gzip = new GZipStream(zipped, CompressionMode.Compress, true))
            gzip.Write(data, 0, data.Length);
        return Convert.ToBase64String(zipped.ToArray());
    }
}

static class Program
{
    static int Main(string[] args)
    {
        if (args.Length != 2)
        {
            Console.Error.WriteLine("usage: WcfQueryStub.exe port connection-string");
            return 2;
        }
        var binding = new CustomBinding(new WSHttpBinding()
        {
            Security = { Mode = SecurityMode.None },
            MaxReceivedMessageSize = 5242880,
            ReaderQuotas = { MaxStringContentLength = 5242880 },
            ReliableSession = { Enabled = true, InactivityTimeout = new TimeSpan(0, 3, 0) }
        });
        var host = new ServiceHost(new QueryService(args[1]), new Uri($"http://127.0.0.1:{args[0]}/WcfServiceQuery/Query.svc"));
        host.AddServiceEndpoint(typeof(IQuery), binding, "");
        host.Open();
        // 011 sends To: http://<OESI_OSCWWWServer>/..., the store center stand-in's address that hands the call on here;
        // Mono's dispatcher does not apply AddressFilterMode.Any, so its endpoints match every address themselves.
        foreach (ChannelDispatcher channels in host.ChannelDispatchers)
            foreach (EndpointDispatcher endpoint in channels.Endpoints)
                endpoint.AddressFilter = new MatchAllMessageFilter();
        Console.WriteLine("WCF Query stand-in on 127.0.0.1:" + args[0]);
        System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
        return 0;
    }
}
