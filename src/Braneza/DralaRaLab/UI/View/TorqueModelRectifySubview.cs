using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using Braneza.DralaRaLab.UI.Presenter;

namespace Braneza.DralaRaLab.UI.View
{
    /// <summary>
    /// The data panel of the torque model rectify page: one row per axis with the rectify
    /// coefficient (edited with a spin box within the rules' range and step) and the last learn
    /// result (read only).
    /// </summary>
    public class TorqueModelRectifySubview : XtraUserControl
    {
        private readonly GridControl gridControl = new GridControl();
        private readonly GridView gridView = new GridView();

        public TorqueModelRectifySubview()
        {
            ((System.ComponentModel.ISupportInitialize)gridControl).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridView).BeginInit();
            gridControl.Dock = DockStyle.Fill;
            gridControl.MainView = gridView;
            gridControl.ViewCollection.Add(gridView);
            gridView.GridControl = gridControl;
            gridView.OptionsView.ShowGroupPanel = false;
            gridView.OptionsCustomization.AllowSort = false;
            ((System.ComponentModel.ISupportInitialize)gridControl).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridView).EndInit();
            Controls.Add(gridControl);
            Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Shows the presenter's coefficient table.
        /// </summary>
        public void Initial(TorqueModelRectifyPresenter presenter)
        {
            gridControl.DataSource = presenter.RectifyDatatable;
            gridView.Columns[TorqueModelRectifyDataStr.ParaName].OptionsColumn.AllowEdit = false;
            gridView.Columns[TorqueModelRectifyDataStr.LearnResult].OptionsColumn.AllowEdit = false;

            var spin = new RepositoryItemSpinEdit();
            spin.MinValue = (decimal)TorqueModelRectifyRules.RectifyMinValue;
            spin.MaxValue = (decimal)TorqueModelRectifyRules.RectifyMaxValue;
            spin.Increment = (decimal)TorqueModelRectifyRules.RectifyStep;
            gridControl.RepositoryItems.Add(spin);
            gridView.Columns[TorqueModelRectifyDataStr.RectifyPara].ColumnEdit = spin;
        }
    }
}
