// Stand-in for DevExpress.XtraEditors.Controls.ButtonPressedEventArgs / ButtonPressedEventHandler
// (DevExpress WinForms): which button of a button editor was clicked.
using System;

namespace DevExpress.XtraEditors.Controls
{
    public class ButtonPressedEventArgs : EventArgs
    {
        public ButtonPressedEventArgs(EditorButton button) { Button = button; }

        public EditorButton Button { get; }
    }

    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);
}
