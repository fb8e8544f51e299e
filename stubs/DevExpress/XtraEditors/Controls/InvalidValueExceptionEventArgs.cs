// Stand-in for DevExpress.XtraEditors.Controls.InvalidValueExceptionEventArgs / InvalidValueExceptionEventHandler
// (DevExpress WinForms): raised when an editor rejects what was entered; the handler sets the message and what
// the editor does next (ExceptionMode).
using System;

namespace DevExpress.XtraEditors.Controls
{
    public class InvalidValueExceptionEventArgs : EventArgs
    {
        public InvalidValueExceptionEventArgs(string errorText, object value)
        {
            ErrorText = errorText;
            Value = value;
            ExceptionMode = ExceptionMode.DisplayError;
        }

        public string ErrorText { get; set; }
        public object Value { get; }
        public ExceptionMode ExceptionMode { get; set; }
    }

    public delegate void InvalidValueExceptionEventHandler(object sender, InvalidValueExceptionEventArgs e);
}
