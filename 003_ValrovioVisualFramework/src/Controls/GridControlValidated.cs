using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Text.RegularExpressions;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Valrovio.Domain.Collections;

namespace Valrovio.VisualFramework.Controls
{
	/// <summary>
	/// Table-view sibling of VGridControlValidated: its first view takes captions, formats and
	/// read-only flags from Fields, validates cells and rows against the fields' patterns and
	/// fills field defaults into new rows.
	/// </summary>
	public class GridControlValidated : DevExpress.XtraGrid.GridControl
	{
		/// <summary>
		/// Runs after the defaults are set for the fields on a new row.
		/// </summary>
		[Category("Valrovio Customizations"), Description("Runs after the defaults are set for the grid fields on a new row.")]
		public event InitNewRowEventHandler InitiateNewRow;

		private FieldCollection m_fields = new FieldCollection();

		public FieldCollection Fields
		{
			get { return m_fields; }
			set { m_fields = value; }
		}

		private GridView View
		{
			get { return (GridView)this.Views[0]; }
		}

		public void SetFieldProperties()
		{
			GridColumn c;
			foreach ( string s in this.Fields.Keys )
			{
				c = View.Columns.ColumnByFieldName(s);

				Debug.Assert(c != null, "Field Name: " + s);

				c.Caption = Fields[s].Caption;
				c.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
				c.DisplayFormat.FormatString = Fields[s].DisplayFormat;
				c.OptionsColumn.ReadOnly = Fields[s].ReadOnly;
			}
		}

		public void InitializeEvents()
		{
			View.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(this.View_ValidatingEditor);
			View.ValidateRow += new ValidateRowEventHandler(this.View_ValidateRow);
			View.InitNewRow += new InitNewRowEventHandler(this.View_InitNewRow);
		}

		private void View_InitNewRow(object sender, InitNewRowEventArgs e)
		{
			// Set any fields that have defaults specified
			foreach ( string s in this.Fields.Keys )
				View.SetRowCellValue(e.RowHandle, View.Columns.ColumnByFieldName(s), Fields[s].Default);

			if ( InitiateNewRow != null )
				InitiateNewRow(sender, e); // the view, as frmUser reads it
		}

		private void View_ValidateRow(object sender, ValidateRowEventArgs e)
		{
			GridColumn c;
			foreach ( string s in this.Fields.Keys )
			{
				c = View.Columns.ColumnByFieldName(s);
				if ( !new Regex(Fields[s].ValidationRegex).IsMatch(Convert.ToString(View.GetRowCellValue(e.RowHandle, c))) )
				{
					e.Valid = false;
					View.SetColumnError(c, Fields[s].ValidationErrorText);
					e.ErrorText = "Some fields are either missing or invalid.";
				}
			}
		}

		private void View_ValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
		{
			string fieldName = View.FocusedColumn.FieldName;
			if ( Fields.ContainsField(fieldName) && !new Regex(Fields[fieldName].ValidationRegex).IsMatch(Convert.ToString(e.Value)) )
			{
				e.ErrorText = Fields[fieldName].ValidationErrorText;
				e.Valid = false;
			}
		}
	}
}
