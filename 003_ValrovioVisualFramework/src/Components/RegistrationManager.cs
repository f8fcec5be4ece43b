/*
 * Checks the device licence built from the device list, the registration key and the
 * REGISTRATION.KEY bytes in the global configuration. When that licence is invalid, or the form is
 * forced, it shows frmTrialRegistration and adopts the form's LicenseManager. The cancellable
 * events BeforeInitiate, BeforeRegistrationWindowShown and RegistrationChanged end Verify silently
 * when a handler sets Cancel. Once a valid licence is reached, the local device is registered.
 * Under VerifyWithUsers the local Windows user is also registered in a second licence, and
 * DeviceSuccessfullyRegistered fires only when both succeed. VerifyWithUsers sets a flag for the
 * one Verify call it makes and clears it afterwards.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using Valrovio.Framework;
using Valrovio.Framework.Licensing;
using Valrovio.Framework.Configuration;

namespace Valrovio.VisualFramework.Components
{
	/// <summary>
	/// Registration Manager Component.
	/// Provides the necessary logic for verifying a valid registration key.
	/// </summary>
	public class RegistrationManager : System.ComponentModel.Component
	{
		#region Component Designer generated code
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// True when called through Dispose() rather than a finalizer, so only then are the
			// contained components released; the base call runs in both cases.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}

		#endregion

		/// <summary>
		/// Overwritten at the start of every Verify, before BeforeInitiate fires, so it holds the
		/// new value even when that verify is cancelled.
		/// </summary>
		private bool m_bAlwaysShowLicenseManagerForm = false;
		/// <summary>
		/// Set by the last Verify that got past BeforeInitiate; the registration form receives it.
		/// </summary>
		private IGlobalConfiguration gl = null;
		/// <summary>
		/// Null until a Verify gets past BeforeInitiate; replaced by the form's manager when the
		/// user confirms the dialog or unregisters the local device there.
		/// </summary>
		private Valrovio.Framework.Licensing.LicenseManager m_LicenseManager = null;
		
		/// <summary>
		/// License Manager Object. You can use this to Read Licensing Data. Open/Close the LicenseDatabase and Perform other License Management Operations.
		/// </summary>
		public Valrovio.Framework.Licensing.LicenseManager LicenseManager { get { return m_LicenseManager; } }
		
		/// <summary>
		/// If set to True, the License Manager Form will be always shown. Otherwise it will be shown only if license is not valid.
		/// </summary>
		public bool AlwaysShowLicenseManagerForm { get { return m_bAlwaysShowLicenseManagerForm; } }

		/// <summary>
		/// Rebuilt on each VerifyWithUsers call and left null when only Verify is used;
		/// RegisterLocalUser reads it only while m_bRegisterLocalUser is true.
		/// </summary>
		private Valrovio.Framework.Licensing.LicenseManager m_LicenseManagerUsers = null;
		// Set by VerifyWithUsers for the Verify it runs.
		private bool m_bRegisterLocalUser = false;

		/// <summary>
		/// License Manager of the users' licence (keys and registered users), set by VerifyWithUsers.
		/// </summary>
		public Valrovio.Framework.Licensing.LicenseManager LicenseManagerUsers { get { return m_LicenseManagerUsers; } }

		/// <summary>
		/// Switch for online registration, set by the forms that host this component.
		/// </summary>
		public bool EnableInternetRegistration { get; set; }
		
		/// <summary>
		/// Default Constructor. Use this if you are not creating this component on a visual form.
		/// </summary>
		public RegistrationManager()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// Use this Constructor if you are creating the component visually. 
		/// </summary>
		/// <param name="container"></param>
		public RegistrationManager(IContainer container)
		{
			// Adding to the container lets the container dispose this component along with its
			// other members.
			container.Add(this);
			
			this.InitializeComponent();
		}

		#region Event Declarations

		/// <summary>
		/// Event is raised before the manager has initiated a verify attempt.
		/// </summary>
		[Description( "Event is raised before the manager has initiated a verify attempt." )]
		public event CancelEventHandler BeforeInitiate;
		
		/// <summary>
		/// Event is raised when license key is not valid.
		/// </summary>
		[Description( "Event is raised when the license key is not valid." )]
		public event System.EventHandler InvalidLicense;
		
		/// <summary>
		/// Event is raised when license key is valid.
		/// </summary>
		[Description( "Event is raised when the license key is valid." )]
		public event System.EventHandler ValidLicense;

		/// <summary>
		/// Event is raised just before Registration window is shown. Callee can cancel the event to avoid showing the registration window.
		/// </summary>
		[Description( "Event is raised before the registration window is shown and after license keys have been validated. (Can be cancelled)" )]
		public event CancelEventHandler BeforeRegistrationWindowShown;
		
		/// <summary>
		/// Event is raised when when user cancels 'License Manager' window.
		/// </summary>
		[Description( "Event is raised when when user cancels 'License Manager' window." )]
		public event System.EventHandler RegistrationCancelledByUser;
		
		/// <summary>
		/// Event is raised when when the current device successfully registered.
		/// </summary>
		[Description( "Event is raised when when the current device successfully registered." )]
		public event System.EventHandler DeviceSuccessfullyRegistered;

		/// <summary>
		/// Event is raised when when the current device fails to register.
		/// </summary>
		[Description( "Event is raised when when the current device fails to register." )]
		public event System.EventHandler DeviceFailedToRegister;

		/// <summary>
		/// Event is raised when user unregisters local device. (Usually this should result in application shutdown)
		/// </summary>
		[Description( "Event is raised when user unregisters local device. (Usually this should result in application shutdown)" )]
		public event System.EventHandler LocalDeviceUnregistered;

		/// <summary>
		/// Event is raised when registration information has changed.
		/// </summary>
		[Description( "Event is raised when registration information has changed." )]
		public event CancelEventHandler RegistrationChanged;

		#endregion
		
		/// <summary>
		/// Verify the Registration Key is Valid.
		/// </summary>
		public void Verify(IGlobalConfiguration globalconfiguration, string Devices, string RegistrationKey, bool AlwaysShowLicenseManagerForm)
		{	
			m_bAlwaysShowLicenseManagerForm = AlwaysShowLicenseManagerForm;
			
			// A handler setting Cancel ends the call before the configuration or licence manager
			// is touched, and no other event is raised.
			if ( FireBeforeInitiateEvent() == true )
				return;
			
			gl = globalconfiguration;

			// The configuration value must be a byte array; any other type makes this cast throw
			// InvalidCastException.
			m_LicenseManager = new Valrovio.Framework.Licensing.LicenseManager(Devices, RegistrationKey, (byte[])gl.Value["REGISTRATION.KEY"]);	

			// The dialog opens when the licence is invalid, and also for a valid licence when the
			// form is forced to show.
			if ( !m_LicenseManager.ValidLicense() || this.AlwaysShowLicenseManagerForm == true )
			{
				// Cancelling here ends Verify with neither licence event raised and the device not
				// registered.
				if ( FireBeforeRegistrationWindowShownEvent() == true )
					return;

				frmTrialRegistration frmRegistration = new frmTrialRegistration(gl, RegistrationKey, Devices);

				if ( frmRegistration.ShowDialog() == DialogResult.OK )
				{
					m_LicenseManager = frmRegistration.LicenseManager;

					if ( FireRegistrationChangedEvent() == true )
						return;
					
					// An invalid licence after OK raises InvalidLicense and skips device
					// registration.
					if ( frmRegistration.LicenseManager.ValidLicense() == false )
					{
						FireInvalidLicenseEvent();
						return;
					}
					else
						FireValidLicenseEvent();
				}
				else
				{
					// RegistrationCancelledByUser always fires first. Verify then either handles
					// an unregistration made in the form or rechecks the manager held before the
					// dialog. If that manager is still valid (the forced-display case), control
					// falls through to device registration without raising ValidLicense.
					FireUserCancelledEvent();

					if ( frmRegistration.UnregisteredLocalDevice == true )
					{
						// The form's manager replaces the current one so LicenseManager reflects
						// the unregistration; the device is not registered again.
						m_LicenseManager = frmRegistration.LicenseManager;
						FireLocalDeviceUnregisteredEvent();
						return;
					}
					else
						if ( !m_LicenseManager.ValidLicense() )
					{
						FireInvalidLicenseEvent();
						return;
					}
				}
			}
			else
				FireValidLicenseEvent();

			// Reached only with a valid licence. Because && short-circuits, a failed device
			// registration skips the user registration, and either failure raises
			// DeviceFailedToRegister.
			if ( m_LicenseManager.RegisterDevice(Device.GenerateLocalDevice()) && RegisterLocalUser() )
				FireDeviceSuccessfullyRegistered();
			else 
				FireDeviceFailedToRegister();
		}

		/// <summary>
		/// Verify the device licence as Verify does, and the users' licence under the same rules:
		/// its keys (decoded with REGISTRATION.USERSKEY) must hold a valid licence, and when
		/// RegisterLocalUser is set the local user (Windows account) takes one of its licences,
		/// or keeps the one it has. The device counts as registered only when both succeed.
		/// </summary>
		public void VerifyWithUsers(IGlobalConfiguration globalconfiguration, string Devices, string Users, string RegistrationKey, string UsersRegistrationKey, bool AlwaysShowLicenseManagerForm, bool RegisterLocalUser)
		{
			// Built before Verify runs, so LicenseManagerUsers is set even when BeforeInitiate
			// cancels the call.
			m_LicenseManagerUsers = new Valrovio.Framework.Licensing.LicenseManager(Users, UsersRegistrationKey, (byte[])globalconfiguration.Value["REGISTRATION.USERSKEY"]);
			// The flag is scoped to this single Verify call; the finally block resets it even if
			// Verify throws, so a later plain Verify never registers users.
			m_bRegisterLocalUser = RegisterLocalUser;
			try
			{
				Verify(globalconfiguration, Devices, RegistrationKey, AlwaysShowLicenseManagerForm);
			}
			finally
			{
				m_bRegisterLocalUser = false;
			}
		}

		/// <summary>
		/// With VerifyWithUsers' RegisterLocalUser: registers the local user in the users' licence.
		/// </summary>
		private bool RegisterLocalUser()
		{
			// For a plain Verify this returns true, so the device registration alone decides the
			// outcome.
			if ( !m_bRegisterLocalUser )
				return true;
			return m_LicenseManagerUsers.ValidLicense() && m_LicenseManagerUsers.RegisterDevice(new Device(Environment.UserName, Environment.UserDomainName + "\\" + Environment.UserName));
		}

		/// <summary>
		/// Fires the 'BeforeRegistrationWindowShown' event.
		/// </summary>
		/// <returns>Value returned by caller who is consuming the event.</returns>
		private bool FireBeforeRegistrationWindowShownEvent()
		{
			// Cancel starts false, so with no subscribers the operation proceeds; all handlers
			// share one args object, and Cancel as left after the last handler is returned.
			CancelEventArgs e = new CancelEventArgs(false);
			if ( BeforeRegistrationWindowShown != null )
			{
				BeforeRegistrationWindowShown(this, e);
				return e.Cancel;
			}
			return false;
		}
		
		/// <summary>
		/// Fires the 'RegistrationChanged' event.
		/// </summary>
		/// <returns>Value returned by caller who is consuming the event.</returns>
		private bool FireRegistrationChangedEvent()
		{
			// Fired after the dialog's OK; cancelling stops Verify before either licence event and
			// before device registration.
			CancelEventArgs e = new CancelEventArgs(false);
			if ( RegistrationChanged != null )
			{
				RegistrationChanged(this, e);
				return e.Cancel;
			}
			return false;
		}
		
		/// <summary>
		/// Fires the 'RegistrationCancelledByUser' event.
		/// </summary>
		private void FireUserCancelledEvent()
		{
			// The null check skips raising when nobody is subscribed; the helpers below follow the
			// same pattern.
			if ( RegistrationCancelledByUser != null )
				RegistrationCancelledByUser(this, new EventArgs());
		}
		
		/// <summary>
		/// Fires the 'DeviceSuccessfullyRegistered' event.
		/// </summary>
		private void FireDeviceSuccessfullyRegistered()
		{
			if ( DeviceSuccessfullyRegistered != null )
				DeviceSuccessfullyRegistered(this, new EventArgs());
		}
		
		/// <summary>
		/// Fires the 'DeviceFailedToRegister' event.
		/// </summary>
		private void FireDeviceFailedToRegister()
		{
			if ( DeviceFailedToRegister != null )
				DeviceFailedToRegister(this, new EventArgs());
		}
		
		/// <summary>
		/// Fires the 'InvalidLicense' event.
		/// </summary>
		private void FireInvalidLicenseEvent()
		{
			if ( InvalidLicense != null )
				InvalidLicense(this, new EventArgs());
		}
		
		/// <summary>
		/// Fires the 'ValidLicense' event.
		/// </summary>
		private void FireValidLicenseEvent()
		{
			if ( ValidLicense != null )
				ValidLicense(this, new EventArgs());
		}
		
		/// <summary>
		/// Fires the 'BeforeInitiate' event.
		/// </summary>
		/// <returns>Value returned by caller who is consuming the event</returns>
		private bool FireBeforeInitiateEvent()
		{
			CancelEventArgs e = new CancelEventArgs(false);
			if ( BeforeInitiate != null )
			{
				BeforeInitiate(this, e);
				return e.Cancel;
			}
			return false;
		}
		
		/// <summary>
		/// Fires the 'LocalDeviceUnregistered' event.
		/// </summary>
		private void FireLocalDeviceUnregisteredEvent()
		{
			if ( LocalDeviceUnregistered != null )
				LocalDeviceUnregistered(this, new EventArgs());
		}

	}
}
