// Stand-in for DevExpress.XtraBars.Ribbon.RecentItemControl (DevExpress WinForms): a backstage page with a title, a
// main panel of items on the left and a content panel on the right (the selected tab item's panel, else the default
// content panel).
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraBars.Ribbon
{
    public class RecentItemControl : Panel, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() => SelectedTab = selectedTab; // its panel may have been set after it was selected

        private readonly Label titleLabel;
        private readonly Panel contentArea;
        private RecentStackPanel mainPanel, defaultContentPanel;
        private RecentTabItem selectedTab;

        public RecentItemControl()
        {
            contentArea = new Panel { Dock = DockStyle.Fill };
            titleLabel = new Label { Dock = DockStyle.Top, Height = 48, Font = new Font(Control.DefaultFont.FontFamily, 18f), TextAlign = ContentAlignment.MiddleLeft };
            Controls.Add(contentArea);
            Controls.Add(titleLabel);
        }

        public string Title { get => titleLabel.Text; set => titleLabel.Text = value; }
        public new BorderStyles BorderStyle { get; set; }

        public RecentStackPanel MainPanel
        {
            get => mainPanel;
            set
            {
                if (mainPanel != null) Controls.Remove(mainPanel);
                mainPanel = value;
                if (value == null) return;
                value.OwnerControl = this;
                value.Dock = DockStyle.Left;
                value.Width = 360;
                Controls.Add(value);
                contentArea.BringToFront();
                ShowContent();
            }
        }

        public RecentStackPanel DefaultContentPanel
        {
            get => defaultContentPanel;
            set { defaultContentPanel = value; if (value != null) value.OwnerControl = this; ShowContent(); }
        }

        public RecentTabItem SelectedTab
        {
            get => selectedTab;
            set
            {
                selectedTab = value;
                if (value?.TabPanel != null) value.TabPanel.OwnerControl = this;
                ShowContent();
            }
        }

        private void ShowContent()
        {
            RecentStackPanel show = selectedTab?.TabPanel ?? defaultContentPanel;
            contentArea.SuspendLayout();
            foreach (Control c in contentArea.Controls) if (c != show) c.Visible = false;
            if (show != null)
            {
                if (show.Parent != contentArea)
                {
                    show.Parent?.Controls.Remove(show);
                    contentArea.Controls.Add(show);
                }
                show.Dock = DockStyle.Fill;
                show.Visible = true;
            }
            contentArea.ResumeLayout();
        }
    }
}
