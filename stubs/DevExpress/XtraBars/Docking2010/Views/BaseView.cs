// Stand-in for DevExpress.XtraBars.Docking2010.Views.BaseView (DevExpress WinForms): the way a DocumentManager shows
// its documents; the host control is placed in the manager's container.
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraBars.Docking2010.Views
{
    public abstract class BaseView : Component, ISupportInitialize
    {
        protected BaseView() { }

        protected BaseView(IContainer container) { container?.Add(this); }

        public DocumentManager Manager { get; internal set; }

        public abstract BaseDocument ActiveDocument { get; }

        /// <summary>The control that shows the documents.</summary>
        internal abstract Control HostControl { get; }

        public void BeginInit() { }
        public void EndInit() { }
    }
}
