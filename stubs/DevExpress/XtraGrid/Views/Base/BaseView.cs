// Stand-in for DevExpress.XtraGrid.Views.Base.BaseView (DevExpress WinForms): the abstract view that a
// GridControl shows. Holds the link to its grid; the derived views drive the grid's DataGridView.
using System.ComponentModel;

namespace DevExpress.XtraGrid.Views.Base
{
    public abstract class BaseView : Component, ISupportInitialize
    {
        private GridControl gridControl;
        private int updateCount;

        public string Name { get; set; }

        /// <summary>The grid that shows this view.</summary>
        public GridControl GridControl
        {
            get => gridControl;
            set
            {
                if (gridControl == value) return;
                gridControl = value;
                if (value != null && !value.ViewCollection.Contains(this)) value.ViewCollection.Add(this);
            }
        }

        /// <summary>The data the view shows: the grid's data source's list (a table's default DataView, as DevExpress gives it).</summary>
        public object DataSource => gridControl?.DataSource == null ? null : System.Windows.Forms.ListBindingHelper.GetList(gridControl.DataSource, gridControl.DataMember ?? "");

        internal bool IsUpdateLocked => updateCount > 0;

        public void BeginUpdate() => updateCount++;

        public void EndUpdate()
        {
            if (updateCount > 0 && --updateCount == 0) RefreshData();
        }

        public virtual void RefreshData() { }

        /// <summary>Called when the grid makes this its main view.</summary>
        internal protected virtual void Attach(GridControl grid) { GridControl = grid; }

        /// <summary>Called when the grid shows another view.</summary>
        internal protected virtual void Detach() { }

        /// <summary>Called when the grid's data source changed.</summary>
        internal protected virtual void OnDataSourceChanged() { }

        public virtual void BeginInit() { }
        public virtual void EndInit() { }
    }
}
