/*
 * Tests WindowsFirewall rule handling: adding a rule, checking it by name, and deleting it by name
 * or by local port, with results read from Successful and FriendlyMessage.
 */
using Valrovio.Framework.Security;
using Xunit;

namespace Valrovio.Tests.WindowsHosts
{
    public class WindowsFirewallTests
    {
        private readonly WindowsFirewall firewall = new WindowsFirewall();

        public WindowsFirewallTests()
        {
            WindowsHostsStandIns.Prepare();
        }

        [Fact]
        public void AddedRuleIsFoundThenDeletedByNameAndByPort()
        {
            // Ports are given as one comma-separated string.
            Assert.True(firewall.AddFirewallRule("Valrovio SQL", "in", "TCP", true, "14330, 14331", "127.0.0.1").Successful);
            Assert.Equal("Firewall rule exists.", firewall.FirewallRuleExists("Valrovio SQL").FriendlyMessage);

            Assert.True(firewall.DeleteFirewallRuleByName("Valrovio SQL").Successful);
            Assert.Equal("Rule does not exist.", firewall.FirewallRuleExists("Valrovio SQL").FriendlyMessage);

            Assert.True(firewall.AddFirewallRule("Valrovio SQL 2", "in", "TCP", true, "14332", "127.0.0.1").Successful);
            // Deleting by port 14332 removes the rule named Valrovio SQL 2, which the existence
            // check then reports as absent.
            Assert.True(firewall.DeleteFirewallRuleByLocalPort("14332").Successful);
            Assert.False(firewall.FirewallRuleExists("Valrovio SQL 2").Successful);
        }

        [Fact]
        public void RefusedCommandsFailWithTheirMessage()
        {
            // "sideways" is not an accepted direction, so the add fails with the port-rule
            // message.
            WindowsFirewallResults added = firewall.AddFirewallRule("Valrovio bad", "sideways", "TCP", true, "14333", "127.0.0.1");
            Assert.False(added.Successful);
            Assert.Equal("Could not apply firewall port rule.", added.FriendlyMessage);
            // No rule uses port 14334, so the delete reports its failure message.
            Assert.Equal("Could not delete firewall rule for port.", firewall.DeleteFirewallRuleByLocalPort("14334").FriendlyMessage);
        }
    }
}
