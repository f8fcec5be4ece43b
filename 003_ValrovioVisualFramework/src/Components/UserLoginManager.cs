using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using Valrovio.Framework.Configuration;
using Valrovio.Framework.Database;
using Valrovio.VisualFramework.Forms;

namespace Valrovio.VisualFramework.Components
{
	/// <summary>
	/// Event Arguments passed after user successfully logs in.
	/// </summary>
	public class LoginEventArgs:EventArgs
	{
		/// <summary>
		/// Boolean value showing whether user has logged in into the application.
		/// </summary>
		public bool HasLoginChanged;
		/// <summary>
		/// Constructor of Login Event Arg. 
		/// </summary>
		public LoginEventArgs()
		{
		}
	}

	/// <summary>
	/// User Login Manager Class
	/// </summary>
	public class UserLoginManager : System.ComponentModel.Component
	{
		private Valrovio.Framework.Configuration.IGlobalConfiguration gl;
		/// <summary>
		/// Defaults to three attempts. With zero or a negative value the attempt loop never runs,
		/// so no dialog is shown and only LoginFinished is raised.
		/// </summary>
		private int m_nLoginAttempts = 3;
		private bool m_bIsLoggedIn = false;
		private bool m_bDirtyLogin = false;
		private string m_strCurrentUser;
		private bool m_bIsDebug=false;
		/// <summary>
		/// Group id of the built-in Administrators group; its members log in as administrators.
		/// </summary>
		private const int AdministratorsGroupID = 1000;
		private bool m_bIsAdminLoggedIn = false;
		private int m_nCurrentUserID;
		private int m_nCurrentGroupID;

        private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Default Constructor of User Login Manager Class.
		/// </summary>
		public UserLoginManager()
		{
			// This call is required by the Windows.Forms Component Designer.
			InitializeComponent();
		}

		/// <summary>
		/// Constructor of User Login Manager Class. Constructor accepts one argument - Container.
		/// </summary>
		/// <param name="container"></param>
		public UserLoginManager(System.ComponentModel.IContainer container)
		{
			// The container takes ownership and disposes this component along with itself.
			container.Add(this);
			InitializeComponent();
		}

		/// <summary>
		/// Gets the current user of the application.
		/// </summary>
		public string CurrentUser
		{
			get{return m_strCurrentUser;}
		}
		/// <summary>
		/// Sets or Gets the number of attempts available to the user to login in the database.
		/// </summary>
		public int LoginAttempts
		{
			get{return m_nLoginAttempts;}
			set{m_nLoginAttempts=value;}
		}
		/// <summary>
		/// Gets the value of this User Login Manager Class. True if User Logs in. False
		/// in any other case.
		/// </summary>
		public bool IsLoggedIn
		{
			get{return m_bIsLoggedIn;}
		}
		/// <summary>
		/// Sets or Gets the value of IsDebug. Setting the value to true will give no prompt to the user on login.
		/// </summary>
		public bool IsDebug
		{
			get{return m_bIsDebug;}
			set{m_bIsDebug=value;}
		}
		/// <summary>
		/// True when the logged in user is an administrator: a member of the Administrators group,
		/// or anyone in single user mode.
		/// </summary>
		public bool IsAdminLoggedIn
		{
			get{return m_bIsAdminLoggedIn;}
		}
		/// <summary>
		/// user_user_id of the logged in user (0 in single user mode).
		/// </summary>
		public int CurrentUserID
		{
			get{return m_nCurrentUserID;}
		}
		/// <summary>
		/// user_group_id of the logged in user (the Administrators group in single user mode).
		/// </summary>
		public int CurrentGroupID
		{
			get{return m_nCurrentGroupID;}
		}
		/// <summary>
		/// When true and no administrator password is set, Login logs in as administrator without
		/// a dialog (single user mode).
		/// </summary>
		public bool AllowSingleUserModeAsAdministrator { get; set; }
		public bool ForceChangeBlankAdministratorPassword { get; set; }
		public bool ForceChangeBlankUserPassword { get; set; }
		/// <summary>
		/// True when the database holds no administrator password (DBAppSettings "adminpassword"
		/// missing or blank). Read from the database on every call.
		/// </summary>
		public bool IsAdministratorPasswordNull
		{
			get{return String.IsNullOrEmpty(new DBAppSettings(gl.ConnectionStringValue).GetSetting("adminpassword", null));}
		}
		private void SetLoginParameters(string CurrentUser)
		{
			// m_bDirtyLogin only changes here: at a login through the dialog, and at Logout. It
			// becomes true when the new user differs from the stored one, including when the
			// stored one is still null or was cleared by Logout.
			m_bDirtyLogin = (CurrentUser!=m_strCurrentUser)?true:false;
			m_strCurrentUser=CurrentUser;
		}
		#region login events
		

