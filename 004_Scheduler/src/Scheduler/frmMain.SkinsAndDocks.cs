/*
 * Handles how the main form responds to connection and login events, builds the ribbon skin
 * gallery, and drives the label and resource check lists beside the scheduler. Connection and
 * login handlers move the form between two states. When logged out, controls are cleared and the
 * form and its registration buttons are locked. When logged in, auto refresh runs, and the
 * post-login workflow runs again after a lost connection comes back. The skin gallery depends on a
 * name map filled once in InitializeSkinGallery, which both sets each item's caption and turns a
 * clicked caption back into a skin name. Bulk label check changes unhook ItemCheck and
 * FilterAppointment while they run, then save the checked set and refresh appointments once.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon;
using DevExpress.Skins;
using Valrovio.Framework.Diagnostics;
using Valrovio.VisualFramework.Components;
using Valrovio.Framework.Configuration;
using DevExpress.XtraScheduler;
using System.Diagnostics;

namespace Scheduler
{
    public partial class frmMain : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        #region Connection Manager and User Login Handlers
        /// <summary>
        /// Sends a connection failure during login to ReestablishConnection, with a new exception
        /// that records where the failure happened.
        /// </summary>
        void userLoginManager1_ConnectionFailed(object sender, EventArgs e)
        {
            ReestablishConnection(new Exception("Connection failed during User Login"));
        }

        /// <summary>
        /// If a session is still active, only the login control is disabled so the current user can
        /// keep working. Otherwise the form goes back to the fully locked state with only login
        /// enabled, so the user can try again.
        /// </summary>
        void userLoginManager1_LoginCancelledByUser(object sender, EventArgs e)
        {
            if (userLoginManager1.IsLoggedIn)
                EnableLogin(false);
            else
            {
                ClearControls();
                LockForm(true);
                LockRegistrationButtons(true);
                EnableLogin(true);
            }
        }

        /// <summary>
        /// Same outcome as a cancelled login: an existing session stays usable, and without one the
        /// form is cleared and locked with only login left enabled.
        /// </summary>
        void userLoginManager1_LoginFailed(object sender, EventArgs e)
        {
            if (userLoginManager1.IsLoggedIn)
                EnableLogin(false);
            else
            {
                ClearControls();
                LockForm(true);
                LockRegistrationButtons(true);
                EnableLogin(true);
            }
        }

        /// <summary>
        /// Once the login process ends, whatever its result, auto refresh follows the login state.
        /// The text passed when disabling it explains why.
        /// </summary>
        void userLoginManager1_Finished(object sender, EventArgs e)
        {
            if (userLoginManager1.IsLoggedIn)
                EnableAutoRefresh();
            else
                DisableAutoRefresh("Auto Refresh Disabled: Logged Out.");
        }

        void userLoginManager1_BeforeInitiate(object sender, CancelEventArgs e)
        {
            // Resets dtLastChecked to a fixed early value before a new login starts, so a
            // timestamp from the previous session is not carried over.
            dtLastChecked = new DateTime(1970,1,1);

            // Login buttons stay locked while the login runs, so a second login cannot be started
            // from them in the meantime.
            LockLoginButtons(true);
        }

        void userLoginManager1_LogoutFinished(object sender, EventArgs e)
        {
            PostStatus("Logged Out.",Properties.Resources.bullet_ball_glass_red);
            ClearControls();
            LockForm(true);
            LockRegistrationButtons(true);
            EnableLogin(true);
            // Unlike the other locked states, connection buttons are unlocked here, so the user
            // can reconnect as well as log in again.
            LockConnectionButtons(false);
        }

        void userLoginManager1_LoginSucceeded(object sender, EventArgs e)
        {
            try
            {
                // The new-user workflow runs before the post-login workflow. If the first throws,
                // the second is skipped, and the error is only logged, not rethrown.
                ProcessNewUserLoginWorkFlow();

                ProcessPostUserLoginWorkFlow();
            }
            catch (Exception ex)
            {
                Valrovio.Framework.Diagnostics.Logger.PostToWebAndEventLog(System.Diagnostics.EventLogEntryType.Error, ex);
            }
        }

        void connectionManager1_UserLoginFailed(object sender, EventArgs e)
        {
            PostStatus("Failed to connect. Account name/password is incorrect or your Internet connection is down",Properties.Resources.bullet_ball_glass_red);
        }

        void connectionManager1_ConnectionFailed(object sender, Valrovio.VisualFramework.Components.FailedConnectionEventArgs e)
        {
            // All control changes run through Invoke, so they happen on the thread that owns the
            // form.
            Invoke(new MethodInvoker(() =>
            {   
                Cursor = Cursors.Default;
                DisableAutoRefresh("");
                ClearControls();
                LockForm(true);
                LockLoginButtons(true);
                LockConnectionButtons(false);
                LockRegistrationButtons(true);
                StopProgress(true);

                // Only the three results below post a specific message. For any other result the
                // form is still locked, but this handler posts no status text.
                if(e.ConnectionResult == ConnectionManager.ConnectionResult.ConnectionFailure)
                {
                    // With Internet login the message names no server. The other message puts
                    // connectionManager1.Server into {0}.
                    if(connectionManager1.EnableInternetLogin)
                        PostStatus(string.Format("Failed to connect to your online database. Check your Internet connection and click 'Connect to Server...' to try again.", connectionManager1.Server), Properties.Resources.bullet_ball_glass_red);
                    else
                        PostStatus(string.Format("Failed to connect to '{0}'. Click 'Connect to Server...' to try again.", connectionManager1.Server), Properties.Resources.bullet_ball_glass_red);
                }
                else if(e.ConnectionResult == ConnectionManager.ConnectionResult.ValrovioAccountWebServiceUnavailable)
                {
                    PostStatus(string.Format("Failed to reach Valrovio Account Server. Check your Internet connection and click 'Connect to Server...' to try again.", connectionManager1.Server),
                              Properties.Resources.bullet_ball_glass_red);
                    // Besides the status line, the web-service error string is written to the
                    // event log as a warning.
                    Logger.PostToEventLog(EventLogEntryType.Warning, "Failed to connect to web service" + e.ErrorString);
                }
                else if(e.ConnectionResult == ConnectionManager.ConnectionResult.IncorrectLogin)
                {
                    PostStatus(string.Format("Failed to log into your account due to incorrect account name/password combination. Click 'Connect to Server...' to try again.", connectionManager1.Server), 
                               Properties.Resources.bullet_ball_glass_red);                    
                    // A wrong password is cleared from the connection manager and from the saved
                    // settings, and saving account information is turned off, so the bad
                    // credentials are not stored for later use.
                    connectionManager1.AccountPassword = "";
                    Properties.Settings.Default.AccountPassword = "";
                    Properties.Settings.Default.SaveAccountInformation = false;
                    Properties.Settings.Default.Save();
                    
                    // A new connection attempt then starts right away, using the current global
                    // configuration, true, and this form.
                    connectionManager1.Connect(Globals.Gl.GetConfiguration(), true, this);
                }
            }));
        }

        void connectionManager1_ConnectionReestablished(object sender, EventArgs e)
        {
            PostStatus("Ready",Properties.Resources.bullet_ball_glass_green);
            Cursor = Cursors.Default;
            // A logged-in session resumes through the post-login workflow; otherwise the login
            // process starts over.
            if (userLoginManager1.IsLoggedIn)
                ProcessPostUserLoginWorkFlow();
            else
                Login();
        }

        #endregion

        #region Skin Galleries
        /// <summary>
        /// Registers the bonus skins first so they show up in SkinManager.Default.Skins. Then
        /// skinnames is filled with pairs in both directions: a skin name maps to its gallery
        /// caption, and that caption maps back to the skin name. For example, "Black" maps to
        /// "Moonlight" and "Moonlight" maps back to "Black". Some names, such as "Coffee", map to
        /// themselves.
        /// </summary>
        private void InitializeSkinGallery()
        {
            DevExpress.UserSkins.BonusSkins.Register();
            skinnames.Add("Black", "Moonlight");
            skinnames.Add("Moonlight", "Black");
            skinnames.Add("Blue", "Classic Glass");
            skinnames.Add("Classic Glass", "Blue");
            skinnames.Add("Caramel", "Butterscotch");
            skinnames.Add("Butterscotch", "Caramel");
            skinnames.Add("Coffee", "Coffee");
            skinnames.Add("DevExpress Dark Style", "Dark");
            skinnames.Add("Dark", "DevExpress Dark Style");
            skinnames.Add("Dark Side", "Dark Side");
            skinnames.Add("DevExpress Style", "Valrovio Style");
            skinnames.Add("Valrovio Style", "DevExpress Style");
            skinnames.Add("Foggy", "Fog");
            skinnames.Add("Fog", "Foggy");
            skinnames.Add("Glass Oceans", "Glass");
            skinnames.Add("Glass", "Glass Oceans");
            skinnames.Add("High Contrast", "High Contrast");
            skinnames.Add("iMaginary", "Metallic Chrome");
            skinnames.Add("Metallic Chrome", "iMaginary");
            skinnames.Add("Liquid Sky", "Sky");
            skinnames.Add("Sky", "Liquid Sky");
            skinnames.Add("London Liquid Sky", "Cloudy Sky");
            skinnames.Add("Cloudy Sky", "London Liquid Sky");
            skinnames.Add("McSkin", "Chip");
            skinnames.Add("Chip", "McSkin");
            skinnames.Add("Money Twins", "Ocean Wave");
            skinnames.Add("Ocean Wave", "Money Twins");
            skinnames.Add("Office 2010 Blue", "Office Blue");
            skinnames.Add("Office Blue", "Office 2010 Blue");
            skinnames.Add("Office 2010 Black", "Office Black");
            skinnames.Add("Office Black", "Office 2010 Black");
            skinnames.Add("Office 2010 Silver", "Office Silver");
            skinnames.Add("Office Silver", "Office 2010 Silver");
            skinnames.Add("Office 2013", "Office Modern");
            skinnames.Add("Office Modern", "Office 2013");
            skinnames.Add("Pumpkin", "Pumpkin");
            skinnames.Add("Valentine", "Valentine");
            skinnames.Add("Seven Classic", "Seven");
            skinnames.Add("Seven", "Seven Classic");
            skinnames.Add("Springtime", "Spring");
            skinnames.Add("Spring", "Springtime");
            skinnames.Add("Stardust", "Stars");
            skinnames.Add("Stars", "Stars");
            skinnames.Add("Summer 2008", "Summer");
            skinnames.Add("Summer", "Summer 2008");
            skinnames.Add("VS2010", "Silicon Valley");
            skinnames.Add("Silicon Valley", "VS2010");
            skinnames.Add("Xmas 2008 Blue", "Holiday Blue");
            skinnames.Add("Holiday Blue", "Xmas 2008 Blue");
            skinnames.Add("Lilian", "Flower Petal");
            skinnames.Add("Flower Petal", "Lilian");
            skinnames.Add("The Asphalt World", "Battleship Grey");
            skinnames.Add("Battleship Grey", "The Asphalt World");


            // One hidden button is reused for every skin. Its skin style is switched for each
            // skin, and the previews are painted with its look-and-feel painters.
            DevExpress.XtraEditors.SimpleButton button = new DevExpress.XtraEditors.SimpleButton();
            foreach (DevExpress.Skins.SkinContainer cnt in DevExpress.Skins.SkinManager.Default.Skins)
            {
                // Only registered skins whose names have an entry in skinnames get a gallery item,
                // and the item's caption is the mapped value.
                if(skinnames.Contains(cnt.SkinName))
                {
                button.LookAndFeel.SetSkinStyle(cnt.SkinName);
                GalleryItem item = new GalleryItem();
                rgbiSkins.Gallery.Groups[0].Items.Add(item);
                // Each item gets a 32x17 preview with a 2-pixel inset for the ribbon, and a 70x36
                // preview with a 5-pixel inset for hover and for the drop-down.
                item.Image = GetSkinImage(button, 32, 17, 2);
                item.HoverImage = GetSkinImage(button, 70, 36, 5);
                item.Caption = skinnames[cnt.SkinName].ToString();
                }
            }
        }

        /// <summary>
        /// Paints the group panel and border across the whole bitmap, then the button face inside a
        /// margin of indent on every side. With width 32, height 17 and indent 2, the button fills
        /// a 28x13 rectangle at (2,2). If painting fails, the exception is logged and the bitmap is
        /// still returned as drawn so far.
        /// </summary>
        private Bitmap GetSkinImage(DevExpress.XtraEditors.SimpleButton button, int width, int height, int indent)
        {
            Bitmap image = new Bitmap(width, height);
            try
            {
                DevExpress.Utils.Drawing.StyleObjectInfoArgs info = new DevExpress.Utils.Drawing.StyleObjectInfoArgs(
                    new DevExpress.Utils.Drawing.GraphicsCache(Graphics.FromImage(image)));
                info.Bounds = new Rectangle(0, 0, width, height);
                button.LookAndFeel.Painter.GroupPanel.DrawObject(info);
                button.LookAndFeel.Painter.Border.DrawObject(info);
                info.Bounds = new Rectangle(indent, indent, width - indent * 2, height - indent * 2);
                button.LookAndFeel.Painter.Button.DrawObject(info);
            }
            catch (Exception ex)
            {
                logger.SetPrompt(false, "");
                logger.Send(ex.Source + "\n" + ex.StackTrace + "\n" + ex.Message, LogType.Error, EventType.Detail);
            }
            return image;
        }

        private void rgbiSkins_Gallery_InitDropDownGallery(object sender, InplaceGalleryEventArgs e)
        {
            try
            {
            // The popup copies the in-ribbon gallery, then swaps each item's small image for its
            // larger hover image. The popup's image size is set to 70x36 to match, and items are
            // shown in two columns with captions. Hover images are turned off because the large
            // images are already shown.
            e.PopupGallery.CreateFrom(rgbiSkins.Gallery);
            e.PopupGallery.AllowFilter = false;
            e.PopupGallery.ShowItemText = true;
            e.PopupGallery.ShowGroupCaption = true;
            e.PopupGallery.AllowHoverImages = false;
            foreach (GalleryItem item in e.PopupGallery.Groups[0].Items)
                item.Image = item.HoverImage;
            e.PopupGallery.ColumnCount = 2;
            e.PopupGallery.ImageSize = new Size(70, 36);
            }
            catch (Exception ex)
            {
                logger.SetPrompt(false, "");
                logger.Send(ex.Source + "\n" + ex.StackTrace + "\n" + ex.Message, LogType.Error, EventType.Detail);
            }
        }

        private void rgbiSkins_Gallery_ItemClick(object sender, GalleryItemClickEventArgs e)
        {
            try
            {
            // The clicked caption is looked up in skinnames to get the real skin name, which
            // becomes the application-wide default skin. For example, clicking "Moonlight" applies
            // "Black". If the lookup or the skin change throws, the error is only logged.
            DevExpress.LookAndFeel.UserLookAndFeel.Default.SetSkinStyle(skinnames[e.Item.Caption].ToString());
            }
            catch (Exception ex)
            {
                logger.SetPrompt(false, "");
                logger.Send(ex.Source + "\n" + ex.StackTrace + "\n" + ex.Message, LogType.Error, EventType.Detail);
            }         
        }
        #endregion

        #region Label Dock Resource
        /// <summary>
        /// Calls CheckResources with an empty string and true, then saves the resulting resource
        /// checks to XML.
        /// </summary>
        void UncheckAllResources()
        {
            CheckResources("", true);
            SaveCheckedResourcesToXML();
        }
        
        private void dockResources_CustomButtonClick(object sender, DevExpress.XtraBars.Docking2010.ButtonEventArgs e)
        {
            // The button's Tag picks the action: "uncheckall", in any letter case, unchecks
            // everything, and any other tag checks everything.
            if(e.Button.Properties.Tag.ToString().ToLower() == "uncheckall")
                UncheckAllResources();
            else
                CheckAllResources();
        }
        #endregion

        #region Label Dock
        /// <summary>
        /// Scheduler updates are suspended, and ItemCheck and FilterAppointment are unhooked,
        /// during UnCheckAll, so neither handler runs for each item. Both handlers are hooked again
        /// before EndUpdate, then the new state is saved and appointments are refreshed once at the
        /// end.
        /// </summary>
        void UnCheckAllLabels()
        {
            InvokeBeginUpdateSchedulerControl();
            checkedListBoxLabels.BeginUpdate();
            checkedListBoxLabels.ItemCheck -= new DevExpress.XtraEditors.Controls.ItemCheckEventHandler(this.checkedListBoxLabels_ItemCheck);
            schedulerStorage.FilterAppointment -= schedulerStorage_FilterAppointment;
            checkedListBoxLabels.UnCheckAll();
            checkedListBoxLabels.ItemCheck += new DevExpress.XtraEditors.Controls.ItemCheckEventHandler(this.checkedListBoxLabels_ItemCheck);
            schedulerStorage.FilterAppointment += schedulerStorage_FilterAppointment;
            checkedListBoxLabels.EndUpdate();
            SaveLabelsUsingXMLControlPersistence();
            InvokeEndUpdateSchedulerControl();
            
            InvokeRefreshSchedulerStorageAppointments();
        }

        /// <summary>
        /// Checks the first item (index 0) and saves the list. Unlike the bulk methods, this leaves
        /// the ItemCheck and FilterAppointment handlers hooked.
        /// </summary>
        private void CheckDefaultLabel()
        {
            try
            {
                checkedListBoxLabels.SetItemChecked(0, true);
                SaveLabelsUsingXMLControlPersistence();
            }
            catch (Exception ex)
            {
                Valrovio.Framework.Diagnostics.Logger.PostToEventLog(System.Diagnostics.EventLogEntryType.Error, "schedulerStorage_AppointmentsInserted:\n" + ex.Source + "\n" + ex.StackTrace + "\n" + ex.Message);
            }
        }

        void CheckLabelsForAppointmentsWithoutRefreshingScheduler(IList appointments)
        {
            try
            {
                // The cast needs the list to also implement IList<Appointment>. Otherwise it
                // throws, and the error is logged here.
                CheckLabelsForAppointments((IList<Appointment>)appointments, false);
            }
            catch (Exception ex)
            {
                Valrovio.Framework.Diagnostics.Logger.PostToEventLog(System.Diagnostics.EventLogEntryType.Error, "Check labels for appointments without refreshing:\n" + ex.Source + "\n" + ex.StackTrace + "\n" + ex.Message);
            }
        }

        void CheckLabelsForAppointments(IList<Appointment> appointments, bool refreshSchedulerControl)
        {
            try
            {
                // Collects each appointment's LabelId, duplicates included. Appointments with
                // labels 2, 2 and 5 give [2, 2, 5], so items 2 and 5 end up checked. Checking an
                // index twice only sets it to checked again.
                List<int> labelids = appointments.Select(a => a.LabelId).ToList<int>();
                CheckLabels(labelids, refreshSchedulerControl);
            }
            catch(Exception ex)
            {
                Valrovio.Framework.Diagnostics.Logger.PostToEventLog(System.Diagnostics.EventLogEntryType.Error, "Check labels for appointments:\n" + ex.Source + "\n" + ex.StackTrace + "\n" + ex.Message);
            }
        }


        /// <summary>
        /// Only adds checks; labels that are already checked stay checked. When
        /// refreshSchedulerControl is false, the scheduler control is neither suspended nor
        /// refreshed here.
        /// </summary>
        void CheckLabels(List<int> labelids, bool refreshSchedulerControl)
        {
            try
            {
                if(refreshSchedulerControl)
                    InvokeBeginUpdateSchedulerControl();
                checkedListBoxLabels.BeginUpdate();
                // Each label id is used directly as the list index, so this relies on label ids
                // matching item positions. An id outside the list throws, which is caught below,
                // where ItemCheck and FilterAppointment are hooked up again.
                checkedListBoxLabels.ItemCheck -= new DevExpress.XtraEditors.Controls.ItemCheckEventHandler(this.checkedListBoxLabels_ItemCheck);
                schedulerStorage.FilterAppointment -= schedulerStorage_FilterAppointment;
                foreach (int l in labelids)
                    checkedListBoxLabels.SetItemChecked(l, true);
                checkedListBoxLabels.ItemCheck += new DevExpress.XtraEditors.Controls.ItemCheckEventHandler(this.checkedListBoxLabels_ItemCheck);
                schedulerStorage.FilterAppointment += schedulerStorage_FilterAppointment;
                checkedListBoxLabels.EndUpdate();
                SaveLabelsUsingXMLControlPersistence();
                if (refreshSchedulerControl)
                {
                    InvokeEndUpdateSchedulerControl();
                    InvokeRefreshSchedulerStorageAppointments();
                }
            }
            catch (Exception ex)
            {
                Valrovio.Framework.Diagnostics.Logger.PostToEventLog(System.Diagnostics.EventLogEntryType.Error, "Check labels list:\n" + ex.Source + "\n" + ex.StackTrace + "\n" + ex.Message);
                // Removing each handler before adding it again leaves exactly one subscription,
                // whether the failure happened before or after the handler was unhooked.
                checkedListBoxLabels.ItemCheck -= new DevExpress.XtraEditors.Controls.ItemCheckEventHandler(this.checkedListBoxLabels_ItemCheck);
                checkedListBoxLabels.ItemCheck += new DevExpress.XtraEditors.Controls.ItemCheckEventHandler(this.checkedListBoxLabels_ItemCheck);
                schedulerStorage.FilterAppointment -= schedulerStorage_FilterAppointment;
                schedulerStorage.FilterAppointment += schedulerStorage_FilterAppointment;
            }
            finally
            {
                if (refreshSchedulerControl)
                {
                    InvokeEndUpdateSchedulerControl();
                    InvokeRefreshSchedulerStorageAppointments();
                }
            }
        }

        /// <summary>
        /// Same sequence as UnCheckAllLabels but using CheckAll, so every label ends up checked
        /// with a single scheduler refresh.
        /// </summary>
        void CheckAllLabels()
        {
            InvokeBeginUpdateSchedulerControl();
            checkedListBoxLabels.BeginUpdate();
            checkedListBoxLabels.ItemCheck -= new DevExpress.XtraEditors.Controls.ItemCheckEventHandler(this.checkedListBoxLabels_ItemCheck);
            schedulerStorage.FilterAppointment -= schedulerStorage_FilterAppointment;
            checkedListBoxLabels.CheckAll();
            checkedListBoxLabels.ItemCheck += new DevExpress.XtraEditors.Controls.ItemCheckEventHandler(this.checkedListBoxLabels_ItemCheck);
            schedulerStorage.FilterAppointment += schedulerStorage_FilterAppointment;
            checkedListBoxLabels.EndUpdate();
            SaveLabelsUsingXMLControlPersistence();
            InvokeEndUpdateSchedulerControl();
            InvokeRefreshSchedulerStorageAppointments();
        }

        private void dockLabel_CustomButtonClick(object sender, DevExpress.XtraBars.Docking2010.ButtonEventArgs e)
        {
            // Same Tag rule as the resource dock: "uncheckall", in any case, unchecks all labels,
            // and any other tag checks them all.
            if(e.Button.Properties.Tag.ToString().ToLower() == "uncheckall")
                UnCheckAllLabels();
            else
                CheckAllLabels();
        }
#endregion


        /// <summary>
        /// Receives key presses from the scheduler control but does nothing with them.
        /// </summary>
        private void schedulerControl_KeyDown(object sender, KeyEventArgs e)
        {

        }

        private void barButtonItem12_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Opens the start-up wizard from this ribbon button.
            openStartUpWizard();
        }

        private void upgradeForm_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Opens the plan upgrade form non-modally with the current global configuration; this
            // handler keeps no reference to the form.
            Valrovio.VisualFramework.Forms.ScheduFlow.frmUpgradeMyFreeTrialPlan form = new Valrovio.VisualFramework.Forms.ScheduFlow.frmUpgradeMyFreeTrialPlan(Globals.Gl.GetConfiguration());
            form.Show();
        }
        
        protected override void Dispose(bool disposing)
        {
            // The designer components container is disposed only on an explicit Dispose call, and
            // the base form then releases its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
