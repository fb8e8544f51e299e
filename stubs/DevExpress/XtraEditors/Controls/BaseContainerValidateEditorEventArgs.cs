// Stand-in for DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs / ...EventHandler
// (DevExpress WinForms): a container (grid, tree) asks whether the value in its in-place editor is valid.
using System;

namespace DevExpress.XtraEditors.Controls
{
    public class BaseContainerValidateEditorEventArgs : EventArgs
    {
        public BaseContainerValidateEditorEventArgs(object value)
        {
            Value = value;
            Valid = true;
        }

        public object Value { get; set; }
        public bool Valid { get; set; }
        public string ErrorText { get; set; }
    }

    public delegate void BaseContainerValidateEditorEventHandler(object sender, BaseContainerValidateEditorEventArgs e);
}
