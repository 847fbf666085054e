using System;
using System.Data.SqlClient;
using System.Threading;
using Microsoft.Win32;
using WcfServiceQueryClient;
using Xunit;

namespace Tests
{
    /// <summary>
    /// WcfServiceQueryClient2 (011) against the WCF Query stand-in (stubs/WcfQuery), which queries the head office's
    /// OSCdb on the SQL Server stand-in; the store's own database is OSTdb (seed stubs/SqlServer/seed/60-wcfquery.sql).
    /// </summary>
    public class WcfServiceQueryClientTests
    {
        const string Prices = "SELECT ItemId, Price, ValidFrom, Description, Notes FROM OSCItemPrice ORDER BY ItemId";

        // Under Mono, opening a WCF client channel of this binding leaves an ambient CommittableTransaction on the
        // thread, so a connection opened later on it would enlist (and ask for DTC): the tests' own connections
        // don't enlist.
        static SqlConnection Open(string database)
        {
            var conn = new SqlConnection($"Data Source={Environment.GetEnvironmentVariable("STUB_SQL_SERVER")};Initial Catalog={database};Integrated Security=sspi;Enlist=false;");
            conn.Open();
            return conn;
        }

        static object Scalar(string database, string sql, params object[] nameValues)
        {
            using (var conn = Open(database))
            using (var cmd = new SqlCommand(sql, conn))
            {
                for (int i = 0; i < nameValues.Length; i += 2)
                    cmd.Parameters.AddWithValue((string)nameValues[i], nameValues[i + 1]);
                return cmd.ExecuteScalar();
            }
        }

        static void SetParam(string name, string value) =>
            Scalar("OSTdb", "UPDATE OSParam SET ParamValue = @ParamValue WHERE ParamName = @ParamName", "@ParamValue", value, "@ParamName", name);

        static string Param(string name) =>
            (string)Scalar("OSTdb", "SELECT ParamValue FROM OSParam WHERE ParamName = @ParamName", "@ParamName", name);

        static object RegistryStatus() =>
            Registry.GetValue(@"HKEY_LOCAL_MACHINE\Software\LORROLIO\Openstore", "StoreCenterOnline", null);

        static bool Eventually(Func<bool> check)
        {
            for (int i = 0; i < 80; i++)
            {
                if (check()) return true;
                Thread.Sleep(250);
            }
            return false;
        }

        /// <summary>
        /// The client shares one connection between its caller and its keep-alive thread, and its state is static.
        /// Each test starts from the state a new process has (cached state unknown, so the first TestConnection checks, or waits
        /// for the thread's own check), with the last check old (so the thread checks at once). The thread sets the
        /// cached state before it writes OSParam: the tests wait for OSParam before calling the client again.
        /// </summary>
        static void ConnectToStoreCenter(string flag)
        {
            TestRegistry.Require();
            SetParam("ConnectToStoreCenter", flag);
            SetParam("IsStoreCenterOnlineLastChecked", "");
        }

        static void End(WcfServiceQueryClient2 client)
        {
            // With the thread idle, an unknown state read from OSParam becomes the cached state again.
            SetParam("IsStoreCenterOnline", "?");
            client.TestConnection();
            client.Stop();
            SetParam("IsStoreCenterOnlineLastChecked", "");   // so the next client checks at once
            // Under Mono, opening a WCF client channel of this binding leaves an ambient transaction on the thread.
            System.Transactions.Transaction.Current = null;
        }

        static string Rows(string database, string sql)
        {
            var text = new System.Text.StringBuilder();
            using (var conn = Open(database))
            using (var reader = new SqlCommand(sql, conn).ExecuteReader())
                while (reader.Read())
                {
                    for (int i = 0; i < reader.FieldCount; i++)
                        text.Append(reader.IsDBNull(i) ? "NULL" : Convert.ToString(reader.GetValue(i), System.Globalization.CultureInfo.InvariantCulture)).Append('|');
                    text.AppendLine();
                }
            return text.ToString();
        }

        [Fact]
        public void TestConnectionOnlineIsKeptInOSParamAndRegistry()
        {
            ConnectToStoreCenter("T");
            var client = new WcfServiceQueryClient2();
            try
            {
                Assert.True(client.TestConnection());
                Assert.True(Eventually(() => Param("IsStoreCenterOnline") == "T"));
                Assert.Equal(1L, Convert.ToInt64(RegistryStatus()));
                Assert.NotEqual("", Param("IsStoreCenterOnlineLastChecked"));
            }
            finally
            {
                End(client);
            }
        }

