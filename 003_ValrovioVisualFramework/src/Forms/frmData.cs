/*
 * Provides a reusable window for browsing and editing one table: a ribbon with save, add, delete,
 * view, help and close commands, a status bar that shows field help, and a data navigator over
 * FormBindingSource. A derived form supplies the table, binding source, table adapter, Fields,
 * search dropdown and one or both grids, then calls InitializeForm to wire them together. On Load
 * the data is filled through RefreshDataCore unless the form was opened with
 * ShowDialogWithoutInitializeData, and on Shown it jumps to FindValue and may start a new record.
 * Adding passes a licence record check and validation first, while saving ends the edit and sends
 * the whole FormDataTable to the adapter's Update through reflection. Closing runs the same save
 * prompt as the Save button and is cancelled when that prompt is cancelled or validation fails.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraVerticalGrid.Events;
using DevExpress.XtraVerticalGrid.Rows;
using Valrovio.Framework.Configuration;
using Valrovio.VisualFramework.Controls;
using Valrovio.Domain.Collections;
using Valrovio.VisualFramework.Components;

namespace Valrovio.VisualFramework.Forms {
    /// <summary>
    /// Request is any form we will end up building that requires lookup, edit, and add functionalities.  However,
    /// it may be possible to use this for other purposes.
    /// </summary>
    public class frmData : DevExpress.XtraEditors.XtraForm {
        /// <summary>
        /// Set only by the two configuration constructors; the icon setup and ShowHelp read it, so
        /// help needs a form built with one of those constructors.
        /// </summary>
        Valrovio.Framework.Configuration.IGlobalConfiguration gl;

        /// <summary>
        /// When true, Shown calls AddRecord once the form is visible, after any FindValue search.
        /// </summary>
        bool m_bAddRecord;

        #region Component Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing ) {
            // Disposes the designer container only on explicit disposal, not from a finalizer; the
            // base call still disposes the form's child controls.
            if( disposing && components != null ) {
                components.Dispose();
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
            this.ribbonControl = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barSave = new DevExpress.XtraBars.BarButtonItem();
            this.barAddRecord = new DevExpress.XtraBars.BarButtonItem();
            this.barDeleteRecord = new DevExpress.XtraBars.BarButtonItem();
            this.barEditItemView = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemView = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.barHelp = new DevExpress.XtraBars.BarButtonItem();
            this.barClose = new DevExpress.XtraBars.BarButtonItem();
            this.barStatus = new DevExpress.XtraBars.BarStaticItem();
            this.ribbonPageManage = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroupFile = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupSearch = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupView = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupHelp = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.MainPanel = new DevExpress.XtraEditors.PanelControl();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.panelGrid = new DevExpress.XtraEditors.PanelControl();
            this.panelVerticalGrid = new DevExpress.XtraEditors.PanelControl();
            this.dataNavigator = new DevExpress.XtraEditors.DataNavigator();
            this.layoutControlItemVerticalGrid = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItemGrid = new DevExpress.XtraLayout.LayoutControlItem();
            this.barEditItemSearch = new DevExpress.XtraBars.BarEditItem();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MainPanel)).BeginInit();
            this.MainPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelVerticalGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemVerticalGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbonControl
            // 
            this.ribbonControl.ApplicationButtonKeyTip = "";
            this.ribbonControl.ApplicationIcon = ((System.Drawing.Bitmap)(null));
            this.ribbonControl.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barSave,
            this.barAddRecord,
            this.barDeleteRecord,
            this.barEditItemView,
            this.barHelp,
            this.barClose,
            this.barStatus});
            this.ribbonControl.Location = new System.Drawing.Point(0, 0);
            this.ribbonControl.MaxItemId = 9;
            this.ribbonControl.Name = "ribbonControl";
            this.ribbonControl.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPageManage});
            this.ribbonControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemView});
            this.ribbonControl.SelectedPage = this.ribbonPageManage;
            this.ribbonControl.Size = new System.Drawing.Size(570, 118);
            this.ribbonControl.StatusBar = this.ribbonStatusBar;
            this.ribbonControl.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
            // 
            // barSave
            // 
            this.barSave.Caption = "Save";
            this.barSave.Id = 0;
            this.barSave.LargeGlyph = global::Valrovio.VisualFramework.Properties.Resources.disk_blue;
            this.barSave.Name = "barSave";
            this.barSave.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(barSave_ItemClick);
            // 
            // barAddRecord
            // 
            this.barAddRecord.Caption = "Add {0}                ";
            this.barAddRecord.Glyph = global::Valrovio.VisualFramework.Properties.Resources.add;
            this.barAddRecord.Id = 1;
            this.barAddRecord.Name = "barAddRecord";
            this.barAddRecord.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(barAddRecord_ItemClick);
            // 
            // barDeleteRecord
            // 
            this.barDeleteRecord.Caption = "Delete {0}              ";
            this.barDeleteRecord.Glyph = global::Valrovio.VisualFramework.Properties.Resources.delete1;
            this.barDeleteRecord.Id = 2;
            this.barDeleteRecord.Name = "barDeleteRecord";
            this.barDeleteRecord.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(barDeleteRecord_ItemClick);
            // 
            // barEditItemView
            // 
            this.barEditItemView.Edit = this.repositoryItemView;
            this.barEditItemView.EditValue = "";
            this.barEditItemView.Glyph = global::Valrovio.VisualFramework.Properties.Resources.window_view;
            this.barEditItemView.Id = 4;
            this.barEditItemView.IEBehavior = true;
            this.barEditItemView.Name = "barEditItemView";
            this.barEditItemView.Width = 125;
            this.barEditItemView.EditValueChanged += new System.EventHandler(this.barEditItemView_EditValueChanged);
            // 
            // repositoryItemView
            // 
            this.repositoryItemView.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.repositoryItemView.AutoHeight = false;
            this.repositoryItemView.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemView.Name = "repositoryItemView";
            this.repositoryItemView.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // barHelp
            // 
            this.barHelp.Caption = "Help...";
            this.barHelp.Glyph = global::Valrovio.VisualFramework.Properties.Resources.help21;
            this.barHelp.Id = 6;
            this.barHelp.Name = "barHelp";
            this.barHelp.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(barHelp_ItemClick);
            // 
            // barClose
            // 
            this.barClose.Caption = "Close";
            this.barClose.Glyph = global::Valrovio.VisualFramework.Properties.Resources.door1;
            this.barClose.Id = 7;
            this.barClose.Name = "barClose";
            this.barClose.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(barClose_ItemClick);
            // 
            // barStatus
            // 
            this.barStatus.Caption = "Ready";
            this.barStatus.Id = 8;
            this.barStatus.Name = "barStatus";
            this.barStatus.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // ribbonPageManage
            // 
            this.ribbonPageManage.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroupFile,
            this.ribbonPageGroupSearch,
            this.ribbonPageGroupView,
            this.ribbonPageGroupHelp,
            this.ribbonPageGroup1});
            this.ribbonPageManage.KeyTip = "";
            this.ribbonPageManage.Name = "ribbonPageManage";
            this.ribbonPageManage.Text = "Manage Records";
            // 
            // ribbonPageGroupFile
            // 
            this.ribbonPageGroupFile.AllowTextClipping = false;
            this.ribbonPageGroupFile.ItemLinks.Add(this.barSave);
            this.ribbonPageGroupFile.ItemLinks.Add(this.barAddRecord);
            this.ribbonPageGroupFile.ItemLinks.Add(this.barDeleteRecord);
            this.ribbonPageGroupFile.KeyTip = "";
            this.ribbonPageGroupFile.Name = "ribbonPageGroupFile";
            this.ribbonPageGroupFile.Text = "File";
            // 
            // ribbonPageGroupSearch
            // 
            this.ribbonPageGroupSearch.KeyTip = "";
            this.ribbonPageGroupSearch.Name = "ribbonPageGroupSearch";
            this.ribbonPageGroupSearch.Text = "Search";
            // 
            // ribbonPageGroupView
            // 
            this.ribbonPageGroupView.ItemLinks.Add(this.barEditItemView);
            this.ribbonPageGroupView.KeyTip = "";
            this.ribbonPageGroupView.Name = "ribbonPageGroupView";
            this.ribbonPageGroupView.Text = "View";
            // 
            // ribbonPageGroupHelp
            // 
            this.ribbonPageGroupHelp.ItemLinks.Add(this.barHelp);
            this.ribbonPageGroupHelp.KeyTip = "";
            this.ribbonPageGroupHelp.Name = "ribbonPageGroupHelp";
            this.ribbonPageGroupHelp.Text = "Help";
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.ItemLinks.Add(this.barClose);
            this.ribbonPageGroup1.KeyTip = "";
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.ShowCaptionButton = false;
            this.ribbonPageGroup1.Text = "Close";
            // 
            // ribbonStatusBar
            // 
            this.ribbonStatusBar.ItemLinks.Add(this.barStatus);
            this.ribbonStatusBar.Location = new System.Drawing.Point(0, 427);
            this.ribbonStatusBar.Name = "ribbonStatusBar";
            this.ribbonStatusBar.Ribbon = this.ribbonControl;
            this.ribbonStatusBar.Size = new System.Drawing.Size(570, 24);
            // 
            // MainPanel
            // 
            this.MainPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.MainPanel.Controls.Add(this.layoutControl1);
            this.MainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MainPanel.Location = new System.Drawing.Point(0, 118);
            this.MainPanel.Name = "MainPanel";
            this.MainPanel.Size = new System.Drawing.Size(570, 309);
            this.MainPanel.TabIndex = 2;
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.panelGrid);
            this.layoutControl1.Controls.Add(this.panelVerticalGrid);
            this.layoutControl1.Controls.Add(this.dataNavigator);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.HiddenItems.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemVerticalGrid});
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Margin = new System.Windows.Forms.Padding(0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(570, 309);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // panelGrid
            // 
            this.panelGrid.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelGrid.Location = new System.Drawing.Point(2, 2);
            this.panelGrid.Margin = new System.Windows.Forms.Padding(0);
            this.panelGrid.Name = "panelGrid";
            this.panelGrid.Size = new System.Drawing.Size(567, 286);
            this.panelGrid.TabIndex = 0;
            this.panelGrid.Leave += new System.EventHandler(this.panelGrid_Leave);
            // 
            // panelVerticalGrid
            // 
            this.panelVerticalGrid.Location = new System.Drawing.Point(270, 7);
            this.panelVerticalGrid.Margin = new System.Windows.Forms.Padding(0);
            this.panelVerticalGrid.Name = "panelVerticalGrid";
            this.panelVerticalGrid.Size = new System.Drawing.Size(294, 250);
            this.panelVerticalGrid.TabIndex = 5;
            // 
            // dataNavigator
            // 
            this.dataNavigator.Location = new System.Drawing.Point(2, 289);
            this.dataNavigator.Name = "dataNavigator";
            this.dataNavigator.Size = new System.Drawing.Size(280, 19);
            this.dataNavigator.StyleController = this.layoutControl1;
            this.dataNavigator.TabIndex = 4;
            this.dataNavigator.Text = "dataNavigator1";
            this.dataNavigator.ButtonClick += new DevExpress.XtraEditors.NavigatorButtonClickEventHandler(this.dataNavigator_ButtonClick);
            // 
            // layoutControlItemVerticalGrid
            // 
            this.layoutControlItemVerticalGrid.Control = this.panelVerticalGrid;
            this.layoutControlItemVerticalGrid.CustomizationFormText = "layoutControlItemVerticalGrid";
            this.layoutControlItemVerticalGrid.Location = new System.Drawing.Point(263, 0);
            this.layoutControlItemVerticalGrid.Name = "layoutControlItemVerticalGrid";
            this.layoutControlItemVerticalGrid.Size = new System.Drawing.Size(305, 261);
            this.layoutControlItemVerticalGrid.Text = "layoutControlItemVerticalGrid";
            this.layoutControlItemVerticalGrid.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItemVerticalGrid.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemVerticalGrid.TextToControlDistance = 0;
            this.layoutControlItemVerticalGrid.TextVisible = false;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.emptySpaceItem3,
            this.layoutControlItemGrid});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(570, 309);
            this.layoutControlGroup1.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Text = "layoutControlGroup1";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.dataNavigator;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 287);
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(281, 20);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(281, 20);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem1.Size = new System.Drawing.Size(281, 20);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.Text = "layoutControlItem1";
            this.layoutControlItem1.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextToControlDistance = 0;
            this.layoutControlItem1.TextVisible = false;
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.CustomizationFormText = "emptySpaceItem3";
            this.emptySpaceItem3.Location = new System.Drawing.Point(281, 287);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.emptySpaceItem3.Size = new System.Drawing.Size(287, 20);
            this.emptySpaceItem3.Text = "emptySpaceItem3";
            this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItemGrid
            // 
            this.layoutControlItemGrid.Control = this.panelGrid;
            this.layoutControlItemGrid.CustomizationFormText = "layoutControlItemGrid";
            this.layoutControlItemGrid.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemGrid.Name = "layoutControlItemGrid";
            this.layoutControlItemGrid.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItemGrid.Size = new System.Drawing.Size(568, 287);
            this.layoutControlItemGrid.Text = "layoutControlItemGrid";
            this.layoutControlItemGrid.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItemGrid.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemGrid.TextToControlDistance = 0;
            this.layoutControlItemGrid.TextVisible = false;
            // 
            // barEditItemSearch
            // 
            this.barEditItemSearch.Edit = null;
            this.barEditItemSearch.Id = -1;
            this.barEditItemSearch.Name = "barEditItemSearch";
            // 
            // frmData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(570, 451);
            this.Controls.Add(this.MainPanel);
            this.Controls.Add(this.ribbonStatusBar);
            this.Controls.Add(this.ribbonControl);
            this.HelpButton = true;
            this.Name = "frmData";
            this.Load += new System.EventHandler(this.frmData_Load);
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.frmData_HelpButtonClicked);
            this.Shown += new System.EventHandler(this.frmData_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmData_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MainPanel)).EndInit();
            this.MainPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelVerticalGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemVerticalGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemGrid)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// The protected designer fields (ribbon, pages, groups, MainPanel, panelGrid, search item)
        /// are the parts derived forms can reach to add their own items and controls.
        /// </summary>
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
        private DevExpress.XtraBars.BarButtonItem barSave;
        private DevExpress.XtraBars.BarButtonItem barAddRecord;
        protected DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupFile;
        protected DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl;
        protected DevExpress.XtraBars.Ribbon.RibbonPage ribbonPageManage;
        private DevExpress.XtraBars.BarButtonItem barDeleteRecord;
        private DevExpress.XtraBars.BarEditItem barEditItemView;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemView;
        protected DevExpress.XtraEditors.PanelControl MainPanel;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.PanelControl panelVerticalGrid;
        private DevExpress.XtraEditors.DataNavigator dataNavigator;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemVerticalGrid;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemGrid;
        protected DevExpress.XtraEditors.PanelControl panelGrid;
        protected DevExpress.XtraBars.BarEditItem barEditItemSearch;
        protected DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupSearch;
        protected DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupView;
        private DevExpress.XtraBars.BarButtonItem barHelp;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupHelp;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraBars.BarButtonItem barClose;
        private DevExpress.XtraBars.BarStaticItem barStatus;

        /// <summary>
        /// Searched for on Shown; the FindValue constructor sets it before InitializeComponent
        /// runs.
        /// </summary>
        private object m_FindValue;
        public object FindValue {
            get {
                return m_FindValue;
            }
            set {
                m_FindValue = value;
            }
        }

        /// <summary>
        /// Handed to both grids by InitializeGridControl and InitializeVerticalGridControl, and
        /// read for search column captions and the Help text shown in the status bar.
        /// </summary>
        private FieldCollection m_Fields;
        public FieldCollection Fields {
            get {
                return m_Fields;
            }
            set {
                m_Fields = value;
            }
        }

        /// <summary>
        /// Handlers are kept in this private delegate so the delete handler can check for
        /// subscribers and read their Cancel result before asking the user.
        /// </summary>
        private CancelEventHandler m_DeletingRecord;
        /// <summary>
        /// Runs before a record is deleted.
        /// </summary>
        [Category("Valrovio Customizations"), Description("Runs before a record is deleted.")]
        public event CancelEventHandler DeletingRecord {
            add {
                m_DeletingRecord += value;
            }
            remove {
                m_DeletingRecord -= value;
            }
        }

        /// <summary>
        /// Everything record-level goes through this: the navigator, Find, AddNew, RemoveCurrent
        /// and EndEdit before saving.
        /// </summary>
        private BindingSource m_FormBindingSource = null;
        /// <summary>
        /// Binding Source of table to edit.
        /// </summary>
        [Category("Valrovio Customizations"), Description("Binding Source of table to edit.")]
        public BindingSource FormBindingSource {
            get {
                return m_FormBindingSource;
            }
            set {
                m_FormBindingSource = value;
            }
        }

        /// <summary>
        /// VerifySave reads GetChanges from this table after ending the edit on FormBindingSource,
        /// so it needs to be the table that binding source edits for pending changes to be seen.
        /// </summary>
        private System.Data.DataTable m_FormDataTable;
        /// <summary>
        /// Datatable which is used to populate the grids
        /// </summary>
        [Category("Valrovio Customizations"), Description("Datatable which is used to populate the grids")]
        public System.Data.DataTable FormDataTable {
            get {
                return m_FormDataTable;
            }
            set {
                m_FormDataTable = value;
            }
        }

        /// <summary>
        /// Needs a public Update method taking the runtime type of FormDataTable; Save finds and
        /// calls it by reflection, so any adapter type with that method works.
        /// </summary>
        private Component m_FormTableAdapter;
        /// <summary>
        /// Table adapter used to save the edited table.
        /// </summary>
        [Category("Valrovio Customizations"), Description("Vertical Grid Validated Control")]
        public Component FormTableAdapter {
            get {
                return m_FormTableAdapter;
            }
            set {
                m_FormTableAdapter = value;
            }
        }

        /// <summary>
        /// Fills the {0} in the Add and Delete captions and follows "Search for " in the search
        /// dropdown's empty text.
        /// </summary>
        private string m_Captioning;
        /// <summary>
        /// Captioning that controls forms adherance to the table being edited.
        /// </summary>
        [Category("Valrovio Customizations"), Description("Captioning that controls forms adherance to the table being edited.")]
        public string Captioning {
            get {
                return m_Captioning;
            }
            set {
                m_Captioning = value;
            }
        }

        private string m_HelpTopic;
        /// <summary>
        /// Topic in the help file that will be displayed.
        /// </summary>
        [Category("Valrovio Customizations"), Description("Topic in the help file that will be displayed.")]
        public string HelpTopic {
            get {
                return m_HelpTopic;
            }
            set {
                m_HelpTopic = value;
            }
        }

        /// <summary>
        /// Becomes the window title in InitializeForm, but only when Text is still empty.
        /// </summary>
        private string m_CaptioningPlural;
        /// <summary>
        /// Captioning plural that controls forms adherance to the table being edited.
        /// </summary>
        [Category("Valrovio Customizations"), Description("Captioning plural that controls forms adherance to the table being edited.")]
        public string CaptioningPlural {
            get {
                return m_CaptioningPlural;
            }
            set {
                m_CaptioningPlural = value;
            }
        }

        /// <summary>
        /// InitializeForm and SetSearchDropdownCaptions cast its Edit to
        /// RepositoryItemGridLookUpEdit, so it needs that editor assigned before InitializeForm
        /// runs.
        /// </summary>
        private BarEditItem m_BarSearch;
        /// <summary>
        /// BarEditItem of the Search dropdown.
        /// </summary>
        [Category("Valrovio Customizations"), Description("BarEditItem of the Search dropdown.")]
        public BarEditItem BarSearch {
            get {
                return m_BarSearch;
            }
            set {
                m_BarSearch = value;
            }
        }

        /// <summary>
        /// Property name passed to BindingSource.Find; the search dropdown's value and FindValue
        /// are matched against this column.
        /// </summary>
        private String m_SearchByField;
        /// <summary>
        /// Search by unique field. Describes which field in the dropdown is the value member.
        /// </summary>
        [Category("Valrovio Customizations"), Description("Search by unique field. Describes which field in the dropdown is the value member.")]
        public String SearchByField {
            get {
                return m_SearchByField;
            }
            set {
                m_SearchByField = value;
            }
        }

        /// <summary>
        /// When null, AddRecord adds the row without moving focus to any field.
        /// </summary>
        private String m_NewRecordFocusedRowFieldName;
        /// <summary>
        /// Focused Row On New Record. The fieldname of the record to be focused.
        /// </summary>
        [Category("Valrovio Customizations"), Description("Focused Row On New Record. The fieldname of the record to be focused.")]
        public String NewRecordFocusedRowFieldName {
            get {
                return m_NewRecordFocusedRowFieldName;
            }
            set {
                m_NewRecordFocusedRowFieldName = value;
            }
        }

        /// <summary>
        /// When set, it is offered as "Vertical Grid View" and is the view chosen first.
        /// </summary>
        private VGridControlValidated m_VGridControlValidated;
        /// <summary>
        /// Vertical Grid Validated Control
        /// </summary>
        [Category("Valrovio Customizations"), Description("Vertical Grid Validated Control")]
        public VGridControlValidated VGridControlValidated {
            get {
                return m_VGridControlValidated;
            }
            set {
                m_VGridControlValidated = value;
            }
        }

        /// <summary>
        /// When set, it is offered as "Table View" and is chosen first only if there is no vertical
        /// grid.
        /// </summary>
        private GridControlValidated m_GridControlValidated;
        /// <summary>
        /// Grid Validated Control
        /// </summary>
        [Category("Valrovio Customizations"), Description("Grid Validated Control")]
        public GridControlValidated GridControlValidated {
            get {
                return m_GridControlValidated;
            }
            set {
                m_GridControlValidated = value;
            }
        }
        #endregion

        /// <summary>
        /// Message shown when adding a record would exceed the licensed record count.
        /// </summary>
        public virtual string FreeLimitExceededMessage { get; set; }
        /// <summary>
        /// ShowLicenseLimitReached uses the first of FreeLimitExceededMessage,
        /// TrialLimitExceededMessage and PaidLimitExceededMessage that is not null, then its own
        /// default text.
        /// </summary>
        public virtual string TrialLimitExceededMessage { get; set; }
        public virtual string PaidLimitExceededMessage { get; set; }

        /// <summary>
        /// When true, a record can be added only while the table holds fewer than
        /// LicenseRecordCountLimit records (GetTableRecordCount plus unsaved new rows).
        /// </summary>
        public bool IsLicenseRestricted { get; set; }
        /// <summary>
        /// Compared against saved plus unsaved added rows; RefreshDataLicensesSettings is called
        /// before each check so it can refresh this value.
        /// </summary>
        public int LicenseRecordCountLimit { get; set; }
        /// <summary>
        /// Page opened when the user chooses to upgrade after reaching the limit.
        /// </summary>
        public string PlanUrl { get; set; }

        /// <summary>
        /// True when the form adds a new record once it is shown.
        /// </summary>
        public bool IsAddRecord {
            get {
                return m_bAddRecord;
            }
            set {
                m_bAddRecord = value;
            }
        }

        // False when shown by ShowDialogWithoutInitializeData: Load then skips RefreshDataCore.
        private bool m_bInitializeData = true;

        /// <summary>
        /// Fills the form's data. Called on Load.
        /// </summary>
        protected virtual void RefreshDataCore(bool forceRefresh) {
        }

        /// <summary>
        /// Number of records that count toward the licence limit.
        /// </summary>
        protected virtual int GetTableRecordCount() {
            // With this default, only unsaved added rows count: a limit of 3 allows adds until
            // three new rows are pending.
            return 0;
        }

        /// <summary>
        /// Reads the licence limit settings (LicenseRecordCountLimit, PlanUrl).
        /// </summary>
        protected virtual void RefreshDataLicensesSettings() {
        }

        /// <summary>
        /// Shows the form as a dialog without loading the table (to add a record).
        /// </summary>
        public DialogResult ShowDialogWithoutInitializeData(IWin32Window owner) {
            // The flag is set before showing, so Load sees it and skips RefreshDataCore; it is
            // never set back to true.
            m_bInitializeData = false;
            return ShowDialog(owner);
        }

        /// <summary>
        /// How many more records the licence allows (GetTableRecordCount plus unsaved new rows
        /// against LicenseRecordCountLimit); int.MaxValue when the form is not licence restricted.
        /// </summary>
        public int LicenseRecordsLeft() {
            // Unrestricted forms report int.MaxValue, so LicenseLimitReached never blocks them.
            if( !IsLicenseRestricted ) return int.MaxValue;
            // Settings are read before the count, so a limit changed elsewhere applies to this
            // check.
            RefreshDataLicensesSettings();
            // GetChanges returns null when no rows are in the Added state, hence the null test
            // below.
            DataTable added = FormDataTable.GetChanges( DataRowState.Added );
            // Example: limit 10, 7 stored rows and 2 unsaved new rows gives 10 - 7 - 2 = 1, so one
            // more add is allowed; with 8 stored rows it gives 0 and AddRecord stops.
            return LicenseRecordCountLimit - GetTableRecordCount() - ( added == null ? 0 : added.Rows.Count );
        }

        /// <summary>
        /// Tells the user the licence allows no more records, and opens PlanUrl if asked to.
        /// </summary>
        public void ShowLicenseLimitReached() {
            // The default question is phrased so that Yes means opening PlanUrl; an empty or null
            // PlanUrl shows the question but opens nothing.
            string message = FreeLimitExceededMessage ?? TrialLimitExceededMessage ?? PaidLimitExceededMessage ?? "You have reached the number of records your plan allows. Would you like to upgrade your plan?";
            // Process.Start hands the address to the shell; any exception from it becomes a
            // warning box instead of escaping the click handler.
            if( XtraMessageBox.Show( message, "Limit Exceeded", MessageBoxButtons.YesNo ) == System.Windows.Forms.DialogResult.Yes && !String.IsNullOrEmpty( PlanUrl ) ) {
                // as the programs open their other pages: a machine with no browser gets a message, not an end
                try { System.Diagnostics.Process.Start( PlanUrl ); }
                catch( Exception ) { XtraMessageBox.Show( "Could not open URL: " + PlanUrl, "Limit Exceeded", MessageBoxButtons.OK, MessageBoxIcon.Exclamation ); }
            }
        }

        /// <summary>
        /// True (after telling the user) when the licence allows no more records.
        /// </summary>
        private bool LicenseLimitReached() {
            // Zero or a negative count both mean the limit is reached; only then is the user told
            // and the add refused.
            if( LicenseRecordsLeft() > 0 ) return false;
            ShowLicenseLimitReached();
            return true;
        }


        /// <summary>
        /// The form Constructor
        /// </summary>
        public frmData() {
            // Leaves the configuration field unset, so no ribbon or window icons are applied and
            // help depends on it being provided elsewhere.
            InitializeComponent();
        }

        /// <summary>
        /// FindValue is stored here and searched for on Shown, after Load has filled the data.
        /// </summary>
        public frmData(Valrovio.Framework.Configuration.IGlobalConfiguration globalconfiguration, object FindValue) {
            this.FindValue = FindValue;
            this.gl = globalconfiguration;
            InitializeComponent();
            // The configuration values must be a Bitmap and an Icon (or null), otherwise these
            // explicit casts throw InvalidCastException.
            this.ribbonControl.ApplicationIcon = (System.Drawing.Bitmap)gl.Value["GUI.RIBBONCONTROLICON"];
            this.Icon = (System.Drawing.Icon)gl.Value["GUI.FORMICON"];
        }

        /// <summary>
        /// Opens straight into adding a record: m_bAddRecord makes Shown call AddRecord, which
        /// still runs the licence check and validation.
        /// </summary>
        public frmData(Valrovio.Framework.Configuration.IGlobalConfiguration globalconfiguration, bool AddRecord) {
            gl = globalconfiguration;
            m_bAddRecord = AddRecord;
            InitializeComponent();
            this.ribbonControl.ApplicationIcon = (System.Drawing.Bitmap)gl.Value["GUI.RIBBONCONTROLICON"];
            this.Icon = (System.Drawing.Icon)gl.Value["GUI.FORMICON"];
        }

        /// <summary>
        /// Expects BarSearch, Fields, Captioning, FormBindingSource and the grids to be assigned
        /// first. Call it once: the caption formats consume the {0} placeholders and the view items
        /// and event handlers would be added again.
        /// </summary>
        protected void InitializeForm() {
            // Initialize Window and Search Dropdown
            ( ( RepositoryItemGridLookUpEdit )this.BarSearch.Edit ).NullText = "Search for " + this.Captioning;
            // Example: Captioning "Customer" turns "Add {0}" into "Add Customer" followed by the
            // padding spaces of the designer caption.
            this.barAddRecord.Caption = String.Format(barAddRecord.Caption, Captioning);
            this.barDeleteRecord.Caption = String.Format(barDeleteRecord.Caption, Captioning);
            if( String.IsNullOrEmpty( this.Text ) ) { // Text can still be set outside of the form being invoked (if it is instantiated and not static, its possible)
                this.Text = this.CaptioningPlural;
            }
            SetSearchDropdownCaptions();

            // Initialize the Data Navigator
            this.dataNavigator.DataSource = this.FormBindingSource; // The DataNavigator is useful for changing the data in the primary DataSource of the form.

            // Get the View which will be the selected view
            String SelectedGrid = "";
            // The vertical grid is listed first and wins as the starting view when both grids
            // exist.
            if( this.VGridControlValidated != null ) {
                ( ( RepositoryItemComboBox )this.barEditItemView.Edit ).Items.Add( "Vertical Grid View" );
                SelectedGrid = "Vertical Grid View";
            }
            if( this.GridControlValidated != null ) {
                ( ( RepositoryItemComboBox )this.barEditItemView.Edit ).Items.Add( "Table View" );
                if( String.IsNullOrEmpty( SelectedGrid ) ) SelectedGrid = "Table View";
            }
            // The view is applied directly here; setting EditValue afterwards also raises
            // barEditItemView_EditValueChanged, which calls SetGrid with the same value. With no
            // grids the name stays empty and SetGrid changes nothing.
            SetGrid( SelectedGrid );

            // Set this to whatever was first listed
            this.barEditItemView.EditValue = SelectedGrid;

            // Set this form's search by BarEditItem
            this.BarSearch.EditValueChanged += new EventHandler( BarSearch_EditValueChanged );

            // Set GridControl and VerticalGridControl properties
            InitializeGridControl();
            // Grid setup runs after the view choice, so the hidden grid is still configured with
            // Fields and handlers and is ready when the user switches.
            InitializeVerticalGridControl();
        }

        /// <summary>
        /// Only rows whose exact type is EditorRow carry a field name; category and other row types
        /// leave the status text unchanged.
        /// </summary>
        void VGridControlValidated_FocusedRowChanged( object sender, DevExpress.XtraVerticalGrid.Events.FocusedRowChangedEventArgs e ) {
            if( e.Row.GetType() != typeof( EditorRow ) ) return;
            EditorRow Row = ( EditorRow )e.Row;
            // The status bar shows the Help text of the Fields entry for the focused row; rows
            // without an entry keep the previous text.
            if( Fields[Row.Properties.FieldName] != null ) barStatus.Caption = Fields[Row.Properties.FieldName].Help;
        }

        /// <summary>
        /// Only the first view of the grid is styled and hooked; SetFieldProperties and
        /// InitializeEvents run after Fields is assigned because they use it.
        /// </summary>
        protected void InitializeGridControl() {
            if( this.GridControlValidated != null ) {
                this.GridControlValidated.Fields = this.Fields;
                ( ( GridView )this.GridControlValidated.Views[0] ).Appearance.FocusedRow.BackColor = System.Drawing.Color.MistyRose;
                ( ( GridView )this.GridControlValidated.Views[0] ).Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
                ( ( GridView )this.GridControlValidated.Views[0] ).FocusedColumnChanged += new FocusedColumnChangedEventHandler( frmData_FocusedColumnChanged );

                // Applies field-driven settings to the grid; it needs Fields, which is assigned
                // just above.
                this.GridControlValidated.SetFieldProperties();
                this.GridControlValidated.InitializeEvents();
            }

        }

        protected void InitializeVerticalGridControl() {
            if( this.VGridControlValidated != null ) {
                // Moves focus to a newly added record so AddRecord can then focus the configured
                // field on it.
                this.VGridControlValidated.OptionsBehavior.AutoFocusNewRecord = true;
                this.VGridControlValidated.Fields = this.Fields;
                this.VGridControlValidated.Appearance.FocusedRecord.BackColor = System.Drawing.Color.MistyRose;
                this.VGridControlValidated.SetFieldProperties();
                // Field help for the vertical grid comes from this handler; the table view uses
                // frmData_FocusedColumnChanged.
                this.VGridControlValidated.FocusedRowChanged += new DevExpress.XtraVerticalGrid.Events.FocusedRowChangedEventHandler( VGridControlValidated_FocusedRowChanged );
            }

        }

        /// <summary>
        /// Same status bar help as the vertical grid, keyed by the focused column's field name.
        /// </summary>
        private void frmData_FocusedColumnChanged( object sender, FocusedColumnChangedEventArgs e ) {
            if( Fields[e.FocusedColumn.FieldName] != null ) barStatus.Caption = Fields[e.FocusedColumn.FieldName].Help;
        }

        /// <summary>
        /// Moves the current record to the first row whose SearchByField equals FindValue; a value
        /// that is not found leaves the position where it was.
        /// </summary>
        public void Find( object FindValue ) {
            // BindingSource.Find returns -1 when nothing matches, which the next line ignores.
            int index = this.FormBindingSource.Find( SearchByField, FindValue );
            if( index >= 0 ) this.FormBindingSource.Position = index;
        }

        /// <summary>
        /// Event to make the Search Dropdown work
        /// </summary>
        void BarSearch_EditValueChanged( object sender, EventArgs e ) {
            // Choosing an entry in the search dropdown repositions the form on the record with
            // that value.
            Find( BarSearch.EditValue );
        }

        /// <summary>
        /// Grab the column captions from the fields collection and assign them to the search dropdown
        /// </summary>
        private void SetSearchDropdownCaptions() {
            // Only columns that have a Fields entry get a new caption; others keep their existing
            // caption.
            GridView view = ( ( RepositoryItemGridLookUpEdit )this.BarSearch.Edit ).View;
            foreach( GridColumn c in view.Columns ) {
                if( this.Fields.ContainsKey( c.FieldName ) ) view.Columns[c.FieldName].Caption = this.Fields[c.FieldName].Caption;
            }
        }

        /// <summary>
        /// The Save button goes through the same question as closing, so with no changes it saves
        /// nothing and asks nothing.
        /// </summary>
        private void barSave_ItemClick( object sender, ItemClickEventArgs e ) {
            VerifySave();
        }

        private void barAddRecord_ItemClick( object sender, ItemClickEventArgs e ) {
            AddRecord();
        }

        /// <summary>
        /// Subscribers to DeletingRecord run first and any of them can set Cancel to stop the
        /// deletion before the user is asked.
        /// </summary>
        private void barDeleteRecord_ItemClick( object sender, ItemClickEventArgs e ) {
            CancelEventArgs cancelArgs = new CancelEventArgs();

            if( this.m_DeletingRecord != null ) {
                m_DeletingRecord( this, cancelArgs );
                if( cancelArgs.Cancel ) return;
            }

            if( DevExpress.XtraEditors.XtraMessageBox.Show( "Are you sure you want to remove the current record? You will not be able to undo this operation.", "Delete Record", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation ) == DialogResult.Yes ) {
                // Removes the row at the binding source position; for a DataTable source the row
                // is marked Deleted and then sent to the database by Save.
                this.FormBindingSource.RemoveCurrent();
                // Saving right away makes the deletion permanent, and because Update receives the
                // whole table, any other pending edits are saved with it.
                Save();
            }
        }


        /// <summary>
        /// Shared by the Add button, the navigator's Append button and Shown; all of them pass the
        /// licence check and validation first.
        /// </summary>
        private void AddRecord() {
            if( LicenseLimitReached() ) return;
            // Validate commits and checks the value in the active editor; if that fails, no row is
            // added and focus stays on the invalid value.
            if( this.Validate() ) {
                // The new row is added through the binding source, so both grids and the navigator
                // move to it.
                this.FormBindingSource.AddNew();
                if( this.NewRecordFocusedRowFieldName != null ) {
                    // The active view is read from the View dropdown text, which holds exactly the
                    // names SetGrid uses.
                    if( Convert.ToString( this.barEditItemView.EditValue ) == "Vertical Grid View" ) {
                        if( this.VGridControlValidated != null ) {
                            this.VGridControlValidated.Focus();
                            this.VGridControlValidated.FocusedRow = this.VGridControlValidated.GetRowByFieldName( this.NewRecordFocusedRowFieldName );
                        }
                    } else if( Convert.ToString( this.barEditItemView.EditValue ) == "Table View" ) {
                        if( this.GridControlValidated != null ) {
                            this.GridControlValidated.Focus();
                            ( ( GridView )this.GridControlValidated.Views[0] ).FocusedColumn = ( ( GridView )this.GridControlValidated.Views[0] ).Columns.ColumnByFieldName( this.NewRecordFocusedRowFieldName );
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Verifies that the user wants to save if there are changes then attempts to save.
        /// </summary>
        private bool VerifySave() {
            // Returns false to keep the form open: validation failed or the user chose Cancel.
            // True means it is fine to continue.
            try {
                if( this.Validate() ) {
                    // Pushes the current row's edit into the table so GetChanges sees it.
                    this.FormBindingSource.EndEdit();
                    // A null result means nothing was added, changed or deleted, so no question is
                    // asked and the method returns true.
                    DataTable tblChanges = FormDataTable.GetChanges();
                    if( tblChanges != null ) {
                        // This is the Save Querstion. .    
                        System.Windows.Forms.DialogResult Result = XtraMessageBox.Show( "You have made changes to one or more records.  Would you like to save the changes?", "Save Changes", MessageBoxButtons.YesNoCancel );
                        // Yes saves, No discards all pending changes with RejectChanges, and
                        // Cancel returns false so a closing form stays open.
                        if( Result == System.Windows.Forms.DialogResult.Yes ) { Save(); return true; }
                        else if( Result == System.Windows.Forms.DialogResult.No ) { FormDataTable.RejectChanges(); return true; }
                        else return false;
                    }
                } else { return false; }
            } catch {
            }
            // Reached when there were no changes, after Yes or No, and also when any exception was
            // caught above.
            return true;
        }

        /// <summary>
        /// Save changes made to the current record
        /// </summary>
        private void Save() {
            // Must be reached with FormTableAdapter and FormDataTable set, since both are used in
            // the reflective call.
            try {
                this.Validate(); // This is the call that actually invokes the code to update the Vertical Grid's vertical node row.

                // Ends the current row's edit so the last changes are in the table before it is
                // written.
                FormBindingSource.EndEdit();
                // Reflection finds Update taking the table's runtime type and passes the whole
                // table, so every added, changed and deleted row is written in one call. If no
                // such method exists the call throws and lands in the catch below.
                FormTableAdapter
                    .GetType().GetMethod( "Update", new Type[] { FormDataTable.GetType() } )
                    .Invoke( FormTableAdapter, new object[] { FormDataTable } );
            } catch( Exception ) {
                // Any failure is treated as a connection problem: Yes retries Save, recursively,
                // until it succeeds or the user declines, and then FailedConnectionException is
                // thrown to the caller.
                if( ConnectionManager.PromptConnectionFailed() == System.Windows.Forms.DialogResult.Yes ) Save();
                else throw new FailedConnectionException();
            }
        }

        private void barEditItemView_EditValueChanged( object sender, EventArgs e ) {
            // Switching the View dropdown swaps which grid is visible; the value is one of the
            // names added in InitializeForm.
            SetGrid( this.barEditItemView.EditValue.ToString() );
        }

        /// <summary>
        /// Shows the named grid and hides the other; names other than the two known ones change
        /// nothing.
        /// </summary>
        private void SetGrid( String Grid ) {
            if( Grid == "Vertical Grid View" ) {
                if( this.VGridControlValidated != null ) {
                    VGridControlValidated.BringToFront();
                    VGridControlValidated.Visible = true;
                }
                if( this.GridControlValidated != null ) {
                    this.GridControlValidated.Visible = false;
                }
            } else if( Grid == "Table View" ) {
                if( this.GridControlValidated != null ) {
                    GridControlValidated.BringToFront();
                    GridControlValidated.Visible = true;
                    // Clears any multi-row selection in the table view when it is shown, so only
                    // the focused row stays marked.
                    if( this.GridControlValidated.Views.Count > 0 )
                        ( ( GridView )this.GridControlValidated.Views[0] ).ClearSelection();
                }
                if( this.VGridControlValidated != null ) {
                    VGridControlValidated.Visible = false;
                }
            }
        }

        /// <summary>
        /// Runs after Load has filled the data, so the search and the new row work on loaded
        /// records.
        /// </summary>
        private void frmData_Shown( object sender, EventArgs e ) {
            if( this.FindValue != null ) Find( FindValue );
            // Adding after Find means a new record opened from a search still becomes the current
            // row.
            if( this.m_bAddRecord ) AddRecord();
        }

        private void frmData_Load( object sender, EventArgs e ) {
            // Derived forms fill their data in RefreshDataCore; false is passed so they can tell
            // this first load from a forced refresh.
            if( m_bInitializeData ) RefreshDataCore( false );
        }

        private void barHelp_ItemClick( object sender, ItemClickEventArgs e ) {
            ShowHelp();
        }

        private void frmData_HelpButtonClicked( object sender, CancelEventArgs e ) {
            ShowHelp();
        }

        /// <summary>
        /// Used by both the ribbon Help button and the title bar help button, with the help file
        /// from the global configuration.
        /// </summary>
        private void ShowHelp()
        {
            // The table of contents opens first and the topic call then moves the same help window
            // to HelpTopic.
            System.Windows.Forms.Help.ShowHelp(this, gl.HelpProvider.HelpNamespace, System.Windows.Forms.HelpNavigator.TableOfContents);            
            System.Windows.Forms.Help.ShowHelp(this, gl.HelpProvider.HelpNamespace, System.Windows.Forms.HelpNavigator.Topic, HelpTopic);
        }

        private void barClose_ItemClick( object sender, ItemClickEventArgs e ) {
            this.Close();
        }

        private void frmData_FormClosing( object sender, FormClosingEventArgs e ) {
            // Closing by any route, the Close button included, runs the save question; Cancel or
            // failed validation keeps the form open.
            if( !VerifySave() ) e.Cancel = true;
        }

        /// <summary>
        /// Resets the status text to the initial "Ready" once focus leaves the grid area, clearing
        /// field help from the last focused cell.
        /// </summary>
        private void panelGrid_Leave( object sender, EventArgs e ) {
            this.barStatus.Caption = "Ready";
        }

        private void dataNavigator_ButtonClick( object sender, NavigatorButtonClickEventArgs e ) {
            // Only Append is redirected; the navigator's other buttons keep their default
            // behaviour on FormBindingSource.
            if( e.Button.ButtonType == DevExpress.XtraEditors.NavigatorButtonType.Append ) {
                AddRecord();
                // Marking the click handled stops the navigator adding its own row, so the licence
                // check and field focus in AddRecord always apply.
                e.Handled = true;
            }
        }
    }
}
