/*
 * Client-side COM component that sends SQL queries and transaction prefetch requests to a remote
 * WCF query service and writes the results into the local SQL Server database. The service-calling
 * methods build a fresh service client from a host name read from the local parameter table, call
 * the service, then close or abort the channel. A background thread, started on the first
 * connection test, re-checks reachability every 300 seconds. It shares the result through a static
 * status field, a parameter row and a registry value. Results travel as base64 text holding a
 * length prefix and gzip data. ExecuteQueryReader may keep that text in a static cache keyed by a
 * caller-supplied ID, and CommitXMLToDB turns a returned result set into a new global temporary
 * table.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Runtime.InteropServices;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Text;
using System.Threading;
using System.Xml.Linq;
using Microsoft.Win32;
using WcfServiceQueryClient.ServiceReference2;

namespace WcfServiceQueryClient
{
	#region WcfServiceQueryClient class
	/// <summary>
	/// Exposed to COM under a fixed class GUID; ClassInterfaceType.None means COM clients reach it
	/// only through IWcfServiceQueryClient. All state except the per-thread connection is static,
	/// so every instance in the process shares the cache, the connection status and the background
	/// thread.
	/// </summary>
	[Guid("89EAC627-637B-4061-A4E9-16C7B3DDDF8D")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComVisible(true)]
	public class WcfServiceQueryClient2 : IWcfServiceQueryClient
	{
		#region Helper classes
		// Helper class for the query cache
		private struct CachedItem
		{
			/// <summary>
			/// SQL text inside the CACHE element. A hit needs an exact match, so reusing an ID with
			/// different SQL goes to the service and overwrites the entry.
			/// </summary>
			public string SQLQuery;
			/// <summary>
			/// Still compressed, in the base64 form the service returned; it is decompressed again
			/// on every hit.
			/// </summary>
			public string Result;
			/// <summary>
			/// Local time of storage, compared against the TIMEOUT attribute in seconds.
			/// </summary>
			public DateTime TimeStamp;
		}

		/// <summary>
		/// Tri-state reachability of the remote service. The setter and
		/// UpdateCachedConnectionStatusFromDb map ONLINE, OFFLINE and UNKNOWN to parameter values
		/// T, F and ? and to registry values 1, 0 and -1.
		/// </summary>
		private enum ConnectionStatus : int
		{
			UNKNOWN = 0,
			ONLINE = 1,
			OFFLINE = 2,
		}
		#endregion

		/// <summary>
		/// Cache that saves previously executed query reader results
		/// </summary>
		static Dictionary<int, CachedItem> _Cache = new Dictionary<int, CachedItem>();

		/// <summary>
		/// Seconds. It is both the age after which the background thread re-tests the service and
		/// the length of its sleep between rounds.
		/// </summary>
		private const int _TestConnectionCacheTimeout = 300;

		// Connection strings:		
		static string _ConnectionString = @"Data Source={0};Initial Catalog={1};Integrated Security=sspi;";

		static string _LogPath = @"C:\OpenStore\WcfServiceQueryClient.log";
		static string _DebugLogPath = @"C:\OpenStore\WcfServiceQueryClient.debug.log";

		/// <summary>
		/// Guards the one-time string.Format of _ConnectionString. The template is overwritten by
		/// its own result, so a second format would find no placeholders left.
		/// </summary>
		static bool _IsConnectionStringInitialized = false;

		/// <summary>
		/// Last known reachability. TestConnectionInternal reads it; the property setter,
		/// UpdateCachedConnectionStatusFromDb and the service-call error handlers write it.
		/// </summary>
		static ConnectionStatus _CachedConnectionStatus = ConnectionStatus.UNKNOWN;

		/// <summary>
		/// Background checker thread; null means none is running. TestConnectionInternal then
		/// starts a new one, which also happens after Stop or after the thread dies on an
		/// exception.
		/// </summary>
		static System.Threading.Thread _KeepTestConnectionCachAliveThreadObject = null;

		/// <summary>
		/// Re-entry flag for TestConnectionDirect; while it is set, further calls return false at
		/// once.
		/// </summary>
		static bool _InTestConnectionDirect = false;
		static bool _InPrefetch = false;
		static bool _InExecuteQueryReader = false;

		/// <summary>
		/// One connection per thread, opened lazily by GetSqlConnection, so the background thread
		/// and each caller thread never share a SqlConnection.
		/// </summary>
		[ThreadStatic]
		static SqlConnection objConn = null;
		
		/// <summary>
		/// Sets the flag and mirrors it into the RemoteQueryInProgress registry value as 1 or 0, so
		/// the registry shows whether ExecuteQueryReader is running.
		/// </summary>
		private bool InExecuteQueryReader
		{
			get
			{
				lock (this)
				{
					return _InExecuteQueryReader;
				}
			}
			set
			{
				lock (this)
				{
					_InExecuteQueryReader = value;
				}
				using (RegistryKey key = Registry.LocalMachine.OpenSubKey(@"Software\LORROLIO\Openstore", true))
				{
					key.SetValue("RemoteQueryInProgress", (value == true ? 1L : 0L));
				}
			}
		}

		/// <summary>
		/// Same pattern as InExecuteQueryReader, mirrored into the
		/// PrefetchTransactionInfoInProgress registry value.
		/// </summary>
		private bool InPrefetchTransactionInfo
		{
			get
			{
				lock (this)
				{
					return _InPrefetch;
				}
			}
			set
			{
				lock (this)
				{
					_InPrefetch = value;
				}
				using (RegistryKey key = Registry.LocalMachine.OpenSubKey(@"Software\LORROLIO\Openstore", true))
				{
					key.SetValue("PrefetchTransactionInfoInProgress", (value == true ? 1L : 0L));
				}
			}
		}
		
		/// <summary>
		/// Reads the shared status from the parameter table without contacting the service, then
		/// copies it into the static field and the registry. A null or unrecognised value (no row,
		/// or a read error) matches no case and leaves both unchanged.
		/// </summary>
		private void UpdateCachedConnectionStatusFromDb()
		{
			LogDebug("Call: UpdateCachedConnectionStatusFromDb");

			using (RegistryKey key = Registry.LocalMachine.OpenSubKey(@"Software\LORROLIO\Openstore", true))
			{
				string Status = GetValueFromOSParam("IsStoreCenterOnline");
				switch (Status)
				{
					case "T":
						_CachedConnectionStatus = ConnectionStatus.ONLINE;
						key.SetValue("StoreCenterOnline", 1L);
						break;
					case "F":
						_CachedConnectionStatus = ConnectionStatus.OFFLINE;
						key.SetValue("StoreCenterOnline", 0L);
						break;
					case "?":
						_CachedConnectionStatus = ConnectionStatus.UNKNOWN;
						key.SetValue("StoreCenterOnline", -1L);
						break;
				}
			}
		}

		/// <summary>
		/// Writing the status also persists it to the registry and to the IsStoreCenterOnline
		/// parameter row, where UpdateCachedConnectionStatusFromDb reads it back. Failures while
		/// persisting are only logged, and the in-memory value has already changed.
		/// </summary>
		private ConnectionStatus CachedConnectionStatus
		{
			get
			{
				return _CachedConnectionStatus;
			}
			set
			{
				LogDebug("Call: SetCachedConnectionStatus");
				_CachedConnectionStatus = value;

				try
				{
					using (RegistryKey key = Registry.LocalMachine.OpenSubKey(@"Software\LORROLIO\Openstore", true))
					{
						switch (value)
						{
							case ConnectionStatus.ONLINE:
								key.SetValue("StoreCenterOnline", 1L);
								SetValueInOSParam("IsStoreCenterOnline", "T");
								break;
							case ConnectionStatus.OFFLINE:
								key.SetValue("StoreCenterOnline", 0L);
								SetValueInOSParam("IsStoreCenterOnline", "F");
								break;
							case ConnectionStatus.UNKNOWN:
								key.SetValue("StoreCenterOnline", -1L);
								SetValueInOSParam("IsStoreCenterOnline", "?");
								break;
						}
					}
				}
				catch (Exception ex)
				{
					Log("CachedConnectionStatus.set: Exception");
					Log(string.Format(" -> Error: {0}", ex.Message));
					if (ex.InnerException != null)
						Log(string.Format(" -> Inner Exception: {0}", ex.InnerException.Message));
				}
			}
		}

		/// <summary>
		/// Static wrappers forwarding to Logger, usable from the static helpers such as Compress
		/// and CloseOrAbortServiceChannel.
		/// </summary>
		public static void Log(string sSimpleMsg)
		{
			Logger.Log(sSimpleMsg);
		}

		public static void LogDebug(string sDetailedMsg)
		{
			Logger.LogDebug(sDetailedMsg);
		}

		/// <summary>
		/// Builds the connection string once, from the ODBC data source's Server and Database
		/// registry values. The defaults are an empty server and OSTdb.
		/// </summary>
		private void InitConnectionString()
		{
			LogDebug("Call: InitConnectionString");
			if (!_IsConnectionStringInitialized)
			{
				string server = (string)Registry.GetValue(
					@"HKEY_LOCAL_MACHINE\SOFTWARE\ODBC\ODBC.INI\OpenStore", "Server", string.Empty);

				string database = (string)Registry.GetValue(
					@"HKEY_LOCAL_MACHINE\SOFTWARE\ODBC\ODBC.INI\OpenStore", "Database", "OSTdb");

				_ConnectionString = string.Format(_ConnectionString, server, database);
			}
			_IsConnectionStringInitialized = true;
		}

		/// <summary>
		/// Returns this thread's connection, creating it on first use and opening it if it is
		/// closed; a Broken connection is closed and reopened. Callers use objConn directly
		/// afterwards, so this must run before each command on a thread. The connection string is
		/// captured when the connection is created.
		/// </summary>
		private SqlConnection GetSqlConnection()
		{
			Stopwatch sw = new Stopwatch();
			sw.Start();
			if (objConn == null)
				objConn = new SqlConnection(_ConnectionString);

			if (objConn.State == ConnectionState.Broken)
			{
				objConn.Close();
				objConn.Open();
			}
			else if (objConn.State == ConnectionState.Closed)
				objConn.Open();
			LogDebug(string.Format(" -> SQL Connection Opened in {0} ms", sw.ElapsedMilliseconds));

			return objConn;
		}

		/// <summary>
		/// Certificate callback, installed process-wide in HTTPS mode. It accepts a certificate
		/// only when there were no policy errors and rejects a name mismatch and every other error.
		/// </summary>
		private static bool myHandler(object sender, System.Security.Cryptography.X509Certificates.X509Certificate certificate, System.Security.Cryptography.X509Certificates.X509Chain chain, SslPolicyErrors error)
		{
			switch (error)
			{
				case SslPolicyErrors.None:
					return true;
				case SslPolicyErrors.RemoteCertificateNameMismatch:
					return false;
				default:
					return false;
			}
		}

		// http://msdn.microsoft.com/en-us/library/system.servicemodel.channels.httptransportbindingelement.usedefaultwebproxy.aspx
		private QueryClient InitServiceClient(TimeSpan SendTimeout, TimeSpan ReceiveTimeout)
		{
			QueryClient retVal = null;

			// The HTTPS flag chooses the URL scheme, transport security and the certificate
			// callback. It also decides reliable sessions: they are used only for HTTP. Any value
			// other than T, including null, means plain HTTP.
			string sFlag = GetValueFromOSParam("StoreCenterSupportsHTTPS");
			LogDebug("Call: InitServiceClient");
			InitConnectionString();
			string ConnectionUrl = "";
			string sql = "";
			try
			{
				LogDebug(string.Format(" -> SqlConnection({0})", _ConnectionString));
				GetSqlConnection();

				string sServer = "";

				sql = @"SELECT CASE WHEN ParamValue IN ('127.0.0.1','localhost') THEN SERVERPROPERTY('MachineName') ELSE ParamValue END AS ParamValue FROM dbo.OESI_Param WHERE ParamName = 'OESI_OSCWWWServer'";
				LogDebug(string.Format(" -> SqlCommand({0})", sql));
				SqlCommand command = new SqlCommand(sql, objConn);
				command.CommandTimeout = 60;
				SqlDataReader reader = command.ExecuteReader();
				while (reader.Read())
				{
					sServer = reader[0].ToString();
				}
				reader.Close();

				if(sFlag == "T")
					ConnectionUrl = string.Format("https://{0}/WcfServiceQuery/Query.svc", sServer);
				else
					ConnectionUrl = string.Format("http://{0}/WcfServiceQuery/Query.svc", sServer);

				LogDebug(string.Format(" -> QueryClient({0})", ConnectionUrl));

				// These ServicePointManager settings, like the certificate callback below, are
				// process-wide and are applied again every time a client is built.
				ServicePointManager.DefaultConnectionLimit = 8;
				ServicePointManager.MaxServicePoints = 8;
				ServicePointManager.MaxServicePointIdleTime = 55555;		// keep connections alive for long
				ServicePointManager.UseNagleAlgorithm = false;			// no delay in chopping up stream
				ServicePointManager.Expect100Continue = false;			// disable extra HTTP round trip

				if (sFlag == "T")
					ServicePointManager.ServerCertificateValidationCallback = new RemoteCertificateValidationCallback(myHandler);

				// http://www.codeproject.com/Articles/20900/How-to-Programmatically-Configure-WCF
				CustomBinding binding = new CustomBinding(new WSHttpBinding()
					{
						Name = "newBinding0",
						HostNameComparisonMode = HostNameComparisonMode.StrongWildcard, // match anything for localhost at least
						Security = { Mode = (sFlag == "T" ? SecurityMode.Transport : SecurityMode.None) },
						SendTimeout = SendTimeout,
						ReceiveTimeout = ReceiveTimeout,
						OpenTimeout = new TimeSpan(0, 0, 15),						// 15s to connect
						CloseTimeout = new TimeSpan(0, 0, 15),						// 15s to shut down
						MaxReceivedMessageSize = 5242880,                           // 5MB
						MaxBufferPoolSize = 5242880,                            	// 5MB
						ReaderQuotas =
							{
								MaxDepth = 32,
								MaxStringContentLength = 5242880,                 	// 5MB
								MaxArrayLength = 16384,                           	// 16KB
								MaxBytesPerRead = 4096,                           	// 4KB
								MaxNameTableCharCount = 16384                     	// 16KB
							},
						ReliableSession = { Enabled = (sFlag == "T") ? false : true, InactivityTimeout = new TimeSpan(0, 3, 0) }
					}
				);

				// The custom binding wraps the configured WSHttpBinding so its HTTP transport
				// element can be adjusted. Keep-alive is turned off, so each request closes its
				// TCP connection, and the system default proxy is bypassed.
				var transport = binding.Elements.Find<HttpTransportBindingElement>();
				if (transport != null)
				{
					transport.KeepAliveEnabled = false;
					transport.UseDefaultWebProxy = false;
					LogDebug(" -> KeepAlive disabled");
				}

				EndpointAddress ea10;
				AddressHeader[] headers = new AddressHeader[0];

				EndpointIdentity endpointIdentity = EndpointIdentity.CreateDnsIdentity("localhost");
				ea10 = new EndpointAddress(new Uri(ConnectionUrl), endpointIdentity, headers);

				LogDebug(" -> Connecting");
				retVal = new QueryClient(binding, ea10);
				LogDebug(" -> Connected");
			}
			catch (Exception ex)
			{
				Log("InitServiceClient: Exception");
				Log(string.Format(" -> Error: {0}, SQL: {1}, Connection URL: {2}", ex.Message, sql, ConnectionUrl));
				if (ex.InnerException != null)
					Log(string.Format(" -> Inner Exception: {0}", ex.InnerException.Message));

			}
			return retVal;
		}


		/// <summary>
		/// Code used for preparing non-printable formats of binary data for transport over ASCII based protocols such as HTTP
		/// See examples: http://en.wikibooks.org/wiki/Algorithm_implementation/Miscellaneous/Base64
		/// See .NET impl: http://msdn.microsoft.com/en-us/library/system.convert.tobase64string.aspx
		/// </summary>
		/// <param name="text"></param>
		/// <returns></returns>
		private static string Compress(string text)
		{
			// Encodes the text as UTF-8 and gzips it, prefixes the uncompressed byte count as a
			// 4-byte integer in the machine's byte order, and base64-encodes the whole buffer.
			// Decompress reverses exactly this layout. For example, "abc" gives 3 UTF-8 bytes, so
			// the first four bytes hold 3, followed by the gzip stream.
			LogDebug("Call: Compress");

			byte[] buffer = null;

			try
			{
				byte[] data = System.Text.Encoding.UTF8.GetBytes(text);

				MemoryStream ms = new MemoryStream();
				// leaveOpen is true so ms survives disposing the gzip stream. That stream must be
				// disposed first, to flush the final gzip block, before the bytes are read back.
				using (System.IO.Compression.GZipStream compressedzipStream = new System.IO.Compression.GZipStream(ms, System.IO.Compression.CompressionMode.Compress, true))
				{
					compressedzipStream.Write(data, 0, data.Length);
				}
				ms.Position = 0;
				// convert to base64, save size in first 4 bytes, place data
				MemoryStream outStream = new MemoryStream();
				byte[] tmp = new byte[ms.Length];
				ms.Read(tmp, 0, tmp.Length);

				buffer = new byte[tmp.Length + 4];
				Buffer.BlockCopy(tmp, 0, buffer, 4, tmp.Length);
				// The header holds the uncompressed length, not the gzip length, so the reader can
				// size its output buffer in advance.
				Buffer.BlockCopy(BitConverter.GetBytes(data.Length), 0, buffer, 0, 4);
			}
			catch (Exception ex)
			{
				Log("Compress: Exception");
				Log(string.Format(" -> Error: {0}", ex.Message));
				if (ex.InnerException != null)
					Log(string.Format(" -> Inner Exception: {0}", ex.InnerException.Message));
				throw ex;
			}

			return Convert.ToBase64String(buffer);
		}

		private static string Decompress(string compressedText)
		{
			// Expects the layout written by Compress, which is also the layout of service results:
			// the first four bytes give the uncompressed length, which sizes the output buffer
			// exactly. Invalid base64 throws before the try without logging; other failures are
			// logged and rethrown.
			LogDebug("Call: Decompress");

			byte[] gZipBuffer = Convert.FromBase64String(compressedText);
			using (MemoryStream memoryStream = new MemoryStream())
			{
				byte[] data = null;
				try
				{
					int dataLength = BitConverter.ToInt32(gZipBuffer, 0);
					memoryStream.Write(gZipBuffer, 4, gZipBuffer.Length - 4);

					data = new byte[dataLength];

					memoryStream.Position = 0;
					using (System.IO.Compression.GZipStream decompressedzipStream = new System.IO.Compression.GZipStream(memoryStream, System.IO.Compression.CompressionMode.Decompress))
					{
						int offset = 0;
						int read;
						// Gzip reads may return fewer bytes than requested, so the loop continues
						// until the buffer is full or the stream ends. If the stream ends early,
						// the remaining bytes stay zero and decode as NUL characters.
						while (offset < data.Length && (read = decompressedzipStream.Read(data, offset, data.Length - offset)) > 0)
							offset += read;
					}
				}
				catch (Exception ex)
				{
					Log("Decompress: Exception");
					Log(string.Format(" -> Error: {0}", ex.Message));
					if (ex.InnerException != null)
						Log(string.Format(" -> Inner Exception: {0}", ex.InnerException.Message));
					throw ex;
				}
				return System.Text.Encoding.UTF8.GetString(data);
			}
		}

		/// <summary>
		/// Reads one value from dbo.OSParam by name on this thread's connection. It returns the
		/// first row's value as text, or null when no row matches or any error occurs; the error is
		/// only logged.
		/// </summary>
		private string GetValueFromOSParam(string valueName)
		{
			LogDebug("Call: GetValueFromOSParam");
			InitConnectionString();
			try
			{
				LogDebug(string.Format(" -> SqlConnection({0})", _ConnectionString));
				GetSqlConnection();

				string sql = "SELECT ParamValue FROM dbo.OSParam WHERE ParamName = @ParamName";
				LogDebug(string.Format(" -> SqlCommand({0})", sql));

				using (SqlCommand command = new SqlCommand(sql, objConn))
				{
					command.Parameters.AddWithValue("@ParamName", valueName);
					using (SqlDataReader reader = command.ExecuteReader())
					{
						if (reader.Read())
						{
							return reader[0].ToString();
						}
					}
				}
			}
			catch (Exception ex)
			{
				Log("GetValueFromOSParam: Exception");
				Log(string.Format(" -> Error: {0}", ex.Message));
				if (ex.InnerException != null)
					Log(string.Format(" -> Inner Exception: {0}", ex.InnerException.Message));
			}
			return null;
		}

		/// <summary>
		/// Updates an existing OSParam row; a name with no row changes nothing and no row is
		/// inserted. An UPDATE returns no result rows, so this normally returns null, and the
		/// callers ignore the value.
		/// </summary>
		private string SetValueInOSParam(string valueName, string value)
		{
			LogDebug("Call: SetValueInOSParam");
			InitConnectionString();
			try
			{
				LogDebug(string.Format(" -> SqlConnection({0})", _ConnectionString));
				GetSqlConnection();

				string sql = "UPDATE OSParam SET ParamValue = @ParamValue WHERE ParamName = @ParamName";
				LogDebug(string.Format(" -> SqlCommand({0})", sql));

				using (SqlCommand command = new SqlCommand(sql, objConn))
				{
					command.Parameters.AddWithValue("@ParamName", valueName);
					command.Parameters.AddWithValue("@ParamValue", value);
					using (SqlDataReader reader = command.ExecuteReader())
					{
						if (reader.Read())
						{
							return reader[0].ToString();
						}
					}
				}
			}
			catch (Exception ex)
			{
				Log("SetValueInOSParam: Exception");
				Log(string.Format(" -> Error: {0}", ex.Message));
				if (ex.InnerException != null)
					Log(string.Format(" -> Inner Exception: {0}", ex.InnerException.Message));
			}
			return null;
		}

		/// <summary>
		/// Polled by the background thread's loops; set by Stop and cleared when
		/// TestConnectionInternal starts a new thread.
		/// </summary>
		static bool _StopThread = false;
		
		/// <summary>
		/// Each round reads the shared last-checked time. If it is at least 300 seconds old,
		/// missing or unparseable (the 1900 default is always stale), the round calls the service
		/// through TestConnectionDirect; otherwise it only reloads the status another check stored.
		/// It then waits up to 300 seconds in 250 ms steps. Example: a check 120 s ago gives a
		/// reload only; the next round, 300 s later, finds it 420 s old and tests again.
		/// </summary>
		private void KeepTestConnectionCachAliveThread()
		{
			try
			{
				while (!_StopThread)
				{
					LogDebug("Processing: KeepTestConnectionCachAliveThread");

					string timestamp = GetValueFromOSParam("IsStoreCenterOnlineLastChecked");
					DateTime lastChecked = new DateTime(1900, 1, 1, 12, 0, 0);
					if (!String.IsNullOrEmpty(timestamp))
					{
						try
						{
							lastChecked = DateTime.Parse(timestamp, System.Globalization.DateTimeFormatInfo.InvariantInfo);
						}
						catch (FormatException) { } // ignore and keep default value
					}


					// Math.Abs treats a last-checked time in the future like one in the past, by
					// its distance from now.
					if ((Math.Abs((DateTime.Now - lastChecked).TotalSeconds)) >= _TestConnectionCacheTimeout)
					{
                        TestConnectionDirect();
					}
					else
					{
						// Refresh the cache
						UpdateCachedConnectionStatusFromDb();
					}
					DateTime Start = DateTime.Now;
					while (!_StopThread && (Math.Abs((DateTime.Now - Start).TotalSeconds)) < _TestConnectionCacheTimeout)
					{
						Thread.Sleep(250);
					}
				}
			}
			catch (Exception ex)
			{
				// Any unhandled exception ends the thread. Clearing the reference lets the next
				// TestConnectionInternal call start a fresh one.
				_KeepTestConnectionCachAliveThreadObject = null;
				Log("KeepTestConnectionCachAliveThread: Exception");
				Log(string.Format(" -> Error: {0}", ex.Message));
				if (ex.InnerException != null)
					Log(string.Format(" -> Inner Exception: {0}", ex.InnerException.Message));
			}
		}

		/// <summary>
		/// Starts the background checker on first use, then answers from the cached status. While
		/// the status is UNKNOWN it tests directly; if another direct test is already running, it
		/// sleeps in 100 ms steps until that test sets a status or finishes. Otherwise it only
		/// reloads the status from the database. Returns true only for ONLINE.
		/// </summary>
		private bool TestConnectionInternal()
		{
			LogDebug("Call: TestConnectionInternal");

			if (_KeepTestConnectionCachAliveThreadObject == null)
			{
				_KeepTestConnectionCachAliveThreadObject = new Thread(new ThreadStart(KeepTestConnectionCachAliveThread));
				if (_KeepTestConnectionCachAliveThreadObject != null)
				{
					_StopThread = false;
					_KeepTestConnectionCachAliveThreadObject.Start();
					while (!_KeepTestConnectionCachAliveThreadObject.IsAlive);
				}
			}

			if (CachedConnectionStatus == ConnectionStatus.UNKNOWN)
			{
				// TestConnectionDirect returns false at once while the thread's own check runs: then wait for that check.
				if (!TestConnectionDirect())
					while (CachedConnectionStatus == ConnectionStatus.UNKNOWN && _InTestConnectionDirect)
						Thread.Sleep(100);
			}
			else
			{
				// Refresh the cache
				UpdateCachedConnectionStatusFromDb();
			}
			return CachedConnectionStatus == ConnectionStatus.ONLINE;
		}

		/// <summary>
		/// Closes a client gracefully when possible and aborts it otherwise. Null or already closed
		/// objects are left alone; a Faulted one skips Close and is aborted; a Close that throws is
		/// aborted in finally. Communication and timeout errors are swallowed, and any other
		/// exception is rethrown after the abort.
		/// </summary>
		private static void CloseOrAbortServiceChannel(ICommunicationObject communicationObject)
		{
			bool success = false;

			if (communicationObject == null || communicationObject.State == CommunicationState.Closed)
			{
				LogDebug("Service: Already Closed");
				return;
			}

			try
			{
				// Close on a Faulted channel would throw, so success stays false and finally
				// aborts instead.
				if (communicationObject.State != CommunicationState.Faulted)
				{
					communicationObject.Close();
					success = true;
					LogDebug("Service: Closed");
				}
			}
			catch (CommunicationException)
			{
				Log("CloseOrAbortServiceChannel: CommunicationException");
			}
			catch (TimeoutException)
			{
				Log("CloseOrAbortServiceChannel: TimeoutException");
			}
			catch (Exception ex)
			{
				Log("CloseOrAbortServiceChannel: Exception");
				Log(string.Format(" -> Error: {0}", ex.Message));
				if (ex.InnerException != null)
					Log(string.Format(" -> Inner Exception: {0}", ex.InnerException.Message));

				// finally runs before the rethrow leaves the method, so the channel is aborted
				// either way.
				throw;
			}
			finally
			{
				if (!success)
					AbortServiceChannel(communicationObject);
			}
		}

		/// <summary>
		/// Abort releases the channel at once without a closing handshake. Its own errors are
		/// logged, not propagated, so it can run from finally blocks.
		/// </summary>
		private static void AbortServiceChannel(ICommunicationObject communicationObject)
		{
			try
			{
				communicationObject.Abort();
				LogDebug("Service: Aborted");
			}
			catch (Exception ex)
			{
				// suppress exception (log it) and continue

				Log("AbortServiceChannel: Exception");
				Log(string.Format(" -> Error: {0}", ex.Message));
				if (ex.InnerException != null)
					Log(string.Format(" -> Inner Exception: {0}", ex.InnerException.Message));
			}
		}

		/// <summary>
		/// Asks the service for its last error using a new client with 15-second send and receive
		/// timeouts. Failures are turned into a returned message rather than thrown.
		/// </summary>
		[ComVisible(true)]
		public string GetLastErrorMessage()
		{
			QueryClient sr2qc = InitServiceClient(new TimeSpan(0, 0, 15), new TimeSpan(0, 0, 15));
			if (sr2qc == null)
				return "Unable to retrieve last Error from server. Not connected to service object.";
			try
			{
				LogDebug("Service: GetLastErrorMessage");
				return sr2qc.GetLastErrorMessage();
			}
			catch (EndpointNotFoundException)
			{
				// EndpointNotFoundException and FaultException both derive from
				// CommunicationException, so they must be caught before it. Endpoint,
				// communication and timeout failures mark the service OFFLINE; a fault means the
				// service answered, so the status is left unchanged.
				Log("GetLastErrorMessage: EndpointNotFoundException");
				CachedConnectionStatus = ConnectionStatus.OFFLINE;
				return "Unable to retrieve last Error from server. EndpointNotFoundException.";
			}
			catch (FaultException ex)
			{
				Log("GetLastErrorMessage: FaultException");
				Log(string.Format(" -> Error: {0}", ex.Message));
				if (ex.InnerException != null)
					Log(string.Format(" -> Inner Exception: {0}", ex.InnerException.Message));

				return "Unable to retrieve last Error from server. FaultException.";
			}
			catch (CommunicationException)
			{
				Log("GetLastErrorMessage: CommunicationException");
				CachedConnectionStatus = ConnectionStatus.OFFLINE;
				return "Unable to retrieve last Error from server. CommunicationException.";
			}
			catch (TimeoutException)
			{
				Log("GetLastErrorMessage: TimeoutException");
				CachedConnectionStatus = ConnectionStatus.OFFLINE;
				return "Unable to retrieve last Error from server. TimeoutException.";
			}
			catch (Exception ex)
			{
				Log("GetLastErrorMessage: Exception");
				Log(string.Format(" -> Error: {0}", ex.Message));
				if (ex.InnerException != null)
					Log(string.Format(" -> Inner Exception: {0}", ex.InnerException.Message));

				return "Unable to retrieve last Error from server. Exception.";
			}
			finally
			{
				LogDebug("Service: Close queued");
				// Closing is queued on the thread pool so the caller does not wait for the channel
				// shutdown; the lambda keeps sr2qc alive after this method returns.
				ThreadPool.QueueUserWorkItem((o) => CloseOrAbortServiceChannel(sr2qc));
			}
		}

		[ComVisible(true)]
		public bool ExecuteQueryReader(string sSQL, out string sResult)
		{
		    // Runs SQL on the remote service and returns the decompressed result in sResult, or
		    // false on any failure. For input such as <CACHE ID="7" TIMEOUT="60">SELECT
		    // ...</CACHE>, only the inner SQL is sent and the result is cached under the ID. A
		    // result stored 45 s earlier is returned with no service call; one stored 75 s earlier
		    // is fetched again and replaced. A missing or zero TIMEOUT never expires.
		    LogDebug("Call: ExecuteQueryReader(" + sSQL + ")");
		    sResult = "";
		    // The flag is cleared in the outer finally, so the registry marker resets on every
		    // return path, cache hits included.
		    InExecuteQueryReader = true;
		    try
			{ 
				// Check if the request should be cached
				int QueryId = -1;
				string CachedSQLQuery = "";
				uint QueryTimeout = 0;
				bool QueryCached = false;
				
				try
				{
					// The search needs a space after CACHE, so an element without attributes is
					// not recognised and the text is sent unchanged.
					if (sSQL.IndexOf("<CACHE ") > -1)
					{
						// The whole input must be well-formed XML with CACHE as the root.
						// Otherwise parsing throws, the error is logged, and the original text is
						// sent uncached.
						XDocument Document = XDocument.Parse(sSQL);
						XElement Node = null;
						if (Document != null)
							Node = Document.Element("CACHE");
						if (Node != null && !Node.IsEmpty)
						{
							XAttribute Timeout = Node.Attribute("TIMEOUT");
							XAttribute QueryIdAttribute = Node.Attribute("ID");
							string SQL = Node.Value;

							// A missing ID attribute throws here, before sSQL is replaced, so the
							// raw XML text goes to the service without caching.
							QueryId = Convert.ToInt32(QueryIdAttribute.Value);
							if (Timeout != null)
								QueryTimeout = Convert.ToUInt32(Timeout.Value);
							CachedSQLQuery = SQL;
							sSQL = CachedSQLQuery;

							if (_Cache.ContainsKey(QueryId))
							{
								CachedItem Item = _Cache[QueryId];
								if (CachedSQLQuery == Item.SQLQuery)
								{
									if (QueryTimeout == 0 || ((DateTime.Now - Item.TimeStamp).TotalSeconds < QueryTimeout))
									{
										LogDebug(string.Format(" -> Result from cache (no call to StoreCenter was made)", sSQL));

										sResult = Decompress(Item.Result);
										return true;
									}
								}

								// Reached on a SQL mismatch or an expired entry; the fresh result
								// will overwrite the old entry.
								QueryCached = true;
							}
							else
							{
								QueryCached = true;
							}
						}
					}
				}
				catch (Exception Ex)
				{
					Log(string.Format("ExecuteQueryReader({0}): Exception", sSQL));
					Log(string.Format(" -> Error: {0}", Ex.Message));
				}


				// Cache hits have already returned without checking connectivity. Everything else
				// fails fast when the cached status is not ONLINE.
				if (!TestConnectionInternal())
				{
					LogDebug(" -> Connection down, so function aborted");
					return false;
				}

				// One minute to send and three minutes to receive, longer than the 15 seconds used
				// by the connection test.
				QueryClient sr2qc = InitServiceClient(new TimeSpan(0, 1, 0), new TimeSpan(0, 3, 0));
				
				if (sr2qc == null)
				{
					Log(string.Format("Exception: ExecuteQueryReader({0}) -> Not connected to service object", sSQL));
					return false;
				}

				string sMachineName = System.Environment.MachineName;
				LogDebug(string.Format(" -> Hostname: {0}", sMachineName));

				try
				{
					string sErrorMsg = "";
					string sCompressedResult;
					Stopwatch sw = new Stopwatch();
					sw.Start();
					LogDebug("Service: ExecuteQueryReader");
					// sCompressedResult is the base64, length-prefixed gzip text that Decompress
					// reads.
					bool bSuccess = sr2qc.ExecuteQueryReader(out sCompressedResult, sMachineName, sSQL);
					sw.Stop();
					LogDebug(string.Format(" -> Query time: {0}ms", sw.ElapsedMilliseconds));
					if (!bSuccess)
					{
						sw.Restart();
						LogDebug("Service: GetLastErrorMessage");
						// The service's error text is fetched only for the log; the caller still
						// just gets false.
						sErrorMsg = sr2qc.GetLastErrorMessage();
						sw.Stop();
						LogDebug(string.Format(" -> Query time: {0}ms", sw.ElapsedMilliseconds));
					}

					if (bSuccess)
					{
						// The compressed text is cached, not sResult, so each later hit
						// decompresses it again.
						if (QueryCached)
						{
							LogDebug("Adding result to cache");

							CachedItem Item = new CachedItem();
							Item.SQLQuery = CachedSQLQuery;
							Item.Result = sCompressedResult;
							Item.TimeStamp = DateTime.Now;

							if (_Cache.ContainsKey(QueryId))
							{
								_Cache[QueryId] = Item;
							}
							else
							{
								_Cache.Add(QueryId, Item);
							}
						}

						sResult = Decompress(sCompressedResult);
						LogDebug(string.Format(" -> XML ({0}) {1}", sCompressedResult.Length, sResult));
					}
					else
					{
						Log(string.Format("Error detected: ExecuteQueryReader({0})", sSQL));
						Log(string.Format(" -> Error: {0}: {1}", sErrorMsg, sSQL));
					}
					return bSuccess;
				}
				catch (EndpointNotFoundException)
				{
					// As in GetLastErrorMessage, transport failures mark the service OFFLINE, so
					// later calls fail fast until the background check finds it reachable again; a
					// FaultException does not.
					Log(string.Format("ExecuteQueryReader({0}): EndpointNotFoundException", sSQL));
					CachedConnectionStatus = ConnectionStatus.OFFLINE;
					return false;
				}
				catch (FaultException ex)
				{
					Log(string.Format("ExecuteQueryReader({0}): FaultException", sSQL));
					Log(string.Format(" -> Error: {0}", ex.Message));
					if (ex.InnerException != null)
						Log(string.Format(" -> Inner Exception: {0}", ex.InnerException.Message));

					return false;
				}
				catch (CommunicationException)
				{
					Log(string.Format("ExecuteQueryReader({0}): CommunicationException", sSQL));
					CachedConnectionStatus = ConnectionStatus.OFFLINE;
					return false;
				}
				catch (TimeoutException)
				{
					Log(string.Format("ExecuteQueryReader({0}): TimeoutException", sSQL));
					CachedConnectionStatus = ConnectionStatus.OFFLINE;
					return false;
				}
				catch (Exception ex)
				{
					Log(string.Format("ExecuteQueryReader({0}): Exception", sSQL));
					Log(string.Format(" -> Error: {0}", ex.Message));
					if (ex.InnerException != null)
						Log(string.Format(" -> Inner Exception: {0}", ex.InnerException.Message));

					return false;
				}
				finally
				{
					LogDebug("Service: Close queued");
					// Close is queued even after an exception, so every client created here is
					// released.
					ThreadPool.QueueUserWorkItem((o) => CloseOrAbortServiceChannel(sr2qc));
				}
			}
			finally
			{
				InExecuteQueryReader = false;
			}
		}

		/// <summary>
		/// Migration
		/// </summary>
		/// <param name="sXML"></param>
		/// <param name="sTableName"></param>
		/// <returns></returns>
		[ComVisible(true)]
		public bool CommitXMLToDB(string sXML, out string sTableName)
		{
			// Recreates a returned result set locally. SchemaTable elements describe the columns
			// and each Table1 element holds one row; the data goes into a new global temporary
			// table whose name is returned in sTableName. Null or empty input returns false; XML
			// without SchemaTable returns true with EMPTY_RESULT and touches no database. Other
			// failures are logged and rethrown, possibly after the table was created and some rows
			// inserted.
			string sql = "", sql2 = "";

			LogDebug("Call: CommitXMLToDB");
			if (string.IsNullOrEmpty(sXML))
			{
				sTableName = "";
				return false;
			}

			try
			{
				Dictionary<string, SqlDbType> dictCol = new Dictionary<string, SqlDbType>();

				XElement root = XElement.Parse(sXML);

				IEnumerable<XElement> schemarows = null;

				schemarows = root.Descendants("SchemaTable");
				string CreateTable = "";
				if (schemarows.Count() == 0)
				{
					// Special case with empty resultset
					sTableName = "EMPTY_RESULT";
					return true;
				}
				foreach (XElement schemarow in schemarows)
				{
					// ElementAt(0) throws if a schema row lacks the element, which aborts the
					// whole commit.
					string sSchemaColumnName = schemarow.Descendants("ColumnName").ElementAt(0).Value;
					string sSchemaType = schemarow.Descendants("DataTypeName").ElementAt(0).Value;

					// numeric is SqlDbType.Decimal
					SqlDbType tSchemaType = (SqlDbType)Enum.Parse(typeof(SqlDbType), sSchemaType == "numeric" ? "Decimal" : sSchemaType, true);

					// A timestamp column is created as bigint, since SQL Server does not accept
					// explicit values for timestamp columns; the dictionary then records BigInt.
					if (tSchemaType == SqlDbType.Timestamp)
					{
						tSchemaType = SqlDbType.BigInt;
						sSchemaType = tSchemaType.ToString();
					}

					// Column names are bracket-quoted with any ] doubled, so a name like a]b
					// becomes [a]]b].
					string column = string.Format(@"[{0}] {1}", sSchemaColumnName.Replace("]", "]]"), sSchemaType);

					// text and ntext take no length; the (max) types report one beyond 8000
					if (sSchemaType.Contains("char") || sSchemaType.Contains("binary"))
					{
						string iSchemaColumnSize = schemarow.Descendants("ColumnSize").ElementAt(0).Value;
						// Example: nvarchar with ColumnSize 50 gives nvarchar(50); a size of
						// 2147483647 on varchar gives varchar(max).
						column += int.Parse(iSchemaColumnSize) > 8000 ? "(max)" : string.Format("({0})", iSchemaColumnSize);
					}
					if (tSchemaType == SqlDbType.Decimal)
					{
						string iSchemaColumnPrecision = schemarow.Descendants("NumericPrecision").ElementAt(0).Value;
						string iSchemaColumnScale = schemarow.Descendants("NumericScale").ElementAt(0).Value;
						// Example: numeric with precision 18 and scale 2 gives numeric(18, 2),
						// because the original type name is kept in the text.
						column += string.Format("({0}, {1})", iSchemaColumnPrecision, iSchemaColumnScale);
					}
					if (CreateTable.Length > 0)
						CreateTable += ", ";
					CreateTable += column;

					// Keyed by the original column name, which the row elements are decoded back
					// to for lookup; a duplicate column name throws here.
					dictCol.Add(sSchemaColumnName, tSchemaType);
				}

				InitConnectionString();
				LogDebug(string.Format(" -> ConnectionString: {0}", _ConnectionString));
				GetSqlConnection();

				// The ## prefix makes the table a global temporary table visible to other
				// sessions. The GUID in N format keeps the names of concurrent calls apart.
				sTableName = string.Format("##{0}_{1}", DateTime.Now.ToString("yyyymmddTHHmmss", System.Globalization.DateTimeFormatInfo.InvariantInfo), Guid.NewGuid().ToString("N"));
				sql = string.Format("CREATE TABLE {0} ({1})", sTableName, CreateTable);
				LogDebug(string.Format(" -> SQL Command: {0}", sql));
				SqlCommand command1 = new SqlCommand(sql, objConn);

				command1.CommandTimeout = 9999999;
				SqlDataReader reader1 = command1.ExecuteReader();
				reader1.Close();

				// Each Table1 element becomes one INSERT whose descendant elements are the column
				// values. A column with no element in a row is left out of that statement.
				schemarows = root.Descendants("Table1");
				foreach (XElement schemarow in schemarows)
				{
					IEnumerable<XElement> rows = schemarow.Descendants();
					string columns = "";
					string values = "";
					int index = 0;
					List<SqlParameter> parameters = new List<SqlParameter>();
					foreach (XElement row in rows)
					{

						if (columns.Length > 0)
							columns += ", ";
						if (values.Length > 0)
							values += ", ";

						string ColumnName = row.Name.ToString();

						LogDebug(string.Format("Name : {0}", ColumnName));

						//replacing all characters also mentioned in
						//http://msdn.microsoft.com/library/aa664670(VS.71)

						ColumnName = ColumnName.Replace("_x002F_", "/");
						// Element names arrive XML-encoded, with characters not allowed in names
						// written as _xHHHH_, and these replacements turn the common ones back.
						// For example, Unit_x0020_Price becomes Unit Price, which must then match
						// a schema column name exactly.
						ColumnName = ColumnName.Replace("_x0020_", " ");
						ColumnName = ColumnName.Replace("_x005C_", "\\");
						ColumnName = ColumnName.Replace("_x0021_", "!");
						ColumnName = ColumnName.Replace("_x0040_", "@");
						ColumnName = ColumnName.Replace("_x0023_", "#");
						ColumnName = ColumnName.Replace("_x0024_", "$");
						ColumnName = ColumnName.Replace("_x0025_", "%");
						ColumnName = ColumnName.Replace("_x005E_", "^");
						// The &amp;, &lt; and &gt; forms were escaped a second time, so each is
						// matched as a whole sequence. These replacements must stay before the
						// plain _x003B_ rule, or its semicolon would be replaced first and the
						// sequence would no longer match.
						ColumnName = ColumnName.Replace("_x0026_amp_x003B_", "&");
						ColumnName = ColumnName.Replace("_x002A_", "*");
						ColumnName = ColumnName.Replace("_x0028_", "(");
						ColumnName = ColumnName.Replace("_x0029_", ")");
						ColumnName = ColumnName.Replace("_x007E_", "~");
						ColumnName = ColumnName.Replace("_x0026_lt_x003B_", "<");
						ColumnName = ColumnName.Replace("_x0026_gt_x003B_", ">");
						ColumnName = ColumnName.Replace("_x003A_", ":");
						ColumnName = ColumnName.Replace("_x003B_", ";");
						ColumnName = ColumnName.Replace("_x007B_", "{");
						ColumnName = ColumnName.Replace("_x007D_", "}");
						ColumnName = ColumnName.Replace("_x005B_", "[");
						ColumnName = ColumnName.Replace("_x005D_", "]");
						ColumnName = ColumnName.Replace("_x0022_", "\"");
						ColumnName = ColumnName.Replace("_x0027_", "'");
						ColumnName = ColumnName.Replace("_x002C_", ",");
						columns += '[' + ColumnName.Replace("]", "]]") + ']';

						// Throws KeyNotFoundException when a decoded name matches no schema
						// column.
						SqlDbType sqlType = dictCol[ColumnName];
						// Parameters are numbered by position within the row (@p0, @p1 and so on),
						// restarting for each row.
						string parameterName = "@p" + index;

						switch (sqlType)
						{
							case SqlDbType.Money:
								values += parameterName;
								parameters.Add(new SqlParameter(parameterName, row.Value));
								break;

							case SqlDbType.Timestamp:
								LogDebug(string.Format(" -> ERROR: {0}", "Timestamp cannot be copied!"));
								throw (new ApplicationException("Timestamp cannot be copied!"));
							case SqlDbType.DateTime:
							case SqlDbType.SmallDateTime:
							case SqlDbType.Date:
							case SqlDbType.DateTime2:
								// Dates are parsed with the current culture and marked as UTC, so
								// ToUniversalTime leaves them unchanged. They are sent as sortable
								// yyyy-MM-ddTHH:mm:ss text, which drops fractional seconds.
								DateTime date = DateTime.SpecifyKind(DateTime.Parse(row.Value), DateTimeKind.Utc);
								values += parameterName;
								parameters.Add(new SqlParameter(parameterName, string.Format("{0:s}", date.ToUniversalTime())));
								break;

							default:
								values += parameterName;
								parameters.Add(new SqlParameter(parameterName, row.Value));
								break;
						}
						index++;
					}


					// All values go through parameters; only the table name and the bracket-quoted
					// column names are placed in the SQL text.
					sql2 = string.Format("INSERT INTO {0} ({1}) VALUES ({2})", sTableName, columns, values);
					LogDebug(string.Format(" -> SQL Command: {0}", sql2));
					SqlCommand command2 = new SqlCommand(sql2, objConn);
					command2.CommandTimeout = 9999999;
					command2.Parameters.AddRange(parameters.ToArray());
					SqlDataReader reader2 = command2.ExecuteReader();
					reader2.Close();
				}
				LogDebug(" -> Done");

			}
			catch (Exception ex)
			{
				Log("CommitXMLToDB: Exception");
				Log(string.Format(" -> Error: {0}, Initial Query: {1}, Last Insert: {2}", ex.Message, sql, sql2));
				if (ex.InnerException != null)
					Log(string.Format(" -> Inner Exception: {0}", ex.InnerException.Message));
				throw ex;
			}

			return true;
		}


		[ComVisible(true)]
		public bool TestConnection()
		{
			// A WcfNoCache registry value of 1 forces a live service call every time; otherwise
			// the cached status is used. Any exception, including one while reading the registry,
			// yields false.
			try
			{
				LogDebug("Call: TestConnection");

				bool Bypass = (int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\Software\LORROLIO\Openstore", "WcfNoCache", 0) == 1;
				
				if (Bypass)
				{
					LogDebug("  -> CACHE DISABLED in registry (HKEY_LOCAL_MACHINE\\Software\\LORROLIO\\Openstore\\WcfNoCache = 1)");
					return TestConnectionDirect();	
				}
				else
					return TestConnectionInternal();

			}
			catch (Exception ex)
			{
				Log("TestConnection: Exception");
				Log(string.Format(" -> Error: {0}", ex.Message));
				if (ex.InnerException != null)
					Log(string.Format(" -> Inner Exception: {0}", ex.InnerException.Message));
			}


			return false;
		}


		[ComVisible(true)]
		public bool TestConnectionDirect()
		{
			// Only one direct test runs at a time. A concurrent caller gets false at once without
			// touching the status, and TestConnectionInternal relies on this to wait instead.
			lock (this)
			{
				if (_InTestConnectionDirect)
				    return false;
				else
					_InTestConnectionDirect = true;
			}

			LogDebug("Call: TestConnectionDirect");

			QueryClient sr2qc = null;
			try
			{
				Stopwatch sw = new Stopwatch();
				sw.Start();
				LogDebug("Service: TestConnection");

				bool bSuccess = false;
				// When ConnectToStoreCenter is not T, no client is built and the result counts as
				// offline, but the check time and status are still written.
				string ConnectToStoreCenter = GetValueFromOSParam("ConnectToStoreCenter");
				if (ConnectToStoreCenter == "T")
				{
					sr2qc = InitServiceClient(new TimeSpan(0, 0, 15), new TimeSpan(0, 0, 15));
					if (sr2qc != null)
					{
						bSuccess = sr2qc.TestConnection();
					}
				}
				else
				{
					// Note: Building the service client takes an astoundingly long
					// amount of time. So only initialize it when required.
					// It's better to fake a connection failure than making so many calls.
					LogDebug("  -> Fake a connection failure, because 'ConnectToStoreCenter' is set to false in OSParam");
					bSuccess = false;	
				}

				sw.Stop();
				LogDebug(string.Format(" -> Query time: {0}ms", sw.ElapsedMilliseconds));

				// Update last time tested
				SetValueInOSParam("IsStoreCenterOnlineLastChecked", DateTime.Now.ToString("s", System.Globalization.DateTimeFormatInfo.InvariantInfo));


				LogDebug(string.Format(" -> Result: {0}", bSuccess ? "Succeeded" : "Failed"));

				// Setting the status writes it to the registry and the parameter table. Together
				// with the check time just stored, it lets the background thread skip a service
				// call for the next 300 seconds.
				CachedConnectionStatus = bSuccess ? ConnectionStatus.ONLINE : ConnectionStatus.OFFLINE;

				lock (this)
					_InTestConnectionDirect = false;

				return bSuccess;
			}
			catch (EndpointNotFoundException)
			{
				Log("TestConnectionDirect: EndpointNotFoundException");
			}
			catch (FaultException ex)
			{
				Log("TestConnectionDirect: FaultException");
				Log(string.Format(" -> Error: {0}", ex.Message));
				if (ex.InnerException != null)
					Log(string.Format(" -> Inner Exception: {0}", ex.InnerException.Message));

			}
			catch (CommunicationException)
			{
				Log("TestConnectionDirect: CommunicationException");
			}
			catch (TimeoutException)
			{
				Log("TestConnectionDirect: TimeoutException");
			}
			catch (Exception ex)
			{
				Log("TestConnectionDirect: Exception");
				Log(string.Format(" -> Error: {0}", ex.Message));
				if (ex.InnerException != null)
					Log(string.Format(" -> Inner Exception: {0}", ex.InnerException.Message));
			}
			finally
			{
				LogDebug("Service: Close");
				// Closed synchronously here, unlike in the query methods. When no client was
				// built, sr2qc is null and nothing happens.
				CloseOrAbortServiceChannel(sr2qc);
			}

			// Every caught exception ends here: the service counts as OFFLINE and the re-entry
			// flag is released. The last-checked time is not updated on this path.
			CachedConnectionStatus = ConnectionStatus.OFFLINE;
			lock (this)
				_InTestConnectionDirect = false;

			return false;
		}

		[ComVisible(true)]
		public void Stop()
		{
			// Signals the background thread and blocks until it exits. That takes about 250 ms
			// while the thread is in its sleep loop, but longer while it is inside a service test.
			// Clearing the reference lets the next TestConnectionInternal start a new thread.
			LogDebug("Call: Stop");

			_StopThread = true;

			while ((_KeepTestConnectionCachAliveThreadObject != null) && (_KeepTestConnectionCachAliveThreadObject.IsAlive))
			    Thread.Sleep(250);

			_KeepTestConnectionCachAliveThreadObject = null;
		}

		private bool ProcessPrefetchedData(int callerTerminalId)
		{
			// Runs the ProcessPrefetchedData stored procedure for the caller's terminal on this
			// thread's connection, with a 3300-second timeout. PrefetchTransactionInfo calls it
			// only after SavePrefetchedData succeeded. Errors are logged and reported as false.
			LogDebug(String.Format("Call: ProcessPrefetchedData(callerTerminalId={0}]", callerTerminalId));

			try
			{
				GetSqlConnection();
				using (SqlCommand cmd = new SqlCommand("ProcessPrefetchedData", objConn))
				{
					cmd.CommandType = System.Data.CommandType.StoredProcedure;
					cmd.CommandTimeout = 3300;
					cmd.Parameters.Add(new SqlParameter("@pi_TerminalId", callerTerminalId));
					cmd.ExecuteNonQuery();
					return true;
				}
			}
			catch (Exception ex)
			{
				Log(String.Format("ProcessPrefetchedData(callerTerminalId={0}): Exception", callerTerminalId));
				Log(string.Format(" -> Error: {0}", ex.Message));
				if (ex.InnerException != null)
					Log(string.Format(" -> Inner Exception: {0}", ex.InnerException.Message));
				return false;
			}
		}

		private bool SavePrefetchedData(int callerTerminalId, String xml)
		{
			// Passes the wrapped XML to the SavePrefetchedData stored procedure for the caller's
			// terminal. The full XML goes to the debug log and, on error, to the main log.
			LogDebug(String.Format("Call: SavePrefetchedData(callerTerminalId={0}, xml=[{1}])", callerTerminalId, xml));

			try
			{
				GetSqlConnection();
				using (SqlCommand cmd = new SqlCommand("SavePrefetchedData", objConn))
				{
					cmd.CommandType = System.Data.CommandType.StoredProcedure;
					cmd.CommandTimeout = 3300;
					cmd.Parameters.Add(new SqlParameter("@pi_TerminalId", callerTerminalId));
					cmd.Parameters.Add(new SqlParameter("@pn_XmlData", xml));
					cmd.ExecuteNonQuery();
					return true;
				}
			}
			catch (Exception ex)
			{
				Log(String.Format("SavePrefetchedData(callerTerminalId={0}, xml=[{1}]): Exception", callerTerminalId, xml));
				Log(string.Format(" -> Error: {0}", ex.Message));
				if (ex.InnerException != null)
					Log(string.Format(" -> Inner Exception: {0}", ex.InnerException.Message));
				return false;
			}
		}

		/// <summary>
		/// Fetches one transaction's data from the remote service and stores it locally. After the
		/// connectivity check it calls the service, decompresses the reply, wraps it in a PREFETCH
		/// element, then saves and processes it through stored procedures. Returns true only when
		/// every step succeeds; a transaction number that is not a decimal throws inside the try
		/// and yields false.
		/// </summary>
		public bool PrefetchTransactionInfo(int callerTerminalId,
			int trxStoreId, int trxTerminalId, System.DateTime trxBusinessDate, 
			string trxTransactionNumber, short trxOccurenceNumber)
		{
			LogDebug(String.Format("Call: PrefetchTransactionInfo(callerTerminalId={0}, " +
					"trxStoreid={1}, trxTerminalid={2}, trxBusinessDate={3}, " +
					"trxTransactionNumber={4}, trxOccurenceNumber={5})", 
				callerTerminalId, trxStoreId, trxTerminalId, trxBusinessDate.ToDBString(),
				trxTransactionNumber, trxOccurenceNumber));

			// Cleared in the outer finally, so the registry marker resets on every exit.
			InPrefetchTransactionInfo = true;
			try
			{
				if (!TestConnectionInternal())
				{
					LogDebug(" -> Connection down, so function aborted");
					return false;
				}

				QueryClient sr2qc = InitServiceClient(new TimeSpan(0, 1, 0), new TimeSpan(0, 3, 0));
				if (sr2qc == null)
				{
					Log(String.Format("Error: PrefetchTransactionInfo(callerTerminalId={0}, " +
							"trxStoreid={1}, trxTerminalid={2}, trxBusinessDate={3}, " +
							"trxTransactionNumber={4}, trxOccurenceNumber={5}) -> " +
							"Not connected to service object",
						callerTerminalId, trxStoreId, trxTerminalId, trxBusinessDate.ToDBString(), 
						trxTransactionNumber, trxOccurenceNumber));
					return false;
				}

				string sMachineName = System.Environment.MachineName;
				LogDebug(string.Format(" -> Hostname: {0}", sMachineName));

				try
				{
					Stopwatch sw = new Stopwatch();
					sw.Start();
					LogDebug("Service: PrefetchTransactionInfo");
					string sResult = "";
					bool bSuccess = sr2qc.PrefetchTransactionInfo(out sResult, sMachineName,
										trxStoreId, trxTerminalId, trxBusinessDate,
										decimal.Parse(trxTransactionNumber), trxOccurenceNumber);
					sw.Stop();
					LogDebug(string.Format(" -> Query time: {0}ms", sw.ElapsedMilliseconds));

					if (!bSuccess)
					{
						sw.Restart();
						LogDebug("Service: GetLastErrorMessage");
						// The error message is requested but discarded; only the timing is logged.
						sr2qc.GetLastErrorMessage();
						sw.Stop();
						LogDebug(string.Format(" -> Query time: {0}ms", sw.ElapsedMilliseconds));
					}

					if (bSuccess)
					{
						sResult = Decompress(sResult);
						sResult = "<PREFETCH>" + sResult + "</PREFETCH>";
						if (!SavePrefetchedData(callerTerminalId, sResult))
						{
							LogDebug("SavePrefetchedData returned false");
							bSuccess = false;
						}
						else
						{
							if (!ProcessPrefetchedData(callerTerminalId))
							{
								LogDebug("ProcessPrefetchedData returned false");
								bSuccess = false;
							}
						}
					}

					return bSuccess;
				}
				catch (EndpointNotFoundException)
				{
					Log(String.Format("PrefetchTransactionInfo(callerTerminalId={0}, " +
							"trxStoreid={1}, trxTerminalid={2}, trxBusinessDate={3}, " +
							"trxTransactionNumber={4}, trxOccurenceNumber={5}): EndpointNotFoundException",
						callerTerminalId, trxStoreId, trxTerminalId, trxBusinessDate.ToDBString(),
						trxTransactionNumber, trxOccurenceNumber));
					// Transport failures mark the service OFFLINE as in ExecuteQueryReader. A
					// failure in the local save or processing only returns false.
					CachedConnectionStatus = ConnectionStatus.OFFLINE;
					return false;
				}
				catch (FaultException ex)
				{
					Log(String.Format("PrefetchTransactionInfo(callerTerminalId={0}, " +
							"trxStoreid={1}, trxTerminalid={2}, trxBusinessDate={3}, " +
							"trxTransactionNumber={4}, trxOccurenceNumber={5}): FaultException",
						callerTerminalId, trxStoreId, trxTerminalId, trxBusinessDate.ToDBString(),
						trxTransactionNumber, trxOccurenceNumber));
					Log(string.Format(" -> Error: {0}", ex.Message));
					if (ex.InnerException != null)
						Log(string.Format(" -> Inner Exception: {0}", ex.InnerException.Message));

					return false;
				}
				catch (CommunicationException)
				{
					Log(String.Format("PrefetchTransactionInfo(callerTerminalId={0}, " +
							"trxStoreid={1}, trxTerminalid={2}, trxBusinessDate={3}, " +
							"trxTransactionNumber={4}, trxOccurenceNumber={5}): CommunicationException",
						callerTerminalId, trxStoreId, trxTerminalId, trxBusinessDate.ToDBString(),
						trxTransactionNumber, trxOccurenceNumber));
					CachedConnectionStatus = ConnectionStatus.OFFLINE;
					return false;
				}
				catch (TimeoutException)
				{
					Log(String.Format("PrefetchTransactionInfo(callerTerminalId={0}, " +
							"trxStoreid={1}, trxTerminalid={2}, trxBusinessDate={3}, " +
							"trxTransactionNumber={4}, trxOccurenceNumber={5}): TimeoutException",
						callerTerminalId, trxStoreId, trxTerminalId, trxBusinessDate.ToDBString(),
						trxTransactionNumber, trxOccurenceNumber));
					CachedConnectionStatus = ConnectionStatus.OFFLINE;
					return false;
				}
				catch (Exception ex)
				{
					Log(String.Format("PrefetchTransactionInfo(callerTerminalId={0}, " +
							"trxStoreid={1}, trxTerminalid={2}, trxBusinessDate={3}, " +
							"trxTransactionNumber={4}, trxOccurenceNumber={5}): Exception",
						callerTerminalId, trxStoreId, trxTerminalId, trxBusinessDate.ToDBString(),
						trxTransactionNumber, trxOccurenceNumber));
					Log(string.Format(" -> Error: {0}", ex.Message));
					if (ex.InnerException != null)
						Log(string.Format(" -> Inner Exception: {0}", ex.InnerException.Message));

					return false;
				}
				finally
				{
					LogDebug("Service: Close queued");
					// Queued close as in ExecuteQueryReader. It runs after the local stored
					// procedures have finished, since they execute inside the try.
					ThreadPool.QueueUserWorkItem((o) => CloseOrAbortServiceChannel(sr2qc));
				}
			}
			finally
			{
				InPrefetchTransactionInfo = false;
			}
		}
	}
	#endregion
}