        [Fact]
        public void TestConnectionIsOfflineWhenConnectToStoreCenterIsOff()
        {
            ConnectToStoreCenter("F");
            var client = new WcfServiceQueryClient2();
            try
            {
                Assert.False(client.TestConnection());
                Assert.True(Eventually(() => Param("IsStoreCenterOnline") == "F"));
                Assert.Equal(0L, Convert.ToInt64(RegistryStatus()));
            }
            finally
            {
                End(client);
                SetParam("ConnectToStoreCenter", "T");
            }
        }

        [Fact]
        public void QueryResultCommittedToDBGivesATempTableWithTheSameRows()
        {
            ConnectToStoreCenter("T");
            var client = new WcfServiceQueryClient2();
            try
            {
                Assert.True(client.TestConnection());
                Assert.True(Eventually(() => Param("IsStoreCenterOnline") == "T"));
                Assert.True(client.ExecuteQueryReader(Prices, out string xml));
                Assert.True(client.CommitXMLToDB(xml, out string table));
                Assert.StartsWith("##", table);
                Assert.Equal(Rows("OSCdb", Prices), Rows("OSTdb", Prices.Replace("OSCItemPrice", table)));
            }
            finally
            {
                End(client);
            }
        }

        [Fact]
        public void CommitXMLToDBTakesTextNtextMaxAndNumericColumnsAsSqlServerDescribesThem()
        {
            TestRegistry.Require();
            var client = new WcfServiceQueryClient2();
            string xml = System.IO.File.ReadAllText("data/wcfquery/sqlserver-types.xml");
            Assert.True(client.CommitXMLToDB(xml, out string table));
            Assert.Equal("1|12.345|Delivered to the back door|Klant belt terug|Jansen & Zn.|A-17|\n" +
                         "2|-0.500|NULL|NULL|NULL|B-2|\n",
                Rows("OSTdb", $"SELECT Id, Amount, Memo, Remark, Name, Code FROM {table} ORDER BY Id").Replace("\r", ""));
        }

        [Fact]
        public void CachedQueryIsAnsweredWithoutTheService()
        {
            ConnectToStoreCenter("T");
            const string price = "SELECT Price FROM OSCItemPrice WHERE ItemId = 100871";
            var client = new WcfServiceQueryClient2();
            try
            {
                Assert.True(client.TestConnection());
                Assert.True(Eventually(() => Param("IsStoreCenterOnline") == "T"));
                Assert.True(client.ExecuteQueryReader($"<CACHE ID=\"4711\" TIMEOUT=\"600\">{price}</CACHE>", out string first));
                Assert.Contains("<Price>19.95</Price>", first);
                Scalar("OSCdb", "UPDATE OSCItemPrice SET Price = @p WHERE ItemId = 100871", "@p", 21.95m);

                Assert.True(client.ExecuteQueryReader($"<CACHE ID=\"4711\" TIMEOUT=\"600\">{price}</CACHE>", out string second));
                Assert.Equal(first, second);
                Assert.True(client.ExecuteQueryReader(price, out string fresh));
                Assert.Contains("<Price>21.95</Price>", fresh);
            }
            finally
            {
                Scalar("OSCdb", "UPDATE OSCItemPrice SET Price = @p WHERE ItemId = 100871", "@p", 19.95m);
                End(client);
            }
        }

        [Fact]
        public void PrefetchTransactionInfoHandsTheTransactionToTheProcedures()
        {
            ConnectToStoreCenter("T");
            var client = new WcfServiceQueryClient2();
            try
            {
                Assert.True(client.TestConnection());
                Assert.True(Eventually(() => Param("IsStoreCenterOnline") == "T"));
                Assert.True(client.PrefetchTransactionInfo(7, 42, 3, new DateTime(2024, 3, 5), "1017", 0));

                string xml = (string)Scalar("OSTdb", "SELECT TOP 1 XmlData FROM OSPrefetchedData WHERE TerminalId = @t ORDER BY PrefetchId DESC", "@t", 7);
                Assert.StartsWith("<PREFETCH>", xml);
                Assert.Contains("<ItemId>100234</ItemId>", xml);
                Assert.Contains("<ItemId>200017</ItemId>", xml);
                Assert.DoesNotContain("<ItemId>100871</ItemId>", xml);   // transaction 1018
                Assert.NotNull(Scalar("OSTdb", "SELECT TOP 1 ProcessedAt FROM OSPrefetchedData WHERE TerminalId = @t ORDER BY PrefetchId DESC", "@t", 7) as DateTime?);
            }
            finally
            {
                End(client);
            }
        }
    }
}
