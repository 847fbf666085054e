/*
 * Implements the gift-card operations as a thin client over a SOAP gift-card service. Each public
 * method builds its own BasicHttpBinding, where an https URL switches on transport security, and
 * fills an Authenticate with the given credentials. It then calls the service and returns the
 * service's integer result code, or -1 when no call gave a result. The service's text, or the
 * exception message, goes to sResult. Amounts cross this class as decimal strings and reach the
 * service as whole cents. When an activation, purchase, refund or reload request fails,
 * CancelTransactionByRefPos asks the service to cancel by refpos; if that is not confirmed, it
 * records the failure through a SQL stored procedure.
 */
using System;
using System.Runtime.InteropServices;
using System.IO;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using RalnoRio.ValriLixNameSpace;
using System.Xml;
using System.Xml.Serialization;


namespace ValriLix
{
	/// <summary>
	/// The class has no fields, so each call depends only on its own arguments.
	/// </summary>
	[Guid("7A1CD65E-9BAD-443E-B694-AA565C9B3207")]
	public class LIAB : ILIAB
	{
		/// <summary>
		/// Reads a card with one GetCard call and turns the reply into flags and two-decimal
		/// strings. Balance and business-rule limits arrive in cents and are divided by 100 before
		/// formatting.
		/// </summary>
		public int CheckCard(string url, string username, string password, string cardnumber, out bool isactivated, out bool hasPIN, out bool PINisNumeric, out string value, out string ActivateMinValue, out string ActivateMaxValue, out string PurchaseMinValue, out string PurchaseMaxValue, out string BrandDesc, out string sResult)
		{
			// These defaults are what the caller sees when GetCard throws or returns no card: not
			// activated, balance "0.00", no PIN, and a numeric PIN.
			isactivated = false;
			value = "0.00";
			sResult = "";
			BrandDesc = "";
			hasPIN = false;
			PINisNumeric = true;
			Log("", "==== CHECKCARD ==========");
			Log("", String.Format("Connect to valrilix {0}, {1}", url, username));
			System.ServiceModel.BasicHttpBinding basicHttpBinding = new System.ServiceModel.BasicHttpBinding();
			// Only the receive timeout is set to 15 seconds here; the open and send timeouts keep
			// the binding defaults.
			basicHttpBinding.ReceiveTimeout = new TimeSpan(0, 0, 15);
			if (url.ToLower().IndexOf("https") == 0)
			{
				basicHttpBinding.Security.Mode = System.ServiceModel.BasicHttpSecurityMode.Transport;
			}

			var endpointAddress = new System.ServiceModel.EndpointAddress(url);
			GiftCard giftCard = null;
			Authenticate authenticate = new Authenticate();
			var soap_client = new giftcard_6_4SoapClient(basicHttpBinding, endpointAddress);

			authenticate.UserName = username;
			authenticate.Password = password;

			int result = -1;
			try
			{
				string details;
				int result_code;
				Receipt receipt = null;
				// Only the card number is sent; the four empty strings and the null receipt leave
				// the other lookup inputs blank. details and result_code are received but not
				// passed to the caller.
				result = soap_client.GetCard(authenticate, cardnumber, String.Empty, String.Empty, String.Empty, String.Empty, ref receipt, out sResult, out giftCard, out details, out result_code);
				Log("", String.Format("GetCard result ({0}) {1}", result, sResult));
			}
			catch (Exception e)
			{
				// A fault here leaves result at -1 and giftCard null, so every output except
				// sResult keeps its default.
				sResult = e.Message;
				Log(String.Format("GetCard exception {0}", e.Message));
			}
			// isactivated follows only a zero GetCard result; any nonzero service code reads as
			// not activated.
			if (result == 0)
			{
				isactivated = true;
			}

			if (giftCard != null  && giftCard.Balance != 0)
			{
				// Balance is in cents: 1250 becomes 12.5m, and "F" with invariant number info
				// formats it as "12.50", with two decimals and a dot.
				decimal valueD = (decimal)giftCard.Balance / 100;
				value = valueD.ToString("F", System.Globalization.NumberFormatInfo.InvariantInfo);
			}

			ActivateMinValue = "0.00";
			ActivateMaxValue = "0.00";
			PurchaseMinValue = "0.00";
			PurchaseMaxValue = "0.00";

			if (giftCard != null)
			{
				hasPIN = giftCard.SecurityCodeIsRequired;
				PINisNumeric = giftCard.SecurityCodeIsNumeric;
				BrandDesc = giftCard.BrandName;
			}

			if (giftCard != null && giftCard.BusinessRules != null)
			{
				// Each limit arrives as a string of cents, so "500" gives "5.00"; a null or empty
				// limit stays "0.00". This conversion runs outside the try, so a non-numeric
				// string throws from Convert.ToInt64 to the caller of CheckCard.
				if (giftCard.BusinessRules.ActivateValueMin != null && giftCard.BusinessRules.ActivateValueMin != "")
				{
					long ActivateValueMin = System.Convert.ToInt64(giftCard.BusinessRules.ActivateValueMin);
					decimal valueD = (decimal)ActivateValueMin / 100;
					ActivateMinValue = valueD.ToString("F", System.Globalization.NumberFormatInfo.InvariantInfo);
				}
				if (giftCard.BusinessRules.ActivateValueMax != null && giftCard.BusinessRules.ActivateValueMax != "")
				{
					long ActivateValueMax = System.Convert.ToInt64(giftCard.BusinessRules.ActivateValueMax);
					decimal valueD = (decimal)ActivateValueMax / 100;
					ActivateMaxValue = valueD.ToString("F", System.Globalization.NumberFormatInfo.InvariantInfo);
				}
				if (giftCard.BusinessRules.PurchaseValueMin != null && giftCard.BusinessRules.PurchaseValueMin != "")
				{
					long PurchaseValueMin = System.Convert.ToInt64(giftCard.BusinessRules.PurchaseValueMin);
					decimal valueD = (decimal)PurchaseValueMin / 100;
					PurchaseMinValue = valueD.ToString("F", System.Globalization.NumberFormatInfo.InvariantInfo);
				}
				if (giftCard.BusinessRules.PurchaseValueMax != null && giftCard.BusinessRules.PurchaseValueMax != "")
				{
					long PurchaseValueMax = System.Convert.ToInt64(giftCard.BusinessRules.PurchaseValueMax);
					decimal valueD = (decimal)PurchaseValueMax / 100;
					PurchaseMaxValue = valueD.ToString("F", System.Globalization.NumberFormatInfo.InvariantInfo);
				}
			}

			// Returns the raw GetCard code, or -1 when the call threw.
			return result;
		}

