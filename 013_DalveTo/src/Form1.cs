/*
 * Hosts the talker ActiveX control on a form and drives it through one card transaction per call.
 * Balance and WithDraw read connection settings from the application configuration and set site,
 * terminal and card fields on the control. They then step through StartTransaction, a
 * request-specific call, SendTransaction and EndTransaction, stopping at the first step whose
 * result is not OLLT_ERR_OK. Control results are raw ints cast to RETURNCODES and returned as they
 * are. Any non-OK result or exception is written through Log, with its text from ReturnCodeAsText,
 * as a timestamped line appended to one fixed log file.
 */
using System;
using System.ComponentModel;
using System.Configuration;
using System.Windows.Forms;
using AxDalnoLin;
using System.IO;


namespace DalveTo
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Delegate type used only to re-enter Log through Control.Invoke.
        /// </summary>
        public delegate void LogCallback(string message);
        /// <summary>
        /// Fixed folder and file shared by every Form1 instance. The constructor creates the folder
        /// when it is absent.
        /// </summary>
        private static string LogFolder = @"C:\LORROLIO\Logs";
        private static string LogPath = LogFolder + @"\BrineLix.log";

        /// <summary>
        /// Static, so every Form1 instance locks on the same object when reading or writing its
        /// ErrorMessage.
        /// </summary>
        private static object _locker = new object();
        private string ErrorMessageInternal = "";
        public Form1()
        {
            InitializeComponent();

            // Runs on each construction, which DalveTo does once per call. CreateDirectory also
            // creates any missing parent folders, and any error it raises leaves the constructor
            // uncaught.
            if (!Directory.Exists(LogFolder))
            {
                Directory.CreateDirectory(LogFolder);
            }
        }
        /// <summary>
        /// Holds the last failure text. On a non-OK result it is the control's FailureDescription;
        /// on an exception it is the exception message. It is empty after a successful call, since
        /// both calls clear it first.
        /// </summary>
        public string ErrorMessage
        {
            get
            {
                lock (_locker)
                {
                    return ErrorMessageInternal;
                }
            }
            set
            {
                lock (_locker)
                {
                    ErrorMessageInternal = value;
                }
            }
        }
        public void Log(string message)
        {
            // When called from a thread other than the one that owns the form's handle, Invoke
            // re-runs Log on the owning thread. Invoke blocks until the line has been written
            // there.
            if (this.InvokeRequired)
            {
                LogCallback d = new LogCallback(Log);
                this.Invoke(d, new object[] { message });
            }
            else
            {
                // The prefix uses local time in the current culture's short date and long time
                // formats, so the layout of log lines follows the machine's regional settings.
                var line = DateTime.Now.ToShortDateString().ToString() + " " + DateTime.Now.ToLongTimeString().ToString() + " ==> ";
                // Append mode opens or creates the file and adds to its end. The using block
                // closes the file after each line, so no handle stays open between writes.
                using (StreamWriter sw = new StreamWriter(LogPath, true))
                {
                    sw.WriteLine(line + message);
                    sw.Flush();
                    sw.Close();
                }
            }
        }
        /// <summary>
        /// Maps each RETURNCODES member to a short text for log lines. Control results are cast to
        /// the enum without checks, so an int outside it can arrive here. Such a value falls to
        /// default and keeps Unknown code; a result of 200, for instance, logs as Unknown code.
        /// </summary>
        public static string ReturnCodeAsText(RETURNCODES returnCode)
        {
            string returntxt = "Unknown code";
            switch (returnCode)
            {
                case RETURNCODES.OLLT_HOST_ERR_DATA_NOT_FOUND:
                    returntxt = "Data could not be found in database";
                    break;

                case RETURNCODES.OLLT_HOST_ERR_RECORD_REFERENCE_NOT_FOUND:
                    returntxt = "A record which references a previous one (e.g. MOP2) could not find that previous one";
                    break;

                case RETURNCODES.OLLT_HOST_ERR_HEADER_TRAILER_MISMATCH:
                    returntxt = "Header / Trailer mismatch";
                    break;

                case RETURNCODES.OLLT_HOST_ERR_SQL_ENGINE_ERROR:
                    returntxt = "Error code was returned by SQL Engine";
                    break;

                case RETURNCODES.OLLT_HOST_ERR_MESSAGE_REQUIRED:
                    returntxt = "A message that requires another to be sent before it arrived before the one that it required";
                    break;

                case RETURNCODES.OLLT_HOST_ERR_REQUEST_INVALID:
                    returntxt = "The request is invalid (e.g. undo more points than exist)";
                    break;

                case RETURNCODES.OLLT_HOST_ERR_UNKNOWN_MESSAGE:
                    returntxt = "An unknown message was received by the host";
                    break;

                case RETURNCODES.OLLT_HOST_ERR_TRX_INFO_RECORD_NOT_FOUND:
                    returntxt = "A trx_info record was required but not found";
                    break;

                case RETURNCODES.OLLT_HOST_ERR_TRX_MARKED_CORRUPT:
                    returntxt = "Transaction was marked corrupt before mid processing stage";
                    break;

                case RETURNCODES.OLLT_HOST_ERR_TRX_REJECTED_BY_RULE:
                    returntxt = "The transaction was rejected by one or more rule processors";
                    break;

                case RETURNCODES.OLLT_HOST_ERR_UNDO_NOT_APPROPRIATE:
                    returntxt = "Requested an undo in a non-undo type transaction";
                    break;

                case RETURNCODES.OLLT_HOST_ERR_TERMINAL_NOT_ACTIVE:
                    returntxt = "The requested terminal is not active in the scheme";
                    break;

                case RETURNCODES.OLLT_HOST_ERR_SITE_TERMINAL_COMBINATION_NOT_CONFIGURED:
                    returntxt = "The site/terminal combination is not configured";
                    break;

                case RETURNCODES.OLLT_HOST_ERR_CARD_HAS_REPORTED_INCIDENT:
                    returntxt = "The card has had an incident reported against it";
                    break;

                case RETURNCODES.OLLT_HOST_ERR_CARD_NOT_MARKED_AS_REDEEMABLE:
                    returntxt = "The card was not marked as redeemable";
                    break;

                case RETURNCODES.OLLT_HOST_ERR_CANNOT_TRANSFER_POINTS_TO_SAME_CARD:
                    returntxt = "Cannot transfer points to the same card";
                    break;

                case RETURNCODES.OLLT_HOST_ERR_TRX_ALREADY_PROCESSED:
                    returntxt = "This transaction has already been processed by the host";
                    break;

                case RETURNCODES.OLLT_HOST_ERR_FUNCTION_DISABLED:
                    returntxt = "The function requested is disabled on the host";
                    break;

                case RETURNCODES.OLLT_HOST_ERR_TRX_REJECTED_BY_SECURITY_MEASURE:
                    returntxt = "The transaction was rejected because one or more security measures were not met";
                    break;

                case RETURNCODES.OLLT_OCX_ERR_CANNOT_CONNECT_TO_HOST:
                    returntxt = "Could not connect to the remote host";
                    break;

                case RETURNCODES.OLLT_OCX_ERR_SOFTWARE_FAILURE_TRAPPED:
                    returntxt = "A software failure was trapped";
                    break;

                case RETURNCODES.OLLT_OCX_ERR_WINSOCK_FAILED:
                    returntxt = "Winsock layer failed to initialise";
                    break;

                case RETURNCODES.OLLT_OCX_ERR_RECEIVED_DATA_CORRUPTED_:
                    returntxt = "The data received was malformed or corrupted";
                    break;

                case RETURNCODES.OLLT_OCX_ERR_TIMEOUT:
                    returntxt = "A timeout occured while waiting to receive data";
                    break;

                case RETURNCODES.OLLT_OCX_ERR_FAILED_TO_SEND_ALL_DATA:
                    returntxt = "Failed to send all the data to the host";
                    break;

                case RETURNCODES.OLLT_OCX_ERR_RECEIVED_HEADER_MISMATCH:
                    returntxt = "The received header did not contain details matching the one sent out";
                    break;

                case RETURNCODES.OLLT_OCX_ERR_RECEIVED_TRAILER_MISMATCH:
                    returntxt = "The received trailer did not contain details matching the one sent out";
                    break;

                case RETURNCODES.OLLT_ERR_OK:
                    returntxt = "OK";
                    break;

                case RETURNCODES.OLLT_ERR_TRANSACTION_OPEN:
                    returntxt = "Transaction open";
                    break;

                case RETURNCODES.OLLT_ERR_TRANSACTION_NOT_OPEN:
                    returntxt = "Transaction not open";
                    break;

                case RETURNCODES.OLLT_ERR_TRANSACTION_MODE_ALREADY_SET:
                    returntxt = "Transaction mode already set";
                    break;

                case RETURNCODES.OLLT_ERR_INCORRECT_TRANSACTION_MODE:
                    returntxt = "Incorrect Transaction mode";
                    break;

                case RETURNCODES.OLLT_ERR_TRANSACTION_MODE_NOT_SET:
                    returntxt = "Transaction mode not set";
                    break;

                case RETURNCODES.OLLT_ERR_MEM_ALLOC:
                    returntxt = "Mem alloc";
                    break;

                case RETURNCODES.OLLT_ERR_BUSY:
                    returntxt = "Busy";
                    break;

                case RETURNCODES.OLLT_ERR_TRANSACTION_ALREADY_SENT:
                    returntxt = "Already sent";
                    break;

                case RETURNCODES.OLLT_ERR_INVALID_INDEX:
                    returntxt = "Invalid index";
                    break;

                case RETURNCODES.OLLT_ERR_BUFFER_TOO_SMALL:
                    returntxt = "Buffer too small";
                    break;

                case RETURNCODES.OLLT_ERR_FILE_CREATION:
                    returntxt = "File creation";
                    break;

                case RETURNCODES.OLLT_ERR_FILE_WRITE:
                    returntxt = "File write";
                    break;

                case RETURNCODES.LORROLIO_ERR_CARDNUMBERFORMAT_WRONG:
                    returntxt = "Wrong cardnumber format";
                    break;

                case RETURNCODES.LORROLIO_ERR_EXCEPTION:
                    returntxt = "Exception occured";
                    break;

                case RETURNCODES.LORROLIO_ERR_UNKNOWN:
                    returntxt = "Unknown error";
                    break;

                case RETURNCODES.LORROLIO_ERR_WRONG_SITEID:
                    returntxt = "Wrong SiteID";
                    break;

                case RETURNCODES.LORROLIO_ERR_WRONG_TERMINALID:
                    returntxt = "Wrong TerminalID";
                    break;
                default:
                    break;
            }

            return returntxt;
        }
        /// <summary>
        /// Runs a balance query. Each step runs only while returnValue is still OLLT_ERR_OK, and
        /// method records the last step tried so the error log names where the call stopped. If
        /// SetBalanceRequest returns -7, SendTransaction and EndTransaction are skipped and the log
        /// shows ResultCode = -7 (Busy) at SetBalanceRequest.
        /// </summary>
        public RETURNCODES Balance(string cardNumber, int siteId, short terminalId, short transactionNumber, out long balance)
        {
            RETURNCODES returnValue = RETURNCODES.LORROLIO_ERR_UNKNOWN;
            ErrorMessage = "";
            balance = 0;

            try
            {
                // Settings are read on every call and missing keys fall back to the defaults
                // below. Convert.ToInt16 and ToInt32 throw on non-numeric or out-of-range text, so
                // LocalPort above 32767 ends in the catch as LORROLIO_ERR_EXCEPTION.
                string configSetting = System.Configuration.ConfigurationSettings.AppSettings.Get("LocalPort");
                string hostAddress = System.Configuration.ConfigurationSettings.AppSettings.Get("HostAddress");
                string hostPort = System.Configuration.ConfigurationSettings.AppSettings.Get("HostPort");

                // Defaults apply key by key. A configuration that sets only HostPort still uses
                // the default local port and host address.
                if (configSetting == null)
                    configSetting = "80";
                if (hostAddress == null)
                    hostAddress = "203.0.113.10";
                if (hostPort == null)
                    hostPort = "56000";

                axMINOLORTalker1.LocalPort = Convert.ToInt16(configSetting);
                axMINOLORTalker1.HostAddress = hostAddress;
                axMINOLORTalker1.HostPort = Convert.ToInt32(hostPort);
                axMINOLORTalker1.SiteID = siteId;
                axMINOLORTalker1.TerminalID = terminalId;
                // OperatorID and SchemeID are fixed values; only site and terminal come from the
                // caller.
                axMINOLORTalker1.OperatorID = 0;
                axMINOLORTalker1.SchemeID = 1;

                string method = "StartTransaction";
                // The StartTransaction result is kept, but the card fields below are set whatever
                // it returned. They only take part in a request when it returned OLLT_ERR_OK.
                returnValue = (RETURNCODES)axMINOLORTalker1.StartTransaction();

                axMINOLORTalker1.CardNumber = cardNumber;
                axMINOLORTalker1.CardVendorID = 0;
                axMINOLORTalker1.TransactionFlag = 1;
                // 0 for a 19-digit swiped number, 1 for a 14-digit keyed one, taken from the
                // length test in DalveTo.
                axMINOLORTalker1.PanKeyFlag = DalveTo.IsCardSwiped(cardNumber) == true ? (short)0 : (short)1;
                axMINOLORTalker1.TrxNumber = transactionNumber;
                // TrxDate is day, month and four-digit year with no separators, formatted under
                // the invariant culture. TrxTime is the 24-hour clock, so 14:05:09 becomes 140509.
                axMINOLORTalker1.TrxDate = DateTime.Now.ToString("ddMMyyyy", System.Globalization.CultureInfo.InvariantCulture);
                axMINOLORTalker1.TrxTime = DateTime.Now.ToString("HHmmss");

                if ((int)returnValue == (int)RETURNCODES.OLLT_ERR_OK)
                {
                    method = "SetBalanceRequest";
                    returnValue = (RETURNCODES)axMINOLORTalker1.SetBalanceRequest();
                }
                if ((int)returnValue == (int)RETURNCODES.OLLT_ERR_OK)
                {
                    method = "SendTransaction";
                    // Once SendTransaction returns OK, the result is replaced by the control's
                    // FailureCode. Any non-zero value there, such as host code 15, becomes the
                    // returned code and skips EndTransaction.
                    returnValue = (RETURNCODES)axMINOLORTalker1.SendTransaction(-1);

                    if ((int)returnValue == (int)RETURNCODES.OLLT_ERR_OK)
                    {
                        method = "TransactionCompleted";
                        returnValue = (RETURNCODES)axMINOLORTalker1.FailureCode;
                        if ((int)returnValue == (int)RETURNCODES.OLLT_ERR_OK)
                        {
                            // Set as soon as FailureCode is OK, and kept even if EndTransaction
                            // fails afterwards.
                            balance = axMINOLORTalker1.NewPoints;
                        }
                    }
                }
                if ((int)returnValue == (int)RETURNCODES.OLLT_ERR_OK)
                {
                    method = "EndTransaction";
                    // Reached only when every earlier step returned OK.
                    returnValue = (RETURNCODES)axMINOLORTalker1.EndTransaction();
                }
                // FailureDescription is taken for whichever step failed, not only for the send.
                if ((int)returnValue != (int)RETURNCODES.OLLT_ERR_OK)
                {
                    ErrorMessage = axMINOLORTalker1.FailureDescription;
                    string line = "[Error] Form.Balance(\"{0}\", {1}, {2}, {3}, ..) -> ResultCode = {4} ({7}), Description = \"{5}\" @Method:{6}";
                    Log(string.Format(line, DalveTo.GetObscuredCardNumber(cardNumber), siteId, terminalId, transactionNumber, (int)returnValue, ErrorMessage, method, ReturnCodeAsText(returnValue)));
                }
            }
            catch (Exception e)
            {
                // Configuration parse errors and COM errors end here as LORROLIO_ERR_EXCEPTION; balance
                // keeps the value it had when the exception was thrown.
                ErrorMessage = e.Message;
                returnValue = RETURNCODES.LORROLIO_ERR_EXCEPTION;
                string line = "[Exception] Form.Balance(\"{0}\", {1}, {2}, {3}, ..) -> Message = \"{4}\" -> StackTrace = \"{5}\"";
                Log(string.Format(line, DalveTo.GetObscuredCardNumber(cardNumber), siteId, terminalId, transactionNumber, e.Message, e.StackTrace));
            }

            return returnValue;
        }
        /// <summary>
        /// Same sequence as Balance, with value-redemption fields and SetValueRedemption as the
        /// request step.
        /// </summary>
        public RETURNCODES WithDraw(string cardNumber, int siteId, short terminalId, short transactionNumber, long amount, out long oldBalance, out long newBalance)
        {
            oldBalance = 0;
            newBalance = 0;
            ErrorMessage = "";

            RETURNCODES returnValue = RETURNCODES.LORROLIO_ERR_UNKNOWN;

            try
            {
                string configSetting = System.Configuration.ConfigurationSettings.AppSettings.Get("LocalPort");
                string hostAddress = System.Configuration.ConfigurationSettings.AppSettings.Get("HostAddress");
                string hostPort = System.Configuration.ConfigurationSettings.AppSettings.Get("HostPort");

                if (configSetting == null)
                    configSetting = "80";
                if (hostAddress == null)
                    hostAddress = "203.0.113.10";
                if (hostPort == null)
                    hostPort = "56000";
                axMINOLORTalker1.LocalPort = Convert.ToInt16(configSetting);
                axMINOLORTalker1.HostAddress = hostAddress;
                axMINOLORTalker1.HostPort = Convert.ToInt32(hostPort);
                axMINOLORTalker1.SiteID = siteId;
                axMINOLORTalker1.TerminalID = terminalId;
                axMINOLORTalker1.OperatorID = 0;
                axMINOLORTalker1.SchemeID = 1;

                string method = "StartTransaction";
                returnValue = (RETURNCODES)axMINOLORTalker1.StartTransaction();

                axMINOLORTalker1.CardNumber = cardNumber;
                axMINOLORTalker1.CardVendorID = 0;
                axMINOLORTalker1.TransactionFlag = 1;
                axMINOLORTalker1.PanKeyFlag = DalveTo.IsCardSwiped(cardNumber) == true ? (short)0 : (short)1;
                axMINOLORTalker1.TrxNumber = transactionNumber;
                axMINOLORTalker1.TrxDate = DateTime.Now.ToString("ddMMyyyy", System.Globalization.CultureInfo.InvariantCulture);
                axMINOLORTalker1.TrxTime = DateTime.Now.ToString("HHmmss");
                // Stage 1 and the amount are set after StartTransaction, like the card fields. The
                // amount is narrowed to int for the control's property.
                axMINOLORTalker1.ValueRedemptionStage = 1;
                axMINOLORTalker1.ValueRedemptionAmount = (int)amount;

                if ((int)returnValue == (int)RETURNCODES.OLLT_ERR_OK)
                {
                    method = "SetValueRedemption";
                    returnValue = (RETURNCODES)axMINOLORTalker1.SetValueRedemption();
                }
                if ((int)returnValue == (int)RETURNCODES.OLLT_ERR_OK)
                {
                    method = "SendTransaction";
                    returnValue = (RETURNCODES)axMINOLORTalker1.SendTransaction(-1);

                    if ((int)returnValue == (int)RETURNCODES.OLLT_ERR_OK)
                    {
                        method = "TransactionCompleted";
                        returnValue = (RETURNCODES)axMINOLORTalker1.FailureCode;
                        // Both balances are read whatever FailureCode holds. The error line below
                        // therefore shows the control's point values even for a refused
                        // redemption.
                        oldBalance = axMINOLORTalker1.PreviousPoints;
                        newBalance = axMINOLORTalker1.NewPoints;
                    }
                }

                if ((int)returnValue == (int)RETURNCODES.OLLT_ERR_OK)
                {
                    method = "EndTransaction";
                    returnValue = (RETURNCODES)axMINOLORTalker1.EndTransaction();
                }
                // The error line adds amount and both balances. Format arguments 7 and 8 are the
                // code text and the step name, in that order.
                if ((int)returnValue != (int)RETURNCODES.OLLT_ERR_OK)
                {
                    ErrorMessage = axMINOLORTalker1.FailureDescription;
                    string line = "[Error] Form.WithDraw(\"{0}\", {1}, {2}, {3}, {4}) -> ResultCode = {5} ({7}), Description = \"{6}\" @Method: {8} OldBalance: {9}, NewBalance: {10}";
                    Log(string.Format(line, DalveTo.GetObscuredCardNumber(cardNumber), siteId, terminalId, transactionNumber, amount, (int)returnValue, ErrorMessage, ReturnCodeAsText(returnValue), method, oldBalance, newBalance));
                }
            }
            catch (Exception e)
            {
                // oldBalance and newBalance keep whatever they held when the exception was thrown,
                // which is 0 unless the send step had already filled them.
                returnValue = RETURNCODES.LORROLIO_ERR_EXCEPTION;
                ErrorMessage = e.Message;
                string line = "[Exception] Form.WithDraw(\"{0}\", {1}, {2}, {3}, ..) -> Message = \"{4}\" -> StackTrace = \"{5}\"";
                Log(string.Format(line, DalveTo.GetObscuredCardNumber(cardNumber), siteId, terminalId, transactionNumber, e.Message, e.StackTrace));
            }

            return returnValue;
        }
        /// <summary>
        /// Wired in the designer code but empty; both calls read the outcome from the control's
        /// properties right after SendTransaction returns.
        /// </summary>
        private void axMINOLORTalker1_TransactionComplete(object sender, EventArgs e)
        {
        }
    }
}
