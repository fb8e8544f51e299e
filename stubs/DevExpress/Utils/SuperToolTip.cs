// Stand-in for DevExpress.Utils.SuperToolTip (DevExpress WinForms): a tool tip made of a title and text items.
using System.Collections.Generic;
using System.Linq;

namespace DevExpress.Utils
{
    public class SuperToolTip
    {
        public List<ToolTipItem> Items { get; set; } = new List<ToolTipItem>();

        /// <summary>The tool tip flattened to plain text, one item a line.</summary>
        public override string ToString() => string.Join("\n", Items.Where(i => i != null && !string.IsNullOrEmpty(i.Text)).Select(i => i.Text));
    }
}
