// Stand-in for DevExpress.XtraTreeList.Nodes.TreeListNode (DevExpress WinForms): a node of a tree list. It holds
// one value per column (or reads them from its data-source record when the tree is bound), its children, its
// check and expand state; the tree list shows it as a TreeView node.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Columns;

namespace DevExpress.XtraTreeList.Nodes
{
    public class TreeListNode
    {
        private readonly Dictionary<string, object> values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
        private CheckState checkState;
        private bool expanded;
        private bool visible = true;

        public TreeListNode(int id, TreeListNodes owner)
        {
            Id = id;
            Owner = owner;
            Nodes = new TreeListNodes(owner?.TreeList, this);
        }

        /// <summary>The node's id: its record index when bound, else a running number.</summary>
        public int Id { get; internal set; }
        public TreeListNodes Owner { get; internal set; }
        public TreeList TreeList => Owner?.TreeList;
        public TreeListNodes Nodes { get; }
        public TreeListNode ParentNode => Owner?.ParentNode;
        public object Tag { get; set; }
        public int ImageIndex { get; set; } = -1;
        public int SelectImageIndex { get; set; } = -1;

        /// <summary>The bound record (DataRowView, DataRow or list item), or null for unbound nodes.</summary>
        internal object Record { get; set; }
        /// <summary>The TreeView node that shows this node.</summary>
        internal TreeNode ViewNode { get; set; }

        public int Level => ParentNode == null ? 0 : ParentNode.Level + 1;
        public bool HasChildren => Nodes.Count > 0;
        public TreeListNode FirstNode => Nodes.FirstNode;

        public TreeListNode PrevNode
        {
            get { int i = Owner?.IndexOf(this) ?? -1; return i > 0 ? Owner[i - 1] : null; }
        }

        public TreeListNode NextNode
        {
            get { int i = Owner?.IndexOf(this) ?? -1; return i >= 0 && i + 1 < Owner.Count ? Owner[i + 1] : null; }
        }

        public TreeListNode NextVisibleNode => TreeList?.NextVisible(this);

        public bool Expanded
        {
            get => expanded;
            set
            {
                if (expanded == value) return;
                expanded = value;
                TreeList?.OnNodeExpandedSet(this);
            }
        }

        public void Expand() => Expanded = true;
        public void Collapse() => Expanded = false;
        public void ExpandAll()
        {
            Expanded = true;
            foreach (TreeListNode n in Nodes) n.ExpandAll();
        }

        public bool Visible
        {
            get => visible;
            set { visible = value; TreeList?.OnNodeChanged(this, true); }
        }

        public bool Selected
        {
            get => TreeList != null && TreeList.FocusedNode == this;
            set { if (value && TreeList != null) TreeList.FocusedNode = this; }
        }

        public CheckState CheckState
        {
            get => checkState;
            set
            {
                if (checkState == value) return;
                checkState = value;
                TreeList?.OnNodeChanged(this, false);
            }
        }

        public bool Checked
        {
            get => checkState == CheckState.Checked;
            set => CheckState = value ? CheckState.Checked : CheckState.Unchecked;
        }

        public object this[object columnId]
        {
            get => GetValue(columnId);
            set => SetValue(columnId, value);
        }

        private string FieldOf(object columnId)
        {
            switch (columnId)
            {
                case TreeListColumn c: return c.FieldName;
                case int i: return TreeList != null && i >= 0 && i < TreeList.Columns.Count ? TreeList.Columns[i].FieldName : i.ToString();
                default:
                    string s = Convert.ToString(columnId);
                    TreeListColumn byName = TreeList?.Columns.ColumnByName(s);
                    return byName != null && TreeList.Columns.ColumnByFieldName(s) == null ? byName.FieldName : s;
            }
        }

        /// <summary>The value of a column (given as column, column index, field name or column name).</summary>
        public object GetValue(object columnId)
        {
            string field = FieldOf(columnId);
            if (field == null) return null;
            if (Record != null) return ReadRecord(Record, field);
            return values.TryGetValue(field, out object v) ? v : null;
        }

        public void SetValue(object columnId, object value)
        {
            string field = FieldOf(columnId);
            if (field == null) return;
            if (Record != null) WriteRecord(Record, field, value);
            else values[field] = value;
            TreeList?.OnNodeChanged(this, false);
        }

        public string GetDisplayText(object columnId)
        {
            TreeListColumn col = columnId as TreeListColumn ?? (TreeList == null ? null
                : columnId is int i ? (i >= 0 && i < TreeList.Columns.Count ? TreeList.Columns[i] : null)
                : TreeList.Columns[Convert.ToString(columnId)]);
            object v = GetValue(columnId);
            return col != null ? col.Format.GetDisplayText(v) : (v == null || v is DBNull ? "" : v.ToString());
        }

        internal static object ReadRecord(object record, string field)
        {
            switch (record)
            {
                case DataRowView drv:
                    return drv.Row.RowState != DataRowState.Deleted && drv.Row.RowState != DataRowState.Detached
                        && drv.Row.Table.Columns.Contains(field) ? drv[field] : null;
                case DataRow row:
                    return row.RowState != DataRowState.Deleted && row.RowState != DataRowState.Detached
                        && row.Table.Columns.Contains(field) ? row[field] : null;
                default:
                    return TypeDescriptor.GetProperties(record).Find(field, true)?.GetValue(record);
            }
        }

        internal static void WriteRecord(object record, string field, object value)
        {
            switch (record)
            {
                case DataRowView drv:
                    drv.Row[field] = value ?? DBNull.Value;
                    break;
                case DataRow row:
                    row[field] = value ?? DBNull.Value;
                    break;
                default:
                    PropertyDescriptor p = TypeDescriptor.GetProperties(record).Find(field, true);
                    if (p == null || p.IsReadOnly) return;
                    if (value != null && !p.PropertyType.IsInstanceOfType(value))
                    {
                        Type t = Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType;
                        value = value is DBNull ? null : t.IsEnum ? Enum.Parse(t, value.ToString()) : Convert.ChangeType(value, t);
                    }
                    p.SetValue(record, value);
                    break;
            }
        }

        internal void SetValues(object[] nodeValues)
        {
            if (nodeValues == null) return;
            for (int i = 0; i < nodeValues.Length; i++)
            {
                string field = TreeList != null && i < TreeList.Columns.Count ? TreeList.Columns[i].FieldName : i.ToString();
                values[field] = nodeValues[i];
            }
        }

        public override string ToString() => TreeList != null ? TreeList.GetNodeText(this) : Id.ToString();
    }
}
