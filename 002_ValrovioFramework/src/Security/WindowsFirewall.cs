/*
 * Adds, deletes and looks up Windows firewall rules by running netsh without a window. It runs
 * either as the current account or, when RunAsUserEnabled is set, as UserName in Domain with
 * Password. Each public operation builds one netsh argument string, runs it through
 * RunNetShCommand, and turns the output and exit code into a WindowsFirewallResults with a
 * Successful flag and a FriendlyMessage. The checks run in a fixed order: a thrown exception
 * first, then the firewall service phrase in the output, then a non-zero exit code. Only
 * AddFirewallRule switches to the older firewall syntax on systems below major version 6.
 */
using Valrovio.Framework.Processes;
using System.Diagnostics;

namespace Valrovio.Framework.Security
{
    /// <summary>
    /// Extends the process results with the outcome callers should check; Successful stays false
    /// until an operation sets it.
    /// </summary>
    public class WindowsFirewallResults : ProcessResults
    {
        public bool Successful;
        public string FriendlyMessage;
    }
    public class WindowsFirewall
    {
        /// <summary>
        /// When true, netsh is launched with UserName, Password and Domain; the constructor leaves
        /// it false.
        /// </summary>
        public bool RunAsUserEnabled { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public string Domain { get; set; }

        public WindowsFirewall()
        {
            this.RunAsUserEnabled = false;
        }

        /// <summary>
        /// Adds the firewall rule
        /// </summary>
        /// <param name="name">Name of rule</param>
        /// <param name="direction">Inbound of Outbound</param>
        /// <param name="protocol">TCP of UDP</param>
        /// <param name="allow">Allow of Block</param>
        /// <param name="localPort">Port to allow.  Use multiple ports comma delimited or 'All' for all ports</param>
        /// <param name="remoteIP">Remote addresses the rule applies to</param>
        /// <returns>Success or Failure</returns>
        public WindowsFirewallResults AddFirewallRule(string name, string direction, string protocol, bool allow, string localPort, string remoteIP)
        {
            string netshCommand;
            WindowsFirewallResults results = new WindowsFirewallResults(); ;

            // Version 6 and above gets advfirewall syntax with direction and remote address. The
            // older branch sends neither and maps allow to ENABLE or DISABLE rather than allow or
            // block.
            if (WindowsFirewall.IsOSAdvFirewallCapable())
            {
                //Using 2008 interface
                string action = allow == true ? "allow" : "block";
                // Only the name is quoted, since it may contain spaces. The other values have
                // quotes and spaces stripped, so a port list such as "80, 443" becomes 80,443.
                netshCommand = string.Format("advfirewall firewall add rule name={0} dir={1} protocol={2} localport={3} action={4} remoteip={5}", QuoteArgument(name), CleanArgument(direction), CleanArgument(protocol), CleanArgument(localPort), action, CleanArgument(remoteIP));
            }
            else
            {
                //Using XP interface
                string XP_Enable = allow == true ? "ENABLE" : "DISABLE";
                // scope=ALL is fixed here, so remoteIP and direction have no effect on this path.
                netshCommand = string.Format("firewall set portopening protocol={0} port={1} name={2} mode={3} scope=ALL",CleanArgument(protocol),CleanArgument(localPort),QuoteArgument(name),XP_Enable);
            }



            // A launch failure is reported through FriendlyMessage with the exception's text, and
            // the output and exit code checks below are skipped.
            try
            {
                RunNetShCommand(netshCommand,results);
            }
            catch (System.Exception exc)
            {
                results.Successful = false;
                results.FriendlyMessage = exc.Message;
                return results;
            }


            // Output containing this phrase, matched regardless of case after trimming, is
            // reported as no running firewall even when the exit code is zero. A null Output skips
            // this check.
            if ((results.Output != null && results.Output.Trim().ToLower().Contains("make sure that the service is running")))
            {
                //No firewall configured on current machine.
                results.FriendlyMessage = "There is no firewall currently configured or it is not 'ON' at this time.";
                results.Successful = false;
                return results;
            }

            // Any non-zero exit code is a generic failure; only a zero code reaches the success
            // branch.
            if ((results.ExitCode != 0))
            {
                results.Successful = false;
                results.FriendlyMessage = "Could not apply firewall port rule.";
                return results;
            }

            results.Successful = true;
            results.FriendlyMessage = "Firewall port added successfully.";
            return results;
        }

        public WindowsFirewallResults DeleteFirewallRuleByName(string name)
        {
            WindowsFirewallResults results = new WindowsFirewallResults(); ;

            // Always uses advfirewall syntax, even where IsOSAdvFirewallCapable returns false.
            string NetshCommand = string.Format("advfirewall firewall delete rule name={0}", QuoteArgument(name));
            try
            {
                RunNetShCommand(NetshCommand,results);
            }
            catch (System.Exception exc)
            {
                results.Successful = false;
                results.FriendlyMessage = exc.Message;
                return results;
            }


            if ((results.Output != null && results.Output.Trim().ToLower().Contains("make sure that the service is running")))
            {
                //No firewall configured on current machine.
                results.FriendlyMessage = "There is no firewall currently configured or it is not 'ON' at this time.";
                results.Successful = false;
                return results;
            }

            if ((results.ExitCode != 0))
            {
                results.Successful = false;
                results.FriendlyMessage = "Could not apply firewall port rule.";
                return results;
            }

            results.Successful = true;
            results.FriendlyMessage = "Firewall port deleted successfully.";
            return results;

        }

        public WindowsFirewallResults DeleteFirewallRuleByLocalPort(string localport)
        {
            WindowsFirewallResults results = new WindowsFirewallResults(); ;

            // name=all combined with localport deletes every rule on that port, whatever its name.
            // CleanArgument removes spaces, so "80, 443" is sent as 80,443.
            string NetshCommand = string.Format("advfirewall firewall delete rule name=all localport={0}", CleanArgument(localport));
            try
            {
                RunNetShCommand(NetshCommand,results);
            }
            catch (System.Exception exc)
            {
                results.Successful = false;
                results.FriendlyMessage = exc.Message;
                return results;
            }


            if ((results.Output != null && results.Output.Trim().ToLower().Contains("make sure that the service is running")))
            {
                //No firewall configured on current machine.
                results.FriendlyMessage = "There is no firewall currently configured or it is not 'ON' at this time.";
                results.Successful = false;
                return results;
            }

            if ((results.ExitCode != 0))
            {
                results.Successful = false;
                results.FriendlyMessage = "Could not delete firewall rule for port.";
                return results;
            }

            results.Successful = true;
            results.FriendlyMessage = "Firewall port(s) deleted successfully.";
            return results;
        }

        public WindowsFirewallResults FirewallRuleExists(string ruleName)
        {
            WindowsFirewallResults results = new WindowsFirewallResults(); ;

            string NetshCommand = string.Format("advfirewall firewall show rule name={0}", QuoteArgument(ruleName));
            try
            {
                RunNetShCommand(NetshCommand,results);
            }
            catch (System.Exception exc)
            {
                results.Successful = false;
                results.FriendlyMessage = exc.Message;
                return results;
            }


            if ((results.Output != null && results.Output.Trim().ToLower().Contains("make sure that the service is running")))
            {
                results.FriendlyMessage = "There is no firewall currently configured or it is not 'ON' at this time.";
                results.Successful = false;
                return results;
            }

            // A non-zero exit code is taken to mean the rule was not found, so a lookup that fails
            // for any other reason reports the same result.
            if ((results.ExitCode != 0))
            {
                results.Successful = false;
                results.FriendlyMessage = "Rule does not exist.";
                return results;
            }

            results.FriendlyMessage = "Firewall rule exists.";
            results.Successful = true;
            return results;
        }

        /// <summary>
        /// Compares only the major OS version; 6 or above selects the advfirewall commands in
        /// AddFirewallRule.
        /// </summary>
        public static bool IsOSAdvFirewallCapable()
        {
            return System.Environment.OSVersion.Version.Major >= 6;
        }


        /// <summary>
        /// Passes 10 as the wait value to Launcher.
        /// </summary>
        public Process RunNetShCommand( string command, ProcessResults results)
        {
            return RunNetShCommand(command, 10, results);
        }
        /// <summary>
        /// The results object is handed to Launcher, and callers read it afterwards for Output and
        /// ExitCode; the started Process is returned as well.
        /// </summary>
        public Process RunNetShCommand(string command,int waitforexit, ProcessResults results)
        {
            Process proc;
            if (this.RunAsUserEnabled)
            {
                proc = Launcher.StartProcessWithoutWindow("netsh", command, waitforexit, this.UserName, this.Password, this.Domain, results);
            }
            else
            {
                proc = Launcher.StartProcessWithoutWindow("netsh", command, waitforexit, results);
            }
            return proc;

        }

        /// <summary>
        /// Removes every double quote before wrapping the value in quotes, so the quoted text
        /// cannot close early. For example, My "Rule" becomes "My Rule", and null becomes an empty
        /// quoted pair.
        /// </summary>
        private static string QuoteArgument(string value)
        {
            return "\"" + (value ?? string.Empty).Replace("\"", string.Empty) + "\"";
        }

        /// <summary>
        /// Removes quotes and spaces so each value stays a single netsh token; null becomes an
        /// empty string.
        /// </summary>
        private static string CleanArgument(string value)
        {
            return (value ?? string.Empty).Replace("\"", string.Empty).Replace(" ", string.Empty);
        }
    }
}
