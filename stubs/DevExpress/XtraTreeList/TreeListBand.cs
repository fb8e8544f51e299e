// Stand-in for DevExpress.XtraTreeList.TreeListBand (DevExpress WinForms): a header band over tree list
// columns. Kept as data (caption + columns); the TreeView shows no headers.
using System.Collections.ObjectModel;
using DevExpress.XtraTreeList.Columns;

namespace DevExpress.XtraTreeList
{
    public class TreeListBand
    {
        public string Caption { get; set; } = "";
        public string Name { get; set; }
        public int Width { get; set; } = 75;
        public bool Visible { get; set; } = true;
        public Collection<TreeListColumn> Columns { get; } = new Collection<TreeListColumn>();
    }

    /// <summary>The bands of a tree list.</summary>
    public class TreeListBandCollection : Collection<TreeListBand>
    {
        public TreeListBand Add()
        {
            var b = new TreeListBand();
            Add(b);
            return b;
        }
    }
}
