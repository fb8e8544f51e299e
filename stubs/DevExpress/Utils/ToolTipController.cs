// Stand-in for DevExpress.Utils.ToolTipController (DevExpress WinForms): shows tool tips for the controls whose
// ToolTipController property is this controller. On mouse moves over such a control it raises GetActiveObjectInfo
// with the control and the mouse position; when a handler sets Info, Info.Text is shown in a WinForms ToolTip.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public class ToolTipController : Component
    {
        private readonly ToolTip toolTip = new ToolTip { ShowAlways = true };
        private MouseMoveFilter filter;
        private Control shownOn;
        private object shownObject;
        private Point lastPosition;

        public ToolTipController() { }

        public ToolTipController(IContainer container) { container?.Add(this); }

        public int InitialDelay { get => toolTip.InitialDelay; set => toolTip.InitialDelay = value; }
        public int AutoPopDelay { get => toolTip.AutoPopDelay; set => toolTip.AutoPopDelay = value; }

        private ToolTipControllerGetActiveObjectInfoEventHandler getActiveObjectInfo;

        public event ToolTipControllerGetActiveObjectInfoEventHandler GetActiveObjectInfo
        {
            add
            {
                getActiveObjectInfo += value;
                if (filter == null) { filter = new MouseMoveFilter(this); Application.AddMessageFilter(filter); }
            }
            remove { getActiveObjectInfo -= value; }
        }

        /// <summary>Asks GetActiveObjectInfo about a point of a control and shows or hides the tool tip.</summary>
        public void ShowFor(Control control, Point clientPoint)
        {
            if (control == null || clientPoint == lastPosition && control == shownOn) return;
            lastPosition = clientPoint;
            var e = new ToolTipControllerGetActiveObjectInfoEventArgs(control, null, null, clientPoint);
            getActiveObjectInfo?.Invoke(this, e);
            if (e.Info == null || string.IsNullOrEmpty(e.Info.Text))
            {
                HideHint();
                return;
            }
            if (shownOn == control && Equals(shownObject, e.Info.Object ?? e.Info.Text)) return;
            shownOn = control;
            shownObject = e.Info.Object ?? e.Info.Text;
            toolTip.ToolTipTitle = e.Info.Title ?? "";
            toolTip.Show(e.Info.Text, control, clientPoint.X + 12, clientPoint.Y + 18);
        }

        public void HideHint()
        {
            if (shownOn != null && !shownOn.IsDisposed) toolTip.Hide(shownOn);
            shownOn = null;
            shownObject = null;
        }

        /// <summary>The control under a window handle whose ToolTipController property is this controller.</summary>
        private Control FindOwner(IntPtr handle)
        {
            for (Control c = Control.FromChildHandle(handle); c != null; c = c.Parent)
            {
                PropertyInfo p = c.GetType().GetProperty("ToolTipController", BindingFlags.Public | BindingFlags.Instance);
                if (p != null && p.PropertyType == typeof(ToolTipController) && ReferenceEquals(p.GetValue(c), this)) return c;
            }
            return null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (filter != null) Application.RemoveMessageFilter(filter);
                filter = null;
                toolTip.Dispose();
            }
            base.Dispose(disposing);
        }

        private sealed class MouseMoveFilter : IMessageFilter
        {
            private const int WM_MOUSEMOVE = 0x0200, WM_MOUSELEAVE = 0x02A3;
            private readonly ToolTipController owner;

            internal MouseMoveFilter(ToolTipController owner) { this.owner = owner; }

            public bool PreFilterMessage(ref Message m)
            {
                if (m.Msg != WM_MOUSEMOVE && m.Msg != WM_MOUSELEAVE) return false;
                Control target = owner.FindOwner(m.HWnd);
                if (target == null || m.Msg == WM_MOUSELEAVE)
                {
                    if (owner.shownOn != null && (target == null || target == owner.shownOn)) owner.HideHint();
                    return false;
                }
                owner.ShowFor(target, target.PointToClient(Control.MousePosition));
                return false;
            }
        }
    }
}
