/*
 * Declares the switches that CmdLineToClass maps onto a CommandLine object at startup.
 * Program.Main reads Install, Uninstall and Service to pick a mode, and RunAsCurrentUser reads Log
 * to decide whether its loop opens a log.
 */
using Garranix.Classes;

namespace Garranix.Tools
{
    public class CommandLine : ICmdLineClass
    {
        private bool _install;
        private bool _uninstall;
        private bool _service;

        [Argument(new[] { "Install" }, HelpText = "")]
        public bool Install
        {
            get { return _install; }
            set { _install = value; }
        }

        [Argument(new[] { "Uninstall" }, HelpText = "")]
        public bool Uninstall
        {
            get { return _uninstall; }
            set { _uninstall = value; }
        }

        [Argument(new[] { "Service" }, HelpText = "")]
        public bool Service
        {
            get { return _service; }
            set { _service = value; }
        }

        [Argument(new[] { "Log" }, HelpText = "")]
        public bool Log { get; set; }

        /// <summary>
        /// Header text shown with the help for these switches.
        /// </summary>
        public string GetHelpDescription()
        {
            return "SystemChecks commandline";
        }
    }
}