		// Login Events

		/// <summary>
		/// BeforeInitiate is an event for the UserLoginManager.
		/// BeforeInitiate gives an opportunity to cancel the login process before it starts.
		/// This allows database checking to occur to make sure login is appropriate.
		/// </summary>
		[Description("Event is raised before the manager has initiated to see if any users exist.")]
		public event CancelEventHandler BeforeInitiate
		{
			add{BeforeInitiateEvent+=value;}
			remove{BeforeInitiateEvent-=value;}
		}
		private System.ComponentModel.CancelEventHandler BeforeInitiateEvent;

		/// <summary>
		/// Event is fired when the user logs into the application.
		/// </summary>
		[Description("Event is raised when the username and password do not match database values.")]
		public event EventHandler LoginSucceeded
		{
			add{LoginSucceededEvent+=value;}
			remove{LoginSucceededEvent-=value;}
		}
		private System.EventHandler LoginSucceededEvent;
		
		/// <summary>
		/// Event is fired when the login fails.
		/// </summary>
		[Description("Event is raised when the username and password do match the database.")]
		public event EventHandler LoginFailed
		{
			add{LoginFailedEvent+=value;}
			remove{LoginFailedEvent-=value;}
		}
		private System.EventHandler LoginFailedEvent;

		/// <summary>
		/// The login process can be used to change login values that are used within the application
		/// such as current user. To fire an event when the login process changes the user or other
		/// values, this event exists.
		/// </summary>
		[Description("Event is raised when the login information has been changed.")]
		public event EventHandler LoginChanged
		{
			add{LoginChangedEvent+=value;}
			remove{LoginChangedEvent-=value;}
		}
		private System.EventHandler LoginChangedEvent;

		/// <summary>
		/// This event can be used to monitor when a user has Cancelled the application.
		/// </summary>
		[Description("Event is raised when user cancels 'User Login' window.")]
		public event EventHandler LoginCancelledByUser
		{
			add{LoginCancelledByUserEvent+=value;}
			remove{LoginCancelledByUserEvent-=value;}
		}
		private System.EventHandler LoginCancelledByUserEvent;

		/// <summary>
		/// Event is raised after the login.
		/// </summary>
		[Description("Event is raised when the login component finishes.")]
		public event EventHandler LoginFinished
		{
			add{LoginFinishedEvent+=value;}
			remove{LoginFinishedEvent-=value;}
		}
		private System.EventHandler LoginFinishedEvent;
		
		/// <summary>
		/// This event is fired before logging out.
		/// </summary>
		[Description("Event is raised when the before logout finishes.")]
		public event EventHandler BeforeLogout
		{
			add{BeforeLogoutEvent+=value;}
			remove{BeforeLogoutEvent-=value;}
		}
		private System.EventHandler BeforeLogoutEvent;

		/// <summary>
		/// This event is fired after logout.
		/// </summary>
		[Description("Event is raised when the logout finishes.")]
		public event EventHandler LogoutFinished
		{
			add{LogoutFinishedEvent+=value;}
			remove{LogoutFinishedEvent-=value;}
		}
		private System.EventHandler LogoutFinishedEvent;

		/// <summary>
		/// Event is raised when the database could not be reached during Login().
		/// </summary>
		[Description("Event is raised when the database could not be reached during the login.")]
		public event EventHandler ConnectionFailed;

		/// <summary>
		/// Event is raised when Login() has finished, whatever its result.
		/// </summary>
		[Description("Event is raised when the login component finishes.")]
		public event EventHandler Finished;

		#endregion