		/// <summary>
		/// Finds the customer behind a card number and reports the first card's id as clientNumber.
		/// With a secret key, the service can flag a refused payment token through rejected.
		/// </summary>
		public int GetCustomer(string url, string username, string password, string cardnumber, out string clientNumber, out string sResult, string secretKey, out bool rejected)
		{
			sResult = "";
			clientNumber = "";
			rejected = false;

            Log("", "==== GetCustomer ==========");
            Log("", String.Format("Connect to valrilix {0}, {1}", url, username));
            System.ServiceModel.BasicHttpBinding basicHttpBinding = new System.ServiceModel.BasicHttpBinding();
            basicHttpBinding.ReceiveTimeout = new TimeSpan(0, 0, 15);
            if (url.ToLower().IndexOf("https") == 0)
            {
                basicHttpBinding.Security.Mode = System.ServiceModel.BasicHttpSecurityMode.Transport;
            }

            var endpointAddress = new System.ServiceModel.EndpointAddress(url);
			Authenticate authenticate = new Authenticate();
			var soap_client = new giftcard_6_4SoapClient(basicHttpBinding, endpointAddress);

			authenticate.UserName = username;
			authenticate.Password = password;

			// A non-blank secretKey goes to the service as the only ExtraInfo entry, keyed
			// "OK.SecretKey"; a null or whitespace key sends none.
			if (!string.IsNullOrWhiteSpace(secretKey))
			{
				var extraInfo = new ExtraInfo();
				extraInfo.Key = @"OK.SecretKey";
				extraInfo.Value = secretKey;
				authenticate.ExtraInfos = new[] { extraInfo };
			}

			int result = -1;
			GiftcardCustomerDetails customerDetails = null;
			try
			{
				// The card number is passed as the second lookup argument; the first is left
				// empty.
				result = soap_client.GetCustomer(authenticate, String.Empty, cardnumber, out sResult, out customerDetails);
				Log("", String.Format("GetCustomer result ({0}) {1}", result, sResult));
			}
			catch (Exception e)
			{
				sResult = e.Message;
				Log(String.Format("GetCustomer exception {0}", e.Message));
			}
			// Only the first ExtraInfos entry is checked, and customerDetails is dereferenced only when result
			// is 0.
			if (result == 0 && customerDetails.ExtraInfos != null && customerDetails.ExtraInfos[0].Key == "paymentTokenAccepted" && customerDetails.ExtraInfos[0].Value != "true")
			{
				// A refused token returns before clientNumber is set, so the caller sees result 0,
				// rejected true and an empty clientNumber.
				rejected = true;
                return result;
            }

            if (result == 0 && customerDetails.Cards != null && customerDetails.Cards.Count() > 0)
			{
				// Only the first card's CardId is reported, even when the customer has several.
				clientNumber = customerDetails.Cards[0].CardId;
			}

			return result;
		}

