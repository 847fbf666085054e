/*
 * Contract the per-user loop calls to set the hosts-file entry.
 */
using System.ServiceModel;

namespace Garranix.Tools.WebService
{
    [ServiceContract]
    public interface IWebService
    {
        [OperationContract]
        bool UpdateHostFile(string storecenterHost);
    }
}
