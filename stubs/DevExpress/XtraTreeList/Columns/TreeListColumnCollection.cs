// Stand-in for DevExpress.XtraTreeList.Columns.TreeListColumnCollection (DevExpress WinForms): the columns of a
// tree list, reachable by index and by field name.
using System;
using System.Collections.ObjectModel;

namespace DevExpress.XtraTreeList.Columns
{
    public class TreeListColumnCollection : Collection<TreeListColumn>
    {
        private readonly TreeList owner;

        public TreeListColumnCollection(TreeList owner) { this.owner = owner; }

        public TreeListColumn this[string fieldName] => ColumnByFieldName(fieldName) ?? ColumnByName(fieldName);

        public TreeListColumn ColumnByFieldName(string fieldName)
        {
            foreach (TreeListColumn c in this)
                if (string.Equals(c.FieldName, fieldName, StringComparison.OrdinalIgnoreCase)) return c;
            return null;
        }

        internal TreeListColumn ColumnByName(string name)
        {
            foreach (TreeListColumn c in this)
                if (c.Name == name) return c;
            return null;
        }

        public TreeListColumn Add()
        {
            var c = new TreeListColumn();
            Add(c);
            return c;
        }

        public void AddRange(TreeListColumn[] columns)
        {
            foreach (TreeListColumn c in columns) Add(c);
        }

        protected override void InsertItem(int index, TreeListColumn item)
        {
            base.InsertItem(index, item);
            item.TreeList = owner;
            owner?.OnColumnsChanged();
        }

        protected override void RemoveItem(int index)
        {
            this[index].TreeList = null;
            base.RemoveItem(index);
            owner?.OnColumnsChanged();
        }

        protected override void ClearItems()
        {
            foreach (TreeListColumn c in this) c.TreeList = null;
            base.ClearItems();
            owner?.OnColumnsChanged();
        }
    }
}
