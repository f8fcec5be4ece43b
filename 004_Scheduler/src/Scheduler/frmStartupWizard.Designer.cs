namespace Scheduler
{
    partial class frmStartupWizard : DevExpress.XtraEditors.XtraForm
    {
        private System.ComponentModel.IContainer components = null;
       
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmStartupWizard));
            this.timerFade = new System.Windows.Forms.Timer(this.components);
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblValrovioCorporation = new System.Windows.Forms.Label();
            this.panelBackground = new System.Windows.Forms.Panel();
            this.lblAddClients = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.cmdAddClients = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.checkStartupWizard = new System.Windows.Forms.CheckBox();
            this.lblStartScheduler = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.cmdStartScheduler = new System.Windows.Forms.Button();
            this.lblCopyright = new System.Windows.Forms.Label();
            this.lblAddEmployees = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.lblSetPrefs = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lblSetAdminPassword = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lblConnectServer = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cmdPreferences = new System.Windows.Forms.Button();
            this.cmdSetAdminPasword = new System.Windows.Forms.Button();
            this.cmdAddEmployees = new System.Windows.Forms.Button();
            this.cmdConnect = new System.Windows.Forms.Button();
            this.lblSplash = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panelBackground.SuspendLayout();
            this.SuspendLayout();

            // 
            // timerFade
            // 
            this.timerFade.Enabled = true;
            this.timerFade.Interval = 25;
            this.timerFade.Tick += new System.EventHandler(this.timerFade_Tick);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.Image = Scheduler.Properties.Resources.table_user11;
            this.pictureBox1.Location = new System.Drawing.Point(27, 17);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(65, 65);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 6;
            this.pictureBox1.TabStop = false;
            // 
            // lblValrovioCorporation
            // 
            this.lblValrovioCorporation.BackColor = System.Drawing.Color.Transparent;
            this.lblValrovioCorporation.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblValrovioCorporation.Location = new System.Drawing.Point(99, 52);
            this.lblValrovioCorporation.Name = "lblValrovioCorporation";
            this.lblValrovioCorporation.Size = new System.Drawing.Size(264, 24);
            this.lblValrovioCorporation.TabIndex = 9;
            this.lblValrovioCorporation.Text = "Configuration Wizard";
            // 
            // panelBackground
            // 
            this.panelBackground.BackColor = System.Drawing.Color.Transparent;
            this.panelBackground.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelBackground.Controls.Add(this.lblAddClients);
            this.panelBackground.Controls.Add(this.label5);
            this.panelBackground.Controls.Add(this.cmdAddClients);
            this.panelBackground.Controls.Add(this.label3);
            this.panelBackground.Controls.Add(this.checkStartupWizard);
            this.panelBackground.Controls.Add(this.lblStartScheduler);
            this.panelBackground.Controls.Add(this.label10);
            this.panelBackground.Controls.Add(this.cmdStartScheduler);
            this.panelBackground.Controls.Add(this.lblCopyright);
            this.panelBackground.Controls.Add(this.lblAddEmployees);
            this.panelBackground.Controls.Add(this.label8);
            this.panelBackground.Controls.Add(this.lblSetPrefs);
            this.panelBackground.Controls.Add(this.label4);
            this.panelBackground.Controls.Add(this.lblSetAdminPassword);
            this.panelBackground.Controls.Add(this.label6);
            this.panelBackground.Controls.Add(this.lblConnectServer);
            this.panelBackground.Controls.Add(this.label1);
            this.panelBackground.Controls.Add(this.cmdPreferences);
            this.panelBackground.Controls.Add(this.cmdSetAdminPasword);
            this.panelBackground.Controls.Add(this.cmdAddEmployees);
            this.panelBackground.Controls.Add(this.cmdConnect);
            this.panelBackground.Controls.Add(this.pictureBox1);
            this.panelBackground.Controls.Add(this.lblSplash);
            this.panelBackground.Controls.Add(this.lblValrovioCorporation);
            this.panelBackground.Location = new System.Drawing.Point(0, 0);
            this.panelBackground.Name = "panelBackground";
            this.panelBackground.Size = new System.Drawing.Size(471, 588);
            this.panelBackground.TabIndex = 8;
            this.panelBackground.Paint += new System.Windows.Forms.PaintEventHandler(this.panelBackground_Paint);
            // 
            // lblAddClients
            // 
            this.lblAddClients.BackColor = System.Drawing.Color.Transparent;
            this.lblAddClients.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAddClients.Location = new System.Drawing.Point(104, 395);
            this.lblAddClients.Name = "lblAddClients";
            this.lblAddClients.Size = new System.Drawing.Size(296, 26);
            this.lblAddClients.TabIndex = 34;
            this.lblAddClients.Text = "5. Add Clients";
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Location = new System.Drawing.Point(104, 421);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(344, 43);
            this.label5.TabIndex = 33;
            this.label5.Text = "Click this button to add client records to the Appointment Scheduler 2006 Server." +
    " This step can be skipped and client records can be added at a later time. (Opti" +
    "onal)";
            // 
            // cmdAddClients
            // 
            this.cmdAddClients.BackColor = System.Drawing.Color.Transparent;
            this.cmdAddClients.Enabled = false;
            this.cmdAddClients.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdAddClients.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdAddClients.Image = ((System.Drawing.Image)(resources.GetObject("cmdAddClients.Image")));
            this.cmdAddClients.Location = new System.Drawing.Point(16, 395);
            this.cmdAddClients.Name = "cmdAddClients";
            this.cmdAddClients.Size = new System.Drawing.Size(72, 69);
            this.cmdAddClients.TabIndex = 32;
            this.cmdAddClients.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.cmdAddClients.UseVisualStyleBackColor = false;
            this.cmdAddClients.Click += new System.EventHandler(this.cmdAddClients_Click);
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("Tahoma", 6F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(434, 17);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(22, 15);
            this.label3.TabIndex = 31;
            this.label3.Text = "TM";
            // 
            // checkStartupWizard
            // 
            this.checkStartupWizard.Location = new System.Drawing.Point(104, 535);
            this.checkStartupWizard.Name = "checkStartupWizard";
            this.checkStartupWizard.Size = new System.Drawing.Size(232, 26);
            this.checkStartupWizard.TabIndex = 30;
            this.checkStartupWizard.Text = "Do not show this window on startup.";
            // 
            // lblStartScheduler
            // 
            this.lblStartScheduler.BackColor = System.Drawing.Color.Transparent;
            this.lblStartScheduler.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStartScheduler.Location = new System.Drawing.Point(104, 470);
            this.lblStartScheduler.Name = "lblStartScheduler";
            this.lblStartScheduler.Size = new System.Drawing.Size(296, 26);
            this.lblStartScheduler.TabIndex = 29;
            this.lblStartScheduler.Text = "6. Start Appointment Scheduler 2006";
            // 
            // label10
            // 
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.Location = new System.Drawing.Point(104, 496);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(344, 43);
            this.label10.TabIndex = 28;
            this.label10.Text = "Click this button to complete the configuration and start the Appointment Schedul" +
    "er 2006 client software. (Optional)";
            // 
            // cmdStartScheduler
            // 
            this.cmdStartScheduler.BackColor = System.Drawing.Color.Transparent;
            this.cmdStartScheduler.Enabled = false;
            this.cmdStartScheduler.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdStartScheduler.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdStartScheduler.Image = ((System.Drawing.Image)(resources.GetObject("cmdStartScheduler.Image")));
            this.cmdStartScheduler.Location = new System.Drawing.Point(16, 470);
            this.cmdStartScheduler.Name = "cmdStartScheduler";
            this.cmdStartScheduler.Size = new System.Drawing.Size(72, 69);
            this.cmdStartScheduler.TabIndex = 27;
            this.cmdStartScheduler.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.cmdStartScheduler.UseVisualStyleBackColor = false;
            this.cmdStartScheduler.Click += new System.EventHandler(this.cmdStartScheduler_Click);
            // 
            // lblCopyright
            // 
            this.lblCopyright.BackColor = System.Drawing.Color.Transparent;
            this.lblCopyright.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.lblCopyright.Location = new System.Drawing.Point(72, 566);
            this.lblCopyright.Name = "lblCopyright";
            this.lblCopyright.Size = new System.Drawing.Size(312, 18);
            this.lblCopyright.TabIndex = 26;
            this.lblCopyright.Text = "Copyright© 2004-2006. Valrovio, Inc. All Rights Reserved.";
            // 
            // lblAddEmployees
            // 
            this.lblAddEmployees.BackColor = System.Drawing.Color.Transparent;
            this.lblAddEmployees.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAddEmployees.Location = new System.Drawing.Point(104, 320);
            this.lblAddEmployees.Name = "lblAddEmployees";
            this.lblAddEmployees.Size = new System.Drawing.Size(296, 26);
            this.lblAddEmployees.TabIndex = 25;
            this.lblAddEmployees.Text = "4. Add Employees/Resources";
            // 
            // label8
            // 
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Location = new System.Drawing.Point(104, 346);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(344, 43);
            this.label8.TabIndex = 24;
            this.label8.Text = "Click this button to add employee/resource records to the Appointment Scheduler 2" +
    "006 Server. This step can be skipped and employee/resource records can be added" +
    " at a later time. (Optional)";
            // 
            // lblSetPrefs
            // 
            this.lblSetPrefs.BackColor = System.Drawing.Color.Transparent;
            this.lblSetPrefs.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSetPrefs.Location = new System.Drawing.Point(104, 245);
            this.lblSetPrefs.Name = "lblSetPrefs";
            this.lblSetPrefs.Size = new System.Drawing.Size(296, 26);
            this.lblSetPrefs.TabIndex = 23;
            this.lblSetPrefs.Text = "3. Set Preferences";
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Location = new System.Drawing.Point(104, 271);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(352, 43);
            this.label4.TabIndex = 22;
            this.label4.Text = resources.GetString("label4.Text");
            // 
            // lblSetAdminPassword
            // 
            this.lblSetAdminPassword.BackColor = System.Drawing.Color.Transparent;
            this.lblSetAdminPassword.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSetAdminPassword.Location = new System.Drawing.Point(104, 170);
            this.lblSetAdminPassword.Name = "lblSetAdminPassword";
            this.lblSetAdminPassword.Size = new System.Drawing.Size(296, 26);
            this.lblSetAdminPassword.TabIndex = 21;
            this.lblSetAdminPassword.Text = "2. Set Administrative Password";
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Location = new System.Drawing.Point(104, 196);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(344, 43);
            this.label6.TabIndex = 20;
            this.label6.Text = "Click this button to assign a password to the administrator of the Appointment Sch" +
    "eduler 2006 Server. (Mandatory on initial server setup)";
            // 
            // lblConnectServer
            // 
            this.lblConnectServer.BackColor = System.Drawing.Color.Transparent;
            this.lblConnectServer.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblConnectServer.Location = new System.Drawing.Point(104, 95);
            this.lblConnectServer.Name = "lblConnectServer";
            this.lblConnectServer.Size = new System.Drawing.Size(296, 26);
            this.lblConnectServer.TabIndex = 17;
            this.lblConnectServer.Text = "1. Connect to Server";
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(104, 121);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(344, 43);
            this.label1.TabIndex = 16;
            this.label1.Text = "Click this button to connect to the Appointment Scheduler 2006 Server. An Appoint" +
    "ment Scheduler 2006 Server must already be installed on a local or remote comput" +
    "er to complete this step. (Mandatory)";
            // 
            // cmdPreferences
            // 
            this.cmdPreferences.BackColor = System.Drawing.Color.Transparent;
            this.cmdPreferences.Enabled = false;
            this.cmdPreferences.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdPreferences.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdPreferences.Image = ((System.Drawing.Image)(resources.GetObject("cmdPreferences.Image")));
            this.cmdPreferences.Location = new System.Drawing.Point(16, 245);
            this.cmdPreferences.Name = "cmdPreferences";
            this.cmdPreferences.Size = new System.Drawing.Size(72, 69);
            this.cmdPreferences.TabIndex = 15;
            this.cmdPreferences.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.cmdPreferences.UseVisualStyleBackColor = false;
            this.cmdPreferences.Click += new System.EventHandler(this.cmdPreferences_Click);
            // 
            // cmdSetAdminPasword
            // 
            this.cmdSetAdminPasword.BackColor = System.Drawing.Color.Transparent;
            this.cmdSetAdminPasword.Enabled = false;
            this.cmdSetAdminPasword.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdSetAdminPasword.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdSetAdminPasword.Image = ((System.Drawing.Image)(resources.GetObject("cmdSetAdminPasword.Image")));
            this.cmdSetAdminPasword.Location = new System.Drawing.Point(16, 170);
            this.cmdSetAdminPasword.Name = "cmdSetAdminPasword";
            this.cmdSetAdminPasword.Size = new System.Drawing.Size(72, 69);
            this.cmdSetAdminPasword.TabIndex = 14;
            this.cmdSetAdminPasword.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.cmdSetAdminPasword.UseVisualStyleBackColor = false;
            this.cmdSetAdminPasword.Click += new System.EventHandler(this.cmdSetAdminPasword_Click);
            // 
            // cmdAddEmployees
            // 
            this.cmdAddEmployees.BackColor = System.Drawing.Color.Transparent;
            this.cmdAddEmployees.Enabled = false;
            this.cmdAddEmployees.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdAddEmployees.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdAddEmployees.Image = ((System.Drawing.Image)(resources.GetObject("cmdAddEmployees.Image")));
            this.cmdAddEmployees.Location = new System.Drawing.Point(16, 320);
            this.cmdAddEmployees.Name = "cmdAddEmployees";
            this.cmdAddEmployees.Size = new System.Drawing.Size(72, 69);
            this.cmdAddEmployees.TabIndex = 13;
            this.cmdAddEmployees.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.cmdAddEmployees.UseVisualStyleBackColor = false;
            this.cmdAddEmployees.Click += new System.EventHandler(this.cmdAddEmployees_Click);
            // 
            // cmdConnect
            // 
            this.cmdConnect.BackColor = System.Drawing.Color.Transparent;
            this.cmdConnect.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdConnect.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdConnect.Image = ((System.Drawing.Image)(resources.GetObject("cmdConnect.Image")));
            this.cmdConnect.Location = new System.Drawing.Point(16, 95);
            this.cmdConnect.Name = "cmdConnect";
            this.cmdConnect.Size = new System.Drawing.Size(72, 69);
            this.cmdConnect.TabIndex = 12;
            this.cmdConnect.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.cmdConnect.UseVisualStyleBackColor = false;
            this.cmdConnect.Click += new System.EventHandler(this.cmdConnect_Click);
            // 
            // lblSplash
            // 
            this.lblSplash.BackColor = System.Drawing.Color.Transparent;
            this.lblSplash.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSplash.Location = new System.Drawing.Point(98, 17);
            this.lblSplash.Name = "lblSplash";
            this.lblSplash.Size = new System.Drawing.Size(344, 35);
            this.lblSplash.TabIndex = 9;
            this.lblSplash.Text = "Appointment Scheduler 2006";
            // 
            // frmStartupWizard
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
            this.ClientSize = new System.Drawing.Size(469, 585);
            this.Controls.Add(this.panelBackground);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.LookAndFeel.SkinName = "iMaginary";
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.MaximizeBox = false;
            this.Name = "frmStartupWizard";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Appointment Scheduler 2006 Configuration Wizard";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmStartupWizard_FormClosing);
            this.Load += new System.EventHandler(this.frmStartupWizard_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panelBackground.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Timer timerFade;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Panel panelBackground;
        private System.Windows.Forms.Label lblSplash;
        private System.Windows.Forms.Label lblValrovioCorporation;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label lblCopyright;
        private System.Windows.Forms.Button cmdPreferences;
        private System.Windows.Forms.Button cmdSetAdminPasword;
        private System.Windows.Forms.Button cmdAddEmployees;
        private System.Windows.Forms.Button cmdConnect;
        private System.Windows.Forms.Label label10;
    }
}