		/// <summary>
		/// Activates a card with amount converted to cents. The outer try covers building the
		/// client and parsing amount and transactiontime; those failures return -1 without a
		/// cancel. Only a failure of the ActivateCard SOAP call itself triggers
		/// CancelTransactionByRefPos.
		/// </summary>
		public int ActivateCard(string url, string username, string password, string cardnumber, string amount,
			string transactiontime, int operatorid, string clientref, long refpos, out string sResult)
		{
			int result = -1;
			int result_code = -1;
			long CardValue = 0;
			sResult = "";

			Log("", "==== ACTIVATECARD ==========");
			Log("", String.Format("Connect to valrilix {0}, {1}", url, username));

			try
			{
				System.ServiceModel.BasicHttpBinding basicHttpBinding = new System.ServiceModel.BasicHttpBinding();
				basicHttpBinding.ReceiveTimeout = new TimeSpan(0, 0, 15);
				if (url.ToLower().IndexOf("https") == 0)
				{
					basicHttpBinding.Security.Mode = System.ServiceModel.BasicHttpSecurityMode.Transport;
				}

				var endpointAddress = new System.ServiceModel.EndpointAddress(url);
				Authenticate authenticate = new Authenticate();
				var soap_client = new giftcard_6_4SoapClient(basicHttpBinding, endpointAddress);

				authenticate.UserName = username;
				authenticate.Password = password;
				// The cast truncates below a cent: "10.005" gives 1000 cents.
				CardValue = (long)(decimal.Parse(amount, System.Globalization.CultureInfo.InvariantCulture) * 100);

				long DeliveredBenefitValue;
				long GiftCardAccountBalance;
				long BenefitAccountBalance;
				string CardId;
				BusinessRules businessRules;
				DateTime psv_expiredate;
				GiftcardBenefitVoucher[] giftcardVouchers;
				string result_text;

				TransactionHeader transactionHeader = new TransactionHeader();
				BusinessRules verzendopties = new BusinessRules();
				POSSpecifications posspec = new POSSpecifications();

				// DateTime.Parse uses the current culture, so transactiontime must be in a form
				// that culture accepts. A bad string throws to the outer catch before anything is
				// sent.
				transactionHeader.TransactionTime = DateTime.Parse(transactiontime);
				transactionHeader.OperatorId = operatorid;
				transactionHeader.ClientReference = clientref;
				// refpos is also the key CancelTransactionByRefPos uses to undo this transaction.
				transactionHeader.RefPos = refpos;

				try
				{
					soap_client.ActivateCard(authenticate, transactionHeader, String.Empty, cardnumber, String.Empty, CardValue,
						String.Empty, String.Empty, String.Empty, String.Empty, String.Empty, String.Empty, String.Empty, posspec, null,
						out result_code, out sResult, out DeliveredBenefitValue, out GiftCardAccountBalance, out BenefitAccountBalance, out CardId, out businessRules, out psv_expiredate, out giftcardVouchers, out result_text);

					// The result comes from the result_code out-parameter, not the call's return
					// value; balances, vouchers and result_text are discarded.
					result = result_code;
				}
				catch (Exception e)
				{
					// CancelTransactionByRefPos catches its own errors, so this path still returns
					// -1 with the original exception message.
					CancelTransactionByRefPos(refpos, url, username, password, clientref, cardnumber);
					sResult = e.Message;
					Log(String.Format("sog.ActivateCard exception {0}", e.Message));
				}
			}
			catch (Exception e)
			{
				sResult = e.Message;
				Log(String.Format("ActivateCard exception {0}", e.Message));
			}
			return result;
		}

