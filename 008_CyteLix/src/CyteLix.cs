/*
 * Sends a JSON body by HTTP POST and returns the response text, exposed through an interface with
 * a fixed Guid. PostData builds an MD5 hex digest from the company, username, password and secret,
 * puts it in the Authorization header with the customer key in its own header, writes the UTF-8
 * body, then reads the whole reply. Failures are not thrown to the caller; they come back as an
 * empty string plus a message in the error out parameter. Each step is logged through Logger,
 * where the two-argument form decides which log file, if any, receives the text.
 */
using System;
using System.Threading;
using System.Runtime.InteropServices;
using System.Security.Cryptography;

using System.Net;
using System.Text;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;

namespace CyteLix
{
    /// <summary>
    /// The fixed Guid gives COM clients a stable identity for this interface, so changing it breaks
    /// callers bound to the old value.
    /// </summary>
    [Guid("42B8A10F-2861-447C-BE8B-00ECA300EA7D")]
	public interface ICyteLix
	{
        string PostData(string url, string company, string key, string secret, string username, string password, string json, out int result, out string error );
	}

    [Guid("DBB2273C-E849-4C6C-A3E1-9E3FDCA0EBF0")]
    public class CyteLix : ICyteLix
    {
        /// <summary>
        /// On success returns the full response body; on any failure returns "" and sets error.
        /// result is set to 0 and no shown path changes it.
        /// </summary>
        public string PostData(string url, string company, string key, string secret, string username, string password, string json, out int result, out string error )
        {
            result = 0;
            error = "";

            try {

                // Concatenation order matters to the digest; key is not hashed but sent separately
                // in a header.
                string sAuthHash = CalculateMD5Hash(company + username + password + secret);

                // Sends the body without first waiting for a 100-Continue reply; this is a
                // process-wide ServicePointManager setting, so it affects other requests in the
                // process too.
                ServicePointManager.Expect100Continue = false;

                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(new Uri(url));

                request.Accept = "application/json";
                request.ContentType = "application/json";
                request.Method = "POST";
                request.Proxy = null;
                request.AuthenticationLevel = AuthenticationLevel.None;
                // 30000 ms means 30 seconds for getting the request stream and the response.
                request.Timeout = 30000;

                request.Headers.Add("prf_cust_key", key);
                request.Headers.Add("prf_admin_session", "");


                // The header value is the scheme word, a space, then 32 lowercase hex characters.
                request.Headers.Add("Authorization", "CYTELIX " + sAuthHash);

                // Passing "" as the simple message means this line is written only when the debug
                // log file exists.
                Log("", string.Format("PostData {0}, {1}", url, json));

                // The body must be fully written and the stream closed before GetResponse is
                // called.
                using ( Stream requestWriter = request.GetRequestStream())
                {
                    var byteData = new UTF8Encoding().GetBytes(json);
                    requestWriter.Write(byteData, 0, byteData.Length);
                    requestWriter.Close();
                }

                using ( WebResponse response = request.GetResponse() )
                {
                    using ( Stream responseStream = response.GetResponseStream() )
                    {
                        // A null stream sets error and falls through to the final return "".
                        if ( responseStream != null )
                        {
                            using ( StreamReader responseReader = new StreamReader(responseStream) )
                            {
                                string sResult = "";

                                var responseBuilder = new StringBuilder();
                                var buffer = new char[1024 * 32];
                                int charsRead = 0;

                                // Reads in 32K-character chunks until Read returns 0, so bodies of
                                // any length are collected.
                                while ((charsRead = responseReader.Read(buffer, 0, 1024 * 32)) > 0)
                                {
                                    responseBuilder.Append(buffer, 0, charsRead);

                                    // sResult keeps only the first chunk read, for logging; e.g. a
                                    // 40000-character body read as 32768 then 7232 logs just the
                                    // first 32768 while the full 40000 are returned.
                                    if ( sResult.Length == 0 )
                                    {
                                        sResult = responseBuilder.ToString();
                                    }
                                }

                                Log("", string.Format("PostData response {0}", sResult));

                                return responseBuilder.ToString();
                            }
                        }
                        else
                        {
                            Log("", "PostData Invalid response received");
                            error = "PostData Invalid response received";
                        }
                    }

                }

            } catch ( Exception ex )
            {
                // Catches every exception, including the WebException that GetResponse throws for
                // 4xx and 5xx statuses, so callers must check error.
                Log(string.Format("Exception PostData {0}", ex.Message));
                error = string.Format("Exception PostData {0}", ex.Message);
            }

            return "";
        }

        /// <summary>
        /// MD5 yields 16 bytes; "x2" turns each into two lowercase hex digits, giving a
        /// 32-character string.
        /// </summary>
        private string CalculateMD5Hash(string input)
        {
            // step 1, calculate MD5 hash from input
            StringBuilder sb = new StringBuilder();
            using (MD5 md5 = MD5.Create())
            {
                byte[] inputBytes = System.Text.Encoding.UTF8.GetBytes(input);
                byte[] hash = md5.ComputeHash(inputBytes);

                // step 2, convert byte array to hex string

                for (int i = 0; i < hash.Length; i++)
                {
                    sb.Append(hash[i].ToString("x2"));
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// With an empty detail, this message goes to the debug log when that file exists,
        /// otherwise to the main log.
        /// </summary>
        public void Log(string sSimpleMsg)
        {
            Logger.Log(sSimpleMsg, "");
        }

		public void Log(string sSimpleMsg, string sDetailedMsg)
        {
		    Logger.Log(sSimpleMsg, sDetailedMsg);
        }
    }
}
