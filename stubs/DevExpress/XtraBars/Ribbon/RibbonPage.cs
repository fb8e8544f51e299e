// Stand-in for DevExpress.XtraBars.Ribbon.RibbonPage (DevExpress WinForms): a tab of the ribbon. Drawn as a TabPage
// of the ribbon's TabControl holding one ToolStrip with the links of all visible groups.
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraBars.Ribbon
{
    public class RibbonPage : Component
    {
        private bool visible = true;
        private string text = "";

        public RibbonPage()
        {
            Groups = new RibbonPageGroupCollection(this);
            TabPage = new TabPage { Padding = new Padding(0) };
            Strip = new ToolStrip { Dock = DockStyle.Fill, GripStyle = ToolStripGripStyle.Hidden, ImageScalingSize = new System.Drawing.Size(32, 32), AutoSize = false };
            TabPage.Controls.Add(Strip);
        }

        public RibbonPage(string text) : this() { Text = text; }

        public string Name { get => TabPage.Name; set => TabPage.Name = value; }
        public string Text { get => text; set { text = value ?? ""; TabPage.Text = text; } }
        public RibbonPageGroupCollection Groups { get; }
        public RibbonControl Ribbon { get; internal set; }

        public bool Visible
        {
            get => visible;
            set { visible = value; Ribbon?.RefreshPages(); }
        }

        public RibbonPageGroup GetGroupByName(string name) => Groups.GetGroupByName(name);

        internal TabPage TabPage { get; }
        internal ToolStrip Strip { get; }

        internal void SetRibbon(RibbonControl ribbon)
        {
            Ribbon = ribbon;
            foreach (RibbonPageGroup g in Groups) g.SetRibbon(ribbon);
            Rebuild();
        }

        /// <summary>Lays the links of the visible groups onto the page's strip.</summary>
        internal void Rebuild()
        {
            Strip.SuspendLayout();
            Strip.Items.Clear();
            foreach (RibbonPageGroup g in Groups.Where(x => x.Visible))
            {
                if (Strip.Items.Count > 0) Strip.Items.Add(new ToolStripSeparator());
                foreach (BarItemLink link in g.ItemLinks)
                {
                    Strip.Items.Add(link.GetToolStripItem(false, true, false));
                }
            }
            Strip.ResumeLayout();
        }
    }
}
