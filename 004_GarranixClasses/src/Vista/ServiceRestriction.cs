/*
 * Thin wrapper over the firewall's service-restriction COM object: it returns a new Rules wrapper
 * on each read and passes restriction checks straight through.
 */
namespace Garranix.Classes.Vista
{
    internal class ServiceRestriction
    {
        private NetFwTypeLib.INetFwServiceRestriction fwServiceRestriction;

        internal ServiceRestriction(NetFwTypeLib.INetFwServiceRestriction serviceRestriction)
        {
            fwServiceRestriction = serviceRestriction;
        }

        internal Rules Rules
        {
            get
            {
                return new Rules(fwServiceRestriction.Rules);
            }
        }

        internal bool ServiceRestricted(string sServiceName, string sAppName)
        {
            return fwServiceRestriction.ServiceRestricted(sServiceName, sAppName);
        }
    }
}
