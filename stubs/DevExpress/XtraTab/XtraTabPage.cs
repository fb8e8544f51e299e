// Stand-in for DevExpress.XtraTab.XtraTabPage (DevExpress WinForms): a page of an XtraTabControl (a WinForms TabPage).
// PageVisible hides the page by taking it out of the control's visible tabs while it stays in TabPages.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraTab
{
    public class XtraTabPage : TabPage
    {
        private bool pageVisible = true;
        private DefaultBoolean showCloseButton = DefaultBoolean.Default;

        public XtraTabPage()
        {
            Appearance = new PageAppearance();
            Appearance.PageClient.Changed += (s, e) => { if (Appearance.PageClient.Options.UseBackColor) BackColor = Appearance.PageClient.BackColor; };
            Appearance.Changed += (s, e) => TabControl?.Invalidate();
        }

        public XtraTabPage(string text) : this() { Text = text; }

        public new PageAppearance Appearance { get; }
        public XtraTabPageImageOptions ImageOptions { get; } = new XtraTabPageImageOptions();

        /// <summary>The control that holds the page.</summary>
        public XtraTabControl TabControl { get; internal set; }

        public bool PageVisible
        {
            get => pageVisible;
            set
            {
                if (pageVisible == value) return;
                pageVisible = value;
                TabControl?.RefreshVisiblePages();
            }
        }

        public bool PageEnabled { get => Enabled; set => Enabled = value; }

        public DefaultBoolean ShowCloseButton
        {
            get => showCloseButton;
            set { showCloseButton = value; TabControl?.UpdateDrawMode(); }
        }

        public override string Text
        {
            get => base.Text;
            set { base.Text = value; TabControl?.Invalidate(); }
        }
    }

    /// <summary>Stand-in for DevExpress.XtraTab.XtraTabPageImageOptions: the header image of a page.</summary>
    public class XtraTabPageImageOptions
    {
        public Image Image { get; set; }
    }
}
