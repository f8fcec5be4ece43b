using System;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;
using Valrovio.Framework.Configuration;

namespace Valrovio.VisualFramework.Configuration
{
    /// <summary>
    /// Keeps the values of named child controls under a root control in an XMLAppSettings store.
    /// Saving writes the registered controls' current values, and loading writes stored values back
    /// into them.
    /// </summary>
    public class XMLControlPersistence
    {
     
        /// <summary>
        /// Root of the control tree. Only its descendants are visited; the root itself is never
        /// read or written.
        /// </summary>
        Control m_ctrlStartFrom;

        XMLAppSettings m_appsettings;

        /// <summary>
        /// Keyed by control name; the value holds the alias given at registration. Lookups during
        /// load and save test only the key, and settings are stored under the alias.
        /// </summary>
        Hashtable m_hashPersistControls;

        /// <summary>
        /// Value a registered control gets while nothing is stored for it (keyed by control name).
        /// </summary>
        Hashtable m_hashDefaults = new Hashtable();

        /// <summary>
        /// Constructor - sets up the xml AppSettings file used to store control values.
        /// </summary>
        /// <param name="ctrlStartFrom">The parent control to start applysettings to all child controls</param>
        /// <param name="strConfigPath">The absolute or relative config file path (only include path, don't include config file name) if left blank the config path 
        /// will default to the same path as the executing assembly</param>
        /// <param name="strConfigFileName">File name to be used for storing config items</param>
        public XMLControlPersistence(Control ctrlStartFrom, string strConfigPath, string strConfigFileName)
        {
            m_ctrlStartFrom = ctrlStartFrom;
            m_hashPersistControls = new Hashtable();
          
            // The store is created here, so every later load or save goes through the same path
            // and file name.
            m_appsettings = new XMLAppSettings(strConfigPath, strConfigFileName);
        }

        /// <summary>
        /// Add a control to persist.  only controls that have been added will be persisted
        /// </summary>
        /// <param name="strPersistControlName">Name of the control to add to the list of controls to persist</param>
        public void addPersistControl(string strPersistControlName)
        {
            // Hashtable.Add throws ArgumentException if the same name is registered twice, so each
            // name may be registered only once per instance.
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
            // The key is still the control name, so this throws on a duplicate name just like the
            // single-argument overload does.
            m_hashPersistControls.Add(strPersistControlName, strConfigurationAlias);
            return;
        }

        /// <summary>
        /// Add a control to persist, with the value it gets while none is stored (a checked list's
        /// items are separated by '|' or ',').
        /// </summary>
        public void addPersistControl(string strPersistControlName, string strConfigurationAlias, string strDefault)
        {
            addPersistControl(strPersistControlName, strConfigurationAlias);
            m_hashDefaults[strPersistControlName] = strDefault;
        }

        /// <summary>
        /// Get Configuration for one persisted control (and the registered controls beside it).
        /// </summary>
        public void getConfiguration(Control control)
        {
            getcontrol(control.Parent);
        }

        /// <summary>
        /// Save Configuration of one persisted control (and the registered controls beside it).
        /// </summary>
        public void saveConfiguration(Control control)
        {
            savecontrol(control.Parent);
        }

        /// <summary>
        /// Get Configuration for all persisted controls
        /// </summary>
        public void getConfiguration()
        {
            // Walks every descendant depth-first in Controls order, so a parent's stored value is
            // applied before its children's.
            getcontrol(m_ctrlStartFrom);
            return;
        }

        /// <summary>
        /// Save Configuration for all persisted controls.. this goes through and saves setting to the config file
        /// </summary>
        public void saveConfiguration()
        {
            // Saves only registered controls of the supported types. Unregistered or unsupported
            // controls leave any existing setting untouched.
            savecontrol(m_ctrlStartFrom);  
            return;
        }

        /// <summary>
        /// Save custom setting even if not in list of controls to persist.  Useful if you do no want to persist but need to be aware of 
        /// a choice made by the user in a dialog
        /// </summary>
        /// <param name="ControlName">Name of Configuration value</param>
        /// <param name="ControlValue">Value to save</param>
        public void savesetting(string ControlName, string ControlValue)
        {
            // Writes straight to the store under the given key, bypassing the registration list. A
            // key equal to a registered control's alias shares the same setting.
            m_appsettings.SaveSetting(ControlName, ControlValue);
            return;
        }

