/*
 * Wraps a gift card SOAP service so that a point-of-sale caller uses plain ints, longs and strings
 * instead of service types. Each public operation follows the same path: InitServiceClient builds
 * the database connection string once from the registry, reads the service URL from the database
 * and creates an HTTPS basic binding. The operation then fills an authentication header whose hash
 * is the SHA-1 of its request fields followed by the secret set through SecretKey. It calls the
 * service and returns the ResultCode as an int, copying card details into out parameters that
 * default to -1 or empty. Any exception is traced, stored for LastError and rethrown, and
 * SecretKey has to be called first so the hashes include the secret.
 */
using System;
using System.Diagnostics;
using System.Data.SqlClient;
using System.Runtime.InteropServices;
using System.ServiceModel;
using Microsoft.Win32;
using System.Security.Cryptography;
using System.Text;
using SolviNor.PrileRix;

namespace SolviNor
{
    /// <summary>
    /// Gives the class a fixed GUID for COM interop; it implements every member of ITCSCardClass1,
    /// and CalculateSHA1 is public as well but is not part of that interface.
    /// </summary>
    [Guid("76107F65-2358-475e-AE46-35FF8088BE2D")]
    public class OBDAVIOCardClass1 : ITCSCardClass1
    {
        /// <summary>
        /// Shared secret that ends the hash source of every operation; it is set only through
        /// SecretKey and kept for the life of the instance.
        /// </summary>
        private string secret;
        /// <summary>
        /// Message of the most recent exception caught in an operation; nothing clears it, so after
        /// a successful call it can still hold an earlier failure.
        /// </summary>
        private string lasterror;

        /// <summary>
        /// Lets a caller that caught an exception from an operation read its message afterwards.
        /// </summary>
        public string LastError
        {
            get { return lasterror; }
        }

        #region Functions & Procedures

        /// <summary>
        /// Must run before Check, WithDraw, Refill, RollBack, CardInfo or Activate, because each
        /// reads the field when it builds its header hash; a later call changes only the hashes
        /// built after it.
        /// </summary>
        public void SecretKey(string key)
        {
            this.secret = key;
        }

        /// <summary>
        /// Returns the SHA-1 digest of text as 40 uppercase hex characters with no separators;
        /// every operation uses it to fill the header's Hash.
        /// </summary>
        public string CalculateSHA1(string text)
        {
            //first convert the string to a byte array
            ASCIIEncoding encoding = new ASCIIEncoding();
            // ASCII encoding writes '?' for any character outside ASCII, so the digest is taken
            // over that replaced text.
            byte[] byteText = encoding.GetBytes(text);

            string hash;

            // The provider is disposed as soon as the single digest is computed.
            using (SHA1CryptoServiceProvider sha1 = new SHA1CryptoServiceProvider())
            {
                // BitConverter.ToString gives pairs joined by dashes, such as 3F-A0; removing the
                // dashes turns the 20 digest bytes into 40 hex digits, such as 3FA0.
                hash = BitConverter.ToString(sha1.ComputeHash(byteText)).Replace("-", "");
            }

            return hash;
        }

        #endregion

        #region Connection
        /// <summary>
        /// Static, so after the first successful initialization every instance in the process
        /// shares the formatted string and the registry is not read again.
        /// </summary>
        private static Boolean _IsConnectionStringInitialized = false;
        /// <summary>
        /// Template in which {0} takes the server and {1} the database; InitConnectionString
        /// overwrites it with the formatted result, which uses Windows authentication.
        /// </summary>
        private static string _ConnectionString = @"Data Source={0};Initial Catalog={1};Integrated Security=sspi;";

        /// <summary>
        /// Establish the internal connection string.
        /// </summary>
        private void InitConnectionString()
        {
            // Only the first call reads the registry; later calls skip straight to setting the
            // flag again.
            if (!_IsConnectionStringInitialized)
            {
                // Registry.GetValue returns the supplied default when the value name is missing,
                // so a missing Server leaves the data source empty, while Database has its own
                // fallback name in the next call.
                string server = (string)Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\ODBC\ODBC.INI\OpenStore", "Server", "");
                string database = (string)Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\ODBC\ODBC.INI\OpenStore", "Database", "OSTdb");
                // Formatting replaces the template, so it must happen only once; the flag below
                // keeps later calls from formatting the finished string again.
                _ConnectionString = String.Format(_ConnectionString, server, database);
            }
            _IsConnectionStringInitialized = true;
        }

