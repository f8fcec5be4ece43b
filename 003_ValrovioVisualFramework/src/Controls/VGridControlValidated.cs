/*
 * Vertical grid whose captions, display formats, read-only flags, new-record defaults and regex
 * validation all come from a FieldCollection keyed by grid field name. The constructor wires the
 * grid's own events to handlers. New records get the defaults and then InitiateNewRecord. An
 * edited value is checked against the focused row's pattern, and a whole record is checked field
 * by field with a row error on each failure. SetFieldProperties must run after the rows exist,
 * because it looks each row up by field name.
 */
using System;
using System.Diagnostics;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraVerticalGrid.Rows;
using DevExpress.XtraVerticalGrid.Events;
using Valrovio.Domain.Collections;

namespace Valrovio.VisualFramework.Controls
{
	/// <summary>
	/// Summary description for VGridControlValidated.
	/// </summary>
	public class VGridControlValidated : DevExpress.XtraVerticalGrid.VGridControl
	{
		#region Events Declarations

		/// <summary>
		/// Runs after the defaults are set for the vertical grid fields on a new record.
		/// </summary>
		[Category("Valrovio Customizations"), Description("Runs after the defaults are set for the vertical grid fields on a new record.")]
		public new event RecordIndexEventHandler InitiateNewRecord;

		#endregion

		/// <summary>
		/// Each entry is keyed by a grid field name and supplies Default, Caption, DisplayFormat,
		/// ReadOnly, ValidationRegex and ValidationErrorText; the Fields setter can replace the
		/// whole collection.
		/// </summary>
		private FieldCollection m_fields = new FieldCollection();

		private System.ComponentModel.IContainer components = null;

		public VGridControlValidated()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			
			this.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(this.VGridControlValidated_ValidatingEditor);
			this.ValidateRecord+= new DevExpress.XtraVerticalGrid.Events.ValidateRecordEventHandler(this.VGridControlValidated_ValidateRecord);
			this.InitNewRecord+= new DevExpress.XtraVerticalGrid.Events.RecordIndexEventHandler(this.VGridControlValidated_InitNewRecord);
			this.ShownEditor+= new EventHandler(this.VGridControlValidated_ShownEditor);
			
			this.FocusedRowChanged+=new FocusedRowChangedEventHandler(VGridControlValidated_FocusedRowChanged);

			this.TreeButtonStyle = DevExpress.XtraVerticalGrid.TreeButtonStyle.ExplorerBar;
		}

		private void VGridControlValidated_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
		{
		}

		/// <summary>
		/// Marks each newly shown editor as modified, so its value is handled as an edit when the
		/// editor closes, even if the user typed nothing.
		/// </summary>
		private void VGridControlValidated_ShownEditor(object sender, EventArgs e)
		{
			VGridControlValidated x = (VGridControlValidated)sender;
			x.ActiveEditor.IsModified = true;
		}

		private void VGridControlValidated_InitNewRecord(object sender, DevExpress.XtraVerticalGrid.Events.RecordIndexEventArgs e)
		{
			VGridControlValidated x = (VGridControlValidated)sender;
			object d;

			// Set any fields that have defaults specified
			foreach ( string s in this.Fields.Keys )
			{
				d = (object)Fields[s].Default;
				// The second argument makes the row lookup search nested rows as well, so fields
				// under category rows also get their defaults.
				x.SetCellValue(x.Rows.GetRowByFieldName(s, true), e.RecordIndex, d);
			}

			// Raised only after the defaults are written, so subscribers can override them.
			if ( InitiateNewRecord != null )
				InitiateNewRecord(sender, e);
		}

		public FieldCollection Fields
		{
			get { return m_fields; }
			set { m_fields = value; }
		}

		public void SetFieldProperties()
		{
			BaseRow r;
			foreach ( string s in this.Fields.Keys )
			{
				r = this.GetRowByFieldName(s);

				// The assert only acts in debug builds; in a release build a field with no
				// matching row fails on the next line with a NullReferenceException.
				Debug.Assert(r != null, "Field Name: " + s);

				r.Properties.Caption = Fields[s].Caption;
				// FormatType must be Custom for the FormatString below to be applied as a custom
				// pattern.
				r.Properties.Format.FormatType = DevExpress.Utils.FormatType.Custom;
				r.Properties.Format.FormatString = (string)Fields[s].DisplayFormat;
				r.Properties.ReadOnly = Fields[s].ReadOnly;
			}
		}
		
		private void VGridControlValidated_ValidateRecord(object sender, DevExpress.XtraVerticalGrid.Events.ValidateRecordEventArgs e)
		{
			BaseRow br;
			System.Text.RegularExpressions.Regex r;
			object o;
			string strError;

			foreach ( string s in this.Fields.Keys )
			{
				// Get the row for this field
				br = this.GetRowByFieldName(s);
				// IsMatch finds a match anywhere in the text, so a pattern without ^ and $ accepts
				// any value that merely contains a match.
				r = new System.Text.RegularExpressions.Regex(Fields[s].ValidationRegex);
				// Convert.ToString turns a null cell value into an empty string, so empty cells
				// are tested against the pattern as "".
				o = this.GetCellValue(br, e.RecordIndex);

				// Every failing field gets its own row error, while the record-level ErrorText is
				// one shared summary.
				if ( !r.IsMatch(Convert.ToString(o)) )
				{
					// Validate the field
					strError = Fields[s].ValidationErrorText;

					// Cancel the Valid signal
					e.Valid = false;
					
					// Set the error text
					this.SetRowError(br.Properties, strError);

					// Set the overall Error Text
					e.ErrorText = "Some fields are either missing or invalid.";
				}
			}
		}

		private void VGridControlValidated_ValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
		{
			VGridControlValidated _c = (VGridControlValidated)sender;

			// Only fields listed in the collection are checked; the edits of other rows always
			// pass here.
			if ( Fields.ContainsField(_c.FocusedRow.Properties.FieldName) )
			{
				System.Text.RegularExpressions.Regex r = 
					new System.Text.RegularExpressions.Regex(Fields[_c.FocusedRow.Properties.FieldName].ValidationRegex);

				if ( !r.IsMatch(Convert.ToString(e.Value)) )
				{
					e.ErrorText = Fields[_c.FocusedRow.Properties.FieldName].ValidationErrorText;
					e.Valid = false;
				}
			}
		}
		#region Component Designer generated code
		
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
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

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}

		#endregion
	}
}
