// Stand-in for DevExpress.XtraBars.Ribbon.BackstageViewTabItem (DevExpress WinForms): a page of the backstage view;
// selecting it shows its ContentControl on the right.
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraBars.Ribbon
{
    public class BackstageViewTabItem : BackstageViewItem
    {
        private bool selected;

        public BackstageViewClientControl ContentControl { get; set; }

        public bool Selected
        {
            get => selected;
            set
            {
                if (selected == value) return;
                if (value && Control != null) Control.SelectedTab = this;
                else { selected = value; Update(); }
            }
        }

        internal void SetSelected(bool value) { selected = value; Update(); }

        internal override void Update()
        {
            base.Update();
            if (Button != null) Button.BackColor = selected ? SystemColors.Highlight : SystemColors.Control;
            if (Button != null) Button.ForeColor = selected ? SystemColors.HighlightText : SystemColors.ControlText;
        }

        internal override Control CreateButton()
        {
            var b = new Button { FlatStyle = FlatStyle.Flat, TextAlign = ContentAlignment.MiddleLeft, ImageAlign = ContentAlignment.MiddleLeft, TextImageRelation = TextImageRelation.ImageBeforeText, Height = 40, Dock = DockStyle.Top };
            b.FlatAppearance.BorderSize = 0;
            b.Click += (s, e) => { if (Enabled && Control != null) Control.SelectedTab = this; };
            return b;
        }
    }
}
