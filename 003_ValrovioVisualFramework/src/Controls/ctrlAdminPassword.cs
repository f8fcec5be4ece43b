/*
 * User control for changing the administrator password kept as the "adminpassword" setting through
 * DBAppSettings. InitializeGlobals must be called first: it stores the configuration, creates the
 * logger, and calls RefreshData, which reloads the setting and enables the old-password box only
 * when a password is stored. Save checks the old password against a fresh read of the setting and
 * requires the new and confirm boxes to match. It lets NewPasswordBlank veto a blank password,
 * asks the user before storing a blank one, saves the trimmed text, and raises PasswordChanged.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using DevExpress.XtraEditors;
using Valrovio.Framework.Diagnostics;
using Valrovio.Framework.Configuration;

namespace Valrovio.VisualFramework.Controls
{
	/// <summary>
	/// Summary description for ctrlAdminPassword.
	/// </summary>
	public class ctrlAdminPassword : DevExpress.XtraEditors.XtraUserControl
	{
		#region UI

		private DevExpress.XtraEditors.GroupControl groupAdminPassword;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox txtOldPassword;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox txtNewPassword;
		private System.Windows.Forms.TextBox txtConfirmPassword;
		

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		// UI code
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctrlAdminPassword));
			this.groupAdminPassword = new DevExpress.XtraEditors.GroupControl();
			this.txtConfirmPassword = new System.Windows.Forms.TextBox();
			this.txtNewPassword = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.txtOldPassword = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.groupAdminPassword)).BeginInit();
			this.groupAdminPassword.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// groupAdminPassword
			// 
			this.groupAdminPassword.Controls.Add(this.pictureBox1);
			this.groupAdminPassword.Controls.Add(this.label1);
			this.groupAdminPassword.Controls.Add(this.label3);
			this.groupAdminPassword.Controls.Add(this.txtOldPassword);
			this.groupAdminPassword.Controls.Add(this.label2);
			this.groupAdminPassword.Controls.Add(this.txtNewPassword);
			this.groupAdminPassword.Controls.Add(this.txtConfirmPassword);
			this.groupAdminPassword.Location = new System.Drawing.Point(3, 3);
			this.groupAdminPassword.Name = "groupAdminPassword";
			this.groupAdminPassword.Size = new System.Drawing.Size(285, 104);
			this.groupAdminPassword.TabIndex = 7;
			this.groupAdminPassword.Text = "Change Password";
			// 
			// txtConfirmPassword
			// 
			this.txtConfirmPassword.Location = new System.Drawing.Point(169, 75);
			this.txtConfirmPassword.Name = "txtConfirmPassword";
			this.txtConfirmPassword.PasswordChar = '*';
			this.txtConfirmPassword.Size = new System.Drawing.Size(100, 20);
			this.txtConfirmPassword.TabIndex = 3;
			// 
			// txtNewPassword
			// 
			this.txtNewPassword.Location = new System.Drawing.Point(169, 49);
			this.txtNewPassword.Name = "txtNewPassword";
			this.txtNewPassword.PasswordChar = '*';
			this.txtNewPassword.Size = new System.Drawing.Size(100, 20);
			this.txtNewPassword.TabIndex = 2;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(65, 52);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(100, 17);
			this.label2.TabIndex = 3;
			this.label2.Text = "New Password";
			// 
			// txtOldPassword
			// 
			this.txtOldPassword.Enabled = false;
			this.txtOldPassword.Location = new System.Drawing.Point(169, 23);
			this.txtOldPassword.Name = "txtOldPassword";
			this.txtOldPassword.PasswordChar = '*';
			this.txtOldPassword.Size = new System.Drawing.Size(100, 20);
			this.txtOldPassword.TabIndex = 1;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(65, 78);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(100, 17);
			this.label3.TabIndex = 4;
			this.label3.Text = "Confirm Password";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(65, 26);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(100, 17);
			this.label1.TabIndex = 1;
			this.label1.Text = "Old Password";
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(9, 31);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(48, 52);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBox1.TabIndex = 6;
			this.pictureBox1.TabStop = false;
			// 
			// ctrlAdminPassword
			// 
			this.Controls.Add(this.groupAdminPassword);
			this.Name = "ctrlAdminPassword";
			this.Size = new System.Drawing.Size(291, 110);
			this.Load += new System.EventHandler(this.ctrlAdminPassword_Load);
			((System.ComponentModel.ISupportInitialize)(this.groupAdminPassword)).EndInit();
			this.groupAdminPassword.ResumeLayout(false);
			this.groupAdminPassword.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);

		}
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		#endregion

		/// <summary>
		/// Created in InitializeGlobals; RefreshData's error handler relies on it.
		/// </summary>
		private Logger logger;
		private DBAppSettings m_appsettings;
		/// <summary>
		/// RefreshData uses this only to decide whether the old-password box is enabled; Save reads
		/// the setting again.
		/// </summary>
		private string m_strAdminPassword = null;
		private IGlobalConfiguration gl;

		public int x;

		/// <summary>
		/// Raised by Save when the new password is blank. A handler that sets Cancel refuses the
		/// blank password; otherwise the user is asked to confirm it.
		/// </summary>
		[Description("Event is raised when the new password is blank. (Can be cancelled)")]
		public event CancelEventHandler NewPasswordBlank;

		/// <summary>
		/// Raised by Save after the new password has been stored.
		/// </summary>
		[Description("Event is raised when the administrator password has been saved.")]
		public event EventHandler PasswordChanged;

		public ctrlAdminPassword()
		{
			InitializeComponent();
		}

		public void InitializeGlobals(IGlobalConfiguration globalconfiguration)
		{	
			gl = globalconfiguration;

			logger = new Logger(System.Reflection.Assembly.GetExecutingAssembly().GetModules()[0].Name, 		
				gl["ERRORLOGGER.SMTPSERVER"], gl["ERRORLOGGER.REPORTTOEMAIL"], gl["ERRORLOGGER.REPORTFROMEMAIL"], LogType.ByEMAIL);

			RefreshData();
		}

		public bool Save()
		{
			// Needs InitializeGlobals to have run, because gl is still null before then.
			if ( m_appsettings == null )
				m_appsettings = new DBAppSettings(gl.ConnectionStringValue);
			string strAdminSetting = m_appsettings.GetSetting("adminpassword", null);

			// With no stored password (null), any old-password text is accepted; otherwise the box
			// must match the stored value exactly, without trimming.
			if ( txtOldPassword.Text != strAdminSetting && strAdminSetting != null )
			{
				XtraMessageBox.Show("The old password is incorrect.  Please type in the correct password.", "Incorrect Password");
				txtOldPassword.Clear();
				txtOldPassword.Focus();
				return false;
			}

			// The match is on untrimmed text while the saved value is trimmed: "abc " typed in
			// both boxes stores "abc".
			if ( txtConfirmPassword.Text == txtNewPassword.Text )
			{
				// Blank means empty after trimming, e.g. "   ". Unless a handler cancels, the
				// Yes/No prompt below still follows.
				if ( txtNewPassword.Text.Trim() == "" && NewPasswordBlank != null )
				{
					CancelEventArgs e = new CancelEventArgs(false);
					NewPasswordBlank(this, e);
					if ( e.Cancel )
						return false;
				}

				if ( txtNewPassword.Text.Trim() == "" && DevExpress.XtraEditors.XtraMessageBox.Show("The password you entered was blank. Are you sure you would like to set a blank administrator password.", "Blank password", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No )
				{
					// Answering No clears only the old-password box; the new and confirm boxes
					// keep their text.
					txtOldPassword.Clear();
					txtOldPassword.Focus();
					return false;
				}

				m_appsettings.SaveSetting("adminpassword", txtNewPassword.Text.Trim());
				if ( PasswordChanged != null )
					PasswordChanged(this, new EventArgs());
			}
			else
			{
				XtraMessageBox.Show("Confirmation password did not match with the new password. Please make sure they match.", "Incorrect Password");
				txtNewPassword.Clear();
				txtConfirmPassword.Clear();
				txtNewPassword.Focus();
				return false;
			}

			return true;
		}

		public void RefreshData()
		{
			try
			{
				txtOldPassword.Enabled = false;
				txtConfirmPassword.Clear();
				txtNewPassword.Clear();
				txtOldPassword.Clear();

				// A new settings object on every refresh; if this fails, the error is emailed and
				// m_strAdminPassword keeps its previous value, which starts as null.
				m_appsettings = new DBAppSettings(gl.ConnectionStringValue);
				m_strAdminPassword = m_appsettings.GetSetting("adminpassword", null);
			}
			catch( Exception err )
			{
				logger.SetPrompt(false, "");
				logger.Send(err.Source + "\n" + err.StackTrace + "\n" + err.Message, LogType.ByEMAIL);
			}

			// Runs after the catch as well, so after a failed read the box is enabled only if an
			// earlier read found a password.
			if ( m_strAdminPassword != null && m_strAdminPassword != "" )
			{
				txtOldPassword.Enabled = true;
			}
		}

		#region Functionality Here

		private void ctrlAdminPassword_Load(object sender, System.EventArgs e)
		{
		}

		#endregion
	}
}
