/*
 * A dialog in which the user builds a C# expression over one row of an import DataTable, checks
 * that it compiles, and previews its output on a range of rows. The constructor lists the table's
 * columns and limits the preview spinners to the row count. The helper buttons append code
 * fragments to the expression memo through AddToken, which joins them with " + ". Validate,
 * preview and closing all compile through ValidateExpression. On a non-cancel close the text is
 * compiled again, and it replaces ValidatedExpression only if it compiles; the caller reads that
 * property after the dialog closes.
 */
using System;
using System.Data;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars.Docking;

using Valrovio.Framework.Configuration;
using Valrovio.RuntimeCompilation;
using Valrovio.VisualFramework.Properties;

namespace Valrovio.VisualFramework.Forms
{
    public class frmImportExpression : RibbonForm
    {
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbon;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonExpression;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
        private DevExpress.XtraEditors.PanelControl clientPanel;
        private DevExpress.XtraEditors.MemoEdit memoExpression;
        private DevExpress.XtraBars.Docking.DockManager dockManager1;
        private DevExpress.XtraEditors.SimpleButton cmdAdd;
        private DevExpress.XtraEditors.ListBoxControl listImportFields;
        private DevExpress.XtraBars.Docking.DockPanel dockPanel1;
        private DevExpress.XtraBars.Docking.ControlContainer controlContainer1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraBars.Docking.DockPanel dockDynamictext;
        private DevExpress.XtraBars.Docking.ControlContainer dockPanel2_Container;
        private DevExpress.XtraEditors.SimpleButton cmdAddStaticText;
        private DevExpress.XtraEditors.ComboBoxEdit comboStaticText;
        private DevExpress.XtraBars.BarButtonItem barApply;
        private DevExpress.XtraBars.BarButtonItem barCancel;
        private DevExpress.XtraBars.BarButtonItem barValidateExpression;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup2;
        private DevExpress.XtraBars.BarButtonItem barClearExpression;
        private DevExpress.XtraNavBar.NavBarControl navBarControl1;
        private DevExpress.XtraNavBar.NavBarGroup navBarImportField;
        private DevExpress.XtraBars.Docking.DockPanel dockExpressionHelper;
        private DevExpress.XtraBars.Docking.ControlContainer controlContainer2;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer1;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer2;
        private DevExpress.XtraNavBar.NavBarGroup navBarStatic;
        private DevExpress.XtraNavBar.NavBarGroup navDynamicText;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer3;
        private DevExpress.XtraEditors.SimpleButton cmdAddDynamicText;
        private DevExpress.XtraEditors.ComboBoxEdit comboDynamicText;
        private DevExpress.XtraBars.Docking.DockPanel dockExpressionResults;
        private DevExpress.XtraBars.Docking.ControlContainer controlContainer3;
        private DevExpress.XtraEditors.MemoEdit memoExpressionResults;
        private DevExpress.XtraBars.BarButtonItem barPreviewExpression;
        private DevExpress.XtraBars.BarEditItem barPreviewStartRow;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repositoryItemSpinEdit1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup3;
        private DevExpress.XtraBars.BarEditItem barPreviewEndRow;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repositoryItemSpinEdit2;
        private DevExpress.XtraBars.BarEditItem barEditItem1;
        private DevExpress.XtraEditors.CheckEdit checkAddSpace;
        /// <summary>
        /// Source rows for the preview and column names for the field list; preview row numbers
        /// index into it as i - 1.
        /// </summary>
        private DataTable m_dtImport;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Starts as the expression passed in, is shown in the memo on Load, and is replaced only
        /// by a successful ValidateSave.
        /// </summary>
        private string m_strValidatedExpression = "";

