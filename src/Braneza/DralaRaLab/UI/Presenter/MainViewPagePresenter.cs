/*
 * Builds the table of user vision coordinate systems and shows the settings of the selected one.
 * GetDataTable rebuilds a 16-row table with number, edit-flag and update-time columns and marks
 * the row at the controller's CurVisionParaIndex. OnRadioBtnClick moves that mark and the index
 * together, and SetValue copies the selected parameter set into the view. OnViewLoad keeps a fixed
 * order: table first, then the manager's OnLoad, ViewGrid, registration and finally SetValue.
 */
using DevExpress.XtraEditors;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Framework;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using MelraLia;
using System;
using System.Data;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public class MainViewPagePresenter : Presenter<IMainViewPage>, IViewShowRefresh
    {
        /// <summary>
        /// Row count of the table; CurVisionParaIndex must lie in 0 to 15, or marking its row
        /// throws.
        /// </summary>
        public const int MaxUserCorrdCount=16;
        #region 变量
        public Controller Controller { get; set; }
        /// <summary>
        /// Captions are translated once, when the class is first used, and also serve as the
        /// table's column keys.
        /// </summary>
        public static readonly string IndexName = DTOTools.GTR("视觉坐标系编号");
        public static readonly string EditName = DTOTools.GTR("编辑");
        public static readonly string UpdateTimeName = DTOTools.GTR("更新时间");
        public DataTable DataTable = new DataTable();
        #endregion
        public MainViewPagePresenter(IMainViewPage view) : base(view)
        {
        }
        #region 方法

        /// <summary>
        /// 获取数据表
        /// </summary>
        public void GetDataTable()
        {
            // Rows and columns are cleared before the columns are added again, so repeated calls
            // do not fail on duplicate column names.
            DataTable.Rows.Clear();
            DataTable.Columns.Clear();
            DataTable.Columns.Add(IndexName, typeof(int));
            DataTable.Columns.Add(EditName, typeof(bool));
            DataTable.Columns.Add(UpdateTimeName, typeof(DateTime));
            //循环添加
            for (int i = 0; i < MaxUserCorrdCount; i++)
            {
                // Every row gets the same current time, and all edit flags start false before the
                // selected row is marked.
                DataTable.Rows.Add(new object[] { i, false, DateTime.Now });
            }
            DataTable.Rows[Controller.VisionCaliManager.CurVisionParaIndex][EditName] = true;
        }
        public void OnViewLoad(object sender, EventArgs e)
        {
            // The table is filled before ViewGrid is called, and SetValue runs last, after the
            // manager has loaded.
            GetDataTable();
            VisionCaliManager.Instance.OnLoad();
            base.View.ViewGrid();
            IMainViewPresenterService viewShowRefreshService = ServiceLocator.Instance().GetService<IMainViewPresenterService>();
            viewShowRefreshService.AddViewShowRefresh(this);
            SetValue();
        }
        public void OnViewDestroyed(object sender, EventArgs e)
        {
            IMainViewPresenterService viewShowRefreshService = ServiceLocator.Instance().GetService<IMainViewPresenterService>();
            viewShowRefreshService.RemoveViewShowRefresh(this);
        }
        #endregion
       
       
        #region 事件处理
        /// <summary>
        /// 条目被选中
        /// </summary>
        public void OnRadioBtnClick(object sender)
        {
            CheckEdit checkEdit = sender as CheckEdit;
            if (checkEdit == null)
                return;
            // If the clicked box is not checked, every mark is cleared, the focused row is marked
            // and becomes the current set; if it is checked, the focused row stays marked and the
            // index does not change.
            if (!checkEdit.Checked)
            {
                foreach (DataRow item in DataTable.Rows)
                {
                    item[EditName] = false;
                }
                DataTable.Rows[View.FocusedRow][EditName] = true;
                Controller.VisionCaliManager.CurVisionParaIndex = View.FocusedRow;
                SetValue();
            }
            else
            {
                DataTable.Rows[View.FocusedRow][EditName] = true;
            }
        }
        public void SetValue()
        {
            VisionParameter visionParameter = VisionCaliManager.Instance.GetVisionParameterObj();
            // e.g. index 3 shows the translated caption followed by " 3".
            View.CoordValue = string.Format(DTOTools.GTR("视觉坐标系") + " {0}", Controller.VisionCaliManager.CurVisionParaIndex);
            View.CameraInstallWay = visionParameter.CameraStyleName;
            View.CameraName = visionParameter.CameraName;
            View.ErrorParameters = visionParameter.VisionError;
        }
        #endregion

    }

}
