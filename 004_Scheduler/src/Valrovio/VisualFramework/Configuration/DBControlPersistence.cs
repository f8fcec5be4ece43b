/*
 * Copies values between registered WinForms and DevExpress editor controls and settings held by
 * DBAppSettings, which the constructors build either from server, database and login details or
 * from a connection string. Callers register control names, optionally with an alias that becomes
 * the setting key. They then call getConfiguration to load stored values into the controls, or
 * saveConfiguration to write the controls' current values back. Both walk the child tree of the
 * start control depth first, recognise a control only by its exact runtime type name, and read or
 * write just the controls whose Name is registered. Values travel as strings: numbers and booleans
 * through ToString and Parse, times as a tick count.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using Valrovio.Framework.Configuration;

namespace Valrovio.VisualFramework.Configuration
{
    /// <summary>
    /// Registrations live only in this instance's table, so each new instance must be given them
    /// again before getConfiguration or saveConfiguration changes or stores anything.
    /// </summary>
    public class DBControlPersistence
    {
     
        /// <summary>
        /// Root of both walks. Only its descendants are visited, never the control itself, so a
        /// persisted control passed here directly is neither loaded nor saved.
        /// </summary>
        Control m_ctrlStartFrom;

        /// <summary>
        /// Store shared by load and save. Every read and write goes through GetSetting and
        /// SaveSetting on it, with nothing cached in this class.
        /// </summary>
        DBAppSettings m_appsettings;

        /// <summary>
        /// Keyed by control name; the value holds the alias given at registration. Lookups test
        /// only the key, and settings are stored under the alias.
        /// </summary>
        Hashtable m_hashPersistControls;
        
        /// <summary>
        /// Constructor - sets up the database AppSettings used to store control values.
        /// </summary>
        /// <param name="ctrlStartFrom">The parent control to start applysettings to all child controls</param>
        /// <param name="strServer">Server Name (could include instance)</param>
        /// <param name="strDatabase">Database Name</param>
        /// <param name="strUsername">Database Username</param>
        /// <param name="strPassword">Database password</param>
        public DBControlPersistence(Control ctrlStartFrom, string strServer, string strDatabase, string strUsername, string strPassword)
        {
            m_ctrlStartFrom = ctrlStartFrom;
            m_hashPersistControls = new Hashtable();
          
            m_appsettings = new DBAppSettings(strServer, strDatabase, strUsername, strPassword);
        }

        /// <summary>
        /// Stores the values through DBAppSettings on the given connection string.
        /// </summary>
        public DBControlPersistence(Control ctrlStartFrom, string strConnectionString)
        {
            m_ctrlStartFrom = ctrlStartFrom;
            m_hashPersistControls = new Hashtable();
            m_appsettings = new DBAppSettings(strConnectionString);
        }

        /// <summary>
        /// Same setup as the other constructors, but the instance name goes to DBAppSettings as its
        /// own argument instead of inside the server name; the registration table starts empty here
        /// as in the others.
        /// </summary>
        public DBControlPersistence(Control ctrlStartFrom, string strServer, string strInstance, string strDatabase, string strUsername, string strPassword)
        {
            m_ctrlStartFrom = ctrlStartFrom;
            m_hashPersistControls = new Hashtable();

            m_appsettings = new DBAppSettings(strServer, strInstance, strDatabase, strUsername, strPassword);
        }

       


        /// <summary>
        /// Add a control to persist.  only controls that have been added will be persisted
        /// </summary>
        /// <param name="strPersistControlName">Name of the control to add to the list of controls to persist</param>
        public void  addPersistControl(string strPersistControlName)
        {
            // The name doubles as the alias, so the setting key is the control name itself.
            // Hashtable.Add throws ArgumentException if the name is already registered, whether
            // through this overload or the alias one.
            m_hashPersistControls.Add(strPersistControlName, strPersistControlName);
            return;
        }

        /// <summary>
        /// Add a control to persist.  only controls that have been added will be persisted.  Allows specifying alias in case of duplicate control names
        /// </summary>
        /// <param name="strPersistControlName">Name of the control to add to the list of controls to persist</param>
        /// <param name="strConfigurationAlias">The alias for the control that's being configured.  Used in case of duplicate control names</param>
        public void addPersistControl(string strPersistControlName, string strConfigurationAlias)
        {
            // Because the table key is the control name, every control with this Name anywhere
            // under the start control reads and writes the same aliased setting; the alias only
            // changes the key used in the store. A null name makes Add throw
            // ArgumentNullException.
            m_hashPersistControls.Add(strPersistControlName, strConfigurationAlias);
            return;
        }

        /// <summary>
        /// Get Configurartion for all persisted controls
        /// </summary>
        public void getConfiguration()
        {
            // Nothing checks that registrations exist. With none, the walk still visits every
            // descendant and still asks the store for each one's setting, but changes no control.
            getcontrol(m_ctrlStartFrom);
            return;
        }

        /// <summary>
        /// Save Configuration for all persisted controls.. this goes through and saves setting to the database
        /// </summary>
        public void saveConfiguration()
        {
            // Writes a setting for each registered control of a recognised type, even if its value
            // is unchanged since loading; unregistered controls and unlisted types are never
            // written.
            savecontrol(m_ctrlStartFrom);  
            return;
        }

        /// <summary>
        /// Recursive function used to retrieve configuration values
        /// </summary>
        /// <param name="parent">The current parent control</param>
        private void getcontrol(Control parent)
        {
            // Pre-order walk: each child is handled, then its own children, before the next
            // sibling is looked at.
            for (int i = 0; i < parent.Controls.Count; i++)
            {
                Control cControl = parent.Controls[i];

                string strName = cControl.Name;
                string strType = cControl.GetType().ToString();
                // The store is queried before the registration check, so every child control
                // triggers a GetSetting call. The key is the alias when the control is registered,
                // and the control's own Name otherwise, because the Hashtable indexer yields null
                // for a missing key. A null result leaves the control untouched.
                string strValue = m_appsettings.GetSetting((string)m_hashPersistControls[strName] ?? strName, null);

                // Matched on the exact runtime type name, so a control of a class derived from one
                // of these types falls to default and is neither loaded nor saved, though its
                // children are still walked.
                switch (strType)
                {
                    #region TextBox
                    case "System.Windows.Forms.TextBox":
                        if (!m_hashPersistControls.ContainsKey(strName) || strValue == null)
                        {
                            // This continue applies to the for loop, not the switch. It skips the
                            // getcontrol call at the end, so the children of an unregistered or
                            // unset control of a listed type are not visited. The same holds in
                            // every case below.
                            continue;
                        }
                        cControl.Text = strValue;
                        break;
                    #endregion
                    #region ComboBox
                    case "System.Windows.Forms.ComboBox":
                        if (!m_hashPersistControls.ContainsKey(strName) || strValue == null)
                        {
                            continue;
                        }
                        cControl.Text = strValue;
                        break;
                    #endregion
                    #region System.Windows.Forms.NumericUpDown
                    // Decimal.Parse uses the current culture, matching Value.ToString in
                    // savecontrol only while the culture is the same at both times. Unparseable
                    // text throws FormatException, and a value outside Minimum to Maximum makes
                    // the Value setter throw ArgumentOutOfRangeException.
                    case "System.Windows.Forms.NumericUpDown":
                        if (!m_hashPersistControls.ContainsKey(strName) || strValue == null)
                        {
                            continue;
                        }
                        ((NumericUpDown)cControl).Value = Decimal.Parse(strValue);
                        break;
                    #endregion
                    #region RadioButton
                    // Saved text is Boolean.ToString's "True" or "False". bool.Parse reads either
                    // regardless of case and throws FormatException on anything else.
                    case "System.Windows.Forms.RadioButton":
                        if (!m_hashPersistControls.ContainsKey(strName) || strValue == null)
                        {
                            continue;
                        }
                        ((RadioButton)cControl).Checked = bool.Parse(strValue);
                        break;
                    #endregion

                    #region DevExpress.XtraEditors.ComboBoxEdit"
                    // The stored string is assigned to EditValue as it is, with no conversion to
                    // another type; the RadioGroup, SpinEdit and DurationEdit cases below do the
                    // same.
                    case "DevExpress.XtraEditors.ComboBoxEdit":
                        if (!m_hashPersistControls.ContainsKey(strName) || strValue == null)
                        {
                            continue;
                        }
                        ((DevExpress.XtraEditors.ComboBoxEdit)cControl).EditValue = strValue;
                        break;
                    #endregion
                    #region DevExpress.XtraEditors.TextEdit"
                    case "DevExpress.XtraEditors.TextEdit":
                        if (!m_hashPersistControls.ContainsKey(strName) || strValue == null)
                        {
                            continue;
                        }
                        ((DevExpress.XtraEditors.TextEdit)cControl).Text = strValue;
                        break;
                    #endregion
                    #region DevExpress.XtraEditors.RadioGroup"
                    case "DevExpress.XtraEditors.RadioGroup":
                        if (!m_hashPersistControls.ContainsKey(strName) || strValue == null)
                        {
                            continue;
                        }
                        ((DevExpress.XtraEditors.RadioGroup)cControl).EditValue = strValue;
                        break;
                    #endregion
                    #region DevExpress.XtraEditors.SpinEdit"
                    case "DevExpress.XtraEditors.SpinEdit":
                        if (!m_hashPersistControls.ContainsKey(strName) || strValue == null)
                        {
                            continue;
                        }
                        ((DevExpress.XtraEditors.SpinEdit)cControl).EditValue = strValue;
                        break;
                    #endregion

                    #region DevExpress.XtraEditors.CheckEdit"
                    case "DevExpress.XtraEditors.CheckEdit":
                        if (!m_hashPersistControls.ContainsKey(strName) || strValue == null)
                        {
                            continue;
                        }
                        ((DevExpress.XtraEditors.CheckEdit)cControl).Checked = bool.Parse(strValue);
                        break;
                    #endregion
                    #region DevExpress.XtraScheduler.UI.DurationEdit
                    case "DevExpress.XtraScheduler.UI.DurationEdit":
                        if (!m_hashPersistControls.ContainsKey(strName) || strValue == null)
                        {
                            continue;
                        }
                        ((DevExpress.XtraScheduler.UI.DurationEdit)cControl).EditValue = strValue;
                        break;
                    #endregion
                    #region DevExpress.XtraEditors.TimeEdit
                    case "DevExpress.XtraEditors.TimeEdit":
                        if (!m_hashPersistControls.ContainsKey(strName) || strValue == null)
                        {
                            continue;
                        }
                        DevExpress.XtraEditors.TimeEdit efTime = ((DevExpress.XtraEditors.TimeEdit)cControl);
                        // The stored text is a time-of-day tick count added to DateTime.MinValue,
                        // so only the time is restored and the date part is that of
                        // DateTime.MinValue. For example, 14:30 was saved as 14.5 h ×
                        // 36,000,000,000 ticks per hour = 522000000000, which comes back as
                        // 14:30:00. long.Parse throws FormatException on non-numeric text.
                        efTime.Time = System.DateTime.MinValue.AddTicks(long.Parse(strValue));
                        break;
                    #endregion
                    // Unlisted types, such as panels and other containers, are left alone but
                    // still reach the recursion below, which is how controls nested inside them
                    // get visited.
                    default:
                        break;
                }
                // Recurses into the child after handling it; only the continue statements above
                // bypass this call.
                getcontrol(cControl);
            }
        }


        /// <summary>
        /// Recursive function used to refresh values from screens to application settings
        /// </summary>
        /// <param name="parent">The current parent control</param>
        private void savecontrol(Control parent)
        {
            
            // Same pre-order walk as getcontrol, but with no reads from the store. A listed
            // control that is not registered hits continue, so its children are skipped here too.
            for (int i = 0; i < parent.Controls.Count; i++)
            {
                Control cControl = parent.Controls[i];

                string strValue = null;

                string strName = cControl.Name;
                // A registered control's setting is kept under the alias it was registered with.
                string strAlias = (string)m_hashPersistControls[strName];
                string strType = cControl.GetType().ToString();

                // Uses the same eleven exact type names as getcontrol, so load and save cover one
                // and the same set of controls.
                switch (strType)
                {
                    #region TextBox
                    case "System.Windows.Forms.TextBox":
                        if (!m_hashPersistControls.ContainsKey(strName))
                        {
                            continue;
                        }
                        strValue = cControl.Text;
                        // Written under the alias, which equals the Name for controls registered
                        // with the one-argument overload; getcontrol reads back the same key.
                        m_appsettings.SaveSetting(strAlias, strValue);
                        break;
                    #endregion
                    #region ComboBox
                    case "System.Windows.Forms.ComboBox":
                        if (!m_hashPersistControls.ContainsKey(strName))
                        {
                            continue;
                        }
                        // Saves the displayed Text, not a selected index; getcontrol restores it
                        // through Text as well.
                        strValue=cControl.Text;
                        m_appsettings.SaveSetting(strAlias, strValue);
                        break;
                    #endregion
                    #region System.Windows.Forms.NumericUpDown
                    case "System.Windows.Forms.NumericUpDown":
                        if (!m_hashPersistControls.ContainsKey(strName))
                        {
                            continue;
                        }
                        // Decimal.ToString follows the current culture: 2.5 is written as "2,5"
                        // under a culture with a comma decimal separator, and Decimal.Parse on
                        // load reads that back correctly only under the same culture.
                        strValue = ((NumericUpDown)cControl).Value.ToString();
                        m_appsettings.SaveSetting(strAlias, strValue);
                        break;
                    #endregion
                    #region RadioButton
                    case "System.Windows.Forms.RadioButton":
                        if (!m_hashPersistControls.ContainsKey(strName))
                        {
                            continue;
                        }
                        strValue = ((RadioButton)cControl).Checked.ToString();
                        m_appsettings.SaveSetting(strAlias, strValue);
                        break;
                    #endregion

                    #region DevExpress.XtraEditors.TextEdit"
                    case "DevExpress.XtraEditors.TextEdit":
                        if (!m_hashPersistControls.ContainsKey(strName))
                        {
                            continue;
                        }
                        strValue = ((DevExpress.XtraEditors.TextEdit)cControl).Text;
                        m_appsettings.SaveSetting(strAlias, strValue);
                        break;
                    #endregion
                    #region DevExpress.XtraEditors.ComboBoxEdit"
                    case "DevExpress.XtraEditors.ComboBoxEdit":
                        if (!m_hashPersistControls.ContainsKey(strName))
                        {
                            continue;
                        }
                        // A null EditValue is saved as an empty string. The same applies to the
                        // RadioGroup, SpinEdit and DurationEdit cases below.
                        strValue = Convert.ToString(((DevExpress.XtraEditors.ComboBoxEdit)cControl).EditValue);
                        m_appsettings.SaveSetting(strAlias, strValue);
                        break;
                    #endregion
                    #region DevExpress.XtraEditors.RadioGroup"
                    case "DevExpress.XtraEditors.RadioGroup":
                        if (!m_hashPersistControls.ContainsKey(strName))
                        {
                            continue;
                        }
                        strValue = Convert.ToString(((DevExpress.XtraEditors.RadioGroup)cControl).EditValue);
                        m_appsettings.SaveSetting(strAlias, strValue);
                        break;
                    #endregion
                    #region DevExpress.XtraEditors.SpinEdit"
                    case "DevExpress.XtraEditors.SpinEdit":
                        if (!m_hashPersistControls.ContainsKey(strName))
                        {
                            continue;
                        }
                        strValue = Convert.ToString(((DevExpress.XtraEditors.SpinEdit)cControl).EditValue);
                        m_appsettings.SaveSetting(strAlias, strValue);
                        break;
                    #endregion

                    #region DevExpress.XtraEditors.CheckEdit"
                    case "DevExpress.XtraEditors.CheckEdit":
                        if (!m_hashPersistControls.ContainsKey(strName))
                        {
                            continue;
                        }
                        strValue = ((DevExpress.XtraEditors.CheckEdit)cControl).Checked.ToString();
                        m_appsettings.SaveSetting(strAlias, strValue);
                        break;
                    #endregion
                    #region DevExpress.XtraScheduler.UI.DurationEdit
                    case "DevExpress.XtraScheduler.UI.DurationEdit":
                        if (!m_hashPersistControls.ContainsKey(strName))
                        {
                            continue;
                        }
                        strValue = Convert.ToString(((DevExpress.XtraScheduler.UI.DurationEdit)cControl).EditValue);
                        m_appsettings.SaveSetting(strAlias, strValue);
                        break;
                    #endregion
                    #region DevExpress.XtraEditors.TimeEdit
                    case "DevExpress.XtraEditors.TimeEdit":
                        if (!m_hashPersistControls.ContainsKey(strName))
                        {
                            continue;
                        }
                        // Only the time of day is kept. Time.TimeOfDay.Ticks drops the date, which
                        // matches the DateTime.MinValue base used when loading.
                        strValue = ((DevExpress.XtraEditors.TimeEdit)cControl).Time.TimeOfDay.Ticks.ToString();
                        m_appsettings.SaveSetting(strAlias, strValue);
                        break;
                    #endregion
                    default:
                        break;
                }

                // Children are saved after their parent, and the walk continues past controls that
                // wrote nothing.
                savecontrol(cControl);
            }
        }
    }
}