        /// <summary>
        /// Gets a custom setting that has been saved
        /// </summary>
        /// <param name="Key">Name of Setting to retrieve</param>
        /// <param name="Default">Value to return if setting does not exist</param>
        /// <returns>Value of the setting requested</returns>
        public string getsetting(string Key, string Default)
        {
            // Returns Default when the key is absent. The load walk passes null here, which is how
            // it detects a missing setting.
            return m_appsettings.GetSetting(Key, Default);
        }


        /// <summary>
        /// Recursive function used to retrieve configuration values
        /// </summary>
        /// <param name="parent">The current parent control</param>
        private void getcontrol(Control parent)
        {
            // Indexes Controls on each pass, so setting a value must not add or remove siblings
            // during the walk.
            for (int i = 0; i < parent.Controls.Count; i++)
            {
                Control cControl = parent.Controls[i];

                string strName = cControl.Name;
                // Types are matched by exact runtime type name. A subclass of a supported editor
                // falls to the default case and is never loaded, although its children are still
                // visited.
                string strType = cControl.GetType().ToString();
                // Looked up for every control, registered or not, before the type is known.
                string strValue = m_appsettings.GetSetting((string)m_hashPersistControls[strName] ?? strName, null) ?? (string)m_hashDefaults[strName];

                switch (strType)
                {
                    #region TextBox
                    case "System.Windows.Forms.TextBox":
                        // This continue applies to the enclosing for loop, not the switch. It
                        // skips the recursive call at the end, so children of a skipped control of
                        // a supported type are not visited.
                        if (!m_hashPersistControls.ContainsKey(strName) || strValue == null)
                        {
                            continue;
                        }
                        // Setting Text raises the control's TextChanged handlers during load.
                        cControl.Text = strValue;
                        break;
                    #endregion
                    #region ComboBox
                    case "System.Windows.Forms.ComboBox":
                        if (!m_hashPersistControls.ContainsKey(strName) || strValue == null)
                        {
                            continue;
                        }
                        ((ComboBox)cControl).Text = strValue;
                        break;
                    #endregion
                    #region System.Windows.Forms.NumericUpDown
                    case "System.Windows.Forms.NumericUpDown":
                        if (!m_hashPersistControls.ContainsKey(strName) || strValue == null)
                        {
                            continue;
                        }
                        ((NumericUpDown)cControl).Value = Decimal.Parse(strValue);
                        break;
                    #endregion
                    #region RadioButton
                    case "System.Windows.Forms.RadioButton":
                        if (!m_hashPersistControls.ContainsKey(strName) || strValue == null)
                        {
                            continue;
                        }
                        ((RadioButton)cControl).Checked = bool.Parse(strValue);
                        break;
                    #endregion

                    #region DevExpress.XtraEditors.ComboBoxEdit"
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
                        // The stored value is the time of day in ticks, added to
                        // DateTime.MinValue, so only the time part is meaningful. For example,
                        // 09:30 is 9.5 h × 36,000,000,000 ticks/h = 342,000,000,000. A non-numeric
                        // value throws FormatException.
                        efTime.Time = System.DateTime.MinValue.AddTicks(long.Parse(strValue));
                        break;
                    #endregion
                    #region DevExpress.XtraEditors.CheckedListBoxControl
                    case "DevExpress.XtraEditors.CheckedListBoxControl":
                        if (!m_hashPersistControls.ContainsKey(strName) || strValue == null)
                        {
                            continue;
                        }
                        DevExpress.XtraEditors.CheckedListBoxControl cblbChecklistboxToPopulate = (DevExpress.XtraEditors.CheckedListBoxControl)cControl;
                        
                        // Values are comma separated, so an item whose Value contains a comma is
                        // split apart and never matches.
                        string[] strSelectedCategories = strValue.Split(',', '|');
                        
                        // Items are only ever checked here, never unchecked. Items checked by
                        // default stay checked even when they are missing from the stored list.
                        for (int ctr = 0; ctr < strSelectedCategories.Length; ctr++)
                        {
                            for (int j = 0; j < cblbChecklistboxToPopulate.Items.Count; j++)
                            {
                                // Compares Value.ToString() ordinally, so it matches only if the
                                // item keeps the same value and ToString output as when it was
                                // saved.
                                if (cblbChecklistboxToPopulate.Items[j].Value.ToString() == strSelectedCategories[ctr])
                                {
                                    cblbChecklistboxToPopulate.Items[j].CheckState = CheckState.Checked;
                                }
                            }
                        }
                        break;
                    #endregion
                    default:
                        break;
                }
                // Recursion still happens after a break, so nested containers such as panels and
                // group boxes are searched for registered controls.
                getcontrol(cControl);
            }
        }