        public frmImportExpression(IGlobalConfiguration gl, DataTable dtImport, string Expression)
        {
            // Stored before InitializeComponent so the Load handler can copy it into the memo.
            m_strValidatedExpression = Expression;
            m_dtImport = dtImport;

            InitializeComponent();

            // The designer captions contain a "{0}" placeholder, which is filled here with the
            // configured application name.
            ribbon.ApplicationCaption = string.Format(ribbon.ApplicationCaption, gl["APP.NAME"]); ;
            this.Text = string.Format(this.Text, gl["APP.NAME"]);
          
            // The spinners hold 1-based row numbers; the designer gives both a minimum and maximum
            // of 1, and here the maximum widens to the row count.
            repositoryItemSpinEdit1.MaxValue = dtImport.Rows.Count;            
            repositoryItemSpinEdit2.MaxValue = dtImport.Rows.Count;

            // The default preview range ends at row 20 or at the last row if there are fewer, so a
            // 7-row table previews rows 1 to 7.
            barPreviewEndRow.EditValue = Math.Min(20, dtImport.Rows.Count);
         
            // Column names are listed in table order and inserted verbatim into row["..."]
            // fragments by AddSelectedField.
            foreach (DataColumn dc in dtImport.Columns)
                listImportFields.Items.Add(dc.ColumnName);                     
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmImportExpression));
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem1 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem2 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem3 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            this.ribbon = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barApply = new DevExpress.XtraBars.BarButtonItem();
            this.barCancel = new DevExpress.XtraBars.BarButtonItem();
            this.barValidateExpression = new DevExpress.XtraBars.BarButtonItem();
            this.barClearExpression = new DevExpress.XtraBars.BarButtonItem();
            this.barPreviewExpression = new DevExpress.XtraBars.BarButtonItem();
            this.barPreviewStartRow = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemSpinEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.barPreviewEndRow = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemSpinEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.ribbonExpression = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup2 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup3 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.clientPanel = new DevExpress.XtraEditors.PanelControl();
            this.memoExpression = new DevExpress.XtraEditors.MemoEdit();
            this.dockManager1 = new DevExpress.XtraBars.Docking.DockManager(this.components);
            this.dockDynamictext = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockPanel2_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            this.dockPanel1 = new DevExpress.XtraBars.Docking.DockPanel();
            this.controlContainer1 = new DevExpress.XtraBars.Docking.ControlContainer();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.dockExpressionHelper = new DevExpress.XtraBars.Docking.DockPanel();
            this.controlContainer2 = new DevExpress.XtraBars.Docking.ControlContainer();
            this.navBarControl1 = new DevExpress.XtraNavBar.NavBarControl();
            this.navBarImportField = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarGroupControlContainer1 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.checkAddSpace = new DevExpress.XtraEditors.CheckEdit();
            this.cmdAdd = new DevExpress.XtraEditors.SimpleButton();
            this.listImportFields = new DevExpress.XtraEditors.ListBoxControl();
            this.navBarGroupControlContainer2 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.cmdAddStaticText = new DevExpress.XtraEditors.SimpleButton();
            this.comboStaticText = new DevExpress.XtraEditors.ComboBoxEdit();
            this.navBarGroupControlContainer3 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.cmdAddDynamicText = new DevExpress.XtraEditors.SimpleButton();
            this.comboDynamicText = new DevExpress.XtraEditors.ComboBoxEdit();
            this.navBarStatic = new DevExpress.XtraNavBar.NavBarGroup();
            this.navDynamicText = new DevExpress.XtraNavBar.NavBarGroup();
            this.dockExpressionResults = new DevExpress.XtraBars.Docking.DockPanel();
            this.controlContainer3 = new DevExpress.XtraBars.Docking.ControlContainer();
            this.memoExpressionResults = new DevExpress.XtraEditors.MemoEdit();
            this.barEditItem1 = new DevExpress.XtraBars.BarEditItem();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.clientPanel)).BeginInit();
            this.clientPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.memoExpression.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager1)).BeginInit();
            this.dockDynamictext.SuspendLayout();
            this.dockPanel1.SuspendLayout();
            this.controlContainer1.SuspendLayout();
            this.dockExpressionHelper.SuspendLayout();
            this.controlContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl1)).BeginInit();
            this.navBarControl1.SuspendLayout();
            this.navBarGroupControlContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkAddSpace.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.listImportFields)).BeginInit();
            this.navBarGroupControlContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboStaticText.Properties)).BeginInit();
            this.navBarGroupControlContainer3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboDynamicText.Properties)).BeginInit();
            this.dockExpressionResults.SuspendLayout();
            this.controlContainer3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.memoExpressionResults.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbon
            // 
            this.ribbon.ApplicationButtonKeyTip = "";
            this.ribbon.ApplicationCaption = "{0}";
            this.ribbon.ApplicationDocumentCaption = "Expression Builder";
            this.ribbon.ApplicationIcon = Resources.text_code_line1;
            this.ribbon.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barApply,
            this.barCancel,
            this.barValidateExpression,
            this.barClearExpression,
            this.barPreviewExpression,
            this.barPreviewStartRow,
            this.barPreviewEndRow});
            this.ribbon.Location = new System.Drawing.Point(0, 0);
            this.ribbon.MaxItemId = 9;
            this.ribbon.Name = "ribbon";
            this.ribbon.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonExpression});
            this.ribbon.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemSpinEdit1,
            this.repositoryItemSpinEdit2});
            this.ribbon.SelectedPage = this.ribbonExpression;
            this.ribbon.Size = new System.Drawing.Size(760, 149);
            this.ribbon.StatusBar = this.ribbonStatusBar;
            this.ribbon.Toolbar.ItemLinks.Add(this.barApply);
            this.ribbon.Toolbar.ItemLinks.Add(this.barCancel);
            // 
            // barApply
            // 
            this.barApply.Caption = "Apply";
            this.barApply.Glyph = Resources.check21;
            this.barApply.Id = 0;
            this.barApply.LargeGlyph = Resources.check2;
            this.barApply.Name = "barApply";
            this.barApply.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barApply.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barApply_ItemClick);
            // 
            // barCancel
            // 
            this.barCancel.Caption = "Cancel";
            this.barCancel.Glyph = Resources.delete21;
            this.barCancel.Id = 1;
            this.barCancel.LargeGlyph = Resources.delete2;
            this.barCancel.Name = "barCancel";
            this.barCancel.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barCancel.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barCancel_ItemClick);
            // 
            // barValidateExpression
            // 
            this.barValidateExpression.Caption = "Validate Expression";
            this.barValidateExpression.Description = "Make sure the expression syntax and format is correct.";
            this.barValidateExpression.Glyph = Resources.check;
            this.barValidateExpression.Id = 3;
            this.barValidateExpression.Name = "barValidateExpression";
            this.barValidateExpression.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barValidateExpression_ItemClick);
            // 
            // barClearExpression
            // 
            this.barClearExpression.Caption = "Clear Expression";
            this.barClearExpression.Glyph = Resources.delete;
            this.barClearExpression.Id = 4;
            this.barClearExpression.Name = "barClearExpression";
            this.barClearExpression.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barClearExpression_ItemClick);
            // 
            // barPreviewExpression
            // 
            this.barPreviewExpression.Caption = "Preview Expression";
            this.barPreviewExpression.Id = 5;
            this.barPreviewExpression.LargeGlyph = Resources.view;
            this.barPreviewExpression.Name = "barPreviewExpression";
            this.barPreviewExpression.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barPreviewExpression_ItemClick);
            // 
            // barPreviewStartRow
            // 
            this.barPreviewStartRow.Caption = "Preview Start Row";
            this.barPreviewStartRow.Edit = this.repositoryItemSpinEdit1;
            this.barPreviewStartRow.EditValue = "1";
            this.barPreviewStartRow.Glyph = Resources.flag_green;
            this.barPreviewStartRow.Id = 7;
            this.barPreviewStartRow.Name = "barPreviewStartRow";
            // 
            // repositoryItemSpinEdit1
            // 
            this.repositoryItemSpinEdit1.AutoHeight = false;
            this.repositoryItemSpinEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryItemSpinEdit1.IsFloatValue = false;
            this.repositoryItemSpinEdit1.Mask.EditMask = "N00";
            this.repositoryItemSpinEdit1.MaxValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.repositoryItemSpinEdit1.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.repositoryItemSpinEdit1.Name = "repositoryItemSpinEdit1";
            // 
            // barPreviewEndRow
            // 
            this.barPreviewEndRow.Caption = "Preview End Row  ";
            this.barPreviewEndRow.Edit = this.repositoryItemSpinEdit2;
            this.barPreviewEndRow.EditValue = "1";
            this.barPreviewEndRow.Glyph = Resources.flag_red;
            this.barPreviewEndRow.Id = 8;
            this.barPreviewEndRow.Name = "barPreviewEndRow";
            // 
            // repositoryItemSpinEdit2
            // 
            this.repositoryItemSpinEdit2.AutoHeight = false;
            this.repositoryItemSpinEdit2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryItemSpinEdit2.IsFloatValue = false;
            this.repositoryItemSpinEdit2.Mask.EditMask = "N00";
            this.repositoryItemSpinEdit2.MaxValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.repositoryItemSpinEdit2.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.repositoryItemSpinEdit2.Name = "repositoryItemSpinEdit2";
            // 
            // ribbonExpression
            // 
            this.ribbonExpression.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup1,
            this.ribbonPageGroup2,
            this.ribbonPageGroup3});
            this.ribbonExpression.KeyTip = "";
            this.ribbonExpression.Name = "ribbonExpression";
            this.ribbonExpression.Text = "Expression";
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.ItemLinks.Add(this.barApply);
            this.ribbonPageGroup1.ItemLinks.Add(this.barCancel, true);
            this.ribbonPageGroup1.KeyTip = "";
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.ShowCaptionButton = false;
            this.ribbonPageGroup1.Text = "Expression Builder";
            // 
            // ribbonPageGroup2
            // 
            this.ribbonPageGroup2.ItemLinks.Add(this.barClearExpression);
            this.ribbonPageGroup2.ItemLinks.Add(this.barValidateExpression);
            this.ribbonPageGroup2.KeyTip = "";
            this.ribbonPageGroup2.Name = "ribbonPageGroup2";
            this.ribbonPageGroup2.Text = "Edit";
            // 
            // ribbonPageGroup3
            // 
            this.ribbonPageGroup3.ItemLinks.Add(this.barPreviewExpression);
            this.ribbonPageGroup3.ItemLinks.Add(this.barPreviewStartRow, true);
            this.ribbonPageGroup3.ItemLinks.Add(this.barPreviewEndRow);
            this.ribbonPageGroup3.KeyTip = "";
            this.ribbonPageGroup3.Name = "ribbonPageGroup3";
            this.ribbonPageGroup3.Text = "Expression Preview";
            // 
            // ribbonStatusBar
            // 
            this.ribbonStatusBar.Location = new System.Drawing.Point(0, 626);
            this.ribbonStatusBar.Name = "ribbonStatusBar";
            this.ribbonStatusBar.Ribbon = this.ribbon;
            this.ribbonStatusBar.Size = new System.Drawing.Size(760, 23);
            // 
            // clientPanel
            // 
            this.clientPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.clientPanel.Controls.Add(this.memoExpression);
            this.clientPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.clientPanel.Location = new System.Drawing.Point(0, 149);
            this.clientPanel.Name = "clientPanel";
            this.clientPanel.Size = new System.Drawing.Size(560, 243);
            this.clientPanel.TabIndex = 2;
            // 
            // memoExpression
            // 
            this.memoExpression.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.memoExpression.EditValue = "";
            this.memoExpression.Location = new System.Drawing.Point(0, 0);
            this.memoExpression.Name = "memoExpression";
            this.memoExpression.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.memoExpression.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.memoExpression.Properties.Appearance.Options.UseFont = true;
            this.memoExpression.Properties.NullText = "Type expression here or use the 'Expression Helper' to add import fields and text to the expression.";
            this.memoExpression.Size = new System.Drawing.Size(560, 243);
            toolTipTitleItem1.Text = "Expression Code";
            toolTipItem1.LeftIndent = 6;
            toolTipItem1.Text = resources.GetString("toolTipItem1.Text");
            toolTipTitleItem2.LeftIndent = 6;
            toolTipTitleItem2.Text = "The language syntax used to build expressions is in C#.";
            superToolTip1.Items.Add(toolTipTitleItem1);
            superToolTip1.Items.Add(toolTipItem1);
            superToolTip1.Items.Add(toolTipSeparatorItem1);
            superToolTip1.Items.Add(toolTipTitleItem2);
            this.memoExpression.SuperTip = superToolTip1;
            this.memoExpression.TabIndex = 0;
            // 
            // dockManager1
            // 
            this.dockManager1.Form = this;
            this.dockManager1.HiddenPanels.AddRange(new DevExpress.XtraBars.Docking.DockPanel[] {
            this.dockDynamictext,
            this.dockPanel1});
            this.dockManager1.RootPanels.AddRange(new DevExpress.XtraBars.Docking.DockPanel[] {
            this.dockExpressionHelper,
            this.dockExpressionResults});
            this.dockManager1.TopZIndexControls.AddRange(new string[] {
            "DevExpress.XtraBars.BarDockControl",
            "System.Windows.Forms.StatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonStatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonControl"});
            // 
            // dockDynamictext
            // 
            this.dockDynamictext.Controls.Add(this.dockPanel2_Container);
            this.dockDynamictext.Dock = DevExpress.XtraBars.Docking.DockingStyle.Float;
            this.dockDynamictext.FloatLocation = new System.Drawing.Point(282, 334);
            this.dockDynamictext.ID = new System.Guid("801a14cc-3419-4045-a290-abebe1ca4012");
            this.dockDynamictext.Location = new System.Drawing.Point(-32768, -32768);
            this.dockDynamictext.Name = "dockDynamictext";
            this.dockDynamictext.SavedIndex = 3;
            this.dockDynamictext.Size = new System.Drawing.Size(200, 200);
            this.dockDynamictext.Text = "Dynamic Text";
            this.dockDynamictext.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Hidden;
            this.dockDynamictext.Click += new System.EventHandler(this.dockDynamictext_Click);
            // 
            // dockPanel2_Container
            // 
            this.dockPanel2_Container.Location = new System.Drawing.Point(2, 24);
            this.dockPanel2_Container.Name = "dockPanel2_Container";
            this.dockPanel2_Container.Size = new System.Drawing.Size(196, 174);
            this.dockPanel2_Container.TabIndex = 0;
            // 
            // dockPanel1
            // 
            this.dockPanel1.Controls.Add(this.controlContainer1);
            this.dockPanel1.Dock = DevExpress.XtraBars.Docking.DockingStyle.Float;
            this.dockPanel1.FloatLocation = new System.Drawing.Point(340, 466);
            this.dockPanel1.FloatVertical = true;
            this.dockPanel1.ID = new System.Guid("020a74ed-d57f-4272-94f2-515902df40e0");
            this.dockPanel1.Location = new System.Drawing.Point(-32768, -32768);
            this.dockPanel1.Name = "dockPanel1";
            this.dockPanel1.SavedIndex = 2;
            this.dockPanel1.Size = new System.Drawing.Size(200, 200);
            this.dockPanel1.Text = "Static Text";
            this.dockPanel1.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Hidden;
            this.dockPanel1.Click += new System.EventHandler(this.dockPanel1_Click);
            // 
            // controlContainer1
            // 
            this.controlContainer1.Controls.Add(this.labelControl1);
            this.controlContainer1.Location = new System.Drawing.Point(2, 24);
            this.controlContainer1.Name = "controlContainer1";
            this.controlContainer1.Size = new System.Drawing.Size(196, 174);
            this.controlContainer1.TabIndex = 0;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(7, 6);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(56, 13);
            this.labelControl1.TabIndex = 3;
            this.labelControl1.Text = "Static Text:";
            // 
            // dockExpressionHelper
            // 
            this.dockExpressionHelper.Controls.Add(this.controlContainer2);
            this.dockExpressionHelper.Dock = DevExpress.XtraBars.Docking.DockingStyle.Right;
            this.dockExpressionHelper.ID = new System.Guid("ef7c2764-2622-45a8-bfa9-188571508c22");
            this.dockExpressionHelper.Location = new System.Drawing.Point(560, 143);
            this.dockExpressionHelper.Name = "dockExpressionHelper";
            this.dockExpressionHelper.Options.AllowDockBottom = false;
            this.dockExpressionHelper.Options.AllowDockFill = false;
            this.dockExpressionHelper.Options.AllowDockTop = false;
            this.dockExpressionHelper.Options.AllowFloating = false;
            this.dockExpressionHelper.Size = new System.Drawing.Size(200, 481);
            this.dockExpressionHelper.Text = "Expression Helper";
            this.dockExpressionHelper.Click += new System.EventHandler(this.dockExpressionHelper_Click);
            // 
            // controlContainer2
            // 
            this.controlContainer2.Controls.Add(this.navBarControl1);
            this.controlContainer2.Location = new System.Drawing.Point(3, 29);
            this.controlContainer2.Name = "controlContainer2";
            this.controlContainer2.Size = new System.Drawing.Size(194, 445);
            this.controlContainer2.TabIndex = 0;
            // 
            // navBarControl1
            // 
            this.navBarControl1.ActiveGroup = this.navBarImportField;
            this.navBarControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.navBarControl1.ContentButtonHint = null;
            this.navBarControl1.Controls.Add(this.navBarGroupControlContainer1);
            this.navBarControl1.Controls.Add(this.navBarGroupControlContainer2);
            this.navBarControl1.Controls.Add(this.navBarGroupControlContainer3);
            this.navBarControl1.Groups.AddRange(new DevExpress.XtraNavBar.NavBarGroup[] {
            this.navBarImportField,
            this.navBarStatic,
            this.navDynamicText});
            this.navBarControl1.Location = new System.Drawing.Point(3, 3);
            this.navBarControl1.Name = "navBarControl1";
            this.navBarControl1.OptionsNavPane.ExpandedWidth = 188;
            this.navBarControl1.Size = new System.Drawing.Size(188, 445);
            this.navBarControl1.TabIndex = 0;
            this.navBarControl1.Text = "navBarControl1";
            // 
            // navBarImportField
            // 
            this.navBarImportField.Caption = "Import Field List";
            this.navBarImportField.ControlContainer = this.navBarGroupControlContainer1;
            this.navBarImportField.Expanded = true;
            this.navBarImportField.GroupClientHeight = 188;
            this.navBarImportField.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.navBarImportField.Name = "navBarImportField";
            this.navBarImportField.SmallImage = Resources.column;
            // 
            // navBarGroupControlContainer1
            // 
            this.navBarGroupControlContainer1.Controls.Add(this.checkAddSpace);
            this.navBarGroupControlContainer1.Controls.Add(this.cmdAdd);
            this.navBarGroupControlContainer1.Controls.Add(this.listImportFields);
            this.navBarGroupControlContainer1.Name = "navBarGroupControlContainer1";
            this.navBarGroupControlContainer1.Size = new System.Drawing.Size(186, 187);
            this.navBarGroupControlContainer1.TabIndex = 0;
            // 
            // checkAddSpace
            // 
            this.checkAddSpace.EditValue = true;
            this.checkAddSpace.Location = new System.Drawing.Point(86, 159);
            this.checkAddSpace.Name = "checkAddSpace";
            this.checkAddSpace.Properties.Caption = "Add Space";
            this.checkAddSpace.Size = new System.Drawing.Size(75, 18);
            toolTipTitleItem3.Text = "Add Space between fields";
            toolTipItem2.LeftIndent = 6;
            toolTipItem2.Text = resources.GetString("toolTipItem2.Text");
            superToolTip2.Items.Add(toolTipTitleItem3);
            superToolTip2.Items.Add(toolTipItem2);
            this.checkAddSpace.SuperTip = superToolTip2;
            this.checkAddSpace.TabIndex = 3;
            // 
            // cmdAdd
            // 
            this.cmdAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdAdd.Location = new System.Drawing.Point(5, 158);
            this.cmdAdd.Name = "cmdAdd";
            this.cmdAdd.Size = new System.Drawing.Size(75, 23);
            this.cmdAdd.TabIndex = 1;
            this.cmdAdd.Text = "Add Field";
            this.cmdAdd.Click += new System.EventHandler(this.cmdAdd_Click);
            // 
            // listImportFields
            // 
            this.listImportFields.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.listImportFields.LeftCoord = 0;
            this.listImportFields.Location = new System.Drawing.Point(5, 3);
            this.listImportFields.Name = "listImportFields";
            this.listImportFields.Size = new System.Drawing.Size(174, 149);
            this.listImportFields.TabIndex = 0;
            this.listImportFields.DoubleClick += new System.EventHandler(this.listImportFields_DoubleClick);
            // 
            // navBarGroupControlContainer2
            // 
            this.navBarGroupControlContainer2.Controls.Add(this.cmdAddStaticText);
            this.navBarGroupControlContainer2.Controls.Add(this.comboStaticText);
            this.navBarGroupControlContainer2.Name = "navBarGroupControlContainer2";
            this.navBarGroupControlContainer2.Size = new System.Drawing.Size(186, 60);
            this.navBarGroupControlContainer2.TabIndex = 1;
            // 
            // cmdAddStaticText
            // 
            this.cmdAddStaticText.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdAddStaticText.Location = new System.Drawing.Point(5, 34);
            this.cmdAddStaticText.Name = "cmdAddStaticText";
            this.cmdAddStaticText.Size = new System.Drawing.Size(75, 23);
            this.cmdAddStaticText.TabIndex = 2;
            this.cmdAddStaticText.Text = "Add Text";
            this.cmdAddStaticText.Click += new System.EventHandler(this.cmdAddStaticText_Click);
            // 
            // comboStaticText
            // 
            this.comboStaticText.EditValue = "{space}";
            this.comboStaticText.Location = new System.Drawing.Point(5, 3);
            this.comboStaticText.Name = "comboStaticText";
            this.comboStaticText.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboStaticText.Properties.Items.AddRange(new object[] {
            "{space}",
            "{tab}",
            "-",
            "/",
            "\\"});
            this.comboStaticText.Properties.NullText = "[Choose or enter static text]";
            this.comboStaticText.Size = new System.Drawing.Size(177, 20);
            this.comboStaticText.TabIndex = 2;
            // 
            // navBarGroupControlContainer3
            // 
            this.navBarGroupControlContainer3.Controls.Add(this.cmdAddDynamicText);
            this.navBarGroupControlContainer3.Controls.Add(this.comboDynamicText);
            this.navBarGroupControlContainer3.Name = "navBarGroupControlContainer3";
            this.navBarGroupControlContainer3.Size = new System.Drawing.Size(186, 64);
            this.navBarGroupControlContainer3.TabIndex = 2;
            // 
            // cmdAddDynamicText
            // 
            this.cmdAddDynamicText.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdAddDynamicText.Location = new System.Drawing.Point(5, 37);
            this.cmdAddDynamicText.Name = "cmdAddDynamicText";
            this.cmdAddDynamicText.Size = new System.Drawing.Size(75, 23);
            this.cmdAddDynamicText.TabIndex = 7;
            this.cmdAddDynamicText.Text = "Add Text";
            this.cmdAddDynamicText.Click += new System.EventHandler(this.cmdAddDynamicText_Click);
            // 
            // comboDynamicText
            // 
            this.comboDynamicText.EditValue = "{Current Date/Time}";
            this.comboDynamicText.Location = new System.Drawing.Point(5, 8);
            this.comboDynamicText.Name = "comboDynamicText";
            this.comboDynamicText.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboDynamicText.Properties.Items.AddRange(new object[] {
            "{Current Date/Time}",
            "{Current Date}"});
            this.comboDynamicText.Properties.NullText = "[Choose or enter static text]";
            this.comboDynamicText.Size = new System.Drawing.Size(176, 20);
            this.comboDynamicText.TabIndex = 6;
            // 
            // navBarStatic
            // 
            this.navBarStatic.Caption = "Static Text";
            this.navBarStatic.ControlContainer = this.navBarGroupControlContainer2;
            this.navBarStatic.Expanded = true;
            this.navBarStatic.GroupClientHeight = 61;
            this.navBarStatic.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.navBarStatic.Name = "navBarStatic";
            this.navBarStatic.SmallImage = Resources.text_rich;
            // 
            // navDynamicText
            // 
            this.navDynamicText.Caption = "Dynamic Text";
            this.navDynamicText.ControlContainer = this.navBarGroupControlContainer3;
            this.navDynamicText.Expanded = true;
            this.navDynamicText.GroupClientHeight = 65;
            this.navDynamicText.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.navDynamicText.Name = "navDynamicText";
            this.navDynamicText.SmallImage = Resources.text_rich_colored;
            // 
            // dockExpressionResults
            // 
            this.dockExpressionResults.Controls.Add(this.controlContainer3);
            this.dockExpressionResults.Dock = DevExpress.XtraBars.Docking.DockingStyle.Bottom;
            this.dockExpressionResults.ID = new System.Guid("12354f21-ce5e-4530-8538-d0d070df0aa2");
            this.dockExpressionResults.Location = new System.Drawing.Point(0, 392);
            this.dockExpressionResults.Name = "dockExpressionResults";
            this.dockExpressionResults.Size = new System.Drawing.Size(560, 234);
            this.dockExpressionResults.Text = "Expression Results";
            // 
            // controlContainer3
            // 
            this.controlContainer3.Controls.Add(this.memoExpressionResults);
            this.controlContainer3.Location = new System.Drawing.Point(3, 29);
            this.controlContainer3.Name = "controlContainer3";
            this.controlContainer3.Size = new System.Drawing.Size(554, 202);
            this.controlContainer3.TabIndex = 0;
            // 
            // memoExpressionResults
            // 
            this.memoExpressionResults.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.memoExpressionResults.Location = new System.Drawing.Point(0, 0);
            this.memoExpressionResults.Name = "memoExpressionResults";
            this.memoExpressionResults.Size = new System.Drawing.Size(554, 202);
            this.memoExpressionResults.TabIndex = 0;
            // 
            // barEditItem1
            // 
            this.barEditItem1.Caption = "Preview Row";
            this.barEditItem1.Edit = this.repositoryItemSpinEdit1;
            this.barEditItem1.EditValue = "1";
            this.barEditItem1.Id = 7;
            this.barEditItem1.Name = "barEditItem1";
            // 
            // frmImportExpression
            // 
            this.ClientSize = new System.Drawing.Size(760, 649);
            this.Controls.Add(this.clientPanel);
            this.Controls.Add(this.dockExpressionResults);
            this.Controls.Add(this.dockExpressionHelper);
            this.Controls.Add(this.ribbonStatusBar);
            this.Controls.Add(this.ribbon);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmImportExpression";
            this.Ribbon = this.ribbon;
            this.StatusBar = this.ribbonStatusBar;
            this.Text = "Expression Builder - {0}";
            this.Load += new System.EventHandler(this.frmImportExpression_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmImportExpression_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.clientPanel)).EndInit();
            this.clientPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.memoExpression.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager1)).EndInit();
            this.dockDynamictext.ResumeLayout(false);
            this.dockPanel1.ResumeLayout(false);
            this.controlContainer1.ResumeLayout(false);
            this.controlContainer1.PerformLayout();
            this.dockExpressionHelper.ResumeLayout(false);
            this.controlContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl1)).EndInit();
            this.navBarControl1.ResumeLayout(false);
            this.navBarGroupControlContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkAddSpace.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.listImportFields)).EndInit();
            this.navBarGroupControlContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboStaticText.Properties)).EndInit();
            this.navBarGroupControlContainer3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboDynamicText.Properties)).EndInit();
            this.dockExpressionResults.ResumeLayout(false);
            this.controlContainer3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.memoExpressionResults.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Read by the caller after the dialog closes; after a cancel it still holds whatever the
        /// constructor received.
        /// </summary>
        public string ValidatedExpression
        {
            get { return m_strValidatedExpression; }
        }

        private void listImportFields_DoubleClick(object sender, EventArgs e)
        {
             AddSelectedField();
        }

        /// <summary>
        /// Shared by the Add button and a double-click in the list; with nothing selected it does
        /// nothing.
        /// </summary>
        private void AddSelectedField()
        {
            if (listImportFields.SelectedItem == null)
                return;

            // A selected column named Qty becomes row["Qty"], which reads that column from the
            // DataRow parameter of the compiled method; the check box decides whether a space
            // literal joins it to the preceding text.
            AddToken("row[\"" + listImportFields.SelectedItem.ToString() + "\"]", checkAddSpace.Checked);  
        }

        private void dockPanel1_Click(object sender, EventArgs e)
        {
        }

        private void dockDynamictext_Click(object sender, EventArgs e)
        {
        }

        private void cmdAddDynamicText_Click(object sender, EventArgs e)
        {
            // Matches the combo text exactly, so any other typed text adds nothing.
            if (comboDynamicText.Text == "{Current Date}")
            {
                // The inserted code calls DateTime when the expression runs, so each evaluated row
                // gets the time of evaluation.
                AddToken("DateTime.Today.ToString()", false);
            }                
            else if (comboDynamicText.Text == "{Current Date/Time}")
            {
                AddToken("DateTime.Now.ToString()", false);
            }
        }

        /// <summary>
        /// Appends a C# fragment to the memo. Example: the memo holds row["A"], token row["B"] is
        /// spaced, and the result is row["A"] + " " + row["B"].
        /// </summary>
        private void AddToken(string token, bool bSpaceDelimited)
        {
            string strSpace = "";
            if (bSpaceDelimited)
            {
                strSpace = " + \" \"";
            }
 
            // With an empty or whitespace-only memo no leading " + " is written, so the expression
            // does not start with an operator.
            if (string.IsNullOrEmpty(memoExpression.Text.Trim()))
            {
                memoExpression.Text += token;
            }
            else
            {
                memoExpression.Text += strSpace + " + " + token;
            }            
        }

        private void cmdAddStaticText_Click(object sender, EventArgs e)
        {
            {
                // The two placeholder entries map to the space and tab string literals rather than
                // being quoted as typed.
                if (comboStaticText.Text == "{space}")
                {
                    AddToken("\" \"", false);
                }
                else if (comboStaticText.Text == "{tab}")
                {
                    AddToken("\"\\t\"", false);
                }
                else
                {
                    // Any other text becomes a C# string literal by being escaped and wrapped in quotes.
                    AddToken("\"" + comboStaticText.Text.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"", false);
                }
            }                    
        }

        /// <summary>
        /// Wraps the expression in a method that takes a DataRow named row and returns
        /// Convert.ToString of the expression, so any value type previews as text. Only System.dll
        /// and System.Data.dll are referenced. Callers catch CompilationException, whose Errors
        /// list the compiler errors; preview invokes the returned method once per row.
        /// </summary>
        private MethodResults ValidateExpression(string strExpression)
        {
            // Virtual-Method compiler
            System.CodeDom.Compiler.ICodeCompiler compiler = new Microsoft.CSharp.CSharpCodeProvider().CreateCompiler();

            // Virtual method code
            string code =
                "public string FunctionToRun(System.Data.DataRow row) { return Convert.ToString(" + strExpression + "); }";

            // The method name in the code string
            string methodName = "FunctionToRun";


            // Language to use
            Language type =
                new CSharpLanguage();

            // Whether the code is based on an interface
            bool isInterface = false;

            // Referenced assemblies
            string[] refAssemblies =
                new string[] { "System.dll", "System.Data.dll" };

            // Create and return the virtual method
            return Eval.CreateVirtualMethod(
                compiler,
                code, methodName, type, isInterface,
                refAssemblies);
        }

        /// <summary>
        /// Any exception from compiling counts as failure and leaves the stored expression
        /// unchanged; only a compile that succeeds stores the text.
        /// </summary>
        private bool ValidateSave(string strExpression)
        {
            try 
	        {
                MethodResults mre = ValidateExpression(strExpression);
	        }
	        catch 
	        {
                return false;
	        }

            m_strValidatedExpression = strExpression;
            return true;

        }

        /// <summary>
        /// The DialogResult set before Close decides the path. Cancel closes without validating;
        /// otherwise the memo text is compiled, and on failure the user either keeps editing or the
        /// result becomes Cancel so the caller can discard the expression.
        /// </summary>
        private void frmImportExpression_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (DialogResult == DialogResult.Cancel)
                return;
            else if (!ValidateSave(memoExpression.Text))
            {
                if (XtraMessageBox.Show(this, "The expression did not validate properly.\n" +
                                            "Would you like to correct the expression before closing?\n" +
                                            "Yes - Correct the expression.\n" +
                                            "No - Discard the expression and close the expression builder.", "Expression Builder", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                {
                    // Stops the close so the form stays open with the user's text intact.
                    e.Cancel = true;
                }
                else
                    this.DialogResult = DialogResult.Cancel;
            }
            else
                this.DialogResult = DialogResult.OK;
        }

        private void dockExpressionHelper_Click(object sender, EventArgs e)
        {
        }

        private void barCancel_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Cancel is set before Close so FormClosing returns at once without compiling.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void barClearExpression_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The results pane is cleared even if the user then declines to clear the expression.
            memoExpressionResults.Text = "";
            if (XtraMessageBox.Show(this, "Are you sure you want to clear the current expression?", "Expression Builder", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                memoExpression.Text = "";
            }            
        }

        private void barValidateExpression_ItemClick(object sender, ItemClickEventArgs e)
        {
            memoExpressionResults.Text = "";
            MethodResults mre;

            try
            {
                mre = ValidateExpression(memoExpression.Text);
            }
            catch (CompilationException ex)
            {
                // Each compiler error's text is appended in turn, with no separator between
                // entries.
                foreach (System.CodeDom.Compiler.CompilerError ce in ex.Errors)
                {
                    memoExpressionResults.Text += ce.ErrorText;                    
                }

                return;
            }

            memoExpressionResults.Text = "Expression Validated Successfully";
        }

        private void barApply_ItemClick(object sender, ItemClickEventArgs e)
        {
            // OK is set first so FormClosing validates and stores the expression before the dialog
            // closes.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void barPreviewExpression_ItemClick(object sender, ItemClickEventArgs e)
        {
            // An empty memo leaves the results pane untouched rather than clearing it.
            if (string.IsNullOrEmpty(memoExpression.Text))
                return;

            memoExpressionResults.Text = "";
            MethodResults mre;

            try
            {
                System.Text.StringBuilder sb = new System.Text.StringBuilder();
                mre = ValidateExpression(memoExpression.Text);
                // The range is 1-based and inclusive: start 3 and end 5 evaluate table rows 2, 3
                // and 4, one output line each; a start above the end yields empty output.
                for (int i = Convert.ToInt32(barPreviewStartRow.EditValue); i <= Convert.ToInt32(barPreviewEndRow.EditValue); i++)
                {
                    // The cast matches the string returned by Convert.ToString in the generated
                    // method.
                    sb.AppendLine((string)mre.Invoke(new object[] { m_dtImport.Rows[i - 1] }));
                }

                // Output is shown only after every row succeeds; an exception thrown while
                // evaluating a row is caught below and the pane stays empty.
                memoExpressionResults.Text = sb.ToString();
            }
            catch (CompilationException ex)
            {
                foreach (System.CodeDom.Compiler.CompilerError ce in ex.Errors)
                {
                    memoExpressionResults.Text += ce.ErrorText;
                }
            }
            catch (Exception)
            {
            }
        }

        private void frmImportExpression_Load(object sender, EventArgs e)
        {
            // An empty incoming expression leaves the memo showing its prompt text instead.
            if (!string.IsNullOrEmpty(m_strValidatedExpression))
            {
                memoExpression.Text = m_strValidatedExpression;
            }
        }

        private void cmdAdd_Click(object sender, EventArgs e)
        {
            AddSelectedField();
        }

    }
}
