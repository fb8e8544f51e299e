// Stand-in for DevExpress.XtraBars.Navigation.NavigationPageBase (DevExpress WinForms): a page of a TabPane (a
// WinForms TabPage); PageVisible takes it out of the visible tabs.
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraBars.Navigation
{
    public abstract class NavigationPageBase : TabPage
    {
        private bool pageVisible = true;

        protected NavigationPageBase()
        {
            Appearance.Changed += (s, e) => { if (Appearance.Options.UseBackColor) BackColor = Appearance.BackColor; };
        }

        public new AppearanceObject Appearance { get; } = new AppearanceObject();
        public string Caption { get => Text; set => Text = value; }
        public TabPane Pane { get; internal set; }

        public bool PageVisible
        {
            get => pageVisible;
            set { pageVisible = value; Pane?.RefreshVisiblePages(); }
        }
    }
}
