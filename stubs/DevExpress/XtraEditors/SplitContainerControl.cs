// Stand-in for DevExpress.XtraEditors.SplitContainerControl (DevExpress WinForms): two panels with a movable
// splitter, over a WinForms SplitContainer. Panel1/Panel2 are SplitGroupPanels filling the two halves (designers
// cast them to ISupportInitialize); SplitterPosition is the splitter distance, Horizontal the side-by-side layout.
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    public class SplitContainerControl : SplitContainer, ISupportInitialize
    {
        public SplitContainerControl()
        {
            Panel1 = new SplitGroupPanel { Dock = DockStyle.Fill };
            Panel2 = new SplitGroupPanel { Dock = DockStyle.Fill };
            base.Panel1.Controls.Add(Panel1);
            base.Panel2.Controls.Add(Panel2);
        }

        public new SplitGroupPanel Panel1 { get; }
        public new SplitGroupPanel Panel2 { get; }

        public int SplitterPosition
        {
            get => SplitterDistance;
            set { if (value > 0) SplitterDistance = value; }
        }

        /// <summary>True (default): the panels sit side by side; false: one above the other.</summary>
        public bool Horizontal
        {
            get => Orientation == Orientation.Vertical;
            set => Orientation = value ? Orientation.Vertical : Orientation.Horizontal;
        }

        public void BeginInit() { }

        public void EndInit() { }
    }

    /// <summary>Stand-in for DevExpress.XtraEditors.SplitGroupPanel: one of the two panels of a SplitContainerControl.</summary>
    public class SplitGroupPanel : Panel, ISupportInitialize
    {
        public void BeginInit() { }

        public void EndInit() { }
    }
}