		/// <summary>
		/// Has two modes. Without a secretKey, GetCard must succeed with a balance covering the
		/// amount and GetCardActions must allow a purchase before the purchase is sent. With a key,
		/// both checks are skipped and the purchase is sent directly. In that mode a 701 or -1
		/// reply also triggers a cancel.
		/// </summary>
		public int Purchase(string url, string username, string password, string cardnumber, string amount, string PIN,
			long sequence, string transactiontime, int operatorid, string clientref, long refpos, out string sResult, string secretKey, string xmlreceipt)
		{
			int result = -1;
			long CardValue = 0;
			sResult = "";

			Log("", "==== PURCHASE ==========");
			Log("", String.Format("Connect to valrilix {0}, {1}", url, username));
			try
			{
				System.ServiceModel.BasicHttpBinding basicHttpBinding = new System.ServiceModel.BasicHttpBinding();
				basicHttpBinding.ReceiveTimeout = new TimeSpan(0, 0, 15);
                // Unlike the other operations, Purchase sets all three timeouts, not only the
                // receive timeout.
                basicHttpBinding.OpenTimeout = new TimeSpan(0, 0, 15);
                basicHttpBinding.SendTimeout = new TimeSpan(0, 0, 15);
				
                // Card numbers that start with "262" get 90-second timeouts instead of 15.
                if (cardnumber.StartsWith("262"))
				{
					basicHttpBinding.ReceiveTimeout = new TimeSpan(0, 0, 90);
					basicHttpBinding.OpenTimeout = new TimeSpan(0, 0, 90);
					basicHttpBinding.SendTimeout = new TimeSpan(0, 0, 90);
				}
				if (url.ToLower().IndexOf("https") == 0)
				{
					basicHttpBinding.Security.Mode = System.ServiceModel.BasicHttpSecurityMode.Transport;
				}

				var endpointAddress = new System.ServiceModel.EndpointAddress(url);
				GiftCard giftCard = null;
				Authenticate authenticate = new Authenticate();
				var soap_client = new giftcard_6_4SoapClient(basicHttpBinding, endpointAddress);

				authenticate.UserName = username;
				authenticate.Password = password;

				// mustcontinue marks secret-key mode. In that mode result stays -1 until the
				// Purchase call sets it, because GetCard and GetCardActions never run.
				bool mustcontinue = false;
				if (!string.IsNullOrWhiteSpace(secretKey))
				{
					var extraInfo = new ExtraInfo();
					extraInfo.Key = @"OK.SecretKey";
					extraInfo.Value = secretKey;
					authenticate.ExtraInfos = new[] { extraInfo };
					mustcontinue = true;
				}

				Receipt receipt = null;
				// A non-empty xmlreceipt is deserialized into the Receipt sent with the purchase,
				// with DTDs ignored and no external resolver. Its currency is then set to EUR
				// whatever the XML held. A null xmlreceipt throws here and ends in the outer catch
				// with -1.
				if (xmlreceipt.Length > 0)
				{
					XmlSerializer serializer = new XmlSerializer(typeof(Receipt));
					StringReader rdr = new StringReader(xmlreceipt);
					XmlReaderSettings readerSettings = new XmlReaderSettings();
					readerSettings.DtdProcessing = DtdProcessing.Ignore;
					readerSettings.XmlResolver = null;
					receipt = (Receipt)serializer.Deserialize(XmlReader.Create(rdr, readerSettings));
					receipt.Currency = Currency.EUR;
				}

				// For example, "7.25" becomes 725 cents, the same unit as giftCard.Balance in the
				// check below.
				CardValue = (long)(decimal.Parse(amount, System.Globalization.CultureInfo.InvariantCulture) * 100);

				if (!mustcontinue)
				{
					// The receipt is passed by ref, so GetCard may replace it before Purchase
					// sends it.
					result = soap_client.GetCard(authenticate, cardnumber, String.Empty, String.Empty, String.Empty, String.Empty, ref receipt, out sResult, out giftCard, out _, out _);
				}

				// Example: a balance of 500 with amount "7.25" (725 cents) fails this test and
				// falls to the "Not enough balance" branch.
				if (mustcontinue || (result == 0 && giftCard.Balance >= CardValue))
				{
					result = -1;
					GiftcardCardActions giftcardCardActions = new GiftcardCardActions();
					if (!mustcontinue)
					{
						result = soap_client.GetCardActions(authenticate, cardnumber, out sResult, out giftcardCardActions);
					}

					if (mustcontinue || result == 0)
					{
						// PurchaseAllowed is read only when GetCardActions ran; a refusal returns
						// -1 with "Purchase not allowed".
						if (!mustcontinue && !giftcardCardActions.PurchaseAllowed)
						{
							result = -1;
							sResult = "Purchase not allowed";
						}
						else
						{
							result = -1;
							TransactionHeader transactionHeader = new TransactionHeader();
							BusinessRules businessRules = new BusinessRules();

							transactionHeader.TransactionTime = DateTime.Parse(transactiontime);
							transactionHeader.OperatorId = operatorid;
							transactionHeader.ClientReference = clientref;
							transactionHeader.RefPos = refpos;
							// Of the operations here, only Purchase sends the caller's sequence
							// number in its header.
							transactionHeader.SequenceNumber = sequence;
							
							try
							{
								string webtext;
								long PaymentValue;
								long BalanceGiftCard;
								long BalanceBenefit;

								// cardnumber is passed by ref, so any value the service writes
								// back is the one a later cancel uses.
								result = soap_client.Purchase(authenticate, transactionHeader, String.Empty, PIN, CardValue, "EUR", String.Empty, String.Empty, String.Empty, String.Empty, String.Empty, String.Empty, String.Empty, String.Empty, String.Empty, ref cardnumber, ref receipt, out sResult, out PaymentValue, out BalanceGiftCard, out BalanceBenefit, out webtext, out businessRules);
								// With a secret key, a 701 or -1 reply also triggers a cancel;
								// without a key only an exception does. The reply code is still
								// returned unchanged.
								if (!string.IsNullOrWhiteSpace(secretKey) && (result == 701 || result == -1))
								{
									CancelTransactionByRefPos(refpos, url, username, password, clientref, cardnumber);
								}
							}
							catch (Exception e)
							{
								// Cancel runs before sResult is overwritten with the exception
								// message; result keeps the -1 set just before the call.
								CancelTransactionByRefPos(refpos, url, username, password, clientref, cardnumber);
								sResult = e.Message;
								Log(String.Format("sog.Purchase exception {0}", e.Message));
							}
						}
					}
				}
				else if (result == 0 && giftCard.Balance < CardValue)
				{
					result = -1;
					sResult = "Not enough balance";
				}
			}
			catch (Exception e)
			{
				sResult = e.Message;
				Log(String.Format("Purchase exception {0}", e.Message));
			}
			return result;
		}
		