        #endregion

        /// <summary>
        /// Initialize OBDAVIO Service. URL is set in the database table OSParam, key 'OBDAVIOServer'
        /// </summary>
        /// <param name="endPointAddress">Endpoint address.</param>
        /// <param name="binding">Basic http binding</param>
        private void InitServiceClient(TimeSpan SendTimeout, TimeSpan ReceiveTimeout, out EndpointAddress endPointAddress, out BasicHttpBinding binding)
        {
            // Has to run before the SqlConnection below so _ConnectionString holds the server and
            // database instead of the raw template.
            InitConnectionString();

            // These locals get their real values inside the try; if anything throws, the method
            // rethrows and neither is used.
            string endpointUrl = "";
            string sqlCmdText = "";

            try
            {
                // Retrieve the URL of the OBDAVIO Server web service from the database
                using (SqlConnection connection = new SqlConnection(_ConnectionString))
                {
                    // Opening first means an unreachable database throws into the catch below
                    // before any binding is created.
                    connection.Open();

                    // Default url
                    endpointUrl = @"https://pos.giftcard-service.example/v3";

                    // Define statement to fetch the OBDAVIO Server web service url
                    sqlCmdText = "SELECT ParamValue FROM dbo.OSParam WHERE ParamName = 'OBDAVIOServer'";

                    // Create the command
                    using (SqlCommand command = new SqlCommand(sqlCmdText, connection))
                    {
                        // Set command timeout
                        command.CommandTimeout = 60; // seconds
                        // If the query finds no row, the default URL set above stays in place.
                        using (SqlDataReader reader = command.ExecuteReader())
                        {
                            // When several rows match, each one overwrites the previous value, so
                            // the last row read wins.
                            while (reader.Read())
                            {
                                // A database NULL becomes an empty string through ToString, and
                                // that empty text is what the endpoint is then built from.
                                endpointUrl = reader[0].ToString();
                            }
                            // The using blocks dispose the reader and connection anyway; closing
                            // here only releases them a little earlier.
                            reader.Close();
                            connection.Close();
                        }
                    }
                }

                // Alter attributes on client basic http binding to comply with binding used by the Server
                binding = new BasicHttpBinding();
                binding.Name = "PointOfSaleSoap";
                binding.HostNameComparisonMode = HostNameComparisonMode.StrongWildcard;
                // Transport security makes WCF require an https address, so the URL stored in the
                // database must use that scheme for the client to work.
                binding.Security.Mode = BasicHttpSecurityMode.Transport;

                // Supplied by the caller; every operation in this class passes one minute for
                // sending and three minutes for receiving.
                binding.SendTimeout = SendTimeout;
                binding.ReceiveTimeout = ReceiveTimeout;

                // Opening and closing are limited to 15 seconds each, whatever the caller passes.
                binding.OpenTimeout = new TimeSpan(0, 0, 15);
                binding.CloseTimeout = new TimeSpan(0, 0, 15);
                // Replies larger than 5,242,880 bytes are rejected, and the buffer pool is capped
                // at the same size.
                binding.MaxReceivedMessageSize = 5242880;
                binding.MaxBufferPoolSize = 5242880;

                // Add some more settings to assign sufficient bufferlength for transferring data
                binding.ReaderQuotas.MaxDepth = 32;
                // Reader quotas allow strings as long as the message limit, arrays of up to 16384
                // elements, reads of 4096 bytes and nesting 32 levels deep.
                binding.ReaderQuotas.MaxStringContentLength = 5242880;
                binding.ReaderQuotas.MaxArrayLength = 16384;
                binding.ReaderQuotas.MaxBytesPerRead = 4096;
                binding.ReaderQuotas.MaxNameTableCharCount = 16384;

                //Initialize the endpointaddress for this client
                endPointAddress = new EndpointAddress(endpointUrl);

            }
            catch (Exception ex)
            {
                // Traces the message and, when there is one, a single level of inner exception,
                // then rethrows so the calling operation's own catch handles it.
                Trace.WriteLine(String.Format("Exception: {0}", ex.Message));
                if (ex.InnerException != null)
                {
                    Trace.WriteLine(String.Format(" -> Inner Exception: {0}", ex.InnerException.Message));
                }
                // Because the exception leaves the method here, the out parameters are never used
                // on this path.
                throw ex;
            }
        }


        #region Public door