        /// <summary>
        /// Recursive function used to refresh values from screens to application settings
        /// </summary>
        /// <param name="parent">The current parent control</param>
        private void savecontrol(Control parent)
        {
            
            // Same walk order as getcontrol, so for duplicate names the control visited last wins
            // both when saving and when loading.
            for (int i = 0; i < parent.Controls.Count; i++)
            {
                Control cControl = parent.Controls[i];

                string strValue = null;

                string strName = cControl.Name;
                // A registered control's setting is kept under the alias it was registered with.
                string strAlias = (string)m_hashPersistControls[strName];
                string strType = cControl.GetType().ToString();

                // Writes every visited control's name to the console, including unregistered ones.
                System.Console.WriteLine(strName);
                switch (strType)
                {
                    #region TextBox
                    case "System.Windows.Forms.TextBox":
                        if (!m_hashPersistControls.ContainsKey(strName))
                        {
                            // This continue targets the for loop, so registered-type controls that
                            // are not registered are not searched for children, just as on load.
                            continue;
                        }
                        // Text is saved even when empty, which overwrites any earlier non-empty
                        // value.
                        strValue = cControl.Text;
                        m_appsettings.SaveSetting(strAlias, strValue);
                        break;
                    #endregion
                    #region ComboBox
                    case "System.Windows.Forms.ComboBox":
                        if (!m_hashPersistControls.ContainsKey(strName))
                        {
                            continue;
                        }
                        strValue = cControl.Text;
                        m_appsettings.SaveSetting(strAlias, strValue);
                        break;
                    #endregion
                    #region System.Windows.Forms.NumericUpDown
                    case "System.Windows.Forms.NumericUpDown":
                        if (!m_hashPersistControls.ContainsKey(strName))
                        {
                            continue;
                        }
                        // Decimal.ToString uses the current culture; the load side parses with the
                        // same culture.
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
                        // Saves "True" or "False" for each registered button independently, so
                        // every button of a group needs its own registration to restore the group.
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
                        // A null EditValue is saved as an empty string by Convert.ToString. The
                        // same applies to the RadioGroup, SpinEdit and DurationEdit cases below.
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
                        // Only TimeOfDay is kept; the date part of Time is dropped. The value can
                        // never reach one day, so the maximum is 863,999,999,999 ticks.
                        strValue = ((DevExpress.XtraEditors.TimeEdit)cControl).Time.TimeOfDay.Ticks.ToString();
                        m_appsettings.SaveSetting(strAlias, strValue);
                        break;
                    #endregion
                    #region DevExpress.XtraEditors.CheckedListBoxControl
                    case "DevExpress.XtraEditors.CheckedListBoxControl":
                        if (!m_hashPersistControls.ContainsKey(strName))
                        {
                            continue;
                        }
                        DevExpress.XtraEditors.CheckedListBoxControl cblbCategoriesChecklistBox = (DevExpress.XtraEditors.CheckedListBoxControl)cControl;
                        List<string> lstSelectedCategories = new List<string>();
                        
                        for (int ctr = 0; ctr < cblbCategoriesChecklistBox.Items.Count; ctr++)
                        {
                            if (cblbCategoriesChecklistBox.Items[ctr].CheckState == CheckState.Checked)
                            {
                                // Items are visited in list order, so the saved string keeps that
                                // order. For example, checked items with values A and C save as
                                // "A,C".
                                lstSelectedCategories.Add(cblbCategoriesChecklistBox.Items[ctr].Value.ToString());
                            }
                        }
                        // With nothing checked this saves an empty string rather than removing the
                        // setting.
                        strValue = string.Join(",", lstSelectedCategories.ToArray());
                        m_appsettings.SaveSetting(strAlias, strValue);
                        break;
                    #endregion
                    default:
                        break;
                }

                // Recursion happens for every control not skipped by continue, including
                // unsupported types.
                savecontrol(cControl);
            }
        }
    }
}
