using System.ServiceModel;
using System.ServiceProcess;

namespace Garranix.Tools
{
    /// <summary>
    /// The Windows service LORROLIOSystemManagement: hosts the AlterEgo named pipe that updates the
    /// hosts file.
    /// </summary>
    public class Service : ServiceBase
    {
        private ServiceHost _host;

        /// <summary>
        /// Set by the /log switch: each pipe call then also writes the log file.
        /// </summary>
        public static bool Logging
        {
            get { return Program.CommandLine != null && Program.CommandLine.Log; }
        }

        public Service()
        {
            ServiceName = "LORROLIOSystemManagement";
        }

        /// <summary>
        /// Console mode (/service): starts the service in this process.
        /// </summary>
        public void Start()
        {
            OnStart(new string[0]);
        }

        protected override void OnStart(string[] args)
        {
            _host = WebService.WebService.StartListening();
        }

        protected override void OnStop()
        {
            if (_host != null)
            {
                _host.Close();
                _host = null;
            }
        }
    }
}
