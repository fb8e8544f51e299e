// Stand-in for DevExpress.XtraBars.Docking2010.DocumentManager (DevExpress WinForms): shows documents (controls) in
// the client area of a container through its View (a TabbedView: a TabControl filling the container).
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraBars.Docking2010.Views;

namespace DevExpress.XtraBars.Docking2010
{
    public class DocumentManager : Component, ISupportInitialize
    {
        private ContainerControl containerControl;
        private BaseView view;

        public DocumentManager() { }

        public DocumentManager(IContainer container) { container?.Add(this); }

        public object MenuManager { get; set; }
        public ViewCollection ViewCollection { get; } = new ViewCollection();

        public ContainerControl ContainerControl
        {
            get => containerControl;
            set { containerControl = value; AttachView(); }
        }

        public BaseView View
        {
            get => view;
            set
            {
                if (view?.HostControl != null && view.HostControl.Parent == containerControl) containerControl?.Controls.Remove(view.HostControl);
                view = value;
                if (value != null)
                {
                    value.Manager = this;
                    if (!ViewCollection.Contains(value)) ViewCollection.Add(value);
                }
                AttachView();
            }
        }

        /// <summary>Puts the view's host control into the container, filling what the docked controls leave.</summary>
        private void AttachView()
        {
            Control host = view?.HostControl;
            if (host == null || containerControl == null) return;
            host.Dock = DockStyle.Fill;
            if (host.Parent != containerControl) containerControl.Controls.Add(host);
            host.BringToFront();
        }

        public void BeginInit() { }

        public void EndInit() => AttachView();
    }

    /// <summary>Stand-in for DevExpress.XtraBars.Docking2010.Views.ViewCollection: the views of a manager.</summary>
    public class ViewCollection : Collection<BaseView>
    {
        public void AddRange(BaseView[] views)
        {
            if (views == null) return;
            foreach (BaseView v in views) if (v != null && !Contains(v)) Add(v);
        }
    }
}
