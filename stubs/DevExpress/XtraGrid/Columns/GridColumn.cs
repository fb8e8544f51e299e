// Stand-in for DevExpress.XtraGrid.Columns.GridColumn (DevExpress WinForms): a column of a grid view, bound to a
// field of the data source by FieldName. The view turns each visible column into a DataGridView column.
using System;
using System.ComponentModel;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Columns
{
    public class GridColumn : Component
    {
        private string fieldName = "";
        private string caption;
        private int visibleIndex = -1;
        private bool visible;
        private int width = 75;
        private RepositoryItem columnEdit;
        private ColumnSortOrder sortOrder;
        private int groupIndex = -1;

        public GridColumn()
        {
            OptionsColumn = new OptionsColumn();
            AppearanceCell = new AppearanceObject();
            AppearanceHeader = new AppearanceObject();
            DisplayFormat = new FormatInfo();
        }

        /// <summary>The view the column belongs to.</summary>
        public ColumnView View { get; internal set; }

        public string Name { get; set; }

        public string FieldName
        {
            get => fieldName;
            set { fieldName = value ?? ""; Changed(); }
        }

        public string Caption
        {
            get => caption ?? fieldName;
            set { caption = value; Changed(); }
        }

        public string GetCaption() => Caption;

        public string ToolTip { get; set; }

        /// <summary>Whether the column is shown; showing a hidden column puts it last.</summary>
        public bool Visible
        {
            get => visible;
            set
            {
                if (visible == value) return;
                visible = value;
                if (value && visibleIndex < 0) visibleIndex = View != null ? View.VisibleColumnCount() - 1 : 0;
                if (!value) visibleIndex = -1;
                Changed();
            }
        }

        /// <summary>The display position among the visible columns; -1 hides the column.</summary>
        public int VisibleIndex
        {
            get => visibleIndex;
            set
            {
                visibleIndex = value < 0 ? -1 : value;
                visible = visibleIndex >= 0;
                Changed();
            }
        }

        public int Width
        {
            get => width;
            set { width = value; View?.OnColumnWidthSet(this); }
        }

        public int MinWidth { get; set; } = 20;
        public int MaxWidth { get; set; }
        public FixedStyle Fixed { get; set; }

        public RepositoryItem ColumnEdit
        {
            get => columnEdit;
            set { columnEdit = value; Changed(); }
        }

        public OptionsColumn OptionsColumn { get; }
        public AppearanceObject AppearanceCell { get; }
        public AppearanceObject AppearanceHeader { get; }
        public FormatInfo DisplayFormat { get; }

        /// <summary>True when the user may not edit the column's cells.</summary>
        public bool ReadOnly => !OptionsColumn.AllowEdit || OptionsColumn.ReadOnly;

        public ColumnSortOrder SortOrder
        {
            get => sortOrder;
            set { sortOrder = value; View?.OnColumnSortChanged(this); }
        }

        public int GroupIndex
        {
            get => groupIndex;
            set { groupIndex = value; View?.OnColumnSortChanged(this); }
        }

        /// <summary>Groups the view by this column (the stand-in sorts by it).</summary>
        public void Group() => GroupIndex = 0;

        /// <summary>Sizes the column to its content.</summary>
        public void BestFit()
        {
            if (View != null) Width = View.GetColumnBestWidth(this);
        }

        public int GetBestWidth() => View != null ? View.GetColumnBestWidth(this) : width;

        private void Changed() => View?.OnColumnChanged(this);

        public override string ToString() => Caption;
    }

    /// <summary>Per-column behaviour flags.</summary>
    public class OptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        public bool AllowFocus { get; set; } = true;
        public bool AllowMove { get; set; } = true;
        public bool AllowSize { get; set; } = true;
        public DefaultBoolean AllowSort { get; set; } = DefaultBoolean.Default;
        public bool FixedWidth { get; set; }
        public bool ReadOnly { get; set; }
    }
}
