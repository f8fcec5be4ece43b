using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraReports.UI;
using DevExpress.XtraScheduler;
using DevExpress.XtraScheduler.Printing;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraVerticalGrid.Rows;
using Valrovio.Framework;
using Scheduler.Properties;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Scheduler
{
    public partial class frmMain : RibbonForm
    {
        #region " Windows Form Designer generated code "

        private void InitializeComponentPart2()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            SuperToolTip superToolTip1 = new SuperToolTip();
            ToolTipTitleItem toolTipTitleItem7 = new ToolTipTitleItem();
            ToolTipItem toolTipItem7 = new ToolTipItem();
            ToolTipTitleItem toolTipTitleItem8 = new ToolTipTitleItem();
            SuperToolTip superToolTip2 = new SuperToolTip();
            ToolTipTitleItem toolTipTitleItem9 = new ToolTipTitleItem();
            ToolTipItem toolTipItem8 = new ToolTipItem();
            SuperToolTip superToolTip3 = new SuperToolTip();
            ToolTipTitleItem toolTipTitleItem10 = new ToolTipTitleItem();
            ToolTipItem toolTipItem9 = new ToolTipItem();
            SuperToolTip superToolTip4 = new SuperToolTip();
            ToolTipTitleItem toolTipTitleItem11 = new ToolTipTitleItem();
            ToolTipItem toolTipItem10 = new ToolTipItem();
            ToolTipTitleItem toolTipTitleItem12 = new ToolTipTitleItem();
            SuperToolTip superToolTip5 = new SuperToolTip();
            ToolTipTitleItem toolTipTitleItem13 = new ToolTipTitleItem();
            ToolTipItem toolTipItem11 = new ToolTipItem();
            ToolTipSeparatorItem toolTipSeparatorItem1 = new ToolTipSeparatorItem();
            ToolTipTitleItem toolTipTitleItem14 = new ToolTipTitleItem();
            SuperToolTip superToolTip6 = new SuperToolTip();
            ToolTipTitleItem toolTipTitleItem15 = new ToolTipTitleItem();
            ToolTipItem toolTipItem12 = new ToolTipItem();
            ToolTipSeparatorItem toolTipSeparatorItem2 = new ToolTipSeparatorItem();
            ToolTipTitleItem toolTipTitleItem16 = new ToolTipTitleItem();
            SuperToolTip superToolTip7 = new SuperToolTip();
            ToolTipTitleItem toolTipTitleItem17 = new ToolTipTitleItem();
            ToolTipItem toolTipItem13 = new ToolTipItem();
            ToolTipTitleItem toolTipTitleItem18 = new ToolTipTitleItem();
            SerializableAppearanceObject serializableAppearanceObject1 = new SerializableAppearanceObject();
            SerializableAppearanceObject serializableAppearanceObject2 = new SerializableAppearanceObject();
            // 
            // menuCopy
            // 
            menuCopy.Caption = "Copy";
            menuCopy.Glyph = ((System.Drawing.Image)(resources.GetObject("menuCopy.Glyph")));
            menuCopy.Id = 159;
            menuCopy.ItemShortcut = new BarShortcut((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
            menuCopy.Name = "menuCopy";
            menuCopy.ItemClick += new ItemClickEventHandler(this.menuCopy_ItemClick);
            // 
            // menuPaste
            // 
            menuPaste.Caption = "Paste";
            menuPaste.Glyph = ((System.Drawing.Image)(resources.GetObject("menuPaste.Glyph")));
            menuPaste.Id = 158;
            menuPaste.ItemShortcut = new BarShortcut((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V)));
            menuPaste.Name = "menuPaste";
            menuPaste.ItemClick += new ItemClickEventHandler(this.menuPaste_ItemClick);
            // 
            // menuSelectAllAppointments
            // 
            menuSelectAllAppointments.Caption = "Select All";
            menuSelectAllAppointments.Glyph = ((System.Drawing.Image)(resources.GetObject("menuSelectAllAppointments.Glyph")));
            menuSelectAllAppointments.Id = 117;
            menuSelectAllAppointments.ItemShortcut = new BarShortcut((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A)));
            menuSelectAllAppointments.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("menuSelectAllAppointments.LargeGlyph")));
            menuSelectAllAppointments.Name = "menuSelectAllAppointments";
            menuSelectAllAppointments.ItemClick += new ItemClickEventHandler(this.menuSelectAllAppointments_ItemClick);
            // 
            // menuView
            // 
            menuView.Caption = "View";
            menuView.Id = 5;
            menuView.LinksPersistInfo.AddRange(new LinkPersistInfo[] { new LinkPersistInfo(menuResourceListNav), new LinkPersistInfo(menuCalendarNav), new LinkPersistInfo(menuSearchNav, true), new LinkPersistInfo(menuRestoreDefaultLayout) });
            menuView.Name = "menuView";
            // 
            // menuResourceListNav
            // 
            menuResourceListNav.Caption = "Resources Navigator";
            menuResourceListNav.Glyph = ((System.Drawing.Image)(resources.GetObject("menuResourceListNav.Glyph")));
            menuResourceListNav.Id = 107;
            menuResourceListNav.Name = "menuResourceListNav";
            menuResourceListNav.ItemClick += new ItemClickEventHandler(this.menuResourceListNav_ItemClick);
            // 
            // menuCalendarNav
            // 
            menuCalendarNav.Caption = "Calendar Navigator";
            menuCalendarNav.Glyph = ((System.Drawing.Image)(resources.GetObject("menuCalendarNav.Glyph")));
            menuCalendarNav.Id = 108;
            menuCalendarNav.Name = "menuCalendarNav";
            menuCalendarNav.ItemClick += new ItemClickEventHandler(this.menuCalendarNav_ItemClick);
            // 
            // menuSearchNav
            // 
            menuSearchNav.Caption = "Search Results Navigator";
            menuSearchNav.Glyph = ((System.Drawing.Image)(resources.GetObject("menuSearchNav.Glyph")));
            menuSearchNav.Id = 110;
            menuSearchNav.Name = "menuSearchNav";
            menuSearchNav.ItemClick += new ItemClickEventHandler(this.menuSearchNav_ItemClick);
            // 
            // menuRestoreDefaultLayout
            // 
            menuRestoreDefaultLayout.Caption = "Restore Default Layout";
            menuRestoreDefaultLayout.Glyph = ((System.Drawing.Image)(resources.GetObject("menuRestoreDefaultLayout.Glyph")));
            menuRestoreDefaultLayout.Id = 132;
            menuRestoreDefaultLayout.Name = "menuRestoreDefaultLayout";
            menuRestoreDefaultLayout.ItemClick += new ItemClickEventHandler(this.menuRestoreDefaultLayout_ItemClick);
            // 
            // menuReports
            // 
            menuReports.Caption = "Reports";
            menuReports.Id = 167;
            menuReports.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
            new LinkPersistInfo(barSchedulesByResource),
            new LinkPersistInfo(barSchedulesByClient),
            new LinkPersistInfo(barSchedulesByNone)});
            menuReports.Name = "menuReports";
            // 
            // barSchedulesByResource
            // 
            barSchedulesByResource.Caption = "Appointments By Resource...";
            barSchedulesByResource.Id = 172;
            barSchedulesByResource.Name = "barSchedulesByResource";
            barSchedulesByResource.ItemClick += new ItemClickEventHandler(this.barSchedulesByResource_ItemClick);
            // 
            // barSchedulesByClient
            // 
            barSchedulesByClient.Caption = "Appointments By Client...";
            barSchedulesByClient.Id = 171;
            barSchedulesByClient.Name = "barSchedulesByClient";
            barSchedulesByClient.ItemClick += new ItemClickEventHandler(this.barSchedulesByClient_ItemClick);
            // 
            // barSchedulesByNone
            // 
            barSchedulesByNone.Caption = "Appointment List...";
            barSchedulesByNone.Id = 173;
            barSchedulesByNone.Name = "barSchedulesByNone";
            barSchedulesByNone.ItemClick += new ItemClickEventHandler(this.barSchedulesByNone_ItemClick);
            // 
            // menuClients
            // 
            menuClients.Caption = "Clients";
            menuClients.Id = 114;
            menuClients.LinksPersistInfo.AddRange(new LinkPersistInfo[] { new LinkPersistInfo(menuRefreshClient), new LinkPersistInfo(menuAddClient, true), new LinkPersistInfo(menuClientsForm) });
            menuClients.Name = "menuClients";
            // 
            // menuRefreshClient
            // 
            menuRefreshClient.Caption = "Refresh Clients";
            menuRefreshClient.Glyph = ((System.Drawing.Image)(resources.GetObject("menuRefreshClient.Glyph")));
            menuRefreshClient.Id = 154;
            menuRefreshClient.Name = "menuRefreshClient";
            menuRefreshClient.ItemClick += new ItemClickEventHandler(this.menuRefreshClient_ItemClick);
            // 
            // menuAddClient
            // 
            menuAddClient.Caption = "Add Client...";
            menuAddClient.Glyph = ((System.Drawing.Image)(resources.GetObject("menuAddClient.Glyph")));
            menuAddClient.Id = 120;
            menuAddClient.Name = "menuAddClient";
            menuAddClient.ItemClick += new ItemClickEventHandler(this.menuAddClient_ItemClick);
            // 
            // menuClientsForm
            // 
            menuClientsForm.Caption = "Clients...";
            menuClientsForm.Glyph = ((System.Drawing.Image)(resources.GetObject("menuClientsForm.Glyph")));
            menuClientsForm.Id = 130;
            menuClientsForm.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("menuClientsForm.LargeGlyph")));
            menuClientsForm.Name = "menuClientsForm";
            menuClientsForm.ItemClick += new ItemClickEventHandler(this.menuClientsForm_ItemClick);
            // 
            // menuTools
            // 
            menuTools.Caption = "Tools";
            menuTools.Id = 78;
            menuTools.LinksPersistInfo.AddRange(new LinkPersistInfo[] { new LinkPersistInfo(menuPreferences) });
            menuTools.Name = "menuTools";
            // 
            // menuPreferences
            // 
            menuPreferences.Caption = "Preferences...";
            menuPreferences.Glyph = ((System.Drawing.Image)(resources.GetObject("menuPreferences.Glyph")));
            menuPreferences.Id = 95;
            menuPreferences.Name = "menuPreferences";
            menuPreferences.ItemClick += new ItemClickEventHandler(this.menuPreferences_ItemClick);
            // 
            // menuCalendar
            // 
            menuCalendar.Caption = "Calendar";
            menuCalendar.Id = 106;
            menuCalendar.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
            new LinkPersistInfo(menuDayView),
            new LinkPersistInfo(menuWorkWeekView),
            new LinkPersistInfo(menuWeekView),
            new LinkPersistInfo(menuMonthView),
            new LinkPersistInfo(menuGroupByNone, true),
            new LinkPersistInfo(menuGroupByResource),
            new LinkPersistInfo(menuGroupByCalendar)});
            menuCalendar.Name = "menuCalendar";
            // 
            // menuDayView
            // 
            menuDayView.Caption = "Day View";
            menuDayView.Id = 89;
            menuDayView.Name = "menuDayView";
            menuDayView.ItemClick += new ItemClickEventHandler(this.menuDayView_ItemClick);
            // 
            // menuWorkWeekView
            // 
            menuWorkWeekView.Caption = "Work Week View";
            menuWorkWeekView.Id = 90;
            menuWorkWeekView.Name = "menuWorkWeekView";
            menuWorkWeekView.ItemClick += new ItemClickEventHandler(this.menuWorkWeekView_ItemClick);
            // 
            // menuWeekView
            // 
            menuWeekView.Caption = "Week View";
            menuWeekView.Glyph = ((System.Drawing.Image)(resources.GetObject("menuWeekView.Glyph")));
            menuWeekView.Id = 91;
            menuWeekView.Name = "menuWeekView";
            menuWeekView.ItemClick += new ItemClickEventHandler(this.menuWeekView_ItemClick);
            // 
            // menuMonthView
            // 
            menuMonthView.Caption = "Month View";
            menuMonthView.Glyph = ((System.Drawing.Image)(resources.GetObject("menuMonthView.Glyph")));
            menuMonthView.Id = 92;
            menuMonthView.Name = "menuMonthView";
            menuMonthView.ItemClick += new ItemClickEventHandler(this.menuMonthView_ItemClick);
            // 
            // menuGroupByNone
            // 
            menuGroupByNone.Caption = "Group By None";
            menuGroupByNone.Glyph = ((System.Drawing.Image)(resources.GetObject("menuGroupByNone.Glyph")));
            menuGroupByNone.Id = 100;
            menuGroupByNone.Name = "menuGroupByNone";
            toolTipTitleItem7.Text = "Show all resource appointments on one calendar without grouping them by resource.";
            toolTipItem7.LeftIndent = 6;
            toolTipTitleItem8.LeftIndent = 6;
            toolTipTitleItem8.Text = "This option may congest your calendar as all resources show up on one calendar.";
            superToolTip1.Items.Add(toolTipTitleItem7);
            superToolTip1.Items.Add(toolTipItem7);
            superToolTip1.Items.Add(toolTipTitleItem8);
            menuGroupByNone.SuperTip = superToolTip1;
            menuGroupByNone.ItemClick += new ItemClickEventHandler(this.menuGroupByNone_ItemClick);
            // 
            // menuGroupByResource
            // 
            menuGroupByResource.Caption = "Group By Resource";
            menuGroupByResource.Glyph = ((System.Drawing.Image)(resources.GetObject("menuGroupByResource.Glyph")));
            menuGroupByResource.Id = 101;
            menuGroupByResource.Name = "menuGroupByResource";
            toolTipTitleItem9.Text = "Groups calendars by resources prioritized over dates.";
            toolTipItem8.LeftIndent = 6;
            superToolTip2.Items.Add(toolTipTitleItem9);
            superToolTip2.Items.Add(toolTipItem8);
            menuGroupByResource.SuperTip = superToolTip2;
            menuGroupByResource.ItemClick += new ItemClickEventHandler(this.menuGroupByResource_ItemClick);
            // 
            // menuGroupByCalendar
            // 
            menuGroupByCalendar.Caption = "Group By Date";
            menuGroupByCalendar.Glyph = ((System.Drawing.Image)(resources.GetObject("menuGroupByCalendar.Glyph")));
            menuGroupByCalendar.Id = 102;
            menuGroupByCalendar.Name = "menuGroupByCalendar";
            toolTipTitleItem10.Text = "Groups calendars by dates prioritized over resources.";
            toolTipItem9.LeftIndent = 6;
            superToolTip3.Items.Add(toolTipTitleItem10);
            superToolTip3.Items.Add(toolTipItem9);
            menuGroupByCalendar.SuperTip = superToolTip3;
            menuGroupByCalendar.ItemClick += new ItemClickEventHandler(this.menuGroupByCalendar_ItemClick);
            // 
            // menuLogin
            // 
            menuLogin.Caption = "Administrator";
            menuLogin.Id = 148;
            menuLogin.LinksPersistInfo.AddRange(new LinkPersistInfo[] { new LinkPersistInfo(menuChangeAdminPassword), new LinkPersistInfo(menuResourcesForm) });
            menuLogin.Name = "menuLogin";
            // 
            // menuChangeAdminPassword
            // 
            menuChangeAdminPassword.Caption = "Set Administrator Password...";
            menuChangeAdminPassword.Glyph = ((System.Drawing.Image)(resources.GetObject("menuChangeAdminPassword.Glyph")));
            menuChangeAdminPassword.Id = 153;
            menuChangeAdminPassword.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("menuChangeAdminPassword.LargeGlyph")));
            menuChangeAdminPassword.Name = "menuChangeAdminPassword";
            superToolTip4.AllowHtmlText = DefaultBoolean.True;
            toolTipTitleItem11.Text = "Set/Change the application\'s Administrator Password";
            toolTipItem10.LeftIndent = 6;
            toolTipTitleItem12.LeftIndent = 6;
            toolTipTitleItem12.Text = "The administrator password is not your billing account password. ";
            superToolTip4.Items.Add(toolTipTitleItem11);
            superToolTip4.Items.Add(toolTipItem10);
            superToolTip4.Items.Add(toolTipTitleItem12);
            menuChangeAdminPassword.SuperTip = superToolTip4;
            menuChangeAdminPassword.ItemClick += new ItemClickEventHandler(this.menuChangeAdminPassword_ItemClick);
            // 
            // menuResourcesForm
            // 
            menuResourcesForm.Caption = "Calendars...";
            menuResourcesForm.Glyph = ((System.Drawing.Image)(resources.GetObject("menuResourcesForm.Glyph")));
            menuResourcesForm.Id = 134;
            menuResourcesForm.Name = "menuResourcesForm";
            menuResourcesForm.RibbonStyle = RibbonItemStyles.Large;
            toolTipTitleItem13.Text = "Resources";
            toolTipItem11.LeftIndent = 6;
            toolTipTitleItem14.LeftIndent = 6;
            toolTipTitleItem14.Text = "Ex. \r\n\r\nDr. John Smith\r\nDr. Mary Jacobs\r\n\r\nConference Room\r\nMeeting Room 5A \r\n\r\nD" +
    "elivery Truck 10\r\nDelivery Truck 11";
            superToolTip5.Items.Add(toolTipTitleItem13);
            superToolTip5.Items.Add(toolTipItem11);
            superToolTip5.Items.Add(toolTipSeparatorItem1);
            superToolTip5.Items.Add(toolTipTitleItem14);
            menuResourcesForm.SuperTip = superToolTip5;
            menuResourcesForm.ItemClick += new ItemClickEventHandler(this.menuResourcesForm_ItemClick);
            // 
            // menuBackup
            // 
            menuBackup.Caption = "Server Backup...";
            menuBackup.Glyph = ((System.Drawing.Image)(resources.GetObject("menuBackup.Glyph")));
            menuBackup.Id = 129;
            menuBackup.Name = "menuBackup";
            menuBackup.ItemClick += new ItemClickEventHandler(this.menuBackup_ItemClick);
            // 
            // menuHelpMenu
            // 
            menuHelpMenu.Caption = "Help";
            menuHelpMenu.Id = 6;
            menuHelpMenu.LinksPersistInfo.AddRange(new LinkPersistInfo[] { new LinkPersistInfo(menuHelp), new LinkPersistInfo(menuRequestFeatures), new LinkPersistInfo(menuSupportForum), new LinkPersistInfo(menuAbout, true)});
            menuHelpMenu.Name = "menuHelpMenu";
            // 
            // menuHelp
            // 
            menuHelp.Caption = "Help...";
            menuHelp.Id = 98;
            menuHelp.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("menuHelp.LargeGlyph")));
            menuHelp.Name = "menuHelp";
            menuHelp.RibbonStyle = RibbonItemStyles.Large;
            menuHelp.ItemClick += new ItemClickEventHandler(this.menuHelp_ItemClick);
            // 
            // menuRequestFeatures
            // 
            menuRequestFeatures.Caption = "Request Features/Suggestions...";
            menuRequestFeatures.Glyph = ((System.Drawing.Image)(resources.GetObject("menuRequestFeatures.Glyph")));
            menuRequestFeatures.Id = 164;
            menuRequestFeatures.Name = "menuRequestFeatures";
            menuRequestFeatures.ItemClick += new ItemClickEventHandler(this.menuRequestFeatures_ItemClick);
            // 
            // menuSupportForum
            // 
            menuSupportForum.Caption = "Knowledge Base...";
            menuSupportForum.Glyph = ((System.Drawing.Image)(resources.GetObject("menuSupportForum.Glyph")));
            menuSupportForum.Id = 163;
            menuSupportForum.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("menuSupportForum.LargeGlyph")));
            menuSupportForum.Name = "menuSupportForum";
            toolTipTitleItem15.Text = "Online Knowledge Base";
            toolTipItem12.LeftIndent = 6;
            toolTipItem12.Text = "Up to date information including articles, how-to\'s, support, news, and updates" +
    ".";
            toolTipTitleItem16.LeftIndent = 6;
            toolTipTitleItem16.Text = "Internet Access is needed to get on the Online Knowledge Base.";
            superToolTip6.Items.Add(toolTipTitleItem15);
            superToolTip6.Items.Add(toolTipItem12);
            superToolTip6.Items.Add(toolTipSeparatorItem2);
            superToolTip6.Items.Add(toolTipTitleItem16);
            menuSupportForum.SuperTip = superToolTip6;
            menuSupportForum.ItemClick += new ItemClickEventHandler(this.menuSupportForum_ItemClick);
            // 
            // menuAbout
            // 
            menuAbout.Caption = "About ScheduFlow...";
            menuAbout.Glyph = ((System.Drawing.Image)(resources.GetObject("menuAbout.Glyph")));
            menuAbout.Id = 99;
            menuAbout.Name = "menuAbout";
            menuAbout.ItemClick += new ItemClickEventHandler(this.menuAbout_ItemClick);
            // 
            // menuRegister
            // 
            menuRegister.Caption = "Register";
            menuRegister.Id = 76;
            menuRegister.LinksPersistInfo.AddRange(new LinkPersistInfo[] { new LinkPersistInfo(menuRegisterTrial), new LinkPersistInfo(menuBuyNow) });
            menuRegister.Name = "menuRegister";
            // 
            // menuRegisterTrial
            // 
            menuRegisterTrial.Caption = "License Manager...";
            menuRegisterTrial.Id = 96;
            menuRegisterTrial.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("menuRegisterTrial.LargeGlyph")));
            menuRegisterTrial.Name = "menuRegisterTrial";
            toolTipTitleItem17.Text = "License Manager";
            toolTipItem13.LeftIndent = 6;
            toolTipTitleItem18.LeftIndent = 6;
            superToolTip7.Items.Add(toolTipTitleItem17);
            superToolTip7.Items.Add(toolTipItem13);
            superToolTip7.Items.Add(toolTipTitleItem18);
            menuRegisterTrial.SuperTip = superToolTip7;
            menuRegisterTrial.ItemClick += new ItemClickEventHandler(this.menuRegisterTrial_ItemClick);
            // 
            // menuBuyNow
            // 
            menuBuyNow.Caption = "Purchase License Key...";
            menuBuyNow.Glyph = ((System.Drawing.Image)(resources.GetObject("menuBuyNow.Glyph")));
            menuBuyNow.Id = 97;
            menuBuyNow.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("menuBuyNow.LargeGlyph")));
            menuBuyNow.Name = "menuBuyNow";
            menuBuyNow.ItemClick += new ItemClickEventHandler(this.menuBuyNow_ItemClick);
            // 
            // barConnectToServer
            // 
            barConnectToServer.Caption = "Connect to Server";
            barConnectToServer.Glyph = ((System.Drawing.Image)(resources.GetObject("barConnectToServer.Glyph")));
            barConnectToServer.Hint = "Connect to Server";
            barConnectToServer.Id = 105;
            barConnectToServer.Name = "barConnectToServer";
            barConnectToServer.ItemClick += new ItemClickEventHandler(this.menuConnect_ItemClick);
            // 
            // barReconnect1
            // 
            barReconnect1.Caption = "Reconnect";
            barReconnect1.Glyph = ((System.Drawing.Image)(resources.GetObject("barReconnect1.Glyph")));
            barReconnect1.Hint = "Reconnect";
            barReconnect1.Id = 156;
            barReconnect1.Name = "barReconnect1";
            barReconnect1.ItemClick += new ItemClickEventHandler(this.menuReconnect_ItemClick);
            // 
            // barNewAppointment
            // 
            barNewAppointment.Caption = "New Appointment";
            barNewAppointment.Glyph = ((System.Drawing.Image)(resources.GetObject("barNewAppointment.Glyph")));
            barNewAppointment.Hint = "New Appointment";
            barNewAppointment.Id = 29;
            barNewAppointment.Name = "barNewAppointment";
            barNewAppointment.ItemClick += new ItemClickEventHandler(this.menuNewAppointment_ItemClick);
            // 
            // barAddResource
            // 
            barAddResource.Caption = "New Resource";
            barAddResource.Glyph = ((System.Drawing.Image)(resources.GetObject("barAddResource.Glyph")));
            barAddResource.Hint = "New Resource (Administrator Login Required)";
            barAddResource.Id = 115;
            barAddResource.Name = "barAddResource";
            barAddResource.ItemClick += new ItemClickEventHandler(this.menuAddResource_ItemClick);
            // 
            // barAddClient
            // 
            barAddClient.Caption = "New Client";
            barAddClient.Glyph = ((System.Drawing.Image)(resources.GetObject("barAddClient.Glyph")));
            barAddClient.Hint = "New Client";
            barAddClient.Id = 116;
            barAddClient.Name = "barAddClient";
            // 
            // barCut
            // 
            barCut.Caption = "Cut Appointment";
            barCut.Glyph = ((System.Drawing.Image)(resources.GetObject("barCut.Glyph")));
            barCut.Hint = "Cut Appointment";
            barCut.Id = 160;
            barCut.Name = "barCut";
            barCut.ItemClick += new ItemClickEventHandler(this.menuCut_ItemClick);
            // 
            // barCopy
            // 
            barCopy.Caption = "Copy Appointment";
            barCopy.Glyph = ((System.Drawing.Image)(resources.GetObject("barCopy.Glyph")));
            barCopy.Hint = "Copy Appointment";
            barCopy.Id = 161;
            barCopy.Name = "barCopy";
            barCopy.ItemClick += new ItemClickEventHandler(this.menuCopy_ItemClick);
            // 
            // barPaste
            // 
            barPaste.Caption = "Paste Appointment";
            barPaste.Glyph = ((System.Drawing.Image)(resources.GetObject("barPaste.Glyph")));
            barPaste.Hint = "Paste Appointment";
            barPaste.Id = 162;
            barPaste.Name = "barPaste";
            barPaste.ItemClick += new ItemClickEventHandler(this.menuPaste_ItemClick);
            // 
            // barPageSetup
            // 
            barPageSetup.Caption = "Page Setup";
            barPageSetup.Glyph = ((System.Drawing.Image)(resources.GetObject("barPageSetup.Glyph")));
            barPageSetup.Hint = "Page Setup";
            barPageSetup.Id = 128;
            barPageSetup.Name = "barPageSetup";
            // 
            // barCalendarPrintPreview
            // 
            barCalendarPrintPreview.Caption = "Calendar Print Preview";
            barCalendarPrintPreview.Glyph = ((System.Drawing.Image)(resources.GetObject("barCalendarPrintPreview.Glyph")));
            barCalendarPrintPreview.Hint = "Calendar Print Preview";
            barCalendarPrintPreview.Id = 165;
            barCalendarPrintPreview.Name = "barCalendarPrintPreview";
            barCalendarPrintPreview.ItemClick += new ItemClickEventHandler(this.barCalendarPrintPreview_ItemClick);
            // 
            // barPrintPreview
            // 
            barPrintPreview.Caption = "Schedule Report Print Preview";
            barPrintPreview.Hint = "Schedule Report Print Preview";
            barPrintPreview.Id = 126;
            barPrintPreview.Name = "barPrintPreview";
            barPrintPreview.ItemClick += new ItemClickEventHandler(this.menuPrintPreview_ItemClick);
            // 
            // barPrint
            // 
            barPrint.Caption = "Print";
            barPrint.Glyph = ((System.Drawing.Image)(resources.GetObject("barPrint.Glyph")));
            barPrint.Hint = "Print";
            barPrint.Id = 127;
            barPrint.Name = "barPrint";
            // 
            // barRefresh
            // 
            barRefresh.Caption = "Refresh";
            barRefresh.Description = "Manual Data Refresh";
            barRefresh.Glyph = ((System.Drawing.Image)(resources.GetObject("barRefresh.Glyph")));
            barRefresh.Hint = "Refresh";
            barRefresh.Id = 14;
            barRefresh.Name = "barRefresh";
            barRefresh.ItemClick += new ItemClickEventHandler(this.menuRefresh_ItemClick);
            // 
            // barRefreshResources
            // 
            barRefreshResources.Caption = "Refresh Resources";
            barRefreshResources.Glyph = ((System.Drawing.Image)(resources.GetObject("barRefreshResources.Glyph")));
            barRefreshResources.Hint = "Refresh Resource List";
            barRefreshResources.Id = 21;
            barRefreshResources.Name = "barRefreshResources";
            barRefreshResources.ItemClick += new ItemClickEventHandler(this.barRefreshResources_ItemClick);
            // 
            // barRefreshClient
            // 
            barRefreshClient.Caption = "Refresh Clients";
            barRefreshClient.Glyph = ((System.Drawing.Image)(resources.GetObject("barRefreshClient.Glyph")));
            barRefreshClient.Hint = "Refresh \'Search by Client\' dropdown list";
            barRefreshClient.Id = 155;
            barRefreshClient.Name = "barRefreshClient";
            barRefreshClient.ItemClick += new ItemClickEventHandler(this.menuRefreshClient_ItemClick);
            // 
            // barWorkWeekView
            // 
            barWorkWeekView.Caption = "Work Week View";
            barWorkWeekView.Glyph = ((System.Drawing.Image)(resources.GetObject("barWorkWeekView.Glyph")));
            barWorkWeekView.Hint = "Work Week View";
            barWorkWeekView.Id = 18;
            barWorkWeekView.Name = "barWorkWeekView";
            barWorkWeekView.ItemClick += new ItemClickEventHandler(this.menuWorkWeekView_ItemClick);
            // 
            // barWeekView
            // 
            barWeekView.Caption = "Week View";
            barWeekView.Glyph = ((System.Drawing.Image)(resources.GetObject("barWeekView.Glyph")));
            barWeekView.Hint = "Week View";
            barWeekView.Id = 19;
            barWeekView.Name = "barWeekView";
            barWeekView.ItemClick += new ItemClickEventHandler(this.menuWeekView_ItemClick);
            // 
            // barMonthView
            // 
            barMonthView.Caption = "Month View";
            barMonthView.Glyph = ((System.Drawing.Image)(resources.GetObject("barMonthView.Glyph")));
            barMonthView.Hint = "Month View";
            barMonthView.Id = 20;
            barMonthView.Name = "barMonthView";
            barMonthView.ItemClick += new ItemClickEventHandler(this.menuMonthView_ItemClick);
            // 
            // barSelectAllAppointments
            // 
            barSelectAllAppointments.Caption = "Select All Appointments";
            barSelectAllAppointments.Glyph = ((System.Drawing.Image)(resources.GetObject("barSelectAllAppointments.Glyph")));
            barSelectAllAppointments.Hint = "Select All Appointments";
            barSelectAllAppointments.Id = 118;
            barSelectAllAppointments.Name = "barSelectAllAppointments";
            barSelectAllAppointments.ItemClick += new ItemClickEventHandler(this.menuSelectAllAppointments_ItemClick);
            // 
            // barGroupByNone
            // 
            barGroupByNone.Caption = "Group by None";
            barGroupByNone.Glyph = ((System.Drawing.Image)(resources.GetObject("barGroupByNone.Glyph")));
            barGroupByNone.Hint = "Group by None";
            barGroupByNone.Id = 69;
            barGroupByNone.Name = "barGroupByNone";
            barGroupByNone.ItemClick += new ItemClickEventHandler(this.menuGroupByNone_ItemClick);
            // 
            // barGroupByResource
            // 
            barGroupByResource.Caption = "Group by Resource";
            barGroupByResource.Glyph = ((System.Drawing.Image)(resources.GetObject("barGroupByResource.Glyph")));
            barGroupByResource.Hint = "Group by Resource";
            barGroupByResource.Id = 66;
            barGroupByResource.Name = "barGroupByResource";
            barGroupByResource.ItemClick += new ItemClickEventHandler(this.menuGroupByResource_ItemClick);
            // 
            // barGroupByCalendar
            // 
            barGroupByCalendar.Caption = "Group by Calendar";
            barGroupByCalendar.Glyph = ((System.Drawing.Image)(resources.GetObject("barGroupByCalendar.Glyph")));
            barGroupByCalendar.Hint = "Group by Calendar";
            barGroupByCalendar.Id = 68;
            barGroupByCalendar.Name = "barGroupByCalendar";
            barGroupByCalendar.ItemClick += new ItemClickEventHandler(this.menuGroupByCalendar_ItemClick);
            // 
            // barHelp
            // 
            barHelp.Caption = "Help";
            barHelp.Description = "Help";
            barHelp.Hint = "Help";
            barHelp.Id = 80;
            barHelp.Name = "barHelp";
            barHelp.ItemClick += new ItemClickEventHandler(this.menuHelp_ItemClick);
            // 
            // barClose
            // 
            barClose.Caption = "Close Application";
            barClose.Glyph = ((System.Drawing.Image)(resources.GetObject("barClose.Glyph")));
            barClose.Hint = "Close ";
            barClose.Id = 28;
            barClose.Name = "barClose";
            barClose.ItemClick += new ItemClickEventHandler(this.menuExit_ItemClick);
            // 
            // barStatusPanel
            // 
            barStatusPanel.Caption = "Ready";
            barStatusPanel.Glyph = ((System.Drawing.Image)(resources.GetObject("barStatusPanel.Glyph")));
            barStatusPanel.Id = 8;
            barStatusPanel.Name = "barStatusPanel";
            barStatusPanel.RightIndent = 40;
            barStatusPanel.TextAlignment = StringAlignment.Near;
            // 
            // barProgressBar
            // 
            barProgressBar.Edit = repositoryItemProgressBar;
            barProgressBar.Id = 58;
            barProgressBar.Name = "barProgressBar";
            barProgressBar.Width = 75;
            // 
            // barSpringer
            // 
            barSpringer.Alignment = BarItemLinkAlignment.Right;
            barSpringer.Id = 74;
            barSpringer.Name = "barSpringer";
            barSpringer.TextAlignment = StringAlignment.Near;
            // 
            // barDataChanges
            // 
            barDataChanges.Alignment = BarItemLinkAlignment.Right;
            barDataChanges.Glyph = ((System.Drawing.Image)(resources.GetObject("barDataChanges.Glyph")));
            barDataChanges.Id = 73;
            barDataChanges.Name = "barDataChanges";
            barDataChanges.TextAlignment = StringAlignment.Near;
            // 
            // barEditSearch
            // 
            barEditSearch.Edit = repositoryItemGridLookUpSearch;
            barEditSearch.Glyph = ((System.Drawing.Image)(resources.GetObject("barEditSearch.Glyph")));
            barEditSearch.Id = 47;
            barEditSearch.Name = "barEditSearch";
            barEditSearch.Width = 150;
            barEditSearch.EditValueChanged += new EventHandler(this.barEditSearch_EditValueChanged);
            barEditSearch.HiddenEditor += new ItemClickEventHandler(this.barEditSearch_HiddenEditor);
            barEditSearch.ShowingEditor += new ItemCancelEventHandler(this.barEditSearch_ShowingEditor);
            barEditSearch.ItemPress += new ItemClickEventHandler(this.barEditSearch_ItemPress);
            // 
            // repositoryItemGridLookUpSearch
            // 
            repositoryItemGridLookUpSearch.AutoHeight = false;
            repositoryItemGridLookUpSearch.Buttons.AddRange(new EditorButton[] {
            new EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Right, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, "Clear Search Text", null, null, true),
            new EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, (System.Drawing.Image)(resources.GetObject("repositoryItemGridLookUpSearch.Buttons")), new KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject2, "Refresh Client Dropdown", null, null, false)});
            repositoryItemGridLookUpSearch.DisplayMember = "Display Name";
            repositoryItemGridLookUpSearch.Name = "repositoryItemGridLookUpSearch";
            repositoryItemGridLookUpSearch.NullText = "Search By Client";
            repositoryItemGridLookUpSearch.PopupFormMinSize = new System.Drawing.Size(650, 0);
            repositoryItemGridLookUpSearch.ValidateOnEnterKey = true;
            repositoryItemGridLookUpSearch.ValueMember = "client_id";
            repositoryItemGridLookUpSearch.View = repositoryItemGridLookUpEditSearchView;
            repositoryItemGridLookUpSearch.Popup += new EventHandler(this.repositoryItemGridLookUpSearch_Popup);
            repositoryItemGridLookUpSearch.ButtonPressed += new ButtonPressedEventHandler(this.repositoryItemGridLookUpSearch_ButtonPressed);
            // 
            // repositoryItemGridLookUpEditSearchView
            // 
            repositoryItemGridLookUpEditSearchView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            colDisplayName,
            colFirstName,
            colLastName,
            colAddress,
            colCompanyName,
            colHomePhone,
            colWorkPhone});
            repositoryItemGridLookUpEditSearchView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            repositoryItemGridLookUpEditSearchView.Name = "repositoryItemGridLookUpEditSearchView";
            repositoryItemGridLookUpEditSearchView.OptionsCustomization.AllowFilter = false;
            repositoryItemGridLookUpEditSearchView.OptionsSelection.EnableAppearanceFocusedCell = false;
            repositoryItemGridLookUpEditSearchView.OptionsView.ShowAutoFilterRow = true;
            repositoryItemGridLookUpEditSearchView.OptionsView.ShowGroupPanel = false;
            repositoryItemGridLookUpEditSearchView.OptionsView.ShowIndicator = false;
            repositoryItemGridLookUpEditSearchView.FocusedRowChanged += new FocusedRowChangedEventHandler(this.repositoryItemGridLookUpEditSearchView_FocusedRowChanged);
            // 
            // colDisplayName
            // 
            colDisplayName.Caption = "Display Name";
            colDisplayName.FieldName = "Display Name";
            colDisplayName.Name = "colDisplayName";
            colDisplayName.Visible = true;
            colDisplayName.VisibleIndex = 0;
            // 
            // colFirstName
            // 
            colFirstName.Caption = "First Name";
            colFirstName.FieldName = "First Name";
            colFirstName.Name = "colFirstName";
            colFirstName.Visible = true;
            colFirstName.VisibleIndex = 1;
            // 
            // colLastName
            // 
            colLastName.Caption = "Last Name";
            colLastName.FieldName = "Last Name";
            colLastName.Name = "colLastName";
            colLastName.Visible = true;
            colLastName.VisibleIndex = 2;
            // 
            // colAddress
            // 
            colAddress.Caption = "Address";
            colAddress.FieldName = "Address";
            colAddress.Name = "colAddress";
            colAddress.Visible = true;
            colAddress.VisibleIndex = 3;
            // 
            // colCompanyName
            // 
            colCompanyName.Caption = "Company Name";
            colCompanyName.FieldName = "Company Name";
            colCompanyName.Name = "colCompanyName";
            colCompanyName.Visible = true;
            colCompanyName.VisibleIndex = 4;
            // 
            // colHomePhone
            // 
            colHomePhone.Caption = "Home Phone";
            colHomePhone.FieldName = "Home Phone";
            colHomePhone.Name = "colHomePhone";
            colHomePhone.Visible = true;
            colHomePhone.VisibleIndex = 5;
            // 
            // colWorkPhone
            // 
            colWorkPhone.Caption = "Work Phone";
            colWorkPhone.FieldName = "Work Phone";
            colWorkPhone.Name = "colWorkPhone";
            colWorkPhone.Visible = true;
            colWorkPhone.VisibleIndex = 6;
            // 
            // repositoryItemLookUpEdit1
            // 
            repositoryItemLookUpEdit1.AutoHeight = false;
            repositoryItemLookUpEdit1.Buttons.AddRange(new EditorButton[] {
            new EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            repositoryItemLookUpEdit1.Columns.AddRange(new LookUpColumnInfo[] {
            new LookUpColumnInfo("client_name", "Display Name", 70, FormatType.None, "", true, HorzAlignment.Near),
            new LookUpColumnInfo("client_firstname", "First Name", 57, FormatType.None, "", true, HorzAlignment.Near),
            new LookUpColumnInfo("client_lastname", "Last Name", 56, FormatType.None, "", true, HorzAlignment.Near),
            new LookUpColumnInfo("client_companyname", "Company Name", 81, FormatType.None, "", true, HorzAlignment.Near),
            new LookUpColumnInfo("client_address", "Address", 45, FormatType.None, "", true, HorzAlignment.Near),
            new LookUpColumnInfo("client_zip", "Zip", 20, FormatType.None, "", true, HorzAlignment.Near),
            new LookUpColumnInfo("client_workphone", "Work Phone", 64, FormatType.None, "", true, HorzAlignment.Near),
            new LookUpColumnInfo("client_custom1", "Custom", 77, FormatType.None, "", true, HorzAlignment.Near)});
            repositoryItemLookUpEdit1.DataSource = this.clientBindingSource;
            repositoryItemLookUpEdit1.DisplayMember = "client_name";
            repositoryItemLookUpEdit1.Name = "repositoryItemLookUpEdit1";
            repositoryItemLookUpEdit1.NullText = "";
            repositoryItemLookUpEdit1.PopupWidth = 700;
            repositoryItemLookUpEdit1.TextEditStyle = TextEditStyles.Standard;
            repositoryItemLookUpEdit1.ValueMember = "client_id";
            // 
            // barSearchDates
            // 
            barSearchDates.Caption = "Date Filter Preference";
            barSearchDates.Glyph = ((System.Drawing.Image)(resources.GetObject("barSearchDates.Glyph")));
            barSearchDates.Id = 53;
            barSearchDates.ItemIndex = 0;
            barSearchDates.Name = "barSearchDates";
            barSearchDates.ShowChecks = true;
            barSearchDates.ShowMenuCaption = true;
            barSearchDates.Strings.AddRange(new object[] {
            "All appointments",
            "Past appointments",
            "Future appointments"});
            // 
            // dockManager
            // 
            dockManager.AutoHideContainers.AddRange(new AutoHideContainer[] {
            hideContainerRight});
            dockManager.Form = this;
            dockManager.HiddenPanels.AddRange(new DockPanel[] {
            dockClientSearchResults});
            dockManager.RootPanels.AddRange(new DockPanel[] {
            panelUpperRight});
            dockManager.TopZIndexControls.AddRange(new string[] {
            "DevExpress.XtraBars.BarDockControl",
            "System.Windows.Forms.StatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonStatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonControl"});
            dockManager.ActivePanelChanged += new ActivePanelChangedEventHandler(this.dockManager_ActivePanelChanged);
            // 
            // hideContainerRight
            // 
            hideContainerRight.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
            hideContainerRight.Controls.Add(dockTemplates);
            hideContainerRight.Dock = System.Windows.Forms.DockStyle.Right;
            hideContainerRight.Location = new System.Drawing.Point(1173, 155);
            hideContainerRight.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            hideContainerRight.Name = "hideContainerRight";
            hideContainerRight.Size = new System.Drawing.Size(22, 718);
            // 
            // dockTemplates
            // 
            dockTemplates.Controls.Add(controlContainer4);
            dockTemplates.Dock = DevExpress.XtraBars.Docking.DockingStyle.Right;
            dockTemplates.Hint = "Templates - Drag to Calendar";
            dockTemplates.ID = new Guid("282c7d63-64a6-4af4-969f-d6c9f6f79afa");
            dockTemplates.Location = new System.Drawing.Point(767, 155);
            dockTemplates.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            dockTemplates.Name = "dockTemplates";
            dockTemplates.OriginalSize = new System.Drawing.Size(406, 1088);
            dockTemplates.SavedDock = DevExpress.XtraBars.Docking.DockingStyle.Right;
            dockTemplates.SavedIndex = 0;
            dockTemplates.Size = new System.Drawing.Size(406, 718);
            dockTemplates.TabsScroll = true;
            dockTemplates.TabText = "Templates";
            dockTemplates.Text = "Templates - Drag to Calendar";
            dockTemplates.Visibility = DevExpress.XtraBars.Docking.DockVisibility.AutoHide;
            // 
            // controlContainer4
            // 
            controlContainer4.Controls.Add(grdTasks);
            controlContainer4.Location = new System.Drawing.Point(4, 24);
            controlContainer4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            controlContainer4.Name = "controlContainer4";
            controlContainer4.Size = new System.Drawing.Size(398, 690);
            controlContainer4.TabIndex = 0;
            // 
            // grdTasks
            // 
            grdTasks.DataSource = this.dragdropappointmentsBindingSource;
            grdTasks.Dock = System.Windows.Forms.DockStyle.Fill;
            grdTasks.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            grdTasks.Location = new System.Drawing.Point(0, 0);
            grdTasks.MainView = gridView1;
            grdTasks.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            grdTasks.Name = "grdTasks";
            grdTasks.RepositoryItems.AddRange(new RepositoryItem[] {
            repSpinEdit,
            repStatus,
            repLabel});
            grdTasks.Size = new System.Drawing.Size(398, 690);
            grdTasks.TabIndex = 9;
            grdTasks.ViewCollection.AddRange(new BaseView[] { gridView1 });
            // 
            // dragdropappointmentsBindingSource
            // 
            this.dragdropappointmentsBindingSource.DataSource = this.dsDragDropAppointmentsBindingSource;
            // 
            // dsDragDropAppointmentsBindingSource
            // 
            this.dsDragDropAppointmentsBindingSource.DataSource = this.dsDragDropAppointments;
            this.dsDragDropAppointmentsBindingSource.Position = 0;
            // Mono's BindingSource drops a DataMember its source cannot show yet: set once that source has the DataSet.
            this.dragdropappointmentsBindingSource.DataMember = "dragdropappointments";
            // 
            // dsDragDropAppointments
            // 
            this.dsDragDropAppointments.DataSetName = "dsDragDropAppointments";
            this.dsDragDropAppointments.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // gridView1
            // 
            gridView1.Columns.AddRange(new GridColumn[] {
            coldrag_appointment_id,
            coldrag_appointment_name,
            coldrag_appointment_subject,
            coldrag_appointment_description,
            coldrag_appointment_duration,
            coldrag_appointment_label_id,
            coldrag_appointment_status_id});
            gridView1.CustomizationFormBounds = new System.Drawing.Rectangle(487, 558, 208, 191);
            gridView1.GridControl = grdTasks;
            gridView1.Name = "gridView1";
            gridView1.OptionsBehavior.Editable = false;
            gridView1.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.MouseUp;
            gridView1.OptionsView.ShowGroupPanel = false;
            gridView1.OptionsView.ShowIndicator = false;
            gridView1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.grdTasks_MouseDown);
        }

        #endregion
    }
}
