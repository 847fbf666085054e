/*
 * Sends pending database lines to an FTP server, then deletes them. Main connects with Windows
 * authentication to the server and database named in the OpenStore ODBC registry entry. It runs
 * AP_OSGetMisaLinLines, joins every returned Line value into one string and hands it, on the same
 * connection, to DoFtp. DoFtp reads credentials and a base URL from AP_OSMisaLinParams and uploads
 * the text as one file. Only a true result lets Main run AP_OSRemoveMisaLinLines, so rows from a
 * failed upload stay in place; errors are logged rather than thrown.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Microsoft.Win32;
using System.IO;
using System.Net;
using System.Text;

namespace SelvoNia
{
    class Program
    {
        private static string _LogPath = @"C:\OpenStore\SelvoNia.log";
        private static string _DebugLogPath = @"C:\OpenStore\SelvoNia.debug.log";
        /// <summary>
        /// These are read once, at type initialisation, with the empty string as the default for a
        /// missing value.
        /// </summary>
        private static string sServer = (string)Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\ODBC\ODBC.INI\OpenStore", @"Server", @"");
        private static string sDatabase = (string)Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\ODBC\ODBC.INI\OpenStore", @"Database", @"");
        private static string _ConnectionString = string.Format("Data Source={0};Initial Catalog={1};Integrated Security=sspi;", sServer, sDatabase);

        public static void Log(string sSimpleMsg)
        {
            // The empty detail string means only sSimpleMsg is written: to the debug file if it
            // exists, otherwise to the main log.
            Logger.Log(_LogPath, sSimpleMsg, _DebugLogPath, string.Empty);
        }

        public static void Log(string sSimpleMsg, string sDetailedMsg)
        {
            Logger.Log(_LogPath, sSimpleMsg, _DebugLogPath, sDetailedMsg);
        }

        static void Main(string[] args)
        {
            try
            {
                using (SqlConnection dbConnection = new SqlConnection(_ConnectionString))
                {
                    dbConnection.Open();
                    using (SqlCommand cmdSelect = new SqlCommand("AP_OSGetMisaLinLines", dbConnection))
                    {
                        cmdSelect.CommandType = CommandType.StoredProcedure;
                        using (SqlDataReader dr = cmdSelect.ExecuteReader())
                        {
                            // With no rows, nothing is uploaded or deleted.
                            if (dr.HasRows == true)
                            {
                                string lines = "";
                                while (dr.Read() == true)
                                {
                                    string line = dr["Line"].ToString();
                                    // Values are concatenated as they are, with nothing added
                                    // between them, so any line breaks in the upload come from the
                                    // data.
                                    lines += line;
                                }
                                // The reader is closed before DoFtp runs another command on this
                                // connection, because a connection allows only one open reader
                                // unless multiple active result sets are enabled.
                                dr.Close();
                                bool result = DoFtp(dbConnection, lines);
                                if (result == true)
                                {
                                    // This is reached only after DoFtp reports success, so rows
                                    // are removed only once they have been sent.
                                    using (SqlCommand cmdDelete = new SqlCommand("AP_OSRemoveMisaLinLines", dbConnection))
                                    {
                                        cmdDelete.CommandType = CommandType.StoredProcedure;
                                        cmdDelete.ExecuteNonQuery();
                                    }
                                }
                            }
                        }
                    }
                    dbConnection.Close();
                }
            }
            catch (System.Exception ex)
            {
                // Any failure, from connecting to deleting, becomes a single log entry and Main
                // returns normally.
                Log(string.Format("Exception Main {0}", ex.Message));
            }
        }

        private static bool DoFtp(SqlConnection dbConnection, string lines)
        {
            bool result = false;
            string username;
            string password;
            string url = "";
            try
            {
                using (SqlCommand cmdSelectParameters = new SqlCommand("AP_OSMisaLinParams", dbConnection))
                {
                    cmdSelectParameters.CommandType = CommandType.StoredProcedure;
                    using (SqlDataReader dr = cmdSelectParameters.ExecuteReader())
                    {
                        // Only the first parameter row is used. An empty Url skips the upload and
                        // leaves result false.
                        if (dr.HasRows == true && dr.Read() == true)
                        {
                            username = dr["Username"].ToString();
                            password = dr["Password"].ToString();
                            url = dr["Url"].ToString();
                            if (url.Length > 0)
                            {
                                string currentTime = DateTime.Now.ToString("yyyyMMddHHmmss", System.Globalization.CultureInfo.InvariantCulture);
                                // The file name is the base URL plus /input/ACTIV_, a 14-digit
                                // local timestamp and .psv, so two runs within the same second
                                // produce the same name.
                                FtpWebRequest request = (FtpWebRequest)WebRequest.Create(string.Format("{0}/input/ACTIV_{1}.psv", url, currentTime));
                                request.Method = WebRequestMethods.Ftp.UploadFile;
                                request.Credentials = new NetworkCredential(username, password);
                                byte[] buffer = Encoding.UTF8.GetBytes(lines);
                                // The length is the UTF-8 byte count, which is larger than the
                                // character count when the text contains non-ASCII characters.
                                request.ContentLength = buffer.Length;
                                using (Stream requestStream = request.GetRequestStream())
                                {
                                    requestStream.Write(buffer, 0, buffer.Length);
                                    requestStream.Close();
                                }
                                // Getting the response completes the transfer. A server-side
                                // failure throws here, before result is set to true.
                                FtpWebResponse response = (FtpWebResponse)request.GetResponse();
                                response.Close();
                                result = true;
                            }
                        }
                        dr.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                // The URL names the failed target. The method returns false, so Main keeps the
                // rows.
                Log(string.Format("Exception DoFtp({0}) {1}", url, ex.Message));
            }
            return result;
        }
    }
}