		/// <summary>
		/// Refunds amount in cents after GetCard succeeds with a balance that covers it and
		/// GetCardActions allows refunds. A refusal returns -1, and sResult keeps the text from
		/// GetCardActions. Refund and Reload write no log entries of their own.
		/// </summary>
		public int Refund(string url, string username, string password, string cardnumber, string amount,
			string transactiontime, int operatorid, string clientref, long refpos, out string sResult)
		{
			int result = -1;
			long CardValue = 0;
			sResult = "";
			
			try
			{
				System.ServiceModel.BasicHttpBinding basicHttpBinding = new System.ServiceModel.BasicHttpBinding();
				basicHttpBinding.ReceiveTimeout = new TimeSpan(0, 0, 15);
				if (url.ToLower().IndexOf("https") == 0)
				{
					basicHttpBinding.Security.Mode = System.ServiceModel.BasicHttpSecurityMode.Transport;
				}

				var endpointAddress = new System.ServiceModel.EndpointAddress(url);
				GiftCard giftCard;
				Authenticate authenticate = new Authenticate();
				var soap_client = new giftcard_6_4SoapClient(basicHttpBinding, endpointAddress);
				 
				authenticate.UserName = username;
				authenticate.Password = password;

				CardValue = (long)(decimal.Parse(amount, System.Globalization.CultureInfo.InvariantCulture) * 100);

				string giftcardres;
				int details;
				Receipt receipt = null;

				result = soap_client.GetCard(authenticate, cardnumber, String.Empty, String.Empty, String.Empty, String.Empty, ref receipt, out sResult, out giftCard, out giftcardres, out details);
				if (result == 0 && giftCard.Balance >= CardValue)
				{
					GiftcardCardActions giftcardCardActions = new GiftcardCardActions();
					// A nonzero GetCardActions code is returned as it is.
					result = soap_client.GetCardActions(authenticate, cardnumber, out sResult, out giftcardCardActions);
					if (result == 0)
					{
						DateTime CardIssueDate = giftCard.IssueTime;
						if (!giftcardCardActions.RefundAllowed)
						{
							result = -1;
						}
						else
						{
							long PaymentValue;
							long BalanceGiftCard;
							long BalanceBenefit;
							string webtext;
							
							TransactionHeader transactionHeader = new TransactionHeader();
							BusinessRules businessRules = new BusinessRules();
						
							transactionHeader.TransactionTime = DateTime.Parse(transactiontime);
							transactionHeader.OperatorId = operatorid;
							transactionHeader.ClientReference = clientref;
							transactionHeader.RefPos = refpos;

							try
							{
								result = soap_client.Refund(authenticate, transactionHeader, String.Empty, cardnumber, String.Empty, CardValue, String.Empty, String.Empty, String.Empty, String.Empty, String.Empty, String.Empty, String.Empty, String.Empty, out sResult, out PaymentValue, out BalanceGiftCard, out BalanceBenefit, out webtext, out businessRules);
							}
							catch (Exception e)
							{
								// result holds 0 from GetCardActions at this point, so it is set
								// to -1 here to report the failure.
								CancelTransactionByRefPos(refpos, url, username, password, clientref, cardnumber);
								result = -1;
								sResult = e.Message;
							}
						}
					}
				}
				else if (result == 0 && giftCard.Balance < CardValue)
				{
					result = -1;
					sResult = "Not enough balance";
				}
			}
			catch (Exception e)
			{
				sResult = e.Message;
			}

			return result;
		}

