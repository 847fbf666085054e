using System.ComponentModel;
using System.Configuration.Install;
using System.ServiceProcess;

namespace Garranix.Tools
{
    /// <summary>
    /// What ManagedInstallerClass.InstallHelper (and installutil) installs: the service
    /// LORROLIOSystemManagement, started automatically, as LocalSystem since it writes the hosts
    /// file and HKLM.
    /// </summary>
    [RunInstaller(true)]
    public class ProjectInstaller : Installer
    {
        public ProjectInstaller()
        {
            Installers.Add(new ServiceProcessInstaller { Account = ServiceAccount.LocalSystem });
            Installers.Add(new ServiceInstaller
            {
                ServiceName = "LORROLIOSystemManagement",
                DisplayName = "LORROLIOSystemManagement",
                StartType = ServiceStartMode.Automatic
            });
        }
    }
}
