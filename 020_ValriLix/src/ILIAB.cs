/*
 * Declares the gift-card operations behind a fixed interop GUID. The methods are independent
 * calls. Each takes the service URL and credentials on every call, returns an integer result code
 * and reports the service's text, or an error message, through sResult.
 */
using System.Runtime.InteropServices;

namespace ValriLix
{
	[Guid("A4699310-926E-4A0B-A39F-8539BCA04A6E")]
	public interface ILIAB
	{
		/// <summary>
		/// The card's balance and activation and purchase limits come back as invariant decimal
		/// strings such as "12.50", not as numbers.
		/// </summary>
		int CheckCard(string url, string username, string password, string cardnumber, out bool isactivated, out bool hasPIN, out bool PINisNumeric, out string value, out string ActivateMinValue, out string ActivateMaxValue, out string PurchaseMinValue, out string PurchaseMaxValue, out string BrandDesc, out string sResult);
		int ActivateCard(string url, string username, string password, string cardnumber, string amount, string transactiontime, int operatorid, string clientref, long refpos, out string sResult);
		/// <summary>
		/// secretKey and xmlreceipt are optional. An empty or blank key leaves the normal balance
		/// and permission checks in place.
		/// </summary>
		int Purchase(string url, string username, string password, string cardnumber, string amount, string PIN, long sequence, string transactiontime, int operatorid, string clientref, long refpos, out string sResult, string secretKey, string xmlreceipt);
		int Refund(string url, string username, string password, string cardnumber, string amount, string transactiontime, int operatorid, string clientref, long refpos, out string sResult);
		int Reload(string url, string username, string password, string cardnumber, string amount, string transactiontime, int operatorid, string clientref, long refpos, out string sResult);
		int GetCustomer(string url, string username, string password, string cardnumber, out string clientNumber, out string sResult, string secretKey, out bool rejected);
	}
}
