/*
 * Exposes a COM object with two calls, a balance query and a withdrawal against a card. Each call
 * first checks the site, terminal and card number locally, then builds a new Form1, shows it and
 * hands the request to the form's matching method. The form's RETURNCODES result is cast to int
 * for the COM caller. The form is closed and disposed inside the same call, so nothing carries
 * over between calls. The static helpers decide the card format and build the masked card number
 * that every log line uses.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace DalveTo
{
    #region COM interface definition
    [Guid("E8EB9D23-BC7F-49b3-827C-2D52ACCCDCCA")]
    [ComVisible(true)]
    public interface IDalveTo
    {
        int Balance(string cardnumber, int siteId, short terminalId, short operatorId, out long balance);
        int WithDraw(string cardnumber, int siteId, short terminalId, short operatorId, long amount, out long oldBalance, out long newBalance);
    }
    #endregion

    /// <summary>
    /// ClassInterfaceType.None exposes only IDalveTo. Results cross as int values from RETURNCODES.
    /// </summary>
    [Guid("0735B1E7-AA9D-425c-AF73-0F5D03E750F1")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class DalveTo : IDalveTo
    {
        /// <summary>
        /// The fourth parameter is named operatorId on the interface but is passed on as the
        /// transaction number. The control's OperatorID is always set to 0 inside Form1.
        /// </summary>
        public int Balance(string cardnumber, int siteId, short terminalId, short transactionNumber, out long balance)
        {
            // C# requires out parameters to be assigned before the early returns below. On any
            // failure the caller therefore sees 0.
            balance = 0;

            // The checks run site, then terminal, then card, so a call with several bad values
            // reports only the first. A null card number throws from the length test, outside any
            // try.
            if (siteId == 0)
                return (int)RETURNCODES.LORROLIO_ERR_WRONG_SITEID;
            if (terminalId == 0)
                return (int)RETURNCODES.LORROLIO_ERR_WRONG_TERMINALID;            
            if (!DalveTo.IsCardNumberFormatOkay(cardnumber) == true)
                return (int)RETURNCODES.LORROLIO_ERR_CARDNUMBERFORMAT_WRONG;

            // One form per call. Show takes effect with the window minimized and out of the
            // taskbar, as its designer code sets. This loads the hosted talker control before
            // form.Balance drives it.
            Form1 form = new Form1();
            RETURNCODES returnValue = RETURNCODES.LORROLIO_ERR_UNKNOWN;
            try
            {
                form.Visible = false;
                form.Show();
                
                returnValue = form.Balance(cardnumber, siteId, terminalId, transactionNumber, out balance);

                form.Close();
                form.Dispose();
            }
            catch (Exception e)
            {
                // Reached only if creating or showing the form fails; the result stays
                // LORROLIO_ERR_UNKNOWN.
                form.Log(String.Format("[Exception] DalveTo.Balance(\"{0}\", {1}, {2}, {3}, ..) -> Message = \"{4}\" -> StackTrace = \"{5}\"", DalveTo.GetObscuredCardNumber(cardnumber), siteId, terminalId, transactionNumber, e.Message, e.StackTrace));
            }

            return (int)returnValue;
        }
        /// <summary>
        /// Same validation and form lifecycle as Balance; amount goes through unchanged to
        /// Form1.WithDraw.
        /// </summary>
        public int WithDraw(string cardnumber, int siteId, short terminalId, short transactionNumber, long amount, out long oldBalance, out long newBalance)
        {
            oldBalance = 0;
            newBalance = 0;

            if (siteId == 0)
                return (int)RETURNCODES.LORROLIO_ERR_WRONG_SITEID;
            if (terminalId == 0)
                return (int)RETURNCODES.LORROLIO_ERR_WRONG_TERMINALID;            
            if (!DalveTo.IsCardNumberFormatOkay(cardnumber) == true)
                return (int)RETURNCODES.LORROLIO_ERR_CARDNUMBERFORMAT_WRONG;

            Form1 form = new Form1();
            RETURNCODES returnValue = RETURNCODES.LORROLIO_ERR_UNKNOWN;
            try
            {
                form.Visible = false;
                form.Show();

                returnValue = form.WithDraw(cardnumber, siteId, terminalId, transactionNumber, amount, out oldBalance, out newBalance);

                form.Close();
                form.Dispose();
            }
            catch (Exception e)
            {
                form.Log(String.Format("[Exception] DalveTo.WithDraw(\"{0}\", {1}, {2}, {3}, ..) -> Message = \"{4}\" -> StackTrace = \"{5}\"", DalveTo.GetObscuredCardNumber(cardnumber), siteId, terminalId, transactionNumber, e.Message, e.StackTrace));
            }
            return (int)returnValue;
        }
        public const short CardNumberLengthKeyed = 14;
        public const short CardNumberLengthSwiped = 19;

        public static bool IsCardSwiped(string cardnumber)
        {
            if (cardnumber.Length == DalveTo.CardNumberLengthSwiped)
                return true;
            return false;
        }
        /// <summary>
        /// Returns an empty string for any invalid number. A keyed number keeps its last 4 digits:
        /// 12345678901234 becomes ten stars then 1234. A swiped number keeps its last 5 digits,
        /// then the final one is starred again: 1234567890123456789 becomes fourteen stars, 5678,
        /// then one star. Both forms therefore show four digits.
        /// </summary>
        public static string GetObscuredCardNumber(string cardnumber)
        {
            if (!DalveTo.IsCardNumberFormatOkay(cardnumber))
                return "";
            
            string result = cardnumber;
            int n = 4;

            if (DalveTo.IsCardSwiped(cardnumber))
                n = 5;

            result = result.Substring(result.Length - n);
            result = result.PadLeft(cardnumber.Length, '*');

            if (DalveTo.IsCardSwiped(cardnumber))
            {
                result = result.Remove(result.Length - 1, 1);
                result = result + "*";
            }

            return result;
        }
        /// <summary>
        /// Requires exactly 14 or 19 characters, each accepted by char.IsDigit, which also accepts
        /// Unicode decimal digits other than 0 to 9. An empty string fails the length test.
        /// </summary>
        public static bool IsCardNumberFormatOkay(string cardnumber)
        {
            if ((cardnumber.Length != DalveTo.CardNumberLengthKeyed) && (cardnumber.Length != DalveTo.CardNumberLengthSwiped))
                return false;

            foreach (char c in cardnumber)
            {
                if (!char.IsDigit(c))
                    return false;
            }
            return true;
        }
    }
}