		/// <summary>
		/// Returns true when a handler set Cancel. With no subscribers it returns false, so login
		/// goes ahead.
		/// </summary>
		private bool FireLoginBeforeInitiateEvent()
		{
			System.ComponentModel.CancelEventArgs e = new CancelEventArgs();
			if(BeforeInitiateEvent!=null)
			{
				BeforeInitiateEvent(this,e);
				// All handlers share one args object, so the value left by the last handler
				// decides.
				return e.Cancel;
			}
			return false;
		}
		
		/// <summary>
		/// Fire the LoginSucceededEvent (Login was Successfull)
		/// </summary>
		public void FireLoginSucceededEvent()
		{
			// The flag is set before handlers run, so they already see IsLoggedIn as true.
			m_bIsLoggedIn = true;
			if(LoginSucceededEvent!=null)
			{
				LoginEventArgs e= new LoginEventArgs();
				// Handlers must cast EventArgs to LoginEventArgs to read HasLoginChanged.
				e.HasLoginChanged=m_bDirtyLogin;
				LoginSucceededEvent(this,e);
			}
		}
		/// <summary>
		/// Fire the LoginFailedEvent (Login has failed)
		/// </summary>
		public void FireLoginFailedEvent()
		{
			m_bIsLoggedIn=false;
			if(LoginFailedEvent!=null){LoginFailedEvent(this,new EventArgs());}
		}
		/// <summary>
		/// Fires the Login Changed Event (True if login has changed and cancel where applicable, not needed to cancel)
		/// </summary>
		/// <returns>true if cancel, else false</returns>
		public bool FireLoginChangedEvent()
		{
			CancelEventArgs e=new CancelEventArgs();
			if(LoginChangedEvent!=null)
			{
				LoginChangedEvent(this,e);
				return e.Cancel;
			}
			return false;
		}
		/// <summary>
		/// Fires an event when the user cancels the login window.
		/// </summary>
		public void FireLoginCancelledByUserEvent()
		{
			if(LoginCancelledByUserEvent!=null)
			{
				LoginCancelledByUserEvent(this,new EventArgs());
			}
		}
		/// <summary>
		/// Fires an event when the login process is finished.
		/// </summary>
		public void FireLoginFinishedEvent()
		{
			if(LoginFinishedEvent!=null)
			{
				LoginFinishedEvent(this,new EventArgs());
			}
		}
		/// <summary>
		/// Fires the before logout event where applicable.
		/// </summary>
		/// <returns>true if cancel, else false</returns>
		public bool FireBeforeLogoutEvent()
		{
			CancelEventArgs e=new CancelEventArgs();
			if(BeforeLogoutEvent!=null)
			{	
				BeforeLogoutEvent(this,e);
				return e.Cancel;
			}
			return false;

		}
		
		/// <summary>
		/// Fires the logout finished event (when the Logout method has occured.)
		/// </summary>
		public void FireLogoutFinishedEvent()
		{
			if(LogoutFinishedEvent!=null)
			{
				LogoutFinishedEvent(this,new EventArgs());
			}
		}

		#region public methods		
		/// <summary>
		/// Keeps the Global Configuration Object for Login() and IsAdministratorPasswordNull.
		/// </summary>
		public void Initialize(IGlobalConfiguration globalconfiguration)
		{
			gl=globalconfiguration;
		}

		/// <summary>
		/// Logs in with the configuration given to Initialize. In single user mode (allowed, and
		/// no administrator password) the administrator is logged in without a dialog; otherwise
		/// the login dialog runs. A database error raises ConnectionFailed.
		/// </summary>
		public void Login()
		{
			m_bIsAdminLoggedIn=false;
			try
			{
				if(AllowSingleUserModeAsAdministrator && IsAdministratorPasswordNull)
				{
					if(!FireLoginBeforeInitiateEvent())
					{
						m_nCurrentUserID=0;
						m_nCurrentGroupID=AdministratorsGroupID;
						m_bIsAdminLoggedIn=true;
						m_strCurrentUser="";
						FireLoginSucceededEvent();
						FireLoginFinishedEvent();
					}
				}
				else
				{
					Login(gl);
				}
			}
			catch(SqlException)
			{
				m_bIsLoggedIn=false;
				if(ConnectionFailed!=null){ConnectionFailed(this,new EventArgs());}
			}
			if(Finished!=null){Finished(this,new EventArgs());}
		}

