using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraVerticalGrid.Rows;
using DevExpress.XtraVerticalGrid.Events;
using Valrovio.Framework.Configuration;
using Valrovio.VisualFramework.Controls;
using Valrovio.Domain.Collections;
using System.Diagnostics;
namespace Valrovio.VisualFramework.Forms
{
	/// <summary>
	/// Form for editing and saving the user preferences.
	/// </summary>
	public class frmPreference : DevExpress.XtraEditors.XtraForm
	{
		private DevExpress.XtraBars.Ribbon.RibbonControl ribbon;
		private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
		private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
		private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
		private DevExpress.XtraEditors.PanelControl clientPanel;
		private DevExpress.XtraBars.BarButtonItem barSave;
		protected DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
		private DevExpress.XtraBars.BarStaticItem barStatus;
		private Valrovio.Framework.Configuration.IGlobalConfiguration gl;
		private XMLAppSettings xml;
		private DBAppSettings db;
		private VGridControlValidated n;
		private bool o;
		private FieldCollection p;

		/// <summary>
		/// The controls Editor for saving the user preferences. This Control is 
		/// a Grid Control only.
		/// </summary>
		[Category("Valrovio Customizations"),Description("Vertical Grid Validated Control")]
		public VGridControlValidated VGridControlValidated
		{
			get{return this.n;}
			set{n=value;}
		}
		/// <summary>
		/// Sets or Gets the StoreLocal Property
		/// </summary>
		[Description("Store Settings Locally (True for Local XML Configuration. False for Database Configuration.)")]
		[Category("Valrovio Customizations")]
		public bool StoreLocal
		{
			get{return o;}
			set{o=value;}
		}
		/// <summary>
		/// Gets the Fields Collection for the Control.
		/// </summary>
		public FieldCollection Fields
		{
			get{return p;}
			set{p=value;}
		}
		
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public frmPreference()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
		/// <summary>
		/// Constructor of the Preference Class.
		/// </summary>
		/// <param name="globalconfiguration">the Global Configuration Component</param>
		public frmPreference(Valrovio.Framework.Configuration.IGlobalConfiguration globalconfiguration)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			//
			gl=globalconfiguration;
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

