/*
 * Lists the robot models whose parameter file contains the currently selected parameter, lets the
 * user pick some, and removes that parameter or node from each picked model's JSON file. The
 * constructor reads the current parameter and its node type from GlobalRobotLibData, puts the
 * current robot in the grid at once, then scans the other robots' files on a background task and
 * passes each match to the UI thread through SyncContext. On confirmation, btnDelete_Click
 * collects the chosen names, deleteParam rewrites each file through DeleteParamToFile and updates
 * the parameter tree, and then the grid rows are removed and the view closes.
 */
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Helper;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using Braneza.DralaRaLab.UI.View;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Braneza.DralaRaLab.UI.View
{
    public partial class RobotParamDeleteView : DevExpress.XtraEditors.XtraUserControl
    {
        public RobotParamDeleteView(DocumentInfo param)
        {
            InitializeComponent();
            initUi(param);
            // This must be captured before initRobotName, because the background task it starts
            // hands every matching row to this context.
            SyncContext = System.Threading.SynchronizationContext.Current;

            initRobotName();
        }
        private void initUi(DocumentInfo param)
        {
            this.Name = param.Name;
            this.Text = param.Text ;
            labelParamName.Text = GlobalRobotLibData.CurrentRobotParam.NamePath;
            // The node type stored here later picks both the delete helper in DeleteParamToFile
            // and whether the tree loses one node or is refreshed.
            _paramNodeType = RobotParamTypeHelper.GetRobotParamNodeType(GlobalRobotLibData.CurrentRobotParam);
        }
        private DataTable RobotNameDt { get; set; }
        private void initRobotName()
        {
            // The current robot is added directly as row 1; rows found by the background scan are
            // numbered from 2.
            RobotNameDt = new DataTable();
            RobotNameDt.Columns.Add(NumName, typeof(int));
            RobotNameDt.Columns.Add(TitleName, typeof(string));
            RobotNameDt.Rows.Add(1, GlobalRobotLibData.CurrentRobotName);
            initRobotNameGridView(0);

            // The name path is read once here, and the task compares every other robot's
            // parameters against this value.
            var namePath = GlobalRobotLibData.CurrentRobotParam.NamePath;
            Task.Run(() =>
            {
                // Runs on a thread-pool thread, so reading and parsing every robot file does not
                // block the UI.
                var robotNames = RobotParamHelper.GetRobotNamesByParentPath(GlobalRobotLibData.CurrentRobotParamPath);
                if (robotNames != null)
                {
                    int num = 2;
                    foreach (var item in robotNames)
                    {
                        // The current robot is skipped because it is already row 1.
                        if (item == GlobalRobotLibData.CurrentRobotName)
                        {
                            continue;
                        }
                        var dataPath = RobotParamHelper.GetRobotFilePathByParentPath(GlobalRobotLibData.CurrentRobotParamPath, item);
                        if (string.IsNullOrEmpty(dataPath))
                        {
                            continue;
                        }
                        try
                        {
                            var paramsJson = JsonHelper.ReadDataFromFile(dataPath);
                            var currentRobotParams = JsonConvert.DeserializeObject<List<RobotParamNode>>(paramsJson);
                            var currentRobotExpParams = RobotParamHelper.ExpandRobotParamNodes(currentRobotParams);

                            // The match is checked against the expanded list rather than the
                            // top-level nodes read from the file.
                            if (currentRobotExpParams != null
                                && currentRobotExpParams.Exists(p => p.NamePath == namePath))
                            {
                                // Send blocks this worker until the UI thread has added the row,
                                // so the DataTable is only changed on that thread. num grows only
                                // on a match, so numbering has no gaps: with current robot A, B
                                // matching, C not and D matching, the rows are 1 A, 2 B, 3 D.
                                SyncContext.Send(addDtRow, new { count = num, robotName = item });
                                num++;
                            }
                        }
                        catch (Exception ex)
                        {
                            // A file that cannot be read or parsed is logged and skipped, and the
                            // scan goes on to the next robot.
                            Logger.LogException(ex);
                        }
                    }
                }
            });
        }
        private void addDtRow(object state)
        {
            // The state is the anonymous object built in the background task; dynamic reads its
            // count and robotName properties.
            dynamic obj = state;
            RobotNameDt.Rows.Add(obj.count, obj.robotName);
        }
        private void initRobotNameGridView(int index)
        {
            // The data source is set first so the grid has columns named NumName and TitleName
            // before their widths are set below.
            gridControlRobotName.DataSource = RobotNameDt;
            if (index == -1)
                index = 0;
            gridViewRobotName.FocusedRowHandle = index;
            gridViewRobotName.Columns[NumName].Width = 50;
            gridViewRobotName.Columns[TitleName].Width = 300;
            UIHelper.GridviewSetting(gridViewRobotName);
            gridViewRobotName.Appearance.Row.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            gridViewRobotName.OptionsSelection.MultiSelect = true; //设置为多行选择
            gridViewRobotName.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.RowSelect;
        }

        /// <summary>
        /// Selected and focused rows both get the focused-row look; rows with no title value are
        /// left as drawn.
        /// </summary>
        private void gridViewRobotName_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.GridView view = sender as DevExpress.XtraGrid.Views.Grid.GridView;
            var data = view.GetRowCellValue(e.RowHandle, TitleName);
            if (data == null)
                return;
            if (view.GetSelectedRows().Contains(e.RowHandle) || view.FocusedRowHandle == e.RowHandle)
            {
                UIHelper.SetFocusedRowAppearance(e);
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                List<string> robotNames = new List<string>();
                var gridView = gridViewRobotName;

                var rows = gridView.GetSelectedRows();
                List<int> indexs = new List<int>();
                if (rows != null && rows.Length > 0)
                {
                    indexs = rows.ToList();
                    // Selected rows are read last to first. Example: selected handles {0, 2} with
                    // the focused handle at 3 give the names [row 2, row 0, row 3] and indexs [0,
                    // 2, 3].
                    for (int i = rows.Length - 1; i >= 0; i--)
                    {
                        var row = gridView.GetRowCellValue(rows[i], TitleName);
                        if (row == null) continue;
                        robotNames.Add(row.ToString());

                    }
                }
                // The focused row counts even if it is not selected, and it is added only when its
                // name is not already listed.
                var index = gridView.FocusedRowHandle;
                if (index >= 0)
                {
                    var row = gridView.GetRowCellValue(index, TitleName);
                    if (row != null && !robotNames.Contains(row.ToString()))
                    {
                        robotNames.Add(row.ToString());
                        indexs.Add(index);
                        indexs = indexs.OrderBy(p => p).ToList();
                    }
                }
                if (robotNames.Count == 0)
                {
                    CommFunClass.ShowDialogOK(UITools.GTR("请选择至少一个机型！"), MessageBoxIcon.Asterisk);
                    return;
                }
                if (GlobalRobotLibData.CurrentRobotParam == null)
                {
                    CommFunClass.ShowDialogOK(UITools.GTR("机型参数列表中没有选中的节点！"), MessageBoxIcon.Asterisk);
                    return;
                }

                var name = GlobalRobotLibData.CurrentRobotParam.Name;
                // The placeholders in the translated text are filled with Replace instead of
                // string.Format.
                var info = UITools.GTR("确定删除所选【{0}】个机型的参数：{1}？")
                    .Replace("{0}", robotNames.Count.ToString() ?? "").Replace("{1}", name ?? "");
                // For root or child nodes the message says that the node and the parameters under
                // it will be removed.
                if (_paramNodeType != RobotParamNodeType.LeafNode)
                {
                    info = UITools.GTR("确定删除所选【{0}】个机型的节点({1})和该节点下的参数？")
                      .Replace("{0}", robotNames.Count.ToString() ?? "").Replace("{1}", name ?? "");
                }
                var dr = CommFunClass.ShowDialogOKCancel(info, MessageBoxIcon.Asterisk);
                if (dr == DialogResult.OK)
                {
                    if (deleteParam(robotNames, GlobalRobotLibData.CurrentRobotParam.ID))
                    {
                        // Rows are deleted from the highest handle down, so removing one row does
                        // not shift the handles of rows still waiting to be deleted; [0, 2, 3] is
                        // deleted as 3, 2, 0.
                        for (int i = indexs.Count - 1; i >= 0; i--)
                        {
                            var drView = (DataRowView)gridView.GetRow(indexs[i]);
                            drView.Row.Delete();
                        }
                        UIHelper.CloseView(this);
                        CommFunClass.ShowDialogOK(UITools.GTR("删除参数成功！"), MessageBoxIcon.Asterisk);
                    }
                }
            }
            catch (Exception ex)
            {
                CommFunClass.ShowDialogOK(UITools.GTR("删除参数失败，请联系厂家处理！"), MessageBoxIcon.Asterisk);
                Logger.LogException(ex);
            }
        }
        /// <summary>
        /// Returns false only for a null list; otherwise it returns true after the loop, even if
        /// some robot files were not found.
        /// </summary>
        private bool deleteParam(List<string> robotNames, string id)
        {
            if (robotNames == null)
                return false;
            foreach (var item in robotNames)
            {
                // The current robot is edited from its in-memory node list and saved to its known
                // file path, while other robots are read fresh from disk.
                if (item == GlobalRobotLibData.CurrentRobotName)
                {
                    DeleteParamToFile(GlobalRobotLibData.CurrentParamsNode, GlobalRobotLibData.CurrentRobotParam.NamePath, GlobalRobotLibData.CurrentParamFilePath);
                }
                else
                {
                    var dataPath = RobotParamHelper.GetRobotFilePathByParentPath(GlobalRobotLibData.CurrentRobotParamPath, item);
                    if (string.IsNullOrEmpty(dataPath))
                    {
                        // A missing file shows a message and the loop continues with the next
                        // robot.
                        CommFunClass.ShowDialogOK(UITools.GTR("{0}机型参数文件未找到！").Replace("{0}", item ?? ""), MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        var paramsJson = JsonHelper.ReadDataFromFile(dataPath);
                        var currentRobotParams = JsonConvert.DeserializeObject<List<RobotParamNode>>(paramsJson);
                        DeleteParamToFile(currentRobotParams, GlobalRobotLibData.CurrentRobotParam.NamePath, dataPath);
                    }
                }
            }
            var robotParamUI = UIHelper.FindRobotParamManager();
            if (robotParamUI != null)
            {
                // A deleted leaf removes a single tree node by ID; deleting a root or child node
                // refreshes the whole tree, since a whole subtree is gone.
                if (_paramNodeType == RobotParamNodeType.LeafNode)
                    robotParamUI.ViewPresenter.DeleteParamTreeNode(id);
                else
                    robotParamUI.ViewPresenter.RefreshParamTreeNode();
            }
            return true;
        }
        private void DeleteParamToFile(List<RobotParamNode> currentRobotParams, string namePath, string paramFilePath)
        {
            // The helper is chosen by the node type set in initUi. For any other type nothing is
            // removed, but the file is still written again.
            switch (_paramNodeType)
            {
                case RobotParamNodeType.RootNode:
                    RobotParamHelper.DeleteParamRootNode(currentRobotParams, namePath);
                    break;
                case RobotParamNodeType.ChildNode:
                    RobotParamHelper.DeleteParamChildNode(currentRobotParams, namePath);
                    break;
                case RobotParamNodeType.LeafNode:
                    RobotParamHelper.DeleteParamByNamePath(currentRobotParams, namePath);
                    break;
                default:
                    break;
            }
            // Writes the same list object passed in back to paramFilePath as indented JSON.
            JsonHelper.WriteDataToFile(currentRobotParams, paramFilePath, Formatting.Indented);
        }
    }
}
