/*
 * Tests XpFirewall's static calls for ports, programs, profile state, ping, remote administration
 * and services against a Policy object that reads the same firewall state. The constructor
 * restores the defaults, and xUnit builds a new instance of the class for each test, so every test
 * starts from the default state. Ports turns the open ports into sorted Name:Port/Protocol strings
 * so that results can be compared without regard to order.
 */
using System.Linq;
using Garranix.Classes;
using Garranix.Classes.Xp;
using NetFwTypeLib;
using Xunit;

namespace Tests
{
    /// <summary>The XP path of 004 against the NetFwTypeLib stand-in; each test starts from the firewall's defaults.</summary>
    public class RSDFirewallTests
    {
        /// <summary>
        /// Reads back what XpFirewall wrote; both are expected to see the same firewall state.
        /// </summary>
        private readonly Policy _policy = new Policy();

        public RSDFirewallTests()
        {
            _policy.RestoreDefaults();
        }

        private string[] Ports(XpProfile profile)
        {
            // A TCP rule named Web on port 8080 becomes Web:8080/TCP.
            return _policy.OpenPorts(profile).Select(p => p.Name + ":" + p.Port + "/" + p.Protocol).OrderBy(s => s).ToArray();
        }

        [Fact]
        public void AddPortOpensTcpUdpAndBothForAll()
        {
            Assert.True(XpFirewall.AddPort("Web", 8080, true, XpProfile.Standard, Protocol.TCP));
            Assert.True(XpFirewall.AddPort("Dns", 53, true, XpProfile.Standard, Protocol.UDP));
            // Protocol.All gives one TCP and one UDP entry under the same name, and the address
            // list restricts the rule.
            Assert.True(XpFirewall.AddPort("Pos", 9000, true, XpProfile.Standard, Protocol.All, new[] { "10.0.0.5" }));

            Assert.Equal(new[] { "Dns:53/UDP", "Pos:9000/TCP", "Pos:9000/UDP", "Web:8080/TCP" }, Ports(XpProfile.Standard));
            // Rules go only to the profile given.
            Assert.Empty(Ports(XpProfile.Domain));
            // UDP port 9000 is allowed but restricted, because the Pos rule carries a remote
            // address list.
            _policy.IsPortAllowed(null, IpVersion.Any, 9000, null, Protocol.UDP, out bool allowed, out bool restricted);
            Assert.True(allowed);
            Assert.True(restricted);
        }

        [Fact]
        public void RemovePortByNumberAndByName()
        {
            // No protocol given; after TCP is removed below, UDP is still listed, so the default
            // opened both.
            XpFirewall.AddPort("Pos", 9000, true, XpProfile.Standard);
            XpFirewall.AddPort("Web", 8080, true, XpProfile.Domain, Protocol.TCP);

            // Removing by port and protocol leaves only the UDP half of Pos.
            Assert.True(XpFirewall.RemoveRuleByPort(9000, XpProfile.Standard, Protocol.TCP));
            Assert.Equal(new[] { "Pos:9000/UDP" }, Ports(XpProfile.Standard));
            // Matching ignores case: POS and web remove Pos and Web, and no profile is named, so
            // Web goes from Domain too.
            Assert.True(XpFirewall.RemoveRuleByName("POS"));
            Assert.True(XpFirewall.RemoveRuleByName("web"));
            Assert.Empty(Ports(XpProfile.Standard));
            Assert.Empty(Ports(XpProfile.Domain));
        }

        [Fact]
        public void AllowProgramThenRemoveItByImageName()
        {
            // The test assembly's own path is a file that exists.
            string program = typeof(RSDFirewallTests).Assembly.Location;
            // A program file that does not exist is refused.
            Assert.False(XpFirewall.AddProgram("Missing", "/nonexistent/app.exe", true, XpProfile.Standard));
            Assert.True(XpFirewall.AddProgram("Tests", program, true, XpProfile.Standard));

            var app = Assert.Single(_policy.ApplicationRules(XpProfile.Standard));
            Assert.Equal("Tests", app.Name);
            Assert.Equal(program, app.ProcessImageFileName);

            // The upper-cased path still matches, so the image name is compared without regard to
            // case.
            Assert.True(XpFirewall.RemoveRuleByProgram(program.ToUpperInvariant(), XpProfile.Standard));
            Assert.Empty(_policy.ApplicationRules(XpProfile.Standard));
        }

        [Fact]
        public void FirewallStateIsSetPerProfile()
        {
            // Disabling Standard leaves Domain enabled.
            Assert.True(XpFirewall.SetFirewallState(false, XpProfile.Standard));
            Assert.False(_policy.GetProfile(XpProfile.Standard).FirewallEnabled);
            Assert.True(_policy.GetProfile(XpProfile.Domain).FirewallEnabled);

            Assert.True(XpFirewall.SetFirewallState(true, XpProfile.Standard));
            Assert.True(_policy.GetProfile(XpProfile.Standard).FirewallEnabled);
        }

        [Fact]
        public void AllowPingLetsEchoRequestsIn()
        {
            // Under the defaults, echo requests start out blocked.
            _policy.IsIcmpTypeAllowed(NET_FW_IP_VERSION_.NET_FW_IP_VERSION_V4, null, IcmpType.EchoRequest, out bool allowed, out bool restricted);
            Assert.False(allowed);

            Assert.True(XpFirewall.AllowPingv4(XpProfile.Standard));
            _policy.IsIcmpTypeAllowed(NET_FW_IP_VERSION_.NET_FW_IP_VERSION_V4, null, IcmpType.EchoRequest, out allowed, out restricted);
            Assert.True(allowed);
        }

        [Fact]
        public void EnableRemoteAdminWithAddresses()
        {
            // The addresses are joined with commas and set a custom scope, and the other profile
            // stays off.
            Assert.True(XpFirewall.EnableRemoteAdmin(XpProfile.Domain, new[] { "10.0.0.1", "10.0.0.2" }));

            var settings = _policy.RemoteAdminSettings(XpProfile.Domain);
            Assert.True(settings.Enabled);
            Assert.Equal("10.0.0.1,10.0.0.2", settings.RemoteAddresses);
            Assert.Equal(NET_FW_SCOPE_.NET_FW_SCOPE_CUSTOM, settings.Scope);
            Assert.False(_policy.RemoteAdminSettings(XpProfile.Standard).Enabled);
        }

        [Fact]
        public void EnableServiceByType()
        {
            Assert.True(XpFirewall.EnableService(ServiceType.RemoteDesktop, XpProfile.Standard));

            // Exactly one service ends up enabled: Remote Desktop, open to any address (*).
            var services = _policy.Services(XpProfile.Standard).Cast<INetFwService>().ToList();
            var enabled = Assert.Single(services, s => s.Enabled);
            Assert.Equal(NET_FW_SERVICE_TYPE_.NET_FW_SERVICE_REMOTE_DESKTOP, enabled.Type);
            Assert.Equal("*", enabled.RemoteAddresses);
        }
    }
}
