using System.Runtime.InteropServices;

namespace GiftCardLib
{
    /// <summary>
    /// COM interface of Class1; COM clients bind to this Guid. Every method returns the service's ResultCode as an int.
    /// </summary>
    [Guid("1665E450-0BC0-4624-9DAE-3E05AA9C69E3")]
    [ComVisible(true)]
    public interface IClass1
    {
        int Check(string cardnum, string devID, string merchID, string OperID, long amount, out string remark);
        int WithDraw(string cardnum, string devID, string merchID, string OperID, long amount, out string remark);
        int Refill(string cardnum, string devID, string merchID, string OperID, long amount, out string remark);
        int Balance(string cardnum, string devID, string merchID, string OperID, long amount, out long currenctAmount, out string remark);
        int Activate(string cardnum, string devID, string merchID, string OperID, long amount, out string remark);
    }
}
