// Stand-in for DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventArgs and its handler (DevExpress WinForms):
// the control and mouse position a tool tip is asked for; the handler sets Info to show one.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public delegate void ToolTipControllerGetActiveObjectInfoEventHandler(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e);

    public class ToolTipControllerGetActiveObjectInfoEventArgs : EventArgs
    {
        public ToolTipControllerGetActiveObjectInfoEventArgs(Control selectedControl, object selectedObject, ToolTipControlInfo info, Point controlMousePosition)
        {
            SelectedControl = selectedControl;
            SelectedObject = selectedObject;
            Info = info;
            ControlMousePosition = controlMousePosition;
        }

        public Control SelectedControl { get; }
        public object SelectedObject { get; }
        public Point ControlMousePosition { get; }
        public ToolTipControlInfo Info { get; set; }
    }
}