        /// <summary>
        /// Check the status of a given gift card number. A card that is not in the registered state
        /// yields a status error.
        /// </summary>
        /// <param name="cardnum">The card number.</param>
        /// <param name="devID">Device identifier.</param>
        /// <param name="merchID">Merchant identifier.</param>
        /// <param name="OperID">Operator identifier.</param>
        /// <param name="reqID">Request id. Unique number for this card transaction.</param>
        /// <param name="verCode">Verification code.</param>
        /// <param name="amount">The amount.</param>
        /// <param name="status">The status code.</param>
        /// <param name="remark">A remark returned by the service.</param>
        /// <returns>The result code.</returns>
        public int Check(
            string cardnum,
            string devID,
            string merchID,
            string OperID,
            string reqID,
            string verCode,
            long amount,
            out int status,
            out string remark)
        {
            // Starting value only; a call that returns replaces it with the service's code, and a
            // failure leaves through the rethrow instead.
            ResultCode result = ResultCode.ServerError;
            Money pAmount = new Money();

            try
            {
                EndpointAddress endPointAddress;
                BasicHttpBinding binding;
                // A new binding, endpoint and client are built for every call, so apart from the
                // static connection string nothing is reused between operations.
                InitServiceClient(new TimeSpan(0, 1, 0), new TimeSpan(0, 3, 0), out endPointAddress, out binding);

                // Create interface to OBDAVIO ws
                GiftcardSoapClient giftCardclient = new GiftcardSoapClient(binding, endPointAddress);

                // Create message authentication header
                MessageAuthenticationHeader authHeader = new MessageAuthenticationHeader();
                // Create PointOfSaleIdentifier object
                authHeader.PointOfSale = new PointOfSaleIdentifier();
                // The device, merchant and operator IDs are sent in clear in the header and also
                // open the hash source, in merchant, device, operator order.
                authHeader.PointOfSale.DeviceID = devID;
                authHeader.PointOfSale.MerchantID = merchID;
                authHeader.PointOfSale.OperatorID = OperID;

                // Create amount
                pAmount.Amount = amount;
                pAmount.Currency = Currency.EUR;

                // Calculate and add the sha1 to the request
                string hashSrc = merchID + devID + OperID + reqID + cardnum + verCode + secret;
                // Example: merchID M1, devID D2, OperID O3, reqID R4, cardnum C5 and verCode V6
                // give the source M1D2O3R4C5V6 followed by the secret. CardInfo hashes the same
                // fields in the same order.
                authHeader.Hash = CalculateSHA1(hashSrc);

                // Place call for operation
                Card card;

                // The out argument of the call below replaces this object.
                card = new Card();

                // Check runs the service's card info operation; reqID is passed by ref, but any
                // change the service makes stays local because Check received reqID by value.
                result = giftCardclient.CardInfo(authHeader, ref reqID, cardnum, verCode, out status, out remark, out card);

                // Only a successful lookup is tested further; a failed one returns the service's
                // code and status unchanged.
                if (result == ResultCode.Success)
                {
                    // A card in any state other than Registered turns the result into StatusError,
                    // which the caller receives as 3, and status is overwritten with 221.
                    if (card.CardStatus != CardStatus.Registered)
                    {
                        result = ResultCode.StatusError;
                        status = 221;
                    }
                }

            }
            catch (Exception ex)
            {
                // Every operation records the message in lasterror before rethrowing, so a caller
                // that catches the exception can also read LastError.
                Trace.WriteLine(ex.Message);
                lasterror = ex.Message;
                throw ex;
            }

            // The cast follows the ResultCode order: Success 0, AccessError 1, CreditError 2,
            // StatusError 3, ServerError 4, ClientError 5.
            return (int)result; // Return the result code
        }

