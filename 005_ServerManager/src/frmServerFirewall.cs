/*
 * Opens or closes the SQL Server port in the Windows Firewall and tests whether the configured
 * database can be reached. The constructor fills the port box through
 * DBInstallation.GetSQLServerPortNumber and shows whether the rule already exists. The open and
 * close buttons add or delete that one named rule, then check it again through ShowResult. The
 * test button resolves the server name before it queries the database, so a name that doesn't
 * resolve stops the test there.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using Valrovio.Framework.Configuration;
using Valrovio.Framework.Database;
using Valrovio.Framework.Diagnostics;
using Valrovio.Framework.Security;

namespace ServerManager
{
	/// <summary>
	/// Opens and closes the SQL Server instance's TCP port (DB.INSTANCENAME, read from the registry)
	/// in the Windows Firewall, and tests that the database answers on this server. Works as an
	/// MDI child whose ribbon and status bar merge into the parent's.
	/// </summary>
	public class frmServerFirewall : DevExpress.XtraBars.Ribbon.RibbonForm
	{
		private IGlobalConfiguration gl;
		private DevExpress.XtraBars.Ribbon.RibbonControl ribbon;
		private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
		private BarButtonItem barOpenPort;
		private BarButtonItem barClosePort;
		private BarButtonItem barTest;
		private BarButtonItem barClose;
		private BarStaticItem barStatus;
		private TextBox txtPort;
		private Label lblRule;
		private Label lblConnectivity;

		public frmServerFirewall(IGlobalConfiguration globalconfiguration)
		{
			gl = globalconfiguration;
			InitializeComponent();
			ribbon.ApplicationIcon = gl.Value["GUI.RIBBONCONTROLICON"] as Bitmap;
			Icon = gl.Value["GUI.FORMICON"] as Icon;
			txtPort.Text = DBInstallation.GetSQLServerPortNumber(gl);
			lblRule.Text = new WindowsFirewall().FirewallRuleExists(RuleName).FriendlyMessage;
		}

		/// <summary>
		/// The name of the firewall rule this form adds and deletes.
		/// </summary>
		private string RuleName
		{
			// Adding, deleting and the existence check all build the name here, so they always
			// refer to the same rule; the APP.NAME setting decides which rule that is.
			get { return gl["APP.NAME"] + " SQL Server"; }
		}

		private void InitializeComponent()
		{
			this.ribbon = new DevExpress.XtraBars.Ribbon.RibbonControl();
			this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
			this.barOpenPort = new BarButtonItem();
			this.barClosePort = new BarButtonItem();
			this.barTest = new BarButtonItem();
			this.barClose = new BarButtonItem();
			this.barStatus = new BarStaticItem();
			this.txtPort = new TextBox();
			this.lblRule = new Label();
			this.lblConnectivity = new Label();
			DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage = new DevExpress.XtraBars.Ribbon.RibbonPage();
			DevExpress.XtraBars.Ribbon.RibbonPageGroup groupFirewall = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
			DevExpress.XtraBars.Ribbon.RibbonPageGroup groupConnectivity = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
			Panel panel = new Panel();

			this.barOpenPort.Caption = "Open Port";
			this.barOpenPort.Name = "barOpenPort";
			this.barOpenPort.ItemClick += new ItemClickEventHandler(this.barOpenPort_ItemClick);
			this.barClosePort.Caption = "Close Port";
			this.barClosePort.Name = "barClosePort";
			this.barClosePort.ItemClick += new ItemClickEventHandler(this.barClosePort_ItemClick);
			this.barTest.Caption = "Test Connectivity";
			this.barTest.Name = "barTest";
			this.barTest.ItemClick += new ItemClickEventHandler(this.barTest_ItemClick);
			this.barClose.Caption = "Close";
			this.barClose.Name = "barClose";
			this.barClose.ItemClick += new ItemClickEventHandler(this.barClose_ItemClick);
			this.barStatus.Caption = "Ready";
			this.barStatus.Name = "barStatus";
			groupFirewall.ItemLinks.Add(this.barOpenPort);
			groupFirewall.ItemLinks.Add(this.barClosePort);
			groupFirewall.Text = "Firewall";
			groupConnectivity.ItemLinks.Add(this.barTest);
			groupConnectivity.ItemLinks.Add(this.barClose);
			groupConnectivity.Text = "Connectivity";
			ribbonPage.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] { groupFirewall, groupConnectivity });
			ribbonPage.Text = "Firewall/Connectivity";
			this.ribbon.Items.AddRange(new BarItem[] { this.barOpenPort, this.barClosePort, this.barTest, this.barClose, this.barStatus });
			this.ribbon.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] { ribbonPage });
			this.ribbon.SelectedPage = ribbonPage;
			this.ribbon.StatusBar = this.ribbonStatusBar;
			this.ribbonStatusBar.ItemLinks.Add(this.barStatus);
			this.ribbonStatusBar.Ribbon = this.ribbon;

			this.txtPort.Name = "txtPort";
			this.txtPort.Location = new Point(130, 16);
			this.txtPort.Width = 80;
			this.lblRule.Name = "lblRule";
			this.lblRule.Location = new Point(12, 48);
			this.lblRule.Size = new Size(400, 20);
			this.lblConnectivity.Name = "lblConnectivity";
			this.lblConnectivity.Location = new Point(12, 76);
			this.lblConnectivity.Size = new Size(400, 40);
			panel.Dock = DockStyle.Fill;
			panel.Controls.AddRange(new Control[] {
				new Label { Text = "SQL Server port:", Location = new Point(12, 19), AutoSize = true }, this.txtPort, this.lblRule, this.lblConnectivity });

			this.ClientSize = new Size(440, 280);
			this.Controls.Add(panel);
			this.Controls.Add(this.ribbonStatusBar);
			this.Controls.Add(this.ribbon);
			this.Ribbon = this.ribbon;
			this.StatusBar = this.ribbonStatusBar;
			this.Text = "Firewall/Connectivity";
		}

		private void barOpenPort_ItemClick(object sender, ItemClickEventArgs e)
		{
			// A blank or whitespace-only port is refused before any firewall call is made.
			if (txtPort.Text.Trim() == "")
			{
				barStatus.Caption = "Enter the SQL Server port first.";
				return;
			}
			ShowResult(new WindowsFirewall().AddFirewallRule(RuleName, "in", "TCP", true, txtPort.Text.Trim(), "any"));
		}

		private void barClosePort_ItemClick(object sender, ItemClickEventArgs e)
		{
			ShowResult(new WindowsFirewall().DeleteFirewallRuleByName(RuleName));
		}

		private void ShowResult(WindowsFirewallResults results)
		{
			barStatus.Caption = results.FriendlyMessage;
			// The rule's state is read again rather than taken from the result, so the label shows
			// what the firewall holds after the change.
			lblRule.Text = new WindowsFirewall().FirewallRuleExists(RuleName).FriendlyMessage;
		}

		/// <summary>
		/// Resolves the server's address, then runs a query on the database.
		/// </summary>
		private void barTest_ItemClick(object sender, ItemClickEventArgs e)
		{
			string address;
			try
			{
				address = NetworkTester.GetIPAddressAsString(gl.ServerValue);
			}
			catch (Exception ex)
			{
				// A failed lookup ends the test here, so the database is queried only for a server
				// whose address resolved.
				lblConnectivity.Text = "Server " + gl.ServerValue + " was not found: " + ex.Message;
				return;
			}
			Cursor = Cursors.WaitCursor;
			bool connected = VerifyDatabaseConnectivity.VerifyDBConnection(gl.ConnectionStringValue);
			Cursor = Cursors.Default;
			lblConnectivity.Text = "Server " + gl.ServerValue + " (" + address + "): " + (connected ? "the database answers." : "the database does not answer.");
		}

		private void barClose_ItemClick(object sender, ItemClickEventArgs e)
		{
			Close();
		}
	}
}