		#region Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.ribbon = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barSave = new DevExpress.XtraBars.BarButtonItem();
            this.barStatus = new DevExpress.XtraBars.BarStaticItem();
            this.ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.clientPanel = new DevExpress.XtraEditors.PanelControl();
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            ((System.ComponentModel.ISupportInitialize)(this.clientPanel)).BeginInit();
            this.clientPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            this.splitContainerControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ribbon
            // 
            this.ribbon.ApplicationButtonKeyTip = "";
            this.ribbon.ApplicationIcon = null;
            this.ribbon.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barSave,
            this.barStatus});
            this.ribbon.Location = new System.Drawing.Point(0, 0);
            this.ribbon.MaxItemId = 2;
            this.ribbon.Name = "ribbon";
            this.ribbon.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage1});
            this.ribbon.SelectedPage = this.ribbonPage1;
            this.ribbon.Size = new System.Drawing.Size(618, 115);
            this.ribbon.StatusBar = this.ribbonStatusBar;
            this.ribbon.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
            // 
            // barSave
            // 
            this.barSave.Caption = "Save Changes";
            this.barSave.Id = 0;
            this.barSave.Name = "barSave";
            this.barSave.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barSave_ItemClick);
            // 
            // barStatus
            // 
            this.barStatus.Caption = "Ready";
            this.barStatus.Id = 1;
            this.barStatus.Name = "barStatus";
            this.barStatus.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // ribbonPage1
            // 
            this.ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup1});
            this.ribbonPage1.KeyTip = "";
            this.ribbonPage1.Name = "ribbonPage1";
            this.ribbonPage1.Text = "File";
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.ItemLinks.Add(this.barSave);
            this.ribbonPageGroup1.KeyTip = "";
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.Text = "ribbonPageGroup1";
            // 
            // ribbonStatusBar
            // 
            this.ribbonStatusBar.ItemLinks.Add(this.barStatus);
            this.ribbonStatusBar.Location = new System.Drawing.Point(0, 419);
            this.ribbonStatusBar.Name = "ribbonStatusBar";
            this.ribbonStatusBar.Ribbon = this.ribbon;
            this.ribbonStatusBar.Size = new System.Drawing.Size(618, 24);
            // 
            // clientPanel
            // 
            this.clientPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.clientPanel.Controls.Add(this.splitContainerControl1);
            this.clientPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.clientPanel.Location = new System.Drawing.Point(0, 115);
            this.clientPanel.Name = "clientPanel";
            this.clientPanel.Size = new System.Drawing.Size(618, 304);
            this.clientPanel.TabIndex = 2;
            // 
            // splitContainerControl1
            // 
            this.splitContainerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl1.Location = new System.Drawing.Point(0, 0);
            this.splitContainerControl1.Name = "splitContainerControl1";
            // 
            // splitContainerControl1.Panel1
            // 
            this.splitContainerControl1.Panel1.Text = "Panel1";
            // 
            // splitContainerControl1.Panel2
            // 
            this.splitContainerControl1.Panel2.Text = "Panel2";
            this.splitContainerControl1.Size = new System.Drawing.Size(618, 304);
            this.splitContainerControl1.SplitterPosition = 455;
            this.splitContainerControl1.TabIndex = 2;
            this.splitContainerControl1.Text = "splitContainerControl1";
            // 
            // frmPreference
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(618, 443);
            this.Controls.Add(this.clientPanel);
            this.Controls.Add(this.ribbonStatusBar);
            this.Controls.Add(this.ribbon);
            this.Name = "frmPreference";
            this.Text = "frmPreference";
            this.Load += new System.EventHandler(this.frmPreference_Load);
            ((System.ComponentModel.ISupportInitialize)(this.clientPanel)).EndInit();
            this.clientPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            this.ResumeLayout(false);

		}
        #endregion
		private void frmPreference_Load(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Initializes the Form Controls (Grid Validated Control) and it Data
		/// </summary>
		protected void InitializeForm()
		{
			if(StoreLocal)
			{
#if(DEBUG)
				System.Diagnostics.Debug.WriteLine("Save Locally to:"+gl["APP.LOCALCOMPLETEAPPLICATIONDATAPATH"]);
#endif
				xml=new XMLAppSettings(gl["APP.LOCALCOMPLETEAPPLICATIONDATAPATH"],gl["APP.LOCALAPPLICATIONFILE"]);
			}
			else
			{
				db=new DBAppSettings(gl.ConnectionStringValue);
			}
			InitializeVerticalGridControl();
			LoadPreferences();
		}

		/// <summary>
		/// Initializes the Vertical Grid Control and sets the properties for it
		/// </summary>
		protected void InitializeVerticalGridControl()
		{
			if(VGridControlValidated!=null)
			{
				VGridControlValidated.OptionsBehavior.AutoFocusNewRecord=true;
				VGridControlValidated.Fields=Fields;
				VGridControlValidated.Appearance.FocusedRecord.BackColor=System.Drawing.Color.MistyRose;
				VGridControlValidated.SetFieldProperties();
				VGridControlValidated.FocusedRowChanged+=new FocusedRowChangedEventHandler(VGridControlValidated_FocusedRowChanged);
			}
		}
		
		private void VGridControlValidated_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
		{
			if(e.Row.GetType()!=typeof(EditorRow)){return;}
			EditorRow editRow=(EditorRow)e.Row;
			if(Fields[editRow.Properties.FieldName]!=null)
			{
				barStatus.Caption=Fields[editRow.Properties.FieldName].Help;
			}
		}

		private void barSave_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			Save();
		}

		private void Save()
		{
			if(this.Validate())
			{
				BaseRow row=VGridControlValidated.GetFirst();
				while(row!=null)
				{
					if(row.GetType().ToString()!="DevExpress.XtraVerticalGrid.Rows.EditorRow")
					{
						row=VGridControlValidated.GetNext(row);
						continue;
					}
					object val=VGridControlValidated.GetCellValue(row,0);
					System.Diagnostics.Debug.WriteLine(Convert.ToString(val));
					if(StoreLocal)
					{
						xml.SaveSetting(row.Properties.FieldName,Convert.ToString(val));
					}
					else
					{
						db.SaveSetting(row.Properties.FieldName,Convert.ToString(val));
					}
					row=VGridControlValidated.GetNext(row);
				}
			}
		}

		private void LoadPreferences()
		{
			BaseRow row=VGridControlValidated.GetFirst();
			while(row!=null)
			{
				if(row.GetType().ToString()!="DevExpress.XtraVerticalGrid.Rows.EditorRow")
				{
					row=VGridControlValidated.GetNext(row);
					continue;
				}
				object val;
				if(StoreLocal)
				{
					val=xml.GetSetting(row.Properties.FieldName,Convert.ToString(Fields[row.Properties.FieldName].Default));
				}
				else
				{
					val=db.GetSetting(row.Properties.FieldName,Convert.ToString(Fields[row.Properties.FieldName].Default));
				}
				if(row.Properties.UnboundType.ToString()=="Boolean")
				{
					val=(Convert.ToString(val).ToLower()=="true")?true:false;
				}
				VGridControlValidated.SetCellValue(row,0,val);
				row=VGridControlValidated.GetNext(row);
			}
		}


	}
}
