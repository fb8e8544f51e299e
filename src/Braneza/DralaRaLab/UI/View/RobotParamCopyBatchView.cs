/*
 * Lists the other robot models under the current parameter path that do not yet contain the
 * currently selected parameter, and copies that parameter to the models the user picks. The
 * constructor builds an empty two-column table, binds it to the grid and then scans each model's
 * parameter file on a background task, adding each matching row back on the captured UI context.
 * On confirm, the selected and focused rows give the target names. The shared current parameter
 * node then gets new IDs in place before CommonHelper.CopyBatchRobotParam receives it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Helper;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;

namespace Braneza.DralaRaLab.UI.View
{
    public partial class RobotParamCopyBatchView : DevExpress.XtraEditors.XtraUserControl
    {
        public Controller Controller { get; set; }

        public SynchronizationContext SyncContext { get; private set; }

        public RobotParamCopyBatchView(DocumentInfo param)
        {
            // Direct cast: a non-null Tag of any other type throws here, before the controls are
            // created.
            this.Controller = (Controller)param.Tag;
            InitializeComponent();
            // Captured on the constructing thread and used by the background scan in initRobotName
            // to add rows, so it must be set before initRobotName runs.
            SyncContext = SynchronizationContext.Current;
            initUi(param);
            initRobotName();
        }


        void initUi(DocumentInfo param)
        {
            Controller controller = param.Tag as Controller;
            Name = param.Name;
            Text = param.Text;
        }

        /// <summary>
        /// Rows are added only through addDtRow on the captured context, never directly from the
        /// background task.
        /// </summary>
        DataTable RobotNameDt { get; set; }
        private readonly string NumName = UITools.GTR("序号");
        private readonly string TitleName = UITools.GTR("机型名称");
        void initRobotName()
        {
            RobotNameDt = new DataTable();
            RobotNameDt.Columns.Add(NumName, typeof(int));
            RobotNameDt.Columns.Add(TitleName, typeof(string));
            // Binding the empty table first creates the grid columns, so their widths can be set
            // now; rows appear later as the scan adds them.
            initRobotNameGridView(0);
            Task.Run(() =>
            {
                // Runs off the UI thread; each model's file is read and parsed here, so a slow
                // disk does not block the view.
                List<string> robotNameList = RobotParamHelper.GetRobotNamesByParentPath(GlobalRobotLibData.CurrentRobotParamPath);
                if (robotNameList != null)
                {
                    // Counts only listed rows, so skipped models leave no gaps: models A, current,
                    // B (already has the parameter), C give rows 1 A and 2 C.
                    int index = 1;
                    foreach (string robotName in robotNameList)
                    {
                        if (robotName == GlobalRobotLibData.CurrentRobotName) continue;
                        string filepath = RobotParamHelper.GetRobotFilePathByParentPath(GlobalRobotLibData.CurrentRobotParamPath, robotName);
                        List<RobotParamNode> expandRobotParamList;
                        try
                        {
                            string robotJson = JsonHelper.ReadDataFromFile(filepath);
                            List<RobotParamNode> robotParamList = Newtonsoft.Json.JsonConvert.DeserializeObject<List<RobotParamNode>>(robotJson);
                            expandRobotParamList = RobotParamHelper.ExpandRobotParamNodes(robotParamList);
                        }
                        catch (Exception ex)
                        {
                            // A file that cannot be read or parsed is logged and skipped; the scan
                            // goes on with the next model.
                            Logger.LogMessage(ex.ToString());
                            continue;
                        }
                        // A model is listed only when its expanded list exists and has no node
                        // with the current parameter's NamePath; a null list leaves it out.
                        if (expandRobotParamList != null && !expandRobotParamList.Exists(x => x.NamePath == GlobalRobotLibData.CurrentRobotParam.NamePath))
                        {
                            // Send waits until the row is added on the UI thread, so rows arrive
                            // in scan order; the anonymous object is read back through dynamic in
                            // addDtRow.
                            SyncContext.Send(addDtRow, new { count = index, robotName = robotName });
                            index++;
                        }
                    }
                }

            });
        }

        void addDtRow(object state)
        {
            // state must expose count and robotName; these are resolved at run time, so a renamed
            // member fails only when a row is added.
            RobotNameDt.Rows.Add(((dynamic)state).count, ((dynamic)state).robotName);

        }

        void initRobotNameGridView(int index)
        {
            gridControlRobotName.DataSource = RobotNameDt;
            // -1 (no row) falls back to the first row handle.
            if (index == -1)
            {
                index = 0;
            }
            gridViewRobotName.FocusedRowHandle = index;

            // Columns are looked up by the same translated names used to build the table.
            gridViewRobotName.Columns[NumName].Width = 50;
            gridViewRobotName.Columns[TitleName].Width = 300;
            UIHelper.GridviewSetting(gridViewRobotName);
            gridViewRobotName.Appearance.Row.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            gridViewRobotName.OptionsSelection.MultiSelect = true;//可多选
            gridViewRobotName.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.RowSelect;

        }

        private void gridViewRobotName_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.GridView gridView = sender as DevExpress.XtraGrid.Views.Grid.GridView;
            object value = gridView.GetRowCellValue(e.RowHandle, TitleName);

            // Rows without a model name keep the default look.
            if (value == null) return;
            //判断所绘制的行句柄是否与聚焦的行句柄一致
            if (gridView.GetSelectedRows().Contains(e.RowHandle) || gridView.FocusedRowHandle == e.RowHandle)
            {
                UIHelper.SetFocusedRowAppearance(e);
            }
        }
        #region 确定

        private void btnConfirm_Click(object sender, EventArgs e)
        {
            try
            {
                List<string> robotNameList = new List<string>();
                DevExpress.XtraGrid.Views.Grid.GridView gridView = gridViewRobotName;
                int[] rownums = gridView.GetSelectedRows();//获取选中行
                if (rownums.Length > 0)
                {
                    // Walks the selection from last to first, so names are added in reverse
                    // selection order.
                    for (int i = rownums.Length - 1; i >= 0; i--)
                    {
                        object obj = gridView.GetRowCellValue(rownums[i], TitleName);
                        if (obj == null) continue;
                        robotNameList.Add(obj.ToString());
                    }
                }
                // The focused row counts as chosen even when not selected, and is added only if
                // its name is not already in the list.
                int focusRowHandle = gridView.FocusedRowHandle;
                if (focusRowHandle >= 0)
                {
                    object obj = gridView.GetRowCellValue(focusRowHandle, TitleName);
                    if (obj != null && !robotNameList.Contains(obj.ToString()))
                    {
                        robotNameList.Add(obj.ToString());
                    }
                }
                // With nothing chosen, nothing is changed or copied.
                if (robotNameList.Count == 0)
                {
                    CommFunClass.ShowDialogOK(UITools.GTR("请选择至少一个机型！"), UITools.GTR("失败"), MessageBoxIcon.Asterisk);
                    return;
                }
                // These three versions get random GUID IDs; every other version gets IDs from an
                // MD5 of NamePath with length 16, so the same path always yields the same ID.
                if (StringHelper.IsVersionMatch(GlobalRobotLibData.CurrentVersion, "S03.22")||
                    StringHelper.IsVersionMatch(GlobalRobotLibData.CurrentVersion, "V4R22") ||
                    StringHelper.IsVersionMatch(GlobalRobotLibData.CurrentVersion, "S03.21"))
                {
                    RobotParamNode robotParamNode = GlobalRobotLibData.CurrentRobotParam;
                    // For a group node, the node and each direct child get new IDs and each
                    // child's Parent points to the node's new ID; deeper levels are not touched.
                    // The node is the shared current parameter, so its IDs change in memory too.
                    if (!robotParamNode.IsLeafParam)//消除子目录中参数ID和本节点相同的情况
                    {
                        robotParamNode.ID = Guid.NewGuid().ToString();
                        foreach (var item in GlobalRobotLibData.CurrentRobotParam.Items)
                        {
                            item.ID = Guid.NewGuid().ToString();
                            item.Parent = robotParamNode.ID;
                        }
                        CommonHelper.CopyBatchRobotParam(robotParamNode, robotNameList);
                    }
                    else
                    {
                        robotParamNode.ID = Guid.NewGuid().ToString();
                        CommonHelper.CopyBatchRobotParam(robotParamNode, robotNameList);
                    }

                }
                else {
                    RobotParamNode robotParamNode = GlobalRobotLibData.CurrentRobotParam;
                    if (!robotParamNode.IsLeafParam)//消除子目录中参数ID和本节点相同的情况
                    {
                        // Same re-pointing as the GUID branch, but each ID follows from its own
                        // NamePath.
                        robotParamNode.ID = HashHelper.GetMD5(robotParamNode.NamePath, 16);
                        foreach (var item in GlobalRobotLibData.CurrentRobotParam.Items)
                        {
                            item.ID = HashHelper.GetMD5(item.NamePath, 16);
                            item.Parent = robotParamNode.ID;
                        }
                        CommonHelper.CopyBatchRobotParam(robotParamNode, robotNameList);
                    }
                    else
                    {
                        robotParamNode.ID = HashHelper.GetMD5(robotParamNode.NamePath, 16);
                        CommonHelper.CopyBatchRobotParam(robotParamNode, robotNameList);
                    }
                }
                CommFunClass.ShowDialogOK(UITools.GTR("复制参数成功！"), MessageBoxIcon.Asterisk);

            }
            catch (Exception ex)
            {
                // Any failure while collecting names, assigning IDs or copying is logged and
                // reported with one generic message.
                Logger.LogMessage(ex.ToString());
                CommFunClass.ShowDialogOK(UITools.GTR("复制参数出错，请联系厂家处理！"), MessageBoxIcon.Asterisk);
            }
        }
        #endregion
    }
}
