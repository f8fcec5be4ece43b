/*
 * Runs the Server Manager main window. It is an MDI container with a ribbon holding Exit and Show
 * Navigator buttons, plus a docked navigation bar whose links each open one child form. On load it
 * fetches the global configuration, points it at the local machine name and its SQL connection,
 * then shows an admin login and closes the window unless the dialog returns OK. Every child form
 * is built with that same configuration object. The upgrade form also gets per-table column maps,
 * which MigrationTables builds once and caches.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Valrovio.Framework.Configuration;
using Valrovio.VisualFramework;
using Valrovio.VisualFramework.Forms;
using System.Collections.Specialized;
using Valrovio.VisualFramework.Installation;

namespace ServerManager
{
	/// <summary>
	/// Child forms shown inside this window have their ribbons merged into this one, because
	/// MdiMergeStyle is Always; ribbon_Merge and ribbon_UnMerge keep the status bar in step with
	/// that merge.
	/// </summary>
	public class frmMain : DevExpress.XtraBars.Ribbon.RibbonForm
	{
		private System.ComponentModel.IContainer components;
		private DevExpress.XtraBars.Ribbon.RibbonControl ribbon;
		private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
		private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
		private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
		private DevExpress.XtraBars.BarButtonItem barShowNavigator;
		private DevExpress.LookAndFeel.DefaultLookAndFeel defaultLookAndFeel1;
		private DevExpress.XtraNavBar.NavBarControl navBarControl1;
		private DevExpress.XtraNavBar.NavBarGroup navBarGroupArchiving;
		private DevExpress.XtraBars.Docking.DockManager dockManager1;
		private DevExpress.XtraBars.Docking.DockPanel dockComponentPanel;
		private DevExpress.XtraBars.Docking.ControlContainer dockPanel1_Container;
		private DevExpress.XtraNavBar.NavBarItem navBarBackup;
		private DevExpress.XtraNavBar.NavBarGroup navBarGroup1;
		private DevExpress.XtraNavBar.NavBarItem navBarFirewall;
		private DevExpress.XtraNavBar.NavBarItem navBarChangePassword;
		private DevExpress.XtraNavBar.NavBarItem navBarUpgrade;
		private DevExpress.XtraBars.BarButtonItem barClose;
		private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup2;
        /// <summary>
        /// Set in frmMain_Load and handed to each child form's constructor, so all children share
        /// one configuration instance.
        /// </summary>
        private IGlobalConfiguration gl;
        /// <summary>
        /// One reference per child form type, kept so each link handler can tell whether its form
        /// is still open before creating another.
        /// </summary>
        private frmBackupRestore	frmBackupRestore;
        private frmAdminPassword	frmAdminPassword;
        private frmServerFirewall	frmServerFirewall;
        private frmUpgrade			frmUpgrade;
        /// <summary>
        /// Cache for MigrationTables; null means the maps have not been built yet.
        /// </summary>
        private OrderedDictionary hashMigrateTables=null;

		public frmMain()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only on an explicit Dispose, when disposing is true,
			// not from the finalizer path.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
			this.ribbon = new DevExpress.XtraBars.Ribbon.RibbonControl();
			this.barShowNavigator = new DevExpress.XtraBars.BarButtonItem();
			this.barClose = new DevExpress.XtraBars.BarButtonItem();
			this.ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
			this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
			this.ribbonPageGroup2 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
			this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
			this.defaultLookAndFeel1 = new DevExpress.LookAndFeel.DefaultLookAndFeel(this.components);
			this.navBarControl1 = new DevExpress.XtraNavBar.NavBarControl();
			this.navBarGroupArchiving = new DevExpress.XtraNavBar.NavBarGroup();
			this.navBarBackup = new DevExpress.XtraNavBar.NavBarItem();
			this.navBarChangePassword = new DevExpress.XtraNavBar.NavBarItem();
			this.navBarUpgrade = new DevExpress.XtraNavBar.NavBarItem();
			this.navBarGroup1 = new DevExpress.XtraNavBar.NavBarGroup();
			this.navBarFirewall = new DevExpress.XtraNavBar.NavBarItem();
			this.dockManager1 = new DevExpress.XtraBars.Docking.DockManager(this.components);
			this.dockComponentPanel = new DevExpress.XtraBars.Docking.DockPanel();
			this.dockPanel1_Container = new DevExpress.XtraBars.Docking.ControlContainer();
			((System.ComponentModel.ISupportInitialize)(this.navBarControl1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dockManager1)).BeginInit();
			this.dockComponentPanel.SuspendLayout();
			this.dockPanel1_Container.SuspendLayout();
			this.SuspendLayout();
			// 
			// ribbon
			// 
			this.ribbon.ApplicationButtonKeyTip = "";
			this.ribbon.ApplicationCaption = "Server Manager";
			this.ribbon.ApplicationIcon = global::ServerManager.Properties.Resources.Scheduler24;
			this.ribbon.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barShowNavigator,
            this.barClose});
			this.ribbon.Location = new System.Drawing.Point(0, 0);
			this.ribbon.MaxItemId = 2;
			this.ribbon.MdiMergeStyle = DevExpress.XtraBars.Ribbon.RibbonMdiMergeStyle.Always;
			this.ribbon.Name = "ribbon";
			this.ribbon.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage1});
			this.ribbon.SelectedPage = this.ribbonPage1;
			this.ribbon.Size = new System.Drawing.Size(788, 149);
			this.ribbon.StatusBar = this.ribbonStatusBar;
			this.ribbon.UnMerge += new DevExpress.XtraBars.Ribbon.RibbonMergeEventHandler(this.ribbon_UnMerge);
			this.ribbon.Merge += new DevExpress.XtraBars.Ribbon.RibbonMergeEventHandler(this.ribbon_Merge);
			// 
			// barShowNavigator
			// 
			this.barShowNavigator.Caption = "Show Navigator";
			this.barShowNavigator.Id = 0;
			this.barShowNavigator.LargeGlyph = global::ServerManager.Properties.Resources.window_sidebar;
			this.barShowNavigator.Name = "barShowNavigator";
			this.barShowNavigator.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barShowNavigator_ItemClick);
			// 
			// barClose
			// 
			this.barClose.Caption = "Exit";
			this.barClose.Glyph = global::ServerManager.Properties.Resources.door;
			this.barClose.Id = 1;
			this.barClose.LargeGlyph = global::ServerManager.Properties.Resources.door1;
			this.barClose.Name = "barClose";
			this.barClose.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barClose_ItemClick);
			// 
			// ribbonPage1
			// 
			this.ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup1,
            this.ribbonPageGroup2});
			this.ribbonPage1.KeyTip = "";
			this.ribbonPage1.Name = "ribbonPage1";
			this.ribbonPage1.Text = "File";
			// 
			// ribbonPageGroup1
			// 
			this.ribbonPageGroup1.AllowTextClipping = false;
			this.ribbonPageGroup1.ItemLinks.Add(this.barShowNavigator);
			this.ribbonPageGroup1.KeyTip = "";
			this.ribbonPageGroup1.Name = "ribbonPageGroup1";
			this.ribbonPageGroup1.Text = "Component Panel";
			// 
			// ribbonPageGroup2
			// 
			this.ribbonPageGroup2.ItemLinks.Add(this.barClose);
			this.ribbonPageGroup2.KeyTip = "";
			this.ribbonPageGroup2.Name = "ribbonPageGroup2";
			this.ribbonPageGroup2.Text = "Exit";
			// 
			// ribbonStatusBar
			// 
			this.ribbonStatusBar.Location = new System.Drawing.Point(0, 685);
			this.ribbonStatusBar.Name = "ribbonStatusBar";
			this.ribbonStatusBar.Ribbon = this.ribbon;
			this.ribbonStatusBar.Size = new System.Drawing.Size(788, 23);
			// 
			// defaultLookAndFeel1
			// 
			this.defaultLookAndFeel1.LookAndFeel.SkinName = "Blue";
			// 
			// navBarControl1
			// 
			this.navBarControl1.ActiveGroup = this.navBarGroupArchiving;
			this.navBarControl1.ContentButtonHint = null;
			this.navBarControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.navBarControl1.Groups.AddRange(new DevExpress.XtraNavBar.NavBarGroup[] {
            this.navBarGroupArchiving,
            this.navBarGroup1});
			this.navBarControl1.Items.AddRange(new DevExpress.XtraNavBar.NavBarItem[] {
            this.navBarBackup,
            this.navBarFirewall,
            this.navBarChangePassword,
            this.navBarUpgrade});
			this.navBarControl1.Location = new System.Drawing.Point(0, 0);
			this.navBarControl1.Name = "navBarControl1";
			this.navBarControl1.OptionsNavPane.ExpandedWidth = 194;
			this.navBarControl1.Size = new System.Drawing.Size(190, 504);
			this.navBarControl1.TabIndex = 3;
			this.navBarControl1.Text = "navBarControl1";
			// 
			// navBarGroupArchiving
			// 
			this.navBarGroupArchiving.Caption = "Server Configuration";
			this.navBarGroupArchiving.Expanded = true;
			this.navBarGroupArchiving.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.SmallIconsText;
			this.navBarGroupArchiving.ItemLinks.AddRange(new DevExpress.XtraNavBar.NavBarItemLink[] {
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarBackup),
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarChangePassword),
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarUpgrade)});
			this.navBarGroupArchiving.Name = "navBarGroupArchiving";
			// 
			// navBarBackup
			// 
			this.navBarBackup.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.navBarBackup.Appearance.Options.UseFont = true;
			this.navBarBackup.AppearanceHotTracked.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.navBarBackup.AppearanceHotTracked.Options.UseFont = true;
			this.navBarBackup.AppearancePressed.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.navBarBackup.AppearancePressed.Options.UseFont = true;
			this.navBarBackup.Caption = "Backup/Restore";
			this.navBarBackup.LargeImage = global::ServerManager.Properties.Resources.data_disk;
			this.navBarBackup.Name = "navBarBackup";
			this.navBarBackup.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navBarBackup_LinkClicked);
			// 
			// navBarChangePassword
			// 
			this.navBarChangePassword.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.navBarChangePassword.Appearance.Options.UseFont = true;
			this.navBarChangePassword.AppearanceHotTracked.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.navBarChangePassword.AppearanceHotTracked.Options.UseFont = true;
			this.navBarChangePassword.AppearancePressed.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.navBarChangePassword.AppearancePressed.Options.UseFont = true;
			this.navBarChangePassword.Caption = "Change Admin Password";
			this.navBarChangePassword.LargeImage = global::ServerManager.Properties.Resources.key1;
			this.navBarChangePassword.Name = "navBarChangePassword";
			this.navBarChangePassword.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navBarChangePassword_LinkClicked);
			// 
			// navBarUpgrade
			// 
			this.navBarUpgrade.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.navBarUpgrade.Appearance.Options.UseFont = true;
			this.navBarUpgrade.AppearanceHotTracked.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.navBarUpgrade.AppearanceHotTracked.Options.UseFont = true;
			this.navBarUpgrade.AppearancePressed.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.navBarUpgrade.AppearancePressed.Options.UseFont = true;
			this.navBarUpgrade.Caption = "Upgrade From Appointment Scheduler 2006";
			this.navBarUpgrade.LargeImage = global::ServerManager.Properties.Resources.data_up;
			this.navBarUpgrade.Name = "navBarUpgrade";
			this.navBarUpgrade.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navBarUpgrade_LinkClicked);
			// 
			// navBarGroup1
			// 
			this.navBarGroup1.Caption = "Firewall Configuration";
			this.navBarGroup1.Expanded = true;
			this.navBarGroup1.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.SmallIconsText;
			this.navBarGroup1.ItemLinks.AddRange(new DevExpress.XtraNavBar.NavBarItemLink[] {
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarFirewall)});
			this.navBarGroup1.Name = "navBarGroup1";
			// 
			// navBarFirewall
			// 
			this.navBarFirewall.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.navBarFirewall.Appearance.Options.UseFont = true;
			this.navBarFirewall.AppearanceHotTracked.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.navBarFirewall.AppearanceHotTracked.Options.UseFont = true;
			this.navBarFirewall.AppearancePressed.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.navBarFirewall.AppearancePressed.Options.UseFont = true;
			this.navBarFirewall.Caption = "Firewall/Connectivity Wizard";
			this.navBarFirewall.LargeImage = global::ServerManager.Properties.Resources.firewall;
			this.navBarFirewall.Name = "navBarFirewall";
			this.navBarFirewall.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navBarFirewall_LinkClicked);
			// 
			// dockManager1
			// 
			this.dockManager1.Form = this;
			this.dockManager1.RootPanels.AddRange(new DevExpress.XtraBars.Docking.DockPanel[] {
            this.dockComponentPanel});
			this.dockManager1.TopZIndexControls.AddRange(new string[] {
            "DevExpress.XtraBars.BarDockControl",
            "System.Windows.Forms.StatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonStatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonControl"});
			// 
			// dockComponentPanel
			// 
			this.dockComponentPanel.Controls.Add(this.dockPanel1_Container);
			this.dockComponentPanel.Dock = DevExpress.XtraBars.Docking.DockingStyle.Left;
			this.dockComponentPanel.ID = new System.Guid("49f25eff-af6e-49c2-ad68-f7e9fcbeb069");
			this.dockComponentPanel.Location = new System.Drawing.Point(0, 149);
			this.dockComponentPanel.Name = "dockComponentPanel";
			this.dockComponentPanel.Size = new System.Drawing.Size(196, 536);
			this.dockComponentPanel.Text = "Component Panel";
			// 
			// dockPanel1_Container
			// 
			this.dockPanel1_Container.Controls.Add(this.navBarControl1);
			this.dockPanel1_Container.Location = new System.Drawing.Point(3, 29);
			this.dockPanel1_Container.Name = "dockPanel1_Container";
			this.dockPanel1_Container.Size = new System.Drawing.Size(190, 504);
			this.dockPanel1_Container.TabIndex = 0;
			// 
			// frmMain
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(788, 708);
			this.Controls.Add(this.dockComponentPanel);
			this.Controls.Add(this.ribbonStatusBar);
			this.Controls.Add(this.ribbon);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.IsMdiContainer = true;
			this.Name = "frmMain";
			this.Ribbon = this.ribbon;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.StatusBar = this.ribbonStatusBar;
			this.Text = "Server Manager";
			this.Load += new System.EventHandler(this.frmMain_Load);
			((System.ComponentModel.ISupportInitialize)(this.navBarControl1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dockManager1)).EndInit();
			this.dockComponentPanel.ResumeLayout(false);
			this.dockPanel1_Container.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void frmMain_Load(object sender, System.EventArgs e)
		{
			
			gl=Globals.Gl.GetConfiguration();
			// The server is set to this machine's name before the connection string is derived
			// from that same name, so both describe the local server.
			gl.ServerValue=System.Environment.MachineName;
			gl.ConnectionStringValue=gl.SqlConnection(System.Environment.MachineName);
			frmAdminLogin	login = new frmAdminLogin(gl);
			// Any result other than OK closes this form; because it is the form passed to
			// Application.Run, closing it ends the application.
			if(login.ShowDialog()!=DialogResult.OK)
			{
				this.Close();
				return;
			}

		}

		private void ribbon_Merge(object sender, DevExpress.XtraBars.Ribbon.RibbonMergeEventArgs e)
		{
			// When a child's ribbon merges in, its status bar items are merged into this form's
			// status bar as well.
			this.ribbonStatusBar.MergeStatusBar(e.MergedChild.StatusBar);
		}

		private void ribbon_UnMerge(object sender, DevExpress.XtraBars.Ribbon.RibbonMergeEventArgs e)
		{
			// Reverses the status bar merge when the child ribbon is unmerged.
			this.ribbonStatusBar.UnMergeStatusBar();

		}

		private void navBarBackup_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
		{
			// A new form is created only when none was ever opened or the last one has been
			// disposed, for example after the user closed it; while it is still open, a click does
			// nothing.
			if(this.frmBackupRestore==null)
			{
				OpenBackupForm();
				return;
			}
			if(this.frmBackupRestore.IsDisposed==true)
			{
				OpenBackupForm();
				return;
			}
		}

		private void OpenBackupForm()
		{

			// The new instance replaces the stored reference; setting MdiParent before Show makes
			// it open as a child window inside this form.
			this.frmBackupRestore = new frmBackupRestore(this.gl);
			this.frmBackupRestore.MdiParent=this;
			this.frmBackupRestore.Show();
		}

        private void OpenAdminPassword()
		{
			this.frmAdminPassword = new frmAdminPassword(this.gl);
			this.frmAdminPassword.MdiParent=this;
			this.frmAdminPassword.Show();
		}
		private void OpenFirewallConfiguration()
		{
			this.frmServerFirewall = new frmServerFirewall(this.gl);
			this.frmServerFirewall.MdiParent=this;
			this.frmServerFirewall.Show();
		}

		/// <summary>
		/// Same single-instance rule as the backup link, applied to the admin password form.
		/// </summary>
		private void navBarChangePassword_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
		{
			if(this.frmAdminPassword==null)
			{
				OpenAdminPassword();
				return;
			}
			if(this.frmAdminPassword.IsDisposed==true)
			{
				OpenAdminPassword();
				return;
			}
		}
		private void OpenFormUpgrade()
		{

			// MigrationTables is called here, so the column maps are built on the first upgrade
			// request and reused afterward.
			this.frmUpgrade = new frmUpgrade(this.gl,"","",MigrationTables());
			this.frmUpgrade.MdiParent=this;
			this.frmUpgrade.Show();
		}

		/// <summary>
		/// Same single-instance rule, applied to the upgrade form.
		/// </summary>
		private void navBarUpgrade_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
		{
			if(this.frmUpgrade==null)
			{
				OpenFormUpgrade();
				return;
			}
			if(this.frmUpgrade.IsDisposed==true)
			{
				OpenFormUpgrade();
				return;
			}
		}

		/// <summary>
		/// Same single-instance rule, applied to the firewall form.
		/// </summary>
		private void navBarFirewall_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
		{
			if(this.frmServerFirewall==null)
			{
				OpenFirewallConfiguration();
				return;
			}
			if(this.frmServerFirewall.IsDisposed==true)
			{
				OpenFirewallConfiguration();
				return;
			}
		}

		private void barClose_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			// Exits the whole application, so any open child forms close too, not just this
			// window.
			Application.Exit();
		}

		private void barShowNavigator_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			// Brings back the navigation dock panel if the user has closed or hidden it.
			this.dockComponentPanel.Show();
		}
        /// <summary>
        /// Returns an ordered map from table name to a Hashtable that pairs each column name with a
        /// column name. In every entry the name maps to itself. The result is built once and
        /// cached, so each caller gets the same instance and any change one caller makes is seen by
        /// later calls.
        /// </summary>
        public OrderedDictionary MigrationTables()
        {
            // Cache hit: the maps are built only on the first call.
            if (this.hashMigrateTables != null) return hashMigrateTables;
            this.hashMigrateTables = new OrderedDictionary();

            // Each inner Hashtable has no defined enumeration order for its columns; only the
            // table order in the outer OrderedDictionary is fixed.
            System.Collections.Hashtable appointment = new System.Collections.Hashtable();
            System.Collections.Hashtable client = new System.Collections.Hashtable();
            System.Collections.Hashtable resource = new System.Collections.Hashtable();

            // Hashtable.Add throws ArgumentException on a duplicate key, so listing a column twice
            // would fail at runtime rather than being ignored.
            appointment.Add("appointment_id", "appointment_id");
            appointment.Add("appointment_description", "appointment_description");
            appointment.Add("appointment_subject", "appointment_subject");
            appointment.Add("appointment_allday", "appointment_allday");
            appointment.Add("appointment_type", "appointment_type");
            appointment.Add("appointment_label_id", "appointment_label_id");
            appointment.Add("appointment_location", "appointment_location");
            appointment.Add("appointment_recurrenceinfo", "appointment_recurrenceinfo");
            appointment.Add("appointment_reminderinfo", "appointment_reminderinfo");
            appointment.Add("appointment_starttime", "appointment_starttime");
            appointment.Add("appointment_endtime", "appointment_endtime");
            appointment.Add("appointment_status_id", "appointment_status_id");
            appointment.Add("appointment_resource_id", "appointment_resource_id");
            appointment.Add("appointment_client_id", "appointment_client_id");
            appointment.Add("appointment_created_tm", "appointment_created_tm");
            appointment.Add("appointment_modified_tm", "appointment_modified_tm");

            // The client table has 27 column entries, the appointment table 16 and the resource
            // table 25.
            client.Add("client_id", "client_id");
            client.Add("client_name", "client_name");
            client.Add("client_firstname", "client_firstname");
            client.Add("client_lastname", "client_lastname");
            client.Add("client_companyname", "client_companyname");
            client.Add("client_address", "client_address");
            client.Add("client_apt", "client_apt");
            client.Add("client_city", "client_city");
            client.Add("client_state", "client_state");
            client.Add("client_zip", "client_zip");
            client.Add("client_location", "client_location");
            client.Add("client_homephone", "client_homephone");
            client.Add("client_workphone", "client_workphone");
            client.Add("client_mobilephone", "client_mobilephone");
            client.Add("client_mainphone", "client_mainphone");
            client.Add("client_otherphone", "client_otherphone");
            client.Add("client_fax", "client_fax");
            client.Add("client_emailaddress", "client_emailaddress");
            client.Add("client_preferredphonename", "client_preferredphonename");
            client.Add("client_mailinglist", "client_mailinglist");
            client.Add("client_inactive", "client_inactive");
            client.Add("client_created_tm", "client_created_tm");
            client.Add("client_modified_tm", "client_modified_tm");
            client.Add("client_custom1", "client_custom1");
            client.Add("client_custom2", "client_custom2");
            client.Add("client_custom3", "client_custom3");
            client.Add("client_birthdate", "client_birthdate");

            resource.Add("resource_id", "resource_id");
            resource.Add("resource_color", "resource_color");
            resource.Add("resource_name", "resource_name");
            resource.Add("resource_firstname", "resource_firstname");
            resource.Add("resource_lastname", "resource_lastname");
            resource.Add("resource_address", "resource_address");
            resource.Add("resource_address2", "resource_address2");
            resource.Add("resource_city", "resource_city");
            resource.Add("resource_state", "resource_state");
            resource.Add("resource_zip", "resource_zip");
            resource.Add("resource_homephone", "resource_homephone");
            resource.Add("resource_workphone", "resource_workphone");
            resource.Add("resource_mobilephone", "resource_mobilephone");
            resource.Add("resource_datehired", "resource_datehired");
            resource.Add("resource_username", "resource_username");
            resource.Add("resource_notes", "resource_notes");
            resource.Add("resource_inactive", "resource_inactive");
            resource.Add("resource_dateterminated", "resource_dateterminated");
            resource.Add("resource_socialsecurity", "resource_socialsecurity");
            resource.Add("resource_email", "resource_email");
            resource.Add("resource_created_tm", "resource_created_tm");
            resource.Add("resource_modified_tm", "resource_modified_tm");
            resource.Add("resource_custom1", "resource_custom1");
            resource.Add("resource_custom2", "resource_custom2");
            resource.Add("resource_custom3", "resource_custom3");

            // Insertion order fixes the enumeration order as appointment, then client, then
            // resource.
            hashMigrateTables.Add("appointment", appointment);
            hashMigrateTables.Add("client", client);
            hashMigrateTables.Add("resource", resource);

            return this.hashMigrateTables;
        }
    
    }
}
