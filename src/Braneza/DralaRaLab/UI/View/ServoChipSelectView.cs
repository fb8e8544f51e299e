using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Braneza.DralaRaLab.BLL.Update;

namespace Braneza.DralaRaLab.UI.View
{
    /// <summary>
    /// 伺服芯片勾选：列出烧录文件中的芯片（选中、芯片号、伺服类型、芯片类型），只有“选中”一列可改，
    /// 勾选直接写回传入的表。
    /// </summary>
    public class ServoChipSelectView : XtraUserControl
    {
        private readonly DevExpress.XtraGrid.GridControl gridControl = new DevExpress.XtraGrid.GridControl();
        private readonly DevExpress.XtraGrid.Views.Grid.GridView gridView = new DevExpress.XtraGrid.Views.Grid.GridView();

        public ServoChipSelectView(DataTable chipsInfo)
        {
            ((System.ComponentModel.ISupportInitialize)gridControl).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridView).BeginInit();
            gridControl.Dock = DockStyle.Fill;
            gridControl.MainView = gridView;
            gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView });
            gridView.GridControl = gridControl;
            gridView.OptionsView.ShowGroupPanel = false;
            ((System.ComponentModel.ISupportInitialize)gridControl).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridView).EndInit();
            Controls.Add(gridControl);
            Size = new Size(480, 320);

            gridControl.DataSource = chipsInfo;
            foreach (DevExpress.XtraGrid.Columns.GridColumn column in gridView.Columns)
                column.OptionsColumn.AllowEdit = column.FieldName == ServoChipInfoStr.Selected;
        }
    }
}