        /// <summary>
        /// Sends a withdrawal and flattens the card the service returns into out parameters; unlike
        /// Check, it returns the service's code whatever state the card is in.
        /// </summary>
        public int WithDraw(
            string cardnum,
            string devID,
            string merchID,
            string OperID,
            string reqID,
            string verCode,
            string receiptNumber,
            long amount,
            long totalamount,
            out int cardstatus,
            out string currency,
            out long credit,
            out long initialvalue,
            out long minvalue,
            out long maxvalue,
            out int transremaining,
            out int refillsremaining,
            out string expiredate,
            out int status,
            out string remark)
        {
            // Replaced by the service's out value; if the service returns no card, the null test
            // after the try leaves every detail at its default.
            Card card = new Card();
            ResultCode result = ResultCode.ServerError;

            // These are the values a caller sees for any detail the service leaves out: -1 for
            // numbers and empty text for strings. C# also requires every out parameter to be set
            // before a normal return.
            remark = "";
            status = -1;
            cardstatus = -1;
            currency = "";
            credit = -1;
            initialvalue = -1;
            minvalue = -1;
            maxvalue = -1;
            transremaining = -1;
            refillsremaining = -1;
            expiredate = "";

            try
            {
                EndpointAddress endPointAddress;
                BasicHttpBinding binding;
                InitServiceClient(new TimeSpan(0, 1, 0), new TimeSpan(0, 3, 0), out endPointAddress, out binding);

                // Create interface to OBDAVIO ws
                GiftcardSoapClient giftCardclient = new GiftcardSoapClient(binding, endPointAddress);

                MessageAuthenticationHeader authHeader = new MessageAuthenticationHeader();
                Money transamount = new Money();
                Money teamount = new Money();

                // Create PointOfSaleIdentifier object
                authHeader.PointOfSale = new PointOfSaleIdentifier();
                authHeader.PointOfSale.DeviceID = devID;
                authHeader.PointOfSale.MerchantID = merchID;
                authHeader.PointOfSale.OperatorID = OperID;

                // Create amount to be deducted from the card
                transamount.Amount = amount;
                transamount.Currency = Currency.EUR;
                // Set total expenditure
                teamount.Amount = totalamount;
                teamount.Currency = Currency.EUR;

                // Calculate and add the sha1 to the request
                string hashSrc = merchID + devID + OperID + reqID + cardnum + verCode + "EUR" + amount.ToString() + receiptNumber + secret;
                // The hash covers amount and receipt but not totalamount. Example: fields M1, D2,
                // O3, R4, C5 and V6 with amount 1250 and receipt RC7 give M1D2O3R4C5V6EUR1250RC7
                // followed by the secret.
                authHeader.Hash = CalculateSHA1(hashSrc);

                // Both the amount to take and the total spend are sent; reqID goes by ref, and any
                // change stays inside this method.
                result = giftCardclient.Withdraw(
                    authHeader,
                    ref reqID,
                    cardnum,
                    verCode,
                    transamount,
                    receiptNumber,
                    teamount,
                    out status,
                    out remark,
                    out card);
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message);
                lasterror = ex.Message;
                throw ex;
            }

            // Return the result parameters
            if (card != null)
            {
                // Each card field is copied only when present, and absent ones keep their
                // defaults. CardStatus becomes its enum index: Unknown 0, Registered 1, Active 2,
                // Deactivated 3, Suspended 4.
                if (card.CardStatus != null)
                    cardstatus = (int)card.CardStatus;

                if (card.Currency != null)
                    currency = card.Currency.ToString();

                // Credit and the three limits below are read through Value after the null test,
                // and each arrives as a long.
                if (card.Credit != null)
                    credit = card.Credit.Value;

                if (card.InitialValue != null)
                    initialvalue = card.InitialValue.Value;

                if (card.MinValue != null)
                    minvalue = card.MinValue.Value;

                if (card.MaxValue != null)
                    maxvalue = card.MaxValue.Value;

                // The transaction and refill counts are copied the same way, so -1 means the
                // service did not send them.
                if (card.TransactionsRemaining != null)
                    transremaining = card.TransactionsRemaining.Value;

                if (card.RefillsRemaining != null)
                    refillsremaining = card.RefillsRemaining.Value;

                // ToShortDateString uses the current culture, so the format of the date text
                // depends on the machine's regional settings.
                if (card.ExpireDate != null)
                    expiredate = card.ExpireDate.ToShortDateString();

            }

            // The card details above are filled whatever result came back, so a caller should
            // check the returned code before trusting them.
            return (int)result; // Return the result code
        }

