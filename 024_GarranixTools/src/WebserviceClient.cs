/*
 * Client proxy for IWebService that is built in code rather than configuration. It uses the same
 * streamed named-pipe binding and full address that WebService.StartListening opens, and each call
 * goes straight through the channel.
 */
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using Garranix.Tools.WebService;

namespace Garranix.Tools
{
    public class WebserviceClient : ClientBase<IWebService>
    {
        public WebserviceClient()
            : base(new ServiceEndpoint(ContractDescription.GetContract(typeof(IWebService)), new NetNamedPipeBinding { TransferMode = TransferMode.Streamed }, new EndpointAddress("net.pipe://localhost/AlterEgo/alteregoservice")))
        {
        }

        public bool UpdateHostFile(string storecenterHost)
        {
            return Channel.UpdateHostFile(storecenterHost);
        }
    }
}
