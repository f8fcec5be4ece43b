// Stand-in for DevExpress (DevExpress.XtraVerticalGrid.Events, DevExpress.Data): the vertical grid's event arguments.
using System;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraVerticalGrid.Rows;

namespace DevExpress.Data
{
    public enum UnboundColumnType { Bound, Integer, Decimal, DateTime, String, Boolean, Object }
}

namespace DevExpress.XtraVerticalGrid.Events
{
    public class CellValueChangedEventArgs : EventArgs
    {
        public CellValueChangedEventArgs(int recordIndex) { RecordIndex = recordIndex; }
        public int RecordIndex { get; }
    }
    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);

    public class FocusedRowChangedEventArgs : EventArgs
    {
        public FocusedRowChangedEventArgs(BaseRow row) { Row = row; }
        public BaseRow Row { get; }
    }
    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);

    public class IndexChangedEventArgs : EventArgs
    {
    }
    public delegate void IndexChangedEventHandler(object sender, IndexChangedEventArgs e);

    public class RecordIndexEventArgs : EventArgs
    {
        public RecordIndexEventArgs(int recordIndex) { RecordIndex = recordIndex; }
        public int RecordIndex { get; }
    }
    public delegate void RecordIndexEventHandler(object sender, RecordIndexEventArgs e);

    public class RecordObjectEventArgs : EventArgs
    {
    }
    public delegate void RecordObjectEventHandler(object sender, RecordObjectEventArgs e);

    public class ValidateRecordEventArgs : EventArgs
    {
        public ValidateRecordEventArgs(int recordIndex) { RecordIndex = recordIndex; }
        public int RecordIndex { get; }
        public bool Valid { get; set; } = true;
        public string ErrorText { get; set; }
    }
    public delegate void ValidateRecordEventHandler(object sender, ValidateRecordEventArgs e);

    public class InvalidRecordExceptionEventArgs : EventArgs
    {
        public InvalidRecordExceptionEventArgs(string errorText, int recordIndex) { ErrorText = errorText; RecordIndex = recordIndex; }
        public string ErrorText { get; set; }
        public int RecordIndex { get; }
        public ExceptionMode ExceptionMode { get; set; } = ExceptionMode.DisplayError;
    }
    public delegate void InvalidRecordExceptionEventHandler(object sender, InvalidRecordExceptionEventArgs e);
}