		/// <summary>
		/// Reads the logged in user's id and group, and whether the user is an administrator.
		/// </summary>
		private void ReadCurrentUser()
		{
			DataTable user = DatabaseLookup.DLookupDataTableWithParameters("user_user_id, user_group_id", "[user]", "user_username = @username", gl.ConnectionStringValue, new SqlParameter("@username", m_strCurrentUser));
			m_nCurrentUserID=Convert.ToInt32(user.Rows[0]["user_user_id"]);
			m_nCurrentGroupID=Convert.ToInt32(user.Rows[0]["user_group_id"]);
			m_bIsAdminLoggedIn=(m_nCurrentGroupID==AdministratorsGroupID);
		}

		/// <summary>
		/// Main public method that uses the Global Configuration Object and initiates the login
		/// process.
		/// </summary>
		/// <param name="globalconfiguration">a Valrovio.Framework Global Configuration Object</param>
		public void Login(Valrovio.Framework.Configuration.IGlobalConfiguration globalconfiguration)
		{
			// A cancelled start returns before gl is stored and before LoginFinished is raised.
			if(FireLoginBeforeInitiateEvent())
			{
				return;
			}
			else
			{
				// gl must be assigned before IsUserTableEmpty, which reads its connection string.
				gl=globalconfiguration;
				if(IsDebug)
				{
					// Debug mode skips the dialog and the user table check. CurrentUser is left
					// unchanged and LoginSucceeded is not raised.
					m_bIsLoggedIn=true;
				}
				else
				{
					// One dialog instance is reused for every attempt.
					frmUserLogin login = new frmUserLogin(gl);
					// When no users are counted, no dialog is shown, IsLoggedIn keeps its value
					// and only LoginFinished follows.
					if(!IsUserTableEmpty())
					{
						// i starts at 1 so that i equals LoginAttempts on the last try. With 3
						// attempts, Abort on tries 1 and 2 shows the error and Abort on try 3
						// raises LoginFailed.
						for (int i=1;i<=LoginAttempts;i++)
						{
							// A result other than OK, Cancel or Abort uses up an attempt with no
							// event and no error message.
							System.Windows.Forms.DialogResult dr = System.Windows.Forms.DialogResult.None;
							dr = login.ShowDialog();
							if (dr == System.Windows.Forms.DialogResult.OK)
							{
								SetLoginParameters(login.CurrentUser);
								ReadCurrentUser();
								FireLoginSucceededEvent();
								break;
							}
							else if (dr == System.Windows.Forms.DialogResult.Cancel)
							{
								FireLoginCancelledByUserEvent();
								break;
							}
							else if(dr==System.Windows.Forms.DialogResult.Abort)
							{
								if (i==LoginAttempts)
								{
									FireLoginFailedEvent();
									break;
								}
								else
								{
									login.ShowLoginError();
								}
							}
						}
					}
				}
				// Raised on every path that passes BeforeInitiate: debug, empty table, success,
				// cancel, failure or attempts running out.
				FireLoginFinishedEvent();
			}
		}
		
		/// <summary>
		/// This method will logout the user from the application (Logout Event).
		/// </summary>
		public void Logout()
		{
			// A cancelled logout keeps the current user and IsLoggedIn, and LogoutFinished is not
			// raised.
			if(FireBeforeLogoutEvent())
			{
				return;
			}
			else
			{
				// The user is cleared to an empty string, not null, so CurrentUser reads "" after
				// a logout.
				SetLoginParameters("");
				m_bIsLoggedIn=false;
				FireLogoutFinishedEvent();
			}
		}
		#endregion
		private bool IsUserTableEmpty()
		{
			// The filter compares against the text 'NULL'. Rows holding that text are not counted,
			// and rows whose username is SQL NULL also fail the comparison.
			int i = DatabaseLookup.DCount("[user]"," user_username <> 'NULL'",gl.ConnectionStringValue);	
			// Any count of zero or less is treated as an empty table.
			if (i>0)
			{
				return false;
			}
			else
			{
				return true; 
			}
		}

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

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}
		#endregion
	}

}
