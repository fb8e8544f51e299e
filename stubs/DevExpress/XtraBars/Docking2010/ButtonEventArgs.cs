// Stand-in for DevExpress.XtraBars.Docking2010.ButtonEventArgs / ButtonEventHandler (DevExpress WinForms): the header
// button that was clicked.
using System;

namespace DevExpress.XtraBars.Docking2010
{
    public delegate void ButtonEventHandler(object sender, ButtonEventArgs e);

    public class ButtonEventArgs : EventArgs
    {
        public ButtonEventArgs(IButton button) { Button = button; }

        public IButton Button { get; }
    }
}