		/// <summary>
		/// Reloads a card after GetCard success, checking ReloadAllowed; no minimum balance is required.
		/// </summary>
		public int Reload(string url, string username, string password, string cardnumber, string amount,
			string transactiontime, int operatorid, string clientref, long refpos, out string sResult)
		{
			int result = -1;
			long CardValue = 0;
			sResult = "";
			
			try
			{
				System.ServiceModel.BasicHttpBinding basicHttpBinding = new System.ServiceModel.BasicHttpBinding();
				basicHttpBinding.ReceiveTimeout = new TimeSpan(0, 0, 15);
				if (url.ToLower().IndexOf("https") == 0)
				{
					basicHttpBinding.Security.Mode = System.ServiceModel.BasicHttpSecurityMode.Transport;
				}

				var endpointAddress = new System.ServiceModel.EndpointAddress(url);
				GiftCard giftCard;
				Authenticate authenticate = new Authenticate();
				var soap_client = new giftcard_6_4SoapClient(basicHttpBinding, endpointAddress);
				 
				authenticate.UserName = username;
				authenticate.Password = password;

				CardValue = (long)(decimal.Parse(amount, System.Globalization.CultureInfo.InvariantCulture) * 100);

				string giftcardres;
				int details;
				Receipt receipt = null;
				result = soap_client.GetCard(authenticate, cardnumber, String.Empty, String.Empty, String.Empty, String.Empty, ref receipt, out sResult, out giftCard, out giftcardres, out details);
				if (result == 0)
				{
					GiftcardCardActions giftcardCardActions = new GiftcardCardActions();
					result = soap_client.GetCardActions(authenticate, cardnumber, out sResult, out giftcardCardActions);
					if (result == 0)
					{
						DateTime CardIssueDate = giftCard.IssueTime;
						if (!giftcardCardActions.ReloadAllowed)
						{
							// A refused reload returns -1, and sResult keeps the GetCardActions
							// text.
							result = -1;
						}
						else
						{
							long PaymentValue;
							long BalanceGiftCard;
							long BalanceBenefit;
							string webtext;
							
							// Every reload sends this fixed expiry date, not one taken from the
							// card.
							DateTime psv_expiredate = new DateTime(2100, 1, 1);
							TransactionHeader transactionHeader = new TransactionHeader();
							BusinessRules businessRules = new BusinessRules();
						
							transactionHeader.TransactionTime = DateTime.Parse(transactiontime);
							transactionHeader.OperatorId = operatorid;
							transactionHeader.ClientReference = clientref;
							transactionHeader.RefPos = refpos;

							try
							{
								result = soap_client.Reload(authenticate, transactionHeader, String.Empty, cardnumber, String.Empty, CardValue, String.Empty, String.Empty, String.Empty, String.Empty, String.Empty, String.Empty, String.Empty, String.Empty, String.Empty, String.Empty, psv_expiredate, out sResult, out PaymentValue, out BalanceGiftCard, out BalanceBenefit, out webtext, out businessRules);
							}
							catch (Exception e)
							{
								CancelTransactionByRefPos(refpos, url, username, password, clientref, cardnumber);
								// As in Refund, result is reset from the earlier 0 so the failure
								// is reported.
								result = -1;
								sResult = e.Message;
							}
						}
					}
				}
			}
			catch (Exception e)
			{
				sResult = e.Message;
			}

			return result;
		}

