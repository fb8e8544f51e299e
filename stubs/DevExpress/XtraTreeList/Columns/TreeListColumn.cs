// Stand-in for DevExpress.XtraTreeList.Columns.TreeListColumn (DevExpress WinForms): a column of a tree list,
// bound to a field of the data source by FieldName.
using System.ComponentModel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraTreeList.Columns
{
    public class TreeListColumn : Component
    {
        private bool visible;
        private int visibleIndex = -1;
        private string caption;

        public TreeListColumn()
        {
            OptionsColumn = new TreeListOptionsColumn();
            AppearanceCell = new AppearanceObject();
            AppearanceHeader = new AppearanceObject();
            Format = new FormatInfo();
        }

        public TreeList TreeList { get; internal set; }
        public string Name { get; set; }
        public string FieldName { get; set; } = "";
        public string Caption { get => caption ?? FieldName; set { caption = value; TreeList?.OnColumnsChanged(); } }
        public string GetCaption() => Caption;
        public int Width { get; set; } = 75;
        public int MinWidth { get; set; } = 20;
        public int MaxWidth { get; set; }
        public string ToolTip { get; set; }
        public RepositoryItem ColumnEdit { get; set; }
        public TreeListOptionsColumn OptionsColumn { get; }
        public AppearanceObject AppearanceCell { get; }
        public AppearanceObject AppearanceHeader { get; }
        public FormatInfo Format { get; }

        public bool Visible
        {
            get => visible;
            set
            {
                if (visible == value) return;
                visible = value;
                visibleIndex = value ? (visibleIndex < 0 ? int.MaxValue / 2 : visibleIndex) : -1;
                TreeList?.OnColumnsChanged();
            }
        }

        public int VisibleIndex
        {
            get => visibleIndex;
            set
            {
                visibleIndex = value < 0 ? -1 : value;
                visible = visibleIndex >= 0;
                TreeList?.OnColumnsChanged();
            }
        }

        public bool ReadOnly => !OptionsColumn.AllowEdit || OptionsColumn.ReadOnly;

        public override string ToString() => Caption;
    }

    /// <summary>Per-column behaviour flags of a tree list column.</summary>
    public class TreeListOptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        public bool AllowFocus { get; set; } = true;
        public bool AllowMove { get; set; } = true;
        public bool AllowSize { get; set; } = true;
        public bool AllowSort { get; set; } = true;
        public bool ReadOnly { get; set; }
        public bool FixedWidth { get; set; }
    }
}
