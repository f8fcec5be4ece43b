/*
 * Sets up the main form's report gallery, ribbon pages, status bar, tooltips, scheduler storage
 * mappings, and the docked calendar and label filter lists, and connects their events to the
 * form's handlers.
 */
#region USING DIRECTIVES

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraScheduler;
using DevExpress.XtraScheduler.Xml;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraScheduler.UI;
using Valrovio.Framework.Security;
using Valrovio.Domain;

#endregion

namespace Scheduler
{
	public partial class frmMain : DevExpress.XtraBars.Ribbon.RibbonForm
	{
		/// <summary>
		/// Appointments come from the dataset's appointment table through appointmentBindingSource,
		/// and custom field mappings add client, range and recurrence columns to each appointment.
		/// </summary>
		private void InitializeComponentPart4()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
			DevExpress.XtraBars.Ribbon.GalleryItemGroup galleryItemGroup1 = new DevExpress.XtraBars.Ribbon.GalleryItemGroup();
			DevExpress.XtraBars.Ribbon.GalleryItem galleryItem1 = new DevExpress.XtraBars.Ribbon.GalleryItem();
			DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
			DevExpress.XtraBars.Ribbon.GalleryItem galleryItem2 = new DevExpress.XtraBars.Ribbon.GalleryItem();
			DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
			DevExpress.XtraBars.Ribbon.GalleryItem galleryItem3 = new DevExpress.XtraBars.Ribbon.GalleryItem();
			DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItem3 = new DevExpress.Utils.ToolTipItem();
			DevExpress.XtraBars.Ribbon.GalleryItemGroup galleryItemGroup2 = new DevExpress.XtraBars.Ribbon.GalleryItemGroup();
			DevExpress.XtraBars.Ribbon.GalleryItem galleryItem4 = new DevExpress.XtraBars.Ribbon.GalleryItem();
			DevExpress.Utils.SuperToolTip superToolTip4 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItem4 = new DevExpress.Utils.ToolTipItem();
			DevExpress.XtraBars.Ribbon.GalleryItem galleryItem5 = new DevExpress.XtraBars.Ribbon.GalleryItem();
			DevExpress.Utils.SuperToolTip superToolTip5 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItem5 = new DevExpress.Utils.ToolTipItem();
			DevExpress.XtraBars.Ribbon.GalleryItem galleryItem6 = new DevExpress.XtraBars.Ribbon.GalleryItem();
			DevExpress.Utils.SuperToolTip superToolTip6 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItem6 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip7 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
			DevExpress.Utils.ToolTipItem toolTipItem7 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SerializableAppearanceObject appearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject appearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject appearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject appearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
			galleryItemGroup1.Caption = "Appointment Reports - Detail";
			galleryItem1.Caption = "Detail List";
			galleryItem1.HoverImage = ((System.Drawing.Image)(resources.GetObject("galleryItem1.HoverImage")));
			galleryItem1.Image = ((System.Drawing.Image)(resources.GetObject("galleryItem1.Image")));
			toolTipItem1.Text = "Shows a detailed list of appointments - no grouping.";
			superToolTip1.Items.Add(toolTipItem1);
			galleryItem1.SuperTip = superToolTip1;
			galleryItem1.Tag = "Shows a detailed list of all appointments - no grouping.";
			galleryItem2.Caption = "Detail By Resource";
			galleryItem2.HoverImage = ((System.Drawing.Image)(resources.GetObject("galleryItem2.HoverImage")));
			galleryItem2.Image = ((System.Drawing.Image)(resources.GetObject("galleryItem2.Image")));
			toolTipItem2.Text = "Shows a detailed list of all appointments grouped by resource.";
			superToolTip2.Items.Add(toolTipItem2);
			galleryItem2.SuperTip = superToolTip2;
			galleryItem2.Tag = "Shows a detailed list of all appointments grouped by resource.";
			galleryItem3.Caption = "Detail By Client";
			galleryItem3.HoverImage = ((System.Drawing.Image)(resources.GetObject("galleryItem3.HoverImage")));
			galleryItem3.Image = ((System.Drawing.Image)(resources.GetObject("galleryItem3.Image")));
			toolTipItem3.Text = "Shows a detailed list of all appointments grouped by client.";
			superToolTip3.Items.Add(toolTipItem3);
			galleryItem3.SuperTip = superToolTip3;
			galleryItem3.Tag = "Shows a detailed list of all appointments grouped by client.";
			galleryItemGroup1.Items.AddRange(new DevExpress.XtraBars.Ribbon.GalleryItem[] {
            galleryItem1,
            galleryItem2,
            galleryItem3});
			galleryItemGroup2.Caption = "Appointment Reports - Summary";
			galleryItem4.Caption = "Summary List";
			galleryItem4.HoverImage = ((System.Drawing.Image)(resources.GetObject("galleryItem4.HoverImage")));
			galleryItem4.Image = ((System.Drawing.Image)(resources.GetObject("galleryItem4.Image")));
			toolTipItem4.Text = "Shows a summary list of all appointments - no grouping.";
			superToolTip4.Items.Add(toolTipItem4);
			galleryItem4.SuperTip = superToolTip4;
			galleryItem4.Tag = "Shows a summary list of all appointments - no grouping.";
			galleryItem5.Caption = "Summary By Resource";
			galleryItem5.HoverImage = ((System.Drawing.Image)(resources.GetObject("galleryItem5.HoverImage")));
			galleryItem5.Image = ((System.Drawing.Image)(resources.GetObject("galleryItem5.Image")));
			toolTipItem5.Text = "Shows a summary list of all appointments grouped by resource.";
			superToolTip5.Items.Add(toolTipItem5);
			galleryItem5.SuperTip = superToolTip5;
			galleryItem5.Tag = "Shows a summary list of all appointments grouped by resource.";
			galleryItem6.Caption = "Summary By Client";
			galleryItem6.HoverImage = ((System.Drawing.Image)(resources.GetObject("galleryItem6.HoverImage")));
			galleryItem6.Image = ((System.Drawing.Image)(resources.GetObject("galleryItem6.Image")));
			toolTipItem6.Text = "Shows a summary list of all appointments grouped by client.";
			superToolTip6.Items.Add(toolTipItem6);
			galleryItem6.SuperTip = superToolTip6;
			galleryItem6.Tag = "Shows a summary list of all appointments grouped by client.";
			galleryItemGroup2.Items.AddRange(new DevExpress.XtraBars.Ribbon.GalleryItem[] {
            galleryItem4,
            galleryItem5,
            galleryItem6});
			this.ribbonGalleryBarItem1.Gallery.Groups.AddRange(new DevExpress.XtraBars.Ribbon.GalleryItemGroup[] {
            galleryItemGroup1,
            galleryItemGroup2});
			this.ribbonGalleryBarItem1.Gallery.ImageSize = new System.Drawing.Size(24, 24);
			this.ribbonGalleryBarItem1.Gallery.ItemImageLocation = DevExpress.Utils.Locations.Left;
			this.ribbonGalleryBarItem1.Gallery.ShowItemText = true;
			this.ribbonGalleryBarItem1.Gallery.InitDropDownGallery += new DevExpress.XtraBars.Ribbon.InplaceGalleryEventHandler(this.ribbonGalleryBarItem1_Gallery_InitDropDownGallery);
			this.ribbonGalleryBarItem1.Gallery.CustomDrawItemText += new DevExpress.XtraBars.Ribbon.GalleryItemCustomDrawEventHandler(this.ribbonGalleryBarItem1_Gallery_CustomDrawItemText);
			this.ribbonGalleryBarItem1.Id = 46;
			this.ribbonGalleryBarItem1.Name = "ribbonGalleryBarItem1";
			this.ribbonGalleryBarItem1.GalleryItemClick += new DevExpress.XtraBars.Ribbon.GalleryItemClickEventHandler(this.ribbonGalleryBarItem1_GalleryItemClick);
			this.ribbonGalleryBarItem1.GalleryInitDropDownGallery += new DevExpress.XtraBars.Ribbon.InplaceGalleryEventHandler(this.ribbonGalleryBarItem1_GalleryInitDropDownGallery);
			// 
			// barAppointmentsDistribution
			// 
			this.barAppointmentsDistribution.Caption = "Resource Utilization";
			this.barAppointmentsDistribution.Glyph = ((System.Drawing.Image)(resources.GetObject("barAppointmentsDistribution.Glyph")));
			this.barAppointmentsDistribution.Id = 47;
			this.barAppointmentsDistribution.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("barAppointmentsDistribution.LargeGlyph")));
			this.barAppointmentsDistribution.Name = "barAppointmentsDistribution";
			this.barAppointmentsDistribution.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barAppointmentsDistribution_ItemClick);
			// 
			// barAutoRefreshStatus
			// 
			this.barAutoRefreshStatus.Caption = "Auto Refresh Disabled";
			this.barAutoRefreshStatus.Id = 48;
			this.barAutoRefreshStatus.Name = "barAutoRefreshStatus";
			barAutoRefreshStatus.TextAlignment = System.Drawing.StringAlignment.Near;
			// 
			// barTemplatesNavigator
			// 
			this.barTemplatesNavigator.Caption = "Templates Navigator";
			this.barTemplatesNavigator.Glyph = ((System.Drawing.Image)(resources.GetObject("barTemplatesNavigator.Glyph")));
			this.barTemplatesNavigator.Id = 49;
			this.barTemplatesNavigator.Name = "barTemplatesNavigator";
			this.barTemplatesNavigator.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barTemplatesNavigator_ItemClick);
			// 
			// barQuickViewNavigator
			// 
			this.barQuickViewNavigator.Caption = "Quick View Navigator";
			this.barQuickViewNavigator.Glyph = ((System.Drawing.Image)(resources.GetObject("barQuickViewNavigator.Glyph")));
			this.barQuickViewNavigator.Id = 50;
			this.barQuickViewNavigator.Name = "barQuickViewNavigator";
			this.barQuickViewNavigator.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
			this.barQuickViewNavigator.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barQuickViewNavigator_ItemClick);
			// 
			// barLabelsNavigator
			// 
			this.barLabelsNavigator.Caption = "Labels Navigator";
			this.barLabelsNavigator.Glyph = ((System.Drawing.Image)(resources.GetObject("barLabelsNavigator.Glyph")));
			this.barLabelsNavigator.Id = 51;
			this.barLabelsNavigator.Name = "barLabelsNavigator";
			this.barLabelsNavigator.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barLabelsNavigator_ItemClick);
			// 
			// barManageUsers
			// 
			this.barManageUsers.Caption = "Manage Users...";
			this.barManageUsers.Glyph = ((System.Drawing.Image)(resources.GetObject("barManageUsers.Glyph")));
			this.barManageUsers.Id = 52;
			this.barManageUsers.Name = "barManageUsers";
			this.barManageUsers.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barManageUsers_ItemClick);
			// 
			// barManageGroups
			// 
			this.barManageGroups.Caption = "Manage Groups...";
			this.barManageGroups.Glyph = ((System.Drawing.Image)(resources.GetObject("barManageGroups.Glyph")));
			this.barManageGroups.Id = 54;
			this.barManageGroups.Name = "barManageGroups";
			this.barManageGroups.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barManageGroups_ItemClick);
			// 
			// barButtonItem4
			// 
			this.barButtonItem4.Caption = "barButtonItem4";
			this.barButtonItem4.Id = 55;
			this.barButtonItem4.Name = "barButtonItem4";
			// 
			// barLogout
			// 
			this.barLogout.Caption = "Logout     ";
			this.barLogout.Glyph = ((System.Drawing.Image)(resources.GetObject("barLogout.Glyph")));
			this.barLogout.Id = 57;
			this.barLogout.Name = "barLogout";
			this.barLogout.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barLogout_ItemClick);
			// 
			// barChangeUserPassword
			// 
			this.barChangeUserPassword.Caption = "Change My Password...";
			this.barChangeUserPassword.Id = 59;
			this.barChangeUserPassword.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("barChangeUserPassword.LargeGlyph")));
			this.barChangeUserPassword.Name = "barChangeUserPassword";
			toolTipTitleItem1.Text = "Change Current User's Password";
			superToolTip7.Items.Add(toolTipTitleItem1);
			toolTipItem7.LeftIndent = 6;
			toolTipItem7.Text = "This changes the current users password and will not change the administrator pass" +
				"word.";
			superToolTip7.Items.Add(toolTipItem7);
			this.barChangeUserPassword.SuperTip = superToolTip7;
			this.barChangeUserPassword.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barChangeUserPassword_ItemClick);
			// 
			// barRefreshAllData
			// 
			this.barRefreshAllData.Caption = "Refresh Data";
			this.barRefreshAllData.Id = 60;
			this.barRefreshAllData.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("barRefreshAllData.LargeGlyph")));
			this.barRefreshAllData.Name = "barRefreshAllData";
			this.barRefreshAllData.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barRefreshAllData_ItemClick);
			// 
			// barRegistrationWizard
			// 
			this.barRegistrationWizard.Caption = "Registration Wizard";
			this.barRegistrationWizard.Glyph = ((System.Drawing.Image)(resources.GetObject("barRegistrationWizard.Glyph")));
			this.barRegistrationWizard.Id = 61;
			this.barRegistrationWizard.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("barRegistrationWizard.LargeGlyph")));
			this.barRegistrationWizard.Name = "barRegistrationWizard";
			this.barRegistrationWizard.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
			this.barRegistrationWizard.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barRegistrationWizard_ItemClick);
			// 
			// barPrintPreviewAppointment
			// 
			this.barPrintPreviewAppointment.Caption = "Print Appointment...";
			this.barPrintPreviewAppointment.Glyph = ((System.Drawing.Image)(resources.GetObject("barPrintPreviewAppointment.Glyph")));
			this.barPrintPreviewAppointment.Id = 63;
			this.barPrintPreviewAppointment.Name = "barPrintPreviewAppointment";
			this.barPrintPreviewAppointment.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barPrintPreviewAppointment_ItemClick);
			// 
			// barButtonGroup3
			// 
			this.barButtonGroup3.Caption = "barButtonGroup3";
			this.barButtonGroup3.Id = 64;
			this.barButtonGroup3.Name = "barButtonGroup3";
			// 
			// barDiagnostics
			// 
			this.barDiagnostics.Caption = "Diagnose Problems...";
			this.barDiagnostics.Id = 66;
			this.barDiagnostics.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("barDiagnostics.LargeGlyph")));
			this.barDiagnostics.Name = "barDiagnostics";
			this.barDiagnostics.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barDiagnostics_ItemClick);
			// 
			// barGettingStarted
			// 
			this.barGettingStarted.Caption = "Getting Started...";
			this.barGettingStarted.Id = 67;
			this.barGettingStarted.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("barGettingStarted.LargeGlyph")));
			this.barGettingStarted.Name = "barGettingStarted";
			this.barGettingStarted.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barGettingStarted_ItemClick);
			// 
			// menuSubscribe
			// 
			this.menuSubscribe.Caption = "Purchase Subscription Plan...";
			this.menuSubscribe.Id = 68;
			this.menuSubscribe.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("menuSubscribe.LargeGlyph")));
			this.menuSubscribe.Name = "menuSubscribe";
			this.menuSubscribe.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
			this.menuSubscribe.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuSubscribe_ItemClick);
			// 
			// barAddMobileUser
			// 
			this.barAddMobileUser.Caption = "Add Mobile User...";
			this.barAddMobileUser.Id = 69;
			this.barAddMobileUser.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("barAddMobileUser.LargeGlyph")));
			this.barAddMobileUser.Name = "barAddMobileUser";
			this.barAddMobileUser.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barAddMobileUser_ItemClick);
			// 
			// barLogin
			// 
			this.barLogin.Caption = "User Login...";
			this.barLogin.Glyph = ((System.Drawing.Image)(resources.GetObject("barLogin.Glyph")));
			this.barLogin.Id = 70;
			this.barLogin.Name = "barLogin";
			this.barLogin.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barLogin_ItemClick);
			// 
			// barPrintSchedules
			// 
			this.barPrintSchedules.Caption = "Print Schedules...      ";
			this.barPrintSchedules.Glyph = ((System.Drawing.Image)(resources.GetObject("barPrintSchedules.Glyph")));
			this.barPrintSchedules.Id = 72;
			this.barPrintSchedules.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("barPrintSchedules.LargeGlyph")));
			this.barPrintSchedules.Name = "barPrintSchedules";
			this.barPrintSchedules.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barPrintSchedules_ItemClick);
			// 
			// barCarouselView
			// 
			this.barCarouselView.Caption = "Carousel View";
			this.barCarouselView.Glyph = ((System.Drawing.Image)(resources.GetObject("barCarouselView.Glyph")));
			this.barCarouselView.Id = 28;
			this.barCarouselView.Name = "barCarouselView";
			this.barCarouselView.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
			this.barCarouselView.DownChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.barCarouselView_DownChanged);
			// 
			// barButtonItem12
			// 
			this.barButtonItem12.Caption = "startup wizard\r\n";
			this.barButtonItem12.Id = 77;
			this.barButtonItem12.Name = "barButtonItem12";
			this.barButtonItem12.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem12_ItemClick);
			// 
			// barButtonItem13
			// 
			this.barButtonItem13.Caption = "upgrade form";
			this.barButtonItem13.Id = 78;
			this.barButtonItem13.Name = "barButtonItem13";
			this.barButtonItem13.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.upgradeForm_ItemClick);
			// 
			// ribbonCategoryQuickView
			// 
			this.ribbonCategoryQuickView.Color = System.Drawing.Color.PaleGreen;
			this.ribbonCategoryQuickView.Name = "ribbonCategoryQuickView";
			this.ribbonCategoryQuickView.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPageQuickViewOptions});
			this.ribbonCategoryQuickView.Text = "Quick View";
			this.ribbonCategoryQuickView.Visible = false;
			// 
			// ribbonPageQuickViewOptions
			// 
			this.ribbonPageQuickViewOptions.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup19});
			this.ribbonPageQuickViewOptions.Name = "ribbonPageQuickViewOptions";
			this.ribbonPageQuickViewOptions.Text = "Quick View Options";
			this.ribbonPageQuickViewOptions.Visible = false;
			// 
			// ribbonPageGroup19
			// 
			this.ribbonPageGroup19.ItemLinks.Add(this.barLabelSubfilterEnabled);
			this.ribbonPageGroup19.ItemLinks.Add(this.barQuickViewLabel, true);
			this.ribbonPageGroup19.Name = "ribbonPageGroup19";
			this.ribbonPageGroup19.ShowCaptionButton = false;
			this.ribbonPageGroup19.Text = "Quick View";
			// 
			// ribbonCategoryTemplates
			// 
			this.ribbonCategoryTemplates.Name = "ribbonCategoryTemplates";
			this.ribbonCategoryTemplates.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPageTemplateOptions});
			this.ribbonCategoryTemplates.Text = "Template Navigator";
			this.ribbonCategoryTemplates.Visible = false;
			// 
			// ribbonPageTemplateOptions
			// 
			this.ribbonPageTemplateOptions.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup4});
			this.ribbonPageTemplateOptions.Name = "ribbonPageTemplateOptions";
			this.ribbonPageTemplateOptions.Text = "Template Options";
			this.ribbonPageTemplateOptions.Visible = false;
			// 
			// ribbonPageGroup4
			// 
			this.ribbonPageGroup4.ItemLinks.Add(this.barAddAppointmentTemplate);
			this.ribbonPageGroup4.Name = "ribbonPageGroup4";
			this.ribbonPageGroup4.ShowCaptionButton = false;
			this.ribbonPageGroup4.Text = "Templates";
			// 
			// ribbonFile
			// 
			this.ribbonFile.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup13,
            this.ribbonPageGroupUserSecurity,
            this.ribbonPageGroup1,
            this.ribbonPageGroup5,
            this.ribbonPageGroupPrint,
            this.ribbonPageGroup6});
			this.ribbonFile.Name = "ribbonFile";
			this.ribbonFile.Text = "File";
			// 
			// ribbonPageGroup13
			// 
			this.ribbonPageGroup13.ItemLinks.Add(this.barConnectServer);
			this.ribbonPageGroup13.ItemLinks.Add(this.barRefreshAllData);
			this.ribbonPageGroup13.Name = "ribbonPageGroup13";
			this.ribbonPageGroup13.ShowCaptionButton = false;
			this.ribbonPageGroup13.Text = "Connect";
			// 
			// ribbonPageGroupUserSecurity
			// 
			this.ribbonPageGroupUserSecurity.ItemLinks.Add(this.barLogin);
			this.ribbonPageGroupUserSecurity.ItemLinks.Add(this.barLogout);
			this.ribbonPageGroupUserSecurity.Name = "ribbonPageGroupUserSecurity";
			this.ribbonPageGroupUserSecurity.ShowCaptionButton = false;
			this.ribbonPageGroupUserSecurity.Text = "Users";
			this.ribbonPageGroupUserSecurity.Visible = false;
			// 
			// ribbonPageGroup1
			// 
			this.ribbonPageGroup1.ItemLinks.Add(this.menuNewAppointment);
			this.ribbonPageGroup1.ItemLinks.Add(this.menuNewRecurringAppointment);
			this.ribbonPageGroup1.ItemLinks.Add(this.barAppointmentTemplate);
			this.ribbonPageGroup1.ItemLinks.Add(this.barAddAppointmentTemplate);
			this.ribbonPageGroup1.Name = "ribbonPageGroup1";
			this.ribbonPageGroup1.ShowCaptionButton = false;
			this.ribbonPageGroup1.Text = "Schedules";
			// 
			// ribbonPageGroup5
			// 
			this.ribbonPageGroup5.ItemLinks.Add(this.menuClientsForm);
			this.ribbonPageGroup5.ItemLinks.Add(this.menuAddClient);
			this.ribbonPageGroup5.ItemLinks.Add(this.menuRefreshClient);
			this.ribbonPageGroup5.Name = "ribbonPageGroup5";
			this.ribbonPageGroup5.ShowCaptionButton = false;
			this.ribbonPageGroup5.Text = "Clients";
			// 
			// ribbonPageGroupPrint
			// 
			this.ribbonPageGroupPrint.ItemLinks.Add(this.barPrintSchedules);
			this.ribbonPageGroupPrint.ItemLinks.Add(this.barPrintPreviewAppointment);
			this.ribbonPageGroupPrint.ItemLinks.Add(this.menuPrintPreview);
			this.ribbonPageGroupPrint.Name = "ribbonPageGroupPrint";
			this.ribbonPageGroupPrint.ShowCaptionButton = false;
			this.ribbonPageGroupPrint.Text = "Print";
			// 
			// ribbonPageGroup6
			// 
			this.ribbonPageGroup6.AllowMinimize = false;
			this.ribbonPageGroup6.ItemLinks.Add(this.menuExit);
			this.ribbonPageGroup6.Name = "ribbonPageGroup6";
			this.ribbonPageGroup6.ShowCaptionButton = false;
			this.ribbonPageGroup6.Text = "Exit";
			// 
			// ribbonEdit
			// 
			this.ribbonEdit.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup2,
            this.ribbonClipboard,
            this.ribbonPageGroup27});
			this.ribbonEdit.Name = "ribbonEdit";
			this.ribbonEdit.Text = "Edit";
			// 
			// ribbonPageGroup2
			// 
			this.ribbonPageGroup2.ItemLinks.Add(this.menuSelectAllAppointments);
			this.ribbonPageGroup2.Name = "ribbonPageGroup2";
			this.ribbonPageGroup2.ShowCaptionButton = false;
			this.ribbonPageGroup2.Text = "Appointments";
			// 
			// ribbonClipboard
			// 
			this.ribbonClipboard.AllowTextClipping = false;
			this.ribbonClipboard.ItemLinks.Add(this.menuCut);
			this.ribbonClipboard.ItemLinks.Add(this.menuCopy);
			this.ribbonClipboard.ItemLinks.Add(this.menuPaste);
			this.ribbonClipboard.Name = "ribbonClipboard";
			this.ribbonClipboard.ShowCaptionButton = false;
			this.ribbonClipboard.Text = "Clipboard";
			// 
			// ribbonPageGroup27
			// 
			this.ribbonPageGroup27.ItemLinks.Add(this.barEditSearch);
			this.ribbonPageGroup27.ItemLinks.Add(this.barSearchDates);
			this.ribbonPageGroup27.Name = "ribbonPageGroup27";
			this.ribbonPageGroup27.ShowCaptionButton = false;
			this.ribbonPageGroup27.Text = "Search Appointments";
			// 
			// ribbonPage6
			// 
			this.ribbonPage6.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup3,
            this.ribbonPageGroup20,
            this.ribbonPageGroup21});
			this.ribbonPage6.Name = "ribbonPage6";
			this.ribbonPage6.Text = "View";
			// 
			// ribbonPageGroup3
			// 
			this.ribbonPageGroup3.ItemLinks.Add(this.menuCalendarNav);
			this.ribbonPageGroup3.ItemLinks.Add(this.menuResourceListNav);
			this.ribbonPageGroup3.ItemLinks.Add(this.barLabelsNavigator);
			this.ribbonPageGroup3.ItemLinks.Add(this.menuSearchNav, true);
			this.ribbonPageGroup3.ItemLinks.Add(this.barTemplatesNavigator);
			this.ribbonPageGroup3.ItemLinks.Add(this.barQuickViewNavigator);
			this.ribbonPageGroup3.ItemLinks.Add(this.menuRestoreDefaultLayout, true);
			this.ribbonPageGroup3.ItemLinks.Add(this.barSaveLayout);
			this.ribbonPageGroup3.Name = "ribbonPageGroup3";
			this.ribbonPageGroup3.ShowCaptionButton = false;
			this.ribbonPageGroup3.Text = "Layout";
			// 
			// ribbonPageGroup20
			// 
			this.ribbonPageGroup20.ItemLinks.Add(this.barLabelSubfilterEnabled);
			this.ribbonPageGroup20.ItemLinks.Add(this.barQuickViewLabel);
			this.ribbonPageGroup20.Name = "ribbonPageGroup20";
			this.ribbonPageGroup20.ShowCaptionButton = false;
			this.ribbonPageGroup20.Text = "Quick View";
			this.ribbonPageGroup20.Visible = false;
			// 
			// ribbonPageGroup21
			// 
			this.ribbonPageGroup21.AllowMinimize = false;
			this.ribbonPageGroup21.AllowTextClipping = false;
			this.ribbonPageGroup21.ItemLinks.Add(this.rgbiSkins);
			this.ribbonPageGroup21.Name = "ribbonPageGroup21";
			this.ribbonPageGroup21.ShowCaptionButton = false;
			this.ribbonPageGroup21.Text = "Skins";
			// 
			// ribbonPageTools
			// 
			this.ribbonPageTools.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup26,
            this.ribbonPageGroupUser});
			this.ribbonPageTools.Name = "ribbonPageTools";
			this.ribbonPageTools.Text = "Tools";
			// 
			// ribbonPageGroup26
			// 
			this.ribbonPageGroup26.ItemLinks.Add(this.barPreferences);
			this.ribbonPageGroup26.Name = "ribbonPageGroup26";
			this.ribbonPageGroup26.ShowCaptionButton = false;
			this.ribbonPageGroup26.Text = "Tools";
			// 
			// ribbonPageGroupUser
			// 
			this.ribbonPageGroupUser.ItemLinks.Add(this.barChangeUserPassword);
			this.ribbonPageGroupUser.Name = "ribbonPageGroupUser";
			this.ribbonPageGroupUser.ShowCaptionButton = false;
			this.ribbonPageGroupUser.Text = "User";
			// 
			// ribbonCalendar
			// 
			this.ribbonCalendar.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup7,
            this.ribbonPageGroupCalendarGrouping,
            this.ribbonPageGroupExport});
			this.ribbonCalendar.Name = "ribbonCalendar";
			this.ribbonCalendar.Text = "Calendar";
			// 
			// ribbonPageGroup7
			// 
			this.ribbonPageGroup7.AllowMinimize = false;
			this.ribbonPageGroup7.ItemLinks.Add(this.barViewDaily, true);
			this.ribbonPageGroup7.ItemLinks.Add(this.barWorkWeekView);
			this.ribbonPageGroup7.ItemLinks.Add(this.barWeekView);
			this.ribbonPageGroup7.ItemLinks.Add(this.barMonthView);
			this.ribbonPageGroup7.ItemLinks.Add(this.barTimeline);
			this.ribbonPageGroup7.ItemLinks.Add(this.barCarouselView);
			this.ribbonPageGroup7.Name = "ribbonPageGroup7";
			this.ribbonPageGroup7.ShowCaptionButton = false;
			this.ribbonPageGroup7.Text = "Views";
			// 
			// ribbonPageGroupCalendarGrouping
			// 
			this.ribbonPageGroupCalendarGrouping.ItemLinks.Add(this.menuGroupByNone);
			this.ribbonPageGroupCalendarGrouping.ItemLinks.Add(this.menuGroupByResource);
			this.ribbonPageGroupCalendarGrouping.ItemLinks.Add(this.menuGroupByCalendar);
			this.ribbonPageGroupCalendarGrouping.Name = "ribbonPageGroupCalendarGrouping";
			this.ribbonPageGroupCalendarGrouping.ShowCaptionButton = false;
			this.ribbonPageGroupCalendarGrouping.Text = "Grouping";
			// 
			// ribbonPageGroupExport
			// 
			this.ribbonPageGroupExport.ItemLinks.Add(this.barOutlookImport);
			this.ribbonPageGroupExport.ItemLinks.Add(this.barSynchronizeOutlook);
			this.ribbonPageGroupExport.Name = "ribbonPageGroupExport";
			this.ribbonPageGroupExport.ShowCaptionButton = false;
			this.ribbonPageGroupExport.Text = "Export";
			// 
			// ribbonPage3
			// 
			this.ribbonPage3.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup11,
            this.ribbonPageGroup17});
			this.ribbonPage3.Name = "ribbonPage3";
			this.ribbonPage3.Text = "Reports";
			// 
			// ribbonPageGroup11
			// 
			this.ribbonPageGroup11.ItemLinks.Add(this.barAppointmentsDistribution);
			this.ribbonPageGroup11.Name = "ribbonPageGroup11";
			this.ribbonPageGroup11.ShowCaptionButton = false;
			this.ribbonPageGroup11.Text = "Analysis";
			// 
			// ribbonPageGroup17
			// 
			this.ribbonPageGroup17.ItemLinks.Add(this.ribbonGalleryBarItem1);
			this.ribbonPageGroup17.Name = "ribbonPageGroup17";
			this.ribbonPageGroup17.ShowCaptionButton = false;
			this.ribbonPageGroup17.Text = "Reports";
			// 
			// ribbonAdministrator
			// 
			this.ribbonAdministrator.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup8,
            this.ribbonPageGroup14,
            this.ribbonPageGroup15,
            this.ribbonPageGroup24,
            this.ribbonPageGroup25});
			this.ribbonAdministrator.Name = "ribbonAdministrator";
			this.ribbonAdministrator.Text = "Administrator";
			// 
			// ribbonPageGroup8
			// 
			this.ribbonPageGroup8.ItemLinks.Add(this.barRegistrationWizard);
			this.ribbonPageGroup8.ItemLinks.Add(this.menuChangeAdminPassword);
			this.ribbonPageGroup8.Name = "ribbonPageGroup8";
			this.ribbonPageGroup8.ShowCaptionButton = false;
			this.ribbonPageGroup8.Text = "Administrator";
			// 
			// ribbonPageGroup14
			// 
			this.ribbonPageGroup14.ItemLinks.Add(this.menuResourcesForm);
			this.ribbonPageGroup14.ItemLinks.Add(this.barNewResource);
			this.ribbonPageGroup14.ItemLinks.Add(this.barRefreshResource);
			this.ribbonPageGroup14.Name = "ribbonPageGroup14";
			this.ribbonPageGroup14.ShowCaptionButton = false;
			this.ribbonPageGroup14.Text = "Multiple Calendars";
			// 
			// ribbonPageGroup15
			// 
			this.ribbonPageGroup15.ItemLinks.Add(this.barAddMobileUser);
			this.ribbonPageGroup15.ItemLinks.Add(this.barManageUsers);
			this.ribbonPageGroup15.ItemLinks.Add(this.barManageGroups);
			this.ribbonPageGroup15.Name = "ribbonPageGroup15";
			this.ribbonPageGroup15.ShowCaptionButton = false;
			this.ribbonPageGroup15.Text = "User Security";
			// 
			// ribbonPageGroup24
			// 
			this.ribbonPageGroup24.AllowTextClipping = false;
			this.ribbonPageGroup24.ItemLinks.Add(this.barLabels);
			this.ribbonPageGroup24.ItemLinks.Add(this.barStatuses);
			this.ribbonPageGroup24.Name = "ribbonPageGroup24";
			this.ribbonPageGroup24.ShowCaptionButton = false;
			this.ribbonPageGroup24.Text = "Calendar Options";
			// 
			// ribbonPageGroup25
			// 
			this.ribbonPageGroup25.ItemLinks.Add(this.barImportData);
			this.ribbonPageGroup25.ItemLinks.Add(this.menuBackup);
			this.ribbonPageGroup25.ItemLinks.Add(this.barConfigurationWizard);
			this.ribbonPageGroup25.Name = "ribbonPageGroup25";
			this.ribbonPageGroup25.ShowCaptionButton = false;
			this.ribbonPageGroup25.Text = "Data";
			// 
			// ribbonPage7
			// 
			this.ribbonPage7.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup9,
            this.ribbonPageGroupDiagnostics});
			this.ribbonPage7.Name = "ribbonPage7";
			this.ribbonPage7.Text = "Help";
			// 
			// ribbonPageGroup9
			// 
			this.ribbonPageGroup9.ItemLinks.Add(this.barGettingStarted);
			this.ribbonPageGroup9.ItemLinks.Add(this.menuSupportForum, true);
			this.ribbonPageGroup9.ItemLinks.Add(this.menuHelp, true);
			this.ribbonPageGroup9.ItemLinks.Add(this.menuAbout, true);
			this.ribbonPageGroup9.ItemLinks.Add(this.menuRequestFeatures);
			this.ribbonPageGroup9.Name = "ribbonPageGroup9";
			this.ribbonPageGroup9.ShowCaptionButton = false;
			this.ribbonPageGroup9.Text = "Help";
			// 
			// ribbonPageGroupDiagnostics
			// 
			this.ribbonPageGroupDiagnostics.AllowMinimize = false;
			this.ribbonPageGroupDiagnostics.AllowTextClipping = false;
			this.ribbonPageGroupDiagnostics.ItemLinks.Add(this.barDiagnostics);
			this.ribbonPageGroupDiagnostics.Name = "ribbonPageGroupDiagnostics";
			this.ribbonPageGroupDiagnostics.ShowCaptionButton = false;
			this.ribbonPageGroupDiagnostics.Text = "Diagnostics";
			// 
			// ribbonPage5
			// 
			this.ribbonPage5.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup10});
			this.ribbonPage5.Name = "ribbonPage5";
			this.ribbonPage5.Text = "Licenses";
			// 
			// ribbonPageGroup10
			// 
			this.ribbonPageGroup10.ItemLinks.Add(this.menuBuyNow);
			this.ribbonPageGroup10.ItemLinks.Add(this.menuSubscribe);
			this.ribbonPageGroup10.ItemLinks.Add(this.menuRegisterTrial);
			this.ribbonPageGroup10.Name = "ribbonPageGroup10";
			this.ribbonPageGroup10.ShowCaptionButton = false;
			this.ribbonPageGroup10.Text = "Registration";
			// 
			// TestMenuPage
			// 
			this.TestMenuPage.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup16});
			this.TestMenuPage.Name = "TestMenuPage";
			this.TestMenuPage.Text = "Test";
			// 
			// ribbonPageGroup16
			// 
			this.ribbonPageGroup16.ItemLinks.Add(this.barButtonItem12);
			this.ribbonPageGroup16.ItemLinks.Add(this.barButtonItem13);
			this.ribbonPageGroup16.Name = "ribbonPageGroup16";
			this.ribbonPageGroup16.Text = "ribbonPageGroup16";
			// 
			// ribbonStatusBar1
			// 
			this.ribbonStatusBar1.ItemLinks.Add(this.barStatusPanel);
			this.ribbonStatusBar1.ItemLinks.Add(this.barProgressBar);
			this.ribbonStatusBar1.ItemLinks.Add(this.barAutoRefreshStatus, true);
			this.ribbonStatusBar1.ItemLinks.Add(this.barDataChanges, true);
			this.ribbonStatusBar1.ItemLinks.Add(this.barSpringer);
			this.ribbonStatusBar1.Location = new System.Drawing.Point(0, 873);
			this.ribbonStatusBar1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.ribbonStatusBar1.Name = "ribbonStatusBar1";
			this.ribbonStatusBar1.Ribbon = this.ribbonControl1;
			this.ribbonStatusBar1.Size = new System.Drawing.Size(1195, 31);
			// 
			// toolTipController
			// 
			this.toolTipController.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.toolTipController.Appearance.Options.UseFont = true;
			this.toolTipController.AppearanceTitle.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.toolTipController.AppearanceTitle.Options.UseFont = true;
			this.toolTipController.AutoPopDelay = 60000;
			this.toolTipController.InitialDelay = 1000;
			this.toolTipController.Rounded = true;
			this.toolTipController.BeforeShow += new DevExpress.Utils.ToolTipControllerBeforeShowEventHandler(this.toolTipController_BeforeShow);
			// 
			// schedulerStorage
			// 
			this.schedulerStorage.Appointments.AutoReload = false;
			this.schedulerStorage.Appointments.CustomFieldMappings.Add(new DevExpress.XtraScheduler.AppointmentCustomFieldMapping("appointment_id", "appointment_id"));
			this.schedulerStorage.Appointments.CustomFieldMappings.Add(new DevExpress.XtraScheduler.AppointmentCustomFieldMapping("appointment_client_id", "appointment_client_id"));
			this.schedulerStorage.Appointments.CustomFieldMappings.Add(new DevExpress.XtraScheduler.AppointmentCustomFieldMapping("client_firstname", "client_firstname"));
			this.schedulerStorage.Appointments.CustomFieldMappings.Add(new DevExpress.XtraScheduler.AppointmentCustomFieldMapping("client_lastname", "client_lastname"));
			this.schedulerStorage.Appointments.CustomFieldMappings.Add(new DevExpress.XtraScheduler.AppointmentCustomFieldMapping("client_homephone", "client_homephone"));
			this.schedulerStorage.Appointments.CustomFieldMappings.Add(new DevExpress.XtraScheduler.AppointmentCustomFieldMapping("client_displayname", "client_name"));
			this.schedulerStorage.Appointments.CustomFieldMappings.Add(new DevExpress.XtraScheduler.AppointmentCustomFieldMapping("OutlookId", "appointment_outlook_id"));
			this.schedulerStorage.Appointments.CustomFieldMappings.Add(new DevExpress.XtraScheduler.AppointmentCustomFieldMapping("appointment_guid", "appointment_guid"));
			this.schedulerStorage.Appointments.CustomFieldMappings.Add(new DevExpress.XtraScheduler.AppointmentCustomFieldMapping("appointment_rangestart", "appointment_rangestart", DevExpress.XtraScheduler.FieldValueType.DateTime));
			this.schedulerStorage.Appointments.CustomFieldMappings.Add(new DevExpress.XtraScheduler.AppointmentCustomFieldMapping("appointment_rangeend", "appointment_rangeend", DevExpress.XtraScheduler.FieldValueType.DateTime));
			this.schedulerStorage.Appointments.CustomFieldMappings.Add(new DevExpress.XtraScheduler.AppointmentCustomFieldMapping("appointment_recurrence_id", "appointment_recurrence_id"));
			this.schedulerStorage.Appointments.DataSource = this.appointmentBindingSource;
			this.schedulerStorage.Appointments.Labels.Add(new DevExpress.XtraScheduler.AppointmentLabel(System.Drawing.SystemColors.Window, "None", "&None"));
			this.schedulerStorage.Appointments.Labels.Add(new DevExpress.XtraScheduler.AppointmentLabel(System.Drawing.Color.Lime, "Confirmed", "&Confirmed"));
			this.schedulerStorage.Appointments.Labels.Add(new DevExpress.XtraScheduler.AppointmentLabel(System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192))))), "Left Message", "Left &Message"));
			this.schedulerStorage.Appointments.Labels.Add(new DevExpress.XtraScheduler.AppointmentLabel(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128))))), "Cancelled", "C&ancelled"));
			this.schedulerStorage.Appointments.Labels.Add(new DevExpress.XtraScheduler.AppointmentLabel(System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224))))), "Rescheduled", "&Rescheduled"));
			this.schedulerStorage.Appointments.Labels.Add(new DevExpress.XtraScheduler.AppointmentLabel(System.Drawing.Color.Yellow, "Waiting", "&Waiting"));
			this.schedulerStorage.Appointments.Labels.Add(new DevExpress.XtraScheduler.AppointmentLabel(System.Drawing.Color.LightSkyBlue, "Done", "&Done"));
			this.schedulerStorage.Appointments.Labels.Add(new DevExpress.XtraScheduler.AppointmentLabel(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0))))), "Could Not Reach", "&Could Not Reach"));
			this.schedulerStorage.Appointments.Labels.Add(new DevExpress.XtraScheduler.AppointmentLabel(System.Drawing.Color.PaleTurquoise, "Needs Preparation", "&Needs Preparation"));
			this.schedulerStorage.Appointments.Labels.Add(new DevExpress.XtraScheduler.AppointmentLabel(System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(206)))), ((int)(((byte)(147))))), "Must Attend", "Must &Attend"));
			this.schedulerStorage.Appointments.Mappings.AllDay = "appointment_allday";
			this.schedulerStorage.Appointments.Mappings.AppointmentId = "appointment_id";
			this.schedulerStorage.Appointments.Mappings.Description = "appointment_description";
			this.schedulerStorage.Appointments.Mappings.End = "appointment_endtime";
			this.schedulerStorage.Appointments.Mappings.Label = "appointment_label_id";
			this.schedulerStorage.Appointments.Mappings.Location = "appointment_location";
			this.schedulerStorage.Appointments.Mappings.RecurrenceInfo = "appointment_recurrenceinfo";
			this.schedulerStorage.Appointments.Mappings.ReminderInfo = "appointment_reminderinfo";
			this.schedulerStorage.Appointments.Mappings.ResourceId = "appointment_resource_id";
			this.schedulerStorage.Appointments.Mappings.Start = "appointment_starttime";
			this.schedulerStorage.Appointments.Mappings.Status = "appointment_status_id";
			this.schedulerStorage.Appointments.Mappings.Subject = "appointment_subject";
			this.schedulerStorage.Appointments.Mappings.Type = "appointment_type";
			this.schedulerStorage.Appointments.Statuses.Add(new DevExpress.XtraScheduler.AppointmentStatus(DevExpress.XtraScheduler.AppointmentStatusType.Free, System.Drawing.Color.Lime, "Available", "&Available"));
			this.schedulerStorage.Appointments.Statuses.Add(new DevExpress.XtraScheduler.AppointmentStatus(DevExpress.XtraScheduler.AppointmentStatusType.Tentative, System.Drawing.Color.Yellow, "Tentative", "&Tentative"));
			this.schedulerStorage.Appointments.Statuses.Add(new DevExpress.XtraScheduler.AppointmentStatus(DevExpress.XtraScheduler.AppointmentStatusType.Busy, System.Drawing.Color.Orange, "Busy", "&Busy"));
			this.schedulerStorage.Appointments.Statuses.Add(new DevExpress.XtraScheduler.AppointmentStatus(DevExpress.XtraScheduler.AppointmentStatusType.OutOfOffice, System.Drawing.Color.Red, "Not Available", "&Not Available"));
			this.schedulerStorage.EnableReminders = false;
			this.schedulerStorage.Resources.DataSource = this.resourceBindingSource;
			this.schedulerStorage.Resources.Mappings.Caption = "resource_name";
			this.schedulerStorage.Resources.Mappings.Color = "resource_color";
			this.schedulerStorage.Resources.Mappings.Id = "resource_id";
			this.schedulerStorage.AppointmentsInserted += new DevExpress.XtraScheduler.PersistentObjectsEventHandler(this.schedulerStorage_AppointmentsInserted);
			this.schedulerStorage.AppointmentsChanged += new DevExpress.XtraScheduler.PersistentObjectsEventHandler(this.schedulerStorage_AppointmentsChanged);
			this.schedulerStorage.AppointmentDeleting += new DevExpress.XtraScheduler.PersistentObjectCancelEventHandler(this.schedulerStorage_AppointmentDeleting);
			this.schedulerStorage.AppointmentsDeleted += new DevExpress.XtraScheduler.PersistentObjectsEventHandler(this.schedulerStorage_AppointmentsDeleted);
			this.schedulerStorage.FilterAppointment += new DevExpress.XtraScheduler.PersistentObjectCancelEventHandler(this.schedulerStorage_FilterAppointment);
			this.schedulerStorage.ResourcesChanged += new DevExpress.XtraScheduler.PersistentObjectsEventHandler(this.schedulerStorage_ResourcesChanged);
			// 
			// appointmentBindingSource
			// 
			this.appointmentBindingSource.DataMember = "appointment";
			this.appointmentBindingSource.DataSource = this.schedulerDataSet;
			// 
			// resourceBindingSource
			// 
			this.resourceBindingSource.DataMember = "resource";
			this.resourceBindingSource.DataSource = this.schedulerDataSet;
			// 
			// dockResources
			// 
			this.dockResources.Controls.Add(this.dockPanel2_Container);
			this.dockResources.CustomHeaderButtons.AddRange(new DevExpress.XtraBars.Docking2010.IButton[] {
            new DevExpress.XtraBars.Docking.CustomHeaderButton("Button", ((System.Drawing.Image)(resources.GetObject("dockResources.CustomHeaderButtons"))), -1, DevExpress.XtraBars.Docking2010.HorizontalImageLocation.Default, DevExpress.XtraBars.Docking2010.ButtonStyle.PushButton, "Check all resource calendars", false, -1, true, null, true, false, true, appearanceObject1, null, "checkall", -1),
            new DevExpress.XtraBars.Docking.CustomHeaderButton("", ((System.Drawing.Image)(resources.GetObject("dockResources.CustomHeaderButtons1"))), -1, DevExpress.XtraBars.Docking2010.HorizontalImageLocation.Default, DevExpress.XtraBars.Docking2010.ButtonStyle.PushButton, "Uncheck all resource calendars", false, -1, true, null, true, false, true, appearanceObject2, null, "uncheckall", -1)});
			this.dockResources.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
			this.dockResources.Hint = "Check the resources calendars you would like to show.";
			this.dockResources.ID = new System.Guid("a8297533-3348-486b-9231-d9645f9be61d");
			this.dockResources.Location = new System.Drawing.Point(0, 252);
			this.dockResources.Margin = new System.Windows.Forms.Padding(0);
			this.dockResources.Name = "dockResources";
			this.dockResources.OriginalSize = new System.Drawing.Size(200, 213);
			this.dockResources.Size = new System.Drawing.Size(200, 212);
			this.dockResources.TabText = "Calendars";
			this.dockResources.Text = "Calendars";
			this.dockResources.CustomButtonClick += new DevExpress.XtraBars.Docking2010.ButtonEventHandler(this.dockResources_CustomButtonClick);
			// 
			// dockPanel2_Container
			// 
			this.dockPanel2_Container.Controls.Add(this.resourcesCheckedListBox);
			this.dockPanel2_Container.Location = new System.Drawing.Point(4, 28);
			this.dockPanel2_Container.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.dockPanel2_Container.Name = "dockPanel2_Container";
			this.dockPanel2_Container.Size = new System.Drawing.Size(192, 180);
			this.dockPanel2_Container.TabIndex = 0;
			// 
			// resourcesCheckedListBox
			// 
			this.resourcesCheckedListBox.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.resourcesCheckedListBox.CheckOnClick = true;
			this.resourcesCheckedListBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.resourcesCheckedListBox.Location = new System.Drawing.Point(0, 0);
			this.resourcesCheckedListBox.LookAndFeel.SkinName = "Lilian";
			this.resourcesCheckedListBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.resourcesCheckedListBox.Name = "resourcesCheckedListBox";
			this.resourcesCheckedListBox.SchedulerControl = this.schedulerControl;
			this.resourcesCheckedListBox.Size = new System.Drawing.Size(192, 180);
			this.resourcesCheckedListBox.SortOrder = System.Windows.Forms.SortOrder.Ascending;
			this.resourcesCheckedListBox.TabIndex = 0;
			this.resourcesCheckedListBox.ToolTip = "Check resources calendars you would like to view";
			this.resourcesCheckedListBox.ItemCheck += new DevExpress.XtraEditors.Controls.ItemCheckEventHandler(this.resourcesCheckedListBox_ItemCheck);
			this.resourcesCheckedListBox.Enter += new System.EventHandler(this.resourcesCheckedListBox_Enter);
			this.resourcesCheckedListBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.resourcesCheckedListBox_MouseDown);
			this.resourcesCheckedListBox.MouseUp += new System.Windows.Forms.MouseEventHandler(this.resourcesCheckedListBox_MouseUp);
			// 
			// dockLabel
			// 
			this.dockLabel.Controls.Add(this.controlContainer2);
			this.dockLabel.CustomHeaderButtons.AddRange(new DevExpress.XtraBars.Docking2010.IButton[] {
            new DevExpress.XtraBars.Docking.CustomHeaderButton("Button", ((System.Drawing.Image)(resources.GetObject("dockLabel.CustomHeaderButtons"))), -1, DevExpress.XtraBars.Docking2010.HorizontalImageLocation.Default, DevExpress.XtraBars.Docking2010.ButtonStyle.PushButton, "Check all labels", false, -1, true, null, true, false, true, appearanceObject3, null, "checkall", -1),
            new DevExpress.XtraBars.Docking.CustomHeaderButton("", ((System.Drawing.Image)(resources.GetObject("dockLabel.CustomHeaderButtons1"))), -1, DevExpress.XtraBars.Docking2010.HorizontalImageLocation.Default, DevExpress.XtraBars.Docking2010.ButtonStyle.PushButton, "Uncheck all labels", false, -1, true, null, true, false, true, appearanceObject4, null, "uncheckall", -1)});
			this.dockLabel.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
			this.dockLabel.Hint = "Check to show appointments with these labels. No appointments will show if all la" +
				"bels are unchecked.";
			this.dockLabel.ID = new System.Guid("4fc98957-98d3-4de6-82f3-49af93f107be");
			this.dockLabel.Location = new System.Drawing.Point(0, 464);
			this.dockLabel.Margin = new System.Windows.Forms.Padding(0);
			this.dockLabel.Name = "dockLabel";
			this.dockLabel.OriginalSize = new System.Drawing.Size(200, 256);
			this.dockLabel.Size = new System.Drawing.Size(200, 254);
			this.dockLabel.TabText = "Labels";
			this.dockLabel.Text = "Labels";
			this.dockLabel.CustomButtonClick += new DevExpress.XtraBars.Docking2010.ButtonEventHandler(this.dockLabel_CustomButtonClick);
			// 
			// controlContainer2
			// 
			this.controlContainer2.Controls.Add(this.checkedListBoxLabels);
			this.controlContainer2.Location = new System.Drawing.Point(4, 28);
			this.controlContainer2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.controlContainer2.Name = "controlContainer2";
			this.controlContainer2.Size = new System.Drawing.Size(192, 222);
			this.controlContainer2.TabIndex = 0;
			// 
			// checkedListBoxLabels
			// 
			this.checkedListBoxLabels.CheckOnClick = true;
			this.checkedListBoxLabels.DisplayMember = "label_displayname";
			this.checkedListBoxLabels.Dock = System.Windows.Forms.DockStyle.Fill;
			this.checkedListBoxLabels.Location = new System.Drawing.Point(0, 0);
			this.checkedListBoxLabels.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.checkedListBoxLabels.Name = "checkedListBoxLabels";
			this.checkedListBoxLabels.Size = new System.Drawing.Size(192, 222);
			this.checkedListBoxLabels.TabIndex = 0;
			this.checkedListBoxLabels.ValueMember = "label_id";
			this.checkedListBoxLabels.ItemCheck += new DevExpress.XtraEditors.Controls.ItemCheckEventHandler(this.checkedListBoxLabels_ItemCheck);
		}
	}
}