		/// <summary>
		/// Works in two stages. First it asks the service to cancel the transaction by RefPos;
		/// codes 0, 18 and 9 count as done and end the method. Any other code, or any exception
		/// while building the client or calling, falls through to inserting a failure row in SQL.
		/// Every error is logged and none is thrown, so callers can use it inside their own catch
		/// blocks.
		/// </summary>
		private void CancelTransactionByRefPos(long RefPos, string url, string username, string password, string clientref, string cardid)
		{
			try
			{
				System.ServiceModel.BasicHttpBinding basicHttpBinding = new System.ServiceModel.BasicHttpBinding();
				basicHttpBinding.ReceiveTimeout = new TimeSpan(0, 0, 15);
				if (url.ToLower().IndexOf("https") == 0)
				{
					basicHttpBinding.Security.Mode = System.ServiceModel.BasicHttpSecurityMode.Transport;
				}

				var endpointAddress = new System.ServiceModel.EndpointAddress(url);
				Authenticate authenticate = new Authenticate();
				var soap_client = new giftcard_6_4SoapClient(basicHttpBinding, endpointAddress);
				 
				authenticate.UserName = username;
				authenticate.Password = password;
                try
                {
                    Log("", String.Format("CancelTransactionByRefPos {0}", RefPos));
                    string sResult;
                    int res = soap_client.CancelTransactionByRefPos(authenticate, RefPos, String.Empty, cardid, out sResult);
                    // 18 and 9 are accepted alongside 0 and logged as successes; only 0 returns
                    // without a log line.
                    if (res == 0 || res == 18 || res == 9)
                    {
                        if (res == 18 || res == 9)
                        {
                            Log(String.Format("Result success {0}, {1}", res, sResult));
                        }
                        return;
                    }
                    // Any other code is logged and falls through to the SQL record below.
                    Log("", String.Format("Result cancel {0}, {1}", res, sResult));
                }
                catch (Exception e)
				{
					Log(String.Format("Exception CancelTransactionByRefPos {0}", e.Message));
				}
			}
			catch (Exception e)
			{
				Log(String.Format("CancelTransactionByRefPos exception {0}", e.Message));
			}

			try
			{
				// Server and database come from an ODBC data source entry under
				// HKEY_LOCAL_MACHINE. A missing value gives an empty string, while a missing key
				// makes GetValue return null.
				string server = (string)Microsoft.Win32.Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\ODBC\ODBC.INI\OpenStore", "Server", "");
				string database = (string)Microsoft.Win32.Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\ODBC\ODBC.INI\OpenStore", "Database", "");
				// Integrated security runs the stored procedure under the account of the calling
				// process.
				string conn = string.Format("Data Source={0};Initial Catalog={1};Integrated Security=sspi;", server, database);
				using (SqlConnection dbConnection = new SqlConnection(conn))
				{
					dbConnection.Open();

					using (SqlCommand insertCommand = new SqlCommand("AP_OSInsertValrilixFail", dbConnection))
					{
						insertCommand.CommandType = CommandType.StoredProcedure;
						insertCommand.Parameters.Add(new SqlParameter("@RefPos", RefPos));
						insertCommand.Parameters.Add(new SqlParameter("@ClientRef", clientref));
						// DateTime.Now records the local time of the machine running this code.
						insertCommand.Parameters.Add(new SqlParameter("@Date", DateTime.Now));
						insertCommand.Parameters.Add(new SqlParameter("@UserName", username));
						insertCommand.Parameters.Add(new SqlParameter("@CardId", cardid));
						insertCommand.ExecuteNonQuery();
					}

					dbConnection.Close();
				}
			}
			catch (Exception e)
			{
				// SQL failures are only logged, so a failed cancel can go unrecorded.
				Log(String.Format("CancelTransactionByRefPos SQL exception {0}", e.Message));
			}
		}
		
		/// <summary>
		/// Exception paths use this overload, which puts the text in the simple message. Trace
		/// lines call the two-argument form with an empty simple message and the text as the
		/// detail.
		/// </summary>
		public static void Log(string sSimpleMsg)
        {
            Log(sSimpleMsg, "");
        }
        public static void Log(string sSimpleMsg, string sDetailedMsg)
        {
			Logger.Log(sSimpleMsg, sDetailedMsg);
        }
	}
}