        /// <summary>
        /// Calls the service's Rollback for the transaction given by originalreqID, with reqID
        /// identifying this request itself and comment sent along; the returned card is flattened
        /// as in WithDraw.
        /// </summary>
        public int RollBack(
            string cardnum,
            string devID,
            string merchID,
            string OperID,
            string reqID,
            string verCode,
            string originalreqID,
            string comment,
            out int cardstatus,
            out string currency,
            out long credit,
            out long initialvalue,
            out long minvalue,
            out long maxvalue,
            out int transremaining,
            out int refillsremaining,
            out string expiredate,
            out int status,
            out string remark)
        {

            // Overwritten by the service's code when the call returns; exceptions leave through
            // the rethrow.
            ResultCode result = ResultCode.ServerError;

            // Replaced by the out argument of the Rollback call.
            Card card = new Card();

            // Defaults the caller sees when the service returns no card or leaves a field out.
            remark = "";
            status = -1;
            cardstatus = -1;
            currency = "";
            credit = -1;
            initialvalue = -1;
            minvalue = -1;
            maxvalue = -1;
            transremaining = -1;
            refillsremaining = -1;
            expiredate = "";

            try
            {
                EndpointAddress endPointAddress;
                BasicHttpBinding binding;
                InitServiceClient(new TimeSpan(0, 1, 0), new TimeSpan(0, 3, 0), out endPointAddress, out binding);

                // Create interface to OBDAVIO ws
                GiftcardSoapClient giftCardclient = new GiftcardSoapClient(binding, endPointAddress);

                MessageAuthenticationHeader authHeader = new MessageAuthenticationHeader();

                // Create PointOfSaleIdentifier object
                authHeader.PointOfSale = new PointOfSaleIdentifier();
                authHeader.PointOfSale.DeviceID = devID;
                authHeader.PointOfSale.MerchantID = merchID;
                authHeader.PointOfSale.OperatorID = OperID;

                // Calculate and add the sha1 to the request
                string hashSrc = merchID + devID + OperID + reqID + cardnum + verCode + originalreqID + comment + secret;
                // RollBack hashes originalreqID and comment where WithDraw has currency, amount
                // and receipt: with original request R0, the source is M1D2O3R4C5V6R0, then the
                // comment text, then the secret.
                authHeader.Hash = CalculateSHA1(hashSrc);

                // Perform the operation
                result = giftCardclient.Rollback(authHeader, ref reqID, cardnum, verCode, originalreqID, comment, out status, out remark, out card);
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message);
                lasterror = ex.Message;
                throw ex;
            }

            // Same copying as in WithDraw: only the fields the service supplied replace the
            // defaults.
            if (card != null)
            {
                if (card.CardStatus != null)
                    cardstatus = (int)card.CardStatus;

                if (card.Currency != null)
                    currency = card.Currency.ToString();

                if (card.Credit != null)
                    credit = card.Credit.Value;

                if (card.InitialValue != null)
                    initialvalue = card.InitialValue.Value;

                if (card.MinValue != null)
                    minvalue = card.MinValue.Value;

                if (card.MaxValue != null)
                    maxvalue = card.MaxValue.Value;

                if (card.TransactionsRemaining != null)
                    transremaining = card.TransactionsRemaining.Value;

                if (card.RefillsRemaining != null)
                    refillsremaining = card.RefillsRemaining.Value;

                // The date text follows the current culture, as in the other operations.
                if (card.ExpireDate != null)
                    expiredate = card.ExpireDate.ToShortDateString();

            }

            // Returns the service's code for the rollback as an int.
            return (int)result; // Return the result code
        }

        /// <summary>
        /// Loads amount onto the card and sends a credit flag derived from cc; the returned card is
        /// flattened into the out parameters.
        /// </summary>
        public int Refill(
            string cardnum,
            string devID,
            string merchID,
            string OperID,
            string reqID,
            string verCode,
            string receiptNumber,
            int cc,
            long amount,
            out int cardstatus,
            out string currency,
            out long credit,
            out long initialvalue,
            out long minvalue,
            out long maxvalue,
            out int transremaining,
            out int refillsremaining,
            out string expiredate,
            out int status,
            out string remark)
        {
            // Overwritten by the service's code when the Refill call returns.
            ResultCode result = ResultCode.ServerError;
            // Replaced by the out argument of the Refill call.
            Card card = new Card();
            // Defaults remain for anything the service does not send back.
            remark = "";
            status = -1;
            cardstatus = -1;
            currency = "";
            credit = -1;
            initialvalue = -1;
            minvalue = -1;
            maxvalue = -1;
            transremaining = -1;
            refillsremaining = -1;
            expiredate = "";
            // Zero gives false and any other value gives true, so the nullable always has a value
            // here; for example cc = 2 sends true.
            bool? isCredit = cc == 0 ? false : true;

            try
            {
                EndpointAddress endPointAddress;
                BasicHttpBinding binding;
                InitServiceClient(new TimeSpan(0, 1, 0), new TimeSpan(0, 3, 0), out endPointAddress, out binding);

                // Create interface to OBDAVIO ws
                GiftcardSoapClient giftCardclient = new GiftcardSoapClient(binding, endPointAddress);

                MessageAuthenticationHeader authHeader = new MessageAuthenticationHeader();
                Money pAmount = new Money();

                // Create PointOfSaleIdentifier object
                authHeader.PointOfSale = new PointOfSaleIdentifier();
                authHeader.PointOfSale.DeviceID = devID;
                authHeader.PointOfSale.MerchantID = merchID;
                authHeader.PointOfSale.OperatorID = OperID;

                // Create amount to be loaded onto the card
                pAmount.Amount = amount;
                pAmount.Currency = Currency.EUR;

                // Calculate and add the sha1 to the request
                string hashSrc = merchID + devID + OperID + reqID + cardnum + verCode + "EUR" + amount.ToString() + receiptNumber + (isCredit.GetValueOrDefault() && isCredit.HasValue ? "True" : "False") + secret;
                // The flag is written as True or False. Example: fields M1 to V6, amount 500,
                // receipt RC7 and cc 1 give M1D2O3R4C5V6EUR500RC7True followed by the secret.
                // Activate builds the identical string.
                authHeader.Hash = CalculateSHA1(hashSrc);

                // Place call for operation
                result = giftCardclient.Refill(authHeader, ref reqID, cardnum, verCode, pAmount, receiptNumber, isCredit, out status, out remark, out card);
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message);
                lasterror = ex.Message;
                throw ex;
            }

            // Card details are copied only for fields the service filled in.
            if (card != null)
            {
                if (card.CardStatus != null)
                    cardstatus = (int)card.CardStatus;

                if (card.Currency != null)
                    currency = card.Currency.ToString();

                if (card.Credit != null)
                    credit = card.Credit.Value;

                if (card.InitialValue != null)
                    initialvalue = card.InitialValue.Value;

                if (card.MinValue != null)
                    minvalue = card.MinValue.Value;

                if (card.MaxValue != null)
                    maxvalue = card.MaxValue.Value;

                if (card.TransactionsRemaining != null)
                    transremaining = card.TransactionsRemaining.Value;

                if (card.RefillsRemaining != null)
                    refillsremaining = card.RefillsRemaining.Value;

                // Date text follows the current culture's short date format.
                if (card.ExpireDate != null)
                    expiredate = card.ExpireDate.ToShortDateString();

            }

            // Returns the service's code for the refill as an int.
            return (int)result; // Return the result code
        }

        /// <summary>
        /// Runs the same card lookup as Check but without the Registered test, returning the
        /// service's code as it is together with all card details.
        /// </summary>
        public int CardInfo(
            string cardnum,
            string devID,
            string merchID,
            string OperID,
            string reqID,
            string verCode,
            out int cardstatus,
            out string currency,
            out long credit,
            out long initialvalue,
            out long minvalue,
            out long maxvalue,
            out int transremaining,
            out int refillsremaining,
            out string expiredate,
            out int status,
            out string remark)
        {
            // Overwritten by the service's code when the lookup returns.
            ResultCode result = ResultCode.ServerError;
            // Replaced by the out argument of the lookup call.
            Card card = new Card();
            // Defaults for the caller when the service returns no card or leaves fields out.
            remark = "";
            status = -1;
            cardstatus = -1;
            currency = "";
            credit = -1;
            initialvalue = -1;
            minvalue = -1;
            maxvalue = -1;
            transremaining = -1;
            refillsremaining = -1;
            expiredate = "";

            try
            {
                EndpointAddress endPointAddress;
                BasicHttpBinding binding;
                InitServiceClient(new TimeSpan(0, 1, 0), new TimeSpan(0, 3, 0), out endPointAddress, out binding);

                // Create interface to OBDAVIO ws
                GiftcardSoapClient giftCardclient = new GiftcardSoapClient(binding, endPointAddress);

                MessageAuthenticationHeader authHeader = new MessageAuthenticationHeader();

                // Create PointOfSaleIdentifier object
                authHeader.PointOfSale = new PointOfSaleIdentifier();
                authHeader.PointOfSale.DeviceID = devID;
                authHeader.PointOfSale.MerchantID = merchID;
                authHeader.PointOfSale.OperatorID = OperID;

                // Calculate and add the sha1 to the request
                string hashSrc = merchID + devID + OperID + reqID + cardnum + verCode + secret;
                // Same fields and order as the Check hash, because the same service operation is
                // called.
                authHeader.Hash = CalculateSHA1(hashSrc);

                // Place call for operation
                result = giftCardclient.CardInfo(authHeader, ref reqID, cardnum, verCode, out status, out remark, out card);
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message);
                lasterror = ex.Message;
                throw ex;
            }

            // Only the fields the service supplied replace the defaults set at the top.
            if (card != null)
            {
                if (card.CardStatus != null)
                    cardstatus = (int)card.CardStatus;

                if (card.Currency != null)
                    currency = card.Currency.ToString();

                if (card.Credit != null)
                    credit = card.Credit.Value;

                if (card.InitialValue != null)
                    initialvalue = card.InitialValue.Value;

                if (card.MinValue != null)
                    minvalue = card.MinValue.Value;

                if (card.MaxValue != null)
                    maxvalue = card.MaxValue.Value;

                if (card.TransactionsRemaining != null)
                    transremaining = card.TransactionsRemaining.Value;

                if (card.RefillsRemaining != null)
                    refillsremaining = card.RefillsRemaining.Value;

                // The date text depends on the machine's regional settings.
                if (card.ExpireDate != null)
                    expiredate = card.ExpireDate.ToShortDateString();
            }

            // Unlike Check, a card that is not Registered still comes back with the service's own
            // code.
            return (int)result; // Return the result code
        }

        /// <summary>
        /// Sends the activation with an amount and credit flag; built like Refill apart from the
        /// operation called, so the hash fields and their order are the same.
        /// </summary>
        public int Activate(
            string cardnum,
            string devID,
            string merchID,
            string OperID,
            string reqID,
            string verCode,
            string receiptNumber,
            int cc,
            long amount,
            out int cardstatus,
            out string currency,
            out long credit,
            out long initialvalue,
            out long minvalue,
            out long maxvalue,
            out int transremaining,
            out int refillsremaining,
            out string expiredate,
            out int status,
            out string remark)
        {
            // Replaced by the out argument of the Activate call.
            Card card = new Card();
            // Overwritten by the service's code when Activate returns.
            ResultCode result = ResultCode.ServerError;
            // Defaults kept for any detail the service does not supply.
            remark = "";
            status = -1;
            cardstatus = -1;
            currency = "";
            credit = -1;
            initialvalue = -1;
            minvalue = -1;
            maxvalue = -1;
            transremaining = -1;
            refillsremaining = -1;
            expiredate = "";
            // Nonzero cc means true and zero means false, the same rule Refill uses.
            bool? isCredit = cc == 0 ? false : true;

            try
            {
                EndpointAddress endPointAddress;
                BasicHttpBinding binding;
                InitServiceClient(new TimeSpan(0, 1, 0), new TimeSpan(0, 3, 0), out endPointAddress, out binding);

                // Create interface to OBDAVIO ws
                GiftcardSoapClient giftCardclient = new GiftcardSoapClient(binding, endPointAddress);

                MessageAuthenticationHeader authHeader = new MessageAuthenticationHeader();
                Money pAmount = new Money();

                // Create PointOfSaleIdentifier object
                authHeader.PointOfSale = new PointOfSaleIdentifier();
                authHeader.PointOfSale.DeviceID = devID;
                authHeader.PointOfSale.MerchantID = merchID;
                authHeader.PointOfSale.OperatorID = OperID;

                // Create amount to be loaded onto the card
                pAmount.Amount = amount;
                pAmount.Currency = Currency.EUR;

                // Calculate and add the sha1 to the request
                string hashSrc = merchID + devID + OperID + reqID + cardnum + verCode + "EUR" + amount.ToString() + receiptNumber + (isCredit.GetValueOrDefault() && isCredit.HasValue ? "True" : "False") + secret;
                // The hash source ends with the amount, receipt, True or False, and then the
                // secret, exactly as in Refill.
                authHeader.Hash = CalculateSHA1(hashSrc);

                // Place call for operation
                result = giftCardclient.Activate(authHeader, ref reqID, cardnum, verCode, pAmount, receiptNumber, isCredit, out status, out remark, out card);
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message);
                lasterror = ex.Message;
                throw ex;
            }

            // The returned card is flattened the same way as in the other operations.
            if (card != null)
            {
                if (card.CardStatus != null)
                    cardstatus = (int)card.CardStatus;

                if (card.Currency != null)
                    currency = card.Currency.ToString();

                if (card.Credit != null)
                    credit = card.Credit.Value;

                if (card.InitialValue != null)
                    initialvalue = card.InitialValue.Value;

                if (card.MinValue != null)
                    minvalue = card.MinValue.Value;

                if (card.MaxValue != null)
                    maxvalue = card.MaxValue.Value;

                if (card.TransactionsRemaining != null)
                    transremaining = card.TransactionsRemaining.Value;

                if (card.RefillsRemaining != null)
                    refillsremaining = card.RefillsRemaining.Value;

                // Short date text in the current culture, or empty when no date was returned.
                if (card.ExpireDate != null)
                    expiredate = card.ExpireDate.ToShortDateString();
            }

            // Returns the service's code for the activation as an int.
            return (int)result; // Return the result code
        }
        #endregion
    }

    /// <summary>
    /// Fixed GUID for the COM interface that the card class implements.
    /// </summary>
    [Guid("70A01289-9075-44f4-A8D3-19FF4F89C9B1")]
    public interface ITCSCardClass1
    {
        /// <summary>
        /// Sets the secret used in every hash; call it before any operation.
        /// </summary>
        void SecretKey(string key);
        /// <summary>
        /// Message of the last exception an operation caught and rethrew.
        /// </summary>
        string LastError { get; }
        /// <summary>
        /// Returns the code as an int; status becomes 221 with StatusError when a card that was
        /// found is not Registered.
        /// </summary>
        int Check(
                string cardnum,
                string devID,
                string merchID,
                string OperID,
                string reqID,
                string verCode,
                long amount,
                out int status,
                out string remark);
        /// <summary>
        /// Out values stay -1 or empty unless the service's card supplies them.
        /// </summary>
        int WithDraw(
                string cardnum,
                string devID,
                string merchID,
                string OperID,
                string reqID,
                string verCode,
                string receiptNumber,
                long amount,
                long totalamount,
                out int cardstatus,
                out string currency,
                out long credit,
                out long initialvalue,
                out long minvalue,
                out long maxvalue,
                out int transremaining,
                out int refillsremaining,
                out string expiredate,
                out int status,
                out string remark);
        /// <summary>
        /// cc of zero sends false as the credit flag, and any other value sends true.
        /// </summary>
        int Refill(
                string cardnum,
                string devID,
                string merchID,
                string OperID,
                string reqID,
                string verCode,
                string receiptNumber,
                int cc,
                long amount,
                out int cardstatus,
                out string currency,
                out long credit,
                out long initialvalue,
                out long minvalue,
                out long maxvalue,
                out int transremaining,
                out int refillsremaining,
                out string expiredate,
                out int status,
                out string remark);
        /// <summary>
        /// originalreqID and comment are both sent and included in the hash.
        /// </summary>
        int RollBack(
                string cardnum,
                string devID,
                string merchID,
                string OperID,
                string reqID,
                string verCode,
                string originalreqID,
                string comment,
                out int cardstatus,
                out string currency,
                out long credit,
                out long initialvalue,
                out long minvalue,
                out long maxvalue,
                out int transremaining,
                out int refillsremaining,
                out string expiredate,
                out int status,
                out string remark);
        /// <summary>
        /// Gives the same card details as the other operations without changing the card.
        /// </summary>
        int CardInfo(
                string cardnum,
                string devID,
                string merchID,
                string OperID,
                string reqID,
                string verCode,
                out int cardstatus,
                out string currency,
                out long credit,
                out long initialvalue,
                out long minvalue,
                out long maxvalue,
                out int transremaining,
                out int refillsremaining,
                out string expiredate,
                out int status,
                out string remark);
        /// <summary>
        /// Takes the same arguments as Refill and hashes them in the same order.
        /// </summary>
        int Activate(
                string cardnum,
                string devID,
                string merchID,
                string OperID,
                string reqID,
                string verCode,
                string receiptNumber,
                int cc,
                long amount,
                out int cardstatus,
                out string currency,
                out long credit,
                out long initialvalue,
                out long minvalue,
                out long maxvalue,
                out int transremaining,
                out int refillsremaining,
                out string expiredate,
                out int status,
                out string remark);
    }
}
