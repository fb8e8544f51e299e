/*
 * Shows per-axis servo parameters in an editable grid and saves them first to a local parameter
 * file and then to the controller. On load it either takes the parameter list from
 * ParameterRangeHelper (no connected controller) or copies the controller's parameter files
 * locally, merges their values into the UI file and reads the "stParam" node's JSON value.
 * showServoData keeps only user-modifiable items, fills _servoData with tables keyed by axis index
 * and _servoDataWithSave with the same ServoUIParam objects, and fills the combo box with 1-based
 * axis numbers. UpdateMonitorData pushes live values onto the UI thread, and SaveServoData
 * contacts the controller only after the local write succeeds.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Braneza.DralaRaLab.BLL.Config;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Framework;
using Braneza.DralaRaLab.BLL.Helper;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Braneza.DralaRaLab.UI.View
{
    /// <summary>
    /// 伺服参数配置页面
    /// </summary>
    public partial class ServoParamConfigSubView : XtraUserControl
    {
        /// <summary>
        /// Captured in the constructors; UpdateMonitorData posts its grid and table updates through
        /// this context rather than touching controls from the caller's thread.
        /// </summary>
        private SynchronizationContext _syncContext;
        /// <summary>
        /// 可配置显示的参数
        /// </summary>
        public List<ServoUIParam> _servoUIParams;
        /// <summary>
        /// Set only by the presenter constructor; when it is null or disconnected, Load uses the
        /// configured parameter list instead of syncing.
        /// </summary>
        public BLL.ControllerManager.Controller _controller;
        public ServoParamConfigViewPresenter _presenter;
        /// <summary>
        /// Node list read from the merged UI parameter file in iniRobotParam; isSaveToLocalSuccess
        /// updates it and writes it back to GlobalRobotLibData.CurrentParamFilePath.
        /// </summary>
        private List<RobotParamNode> _curRobotParamNodes;
        /// <summary>
        /// The node found under the "stParam" definition; it stays null when the parameters came
        /// from the configured list.
        /// </summary>
        private RobotParamNode _currentParam;

        /// <summary>
        /// Leaves _presenter and _controller unset, so Load takes the configuration-file branch.
        /// </summary>
        public ServoParamConfigSubView()
        {
            this.InitializeComponent();
            this.Dock = DockStyle.Fill;
            this._syncContext = SynchronizationContext.Current;
            this.groupBoxValue.Visible = true;
        }

        /// <summary>
        /// Takes the controller from the presenter, so both come from the same source.
        /// </summary>
        public ServoParamConfigSubView(ServoParamConfigViewPresenter presenter)
        {
            this.InitializeComponent();
            this.Dock = DockStyle.Fill;
            this._syncContext = SynchronizationContext.Current;
            this._presenter = presenter;
            this._controller = presenter.Controller;
            this.groupBoxValue.Visible = true;
        }

        /// <summary>
        /// 页面显示时更新UI配置和参数数据
        /// </summary>
        private async void ServoParamConfigSubView_Load(object sender, EventArgs e)
        {
            // The handler is async void, so every failure is caught and logged here instead of
            // escaping to the caller.
            try
            {
                List<ServoUIParam> servoUIList = null;
                //综合调式没有连接上控制器
                if (_controller == null || !_controller.IsConnected())
                {
                    //从配置文件读取显示内容
                    servoUIList = ParameterRangeHelper.GetInstance().GetServoUIParams();
                }
                else
                {
                    // Hidden while the controller sync runs; showServoData makes it visible again
                    // on both its success and failure paths.
                    this.groupBoxValue.Visible = false;
                    //从控制器获取参数
                    bool ret = await iniRobotParam();
                    if (ret)
                    {
                        // The "stParam" node's Value holds the servo parameter list as a JSON
                        // array of ServoUIParam.
                        RobotParamNode newParamNode = RobotParamHelper.GetRobotParamNodeByDefinition(_curRobotParamNodes, "stParam");

                        if (newParamNode != null)//从控制器参数文件
                        {
                            _currentParam = newParamNode;
                            try
                            {
                                // A parse failure is only logged; servoUIList stays null and the
                                // fallback below replaces it.
                                servoUIList = JsonConvert.DeserializeObject<List<ServoUIParam>>(_currentParam.Value.ToString());
                            }
                            catch (Exception ex)
                            {
                                Logger.LogException(ex);
                            }
                        }
                    }

                    // Covers a failed sync, a missing "stParam" node, bad JSON and an empty array
                    // alike by falling back to the configured list.
                    if (servoUIList == null || servoUIList.Count == 0)
                        servoUIList = ParameterRangeHelper.GetInstance().GetServoUIParams();//错误返回默认值
                }
                showServoData(servoUIList);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        /// <summary>
        /// 初始化参数
        /// </summary>
        /// <returns></returns>
        private async Task<bool> iniRobotParam()
        {
            // Without the service there is no waiting view to show, so the method returns false
            // without any message.
            IWorkstationViewPresenterService service = ServiceLocator.Instance().GetService<IWorkstationViewPresenterService>();
            if (service == null) return false;
            try
            {
                service.ShowWaittingView(new ShowWaittingModel(UITools.GTR("同步伺服参数到本地..."), UITools.GTR("正在同步..."), false, null));
                // The file copy runs on the thread pool so the UI stays responsive; the await
                // resumes on the UI thread.
                bool result = await Task.Run(() => RobotFileHelper.IsSyncRobotParamToLocalSuccess(_controller));

                if (result)
                {
                    string robotParamUIFilePath = RobotParamCommonData.GetRobotParamUIFileAbsolutePath();
                    string robotParamFilePath = RobotParamCommonData.GetRobotParamFileAbsolutePath();

                    // Both the UI file and the value file are needed by the merge below; if either
                    // is missing the sync is treated as failed.
                    if (!File.Exists(robotParamUIFilePath) || !File.Exists(robotParamFilePath))
                    {
                        handleFail(service, UITools.GTR("参数同步后本地找不到参数文件，请检查是否同步成功！"));
                        return false;
                    }

                    // The merge must run before the UI file is read below, because it writes the
                    // controller's current values into that file.
                    if (!mergeRobotParamUI(robotParamUIFilePath, robotParamFilePath))
                    {
                        handleFail(service, UITools.GTR("参数文件解析有误！"));
                        return false;
                    }

                    // Records the UI file path that isSaveToLocalSuccess later writes to.
                    GlobalRobotLibData.CurrentParamFilePath = robotParamUIFilePath;

                    #region 解析UI配置信息

                    string jsonData = JsonHelper.ReadDataFromFile(robotParamUIFilePath);
                    _curRobotParamNodes = JsonConvert.DeserializeObject<List<RobotParamNode>>(jsonData);
                    #endregion

                    service.CloseWaittingView();
                    return true;
                }
                // Reached when the copy reports failure; execution then falls through to return
                // false.
                handleFail(service, UITools.GTR("同步参数到本地失败，请联系厂家处理！"));
            }
            catch (Exception ex)
            {
                // An exception gets the same user message as a reported failure, after the waiting
                // view is closed by handleFail.
                Logger.LogMessage(ex.ToString());
                handleFail(service, UITools.GTR("同步参数到本地失败，请联系厂家处理！"));
            }
            return false;
        }

        /// <summary>
        /// 合并UI信息到参数文件
        /// </summary>
        /// <returns></returns>
        public bool mergeRobotParamUI(string filePathUI, string filePath)
        {
            // Reads the UI node list, flattens the value file's properties into key/value pairs
            // with an empty starting prefix, updates the nodes from those pairs and overwrites the
            // UI file. If the value file parses to null or an empty object it returns false and
            // leaves the UI file untouched; parse exceptions propagate to the caller.
            string jsonDataUI = JsonHelper.ReadDataFromFile(filePathUI);
            List<RobotParamNode> objNodes = JsonConvert.DeserializeObject<List<RobotParamNode>>(jsonDataUI);
            string json_deep = JsonHelper.ReadDataFromFile(filePath);
            JObject o = JsonConvert.DeserializeObject<JObject>(json_deep);
            if (o == null || o.Count == 0)
            {
                return false;
            }
            List<JProperty> rootProps = o.Properties().ToList();
            Dictionary<string, object> keyValues = new Dictionary<string, object>();
            //获取文件值形成键值对
            RobotParamHelper.GetRobotParamsKeyValue(rootProps, keyValues, string.Empty);
            //根据键值对更新参数UI json
            RobotParamHelper.ModifyRobotParamsUIJsonValue(objNodes, keyValues);
            JsonHelper.WriteDataToFile(objNodes, filePathUI);
            return true;
        }

        /// <summary>
        /// Closes the waiting view, when there is a service, before showing the message dialog.
        /// </summary>
        private void handleFail(IWorkstationViewPresenterService service, string msg)
        {
            if (service != null)
                service.CloseWaittingView();
            CommFunClass.ShowDialogOK(msg, MessageBoxIcon.Information);
        }

        /// <summary>
        /// 显示伺服数据
        /// </summary>
        private void showServoData(List<ServoUIParam> servoUIList)
        {
            if (servoUIList != null && servoUIList.Count > 0)
            {
                // Sorting by axis_index makes the combo box order and the First() call below refer
                // to the lowest axis first.
                servoUIList = servoUIList.OrderBy(m => m.axis_index).ToList();
                foreach (var item in servoUIList)
                {
                    // This mutates the passed ServoUIParam objects: items not allowed for user
                    // edits are removed and item_total is reset to the new count.
                    item.items = item.items.Where(p => p.isAllowUserModify).ToArray();
                    item.item_total = item.items.Length;
                }
                _servoDataWithSave.Clear();
                foreach (var item in servoUIList)
                {
                    // If two entries share an axis_index, the first one after sorting is kept.
                    if (!_servoDataWithSave.ContainsKey(item.axis_index))
                        _servoDataWithSave.Add(item.axis_index, item);
                }

                this.groupBoxValue.Visible = true;
                _servoUIParams = servoUIList;
                //加载伺服轴列表
                ServoParamHelper.SetComboBoxAxis(comboBoxValue, servoUIList.Select(m => m.axis_index + 1).ToList());
                ServoParamHelper.SetServoDataTable(servoUIList, _servoData, true);
                // The grid starts on the lowest axis's table.
                gridControlValue.DataSource = _servoData[servoUIList.First().axis_index];
                // Relies on the bound table having the ServoParamHelper.MinUnitName column, which
                // the grid creates from the DataSource set just above.
                this.gridViewValue.Columns[ServoParamHelper.MinUnitName].Visible = false;
                ServoParamHelper.SetGridView(gridViewValue);
                // The presenter is refreshed only after the tables and grid are in place.
                _presenter.RefreshData(this, EventArgs.Empty);
            }
            else
            {
                // An empty or null list still shows the group box, then tells the user the fetch
                // failed.
                this.groupBoxValue.Visible = true;
                CommFunClass.ShowDialogOK(UITools.GTR("伺服参数获取失败，请重试！"), MessageBoxIcon.Information);
            }
        }

        private void gridViewValue_ValidatingEditor(object sender, BaseContainerValidateEditorEventArgs e)
        {
            ServoParamHelper.gridViewValue_ValidatingEditor(gridViewValue, e);
        }

        private void comboBoxValue_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The combo box holds 1-based numbers, so selecting 2 shows _servoData[1].
            int axisIndex = (int)comboBoxValue.SelectedItem;
            if (_servoData.ContainsKey(axisIndex - 1))
            {
                gridControlValue.DataSource = _servoData[axisIndex - 1];
                gridControlValue.RefreshDataSource();
            }
        }

        /// <summary>
        /// 监控数据
        /// </summary>
        /// <param name="servoResultList"></param>
        public void UpdateMonitorData(List<ServoResult> servoResultList)
        {
            //选择对应的轴
            int axisIndex = (int)this.comboBoxValue.SelectedItem - 1;
            // If there is no result for the displayed axis, the whole update is skipped, including
            // the other axes in the list.
            ServoResult result = servoResultList.FirstOrDefault(p => p.axis_index == axisIndex);
            if (result == null) return;
            // Post is asynchronous; axisIndex was read before posting, so the update targets the
            // axis selected at call time.
            _syncContext.Post(state =>
            {
                foreach (DataRow row in _servoData[axisIndex].Rows)
                {
                    // Each row of the displayed axis's table gets its current value, then the
                    // matching grid row (same index and subindex) is found.
                    setServoCurrentValue(servoResultList, axisIndex, row);

                    for (int rowHandle = 0; rowHandle < gridViewValue.RowCount; rowHandle++)
                    {
                        DataRowView dataRow = gridViewValue.GetRow(rowHandle) as DataRowView;
                        if ((int)dataRow["index"] == (int)row["index"] &&
                        (int)dataRow["subindex"] == (int)row["subindex"])
                        {
                            // The grid row's value is copied over only when it differs from the
                            // table row's value.
                            if ((double)dataRow[ServoParamHelper.CurrentValueName] != (double)row[ServoParamHelper.CurrentValueName])
                            {
                                dataRow[ServoParamHelper.CurrentValueName] = row[ServoParamHelper.CurrentValueName];
                            }
                        }
                    }
                }

                // Every axis in the result list is then refreshed, including the displayed one, in
                // both its table and its saved items.
                foreach (ServoResult item in servoResultList)
                {
                    int axis_index = item.axis_index;
                    foreach (DataRow row in _servoData[axis_index].Rows)
                    {
                        setServoCurrentValue(servoResultList, axis_index, row);
                    }
                    //对应轴的save数值也要更新
                    foreach (SERVO_PARAM_UI_ITEM uI_ITEM in _servoDataWithSave[axis_index].items)
                    {
                        setServoCurrentValue(servoResultList, axis_index, uI_ITEM);
                    }
                }
            }, null);
        }

        /// <summary>
        /// 设置当前值
        /// </summary>
        private void setServoCurrentValue(List<ServoResult> servoResultList, int axisIndex, DataRow row)
        {
            // Matches the result by axis, then the item by index and subindex; any missing piece
            // leaves the row unchanged.
            ServoResult result = servoResultList.FirstOrDefault(p => p.axis_index == axisIndex);
            if (result == null || result.items == null) return;
            ServoResultItem item = result.items.Where(m =>
               m.index == (int)row["index"] && m.subindex == (int)row["subindex"]).FirstOrDefault();
            if (item == null) return;
            row[ServoParamHelper.CurrentValueName] = RobotParamServoHelper.GetServoValueFromResult(item);
        }

        /// <summary>
        /// 设置当前值
        /// </summary>
        private void setServoCurrentValue(List<ServoResult> servoResultList, int axisIndex, SERVO_PARAM_UI_ITEM sUIItem)
        {
            // Same matching as the DataRow overload, but writes to the saved item's currentValue
            // so _servoDataWithSave stays current.
            ServoResult result = servoResultList.FirstOrDefault(p => p.axis_index == axisIndex);
            if (result == null || result.items == null) return;
            ServoResultItem item = result.items.Where(m =>
               m.index == sUIItem.index && m.subindex == sUIItem.subindex).FirstOrDefault();
            if (item == null) return;
            sUIItem.currentValue = RobotParamServoHelper.GetServoValueFromResult(item);
        }

        /// <summary>
        /// 获取伺服UI参数
        /// </summary>
        /// <returns></returns>
        public List<ServoUIParam> GetServoUIParams()
        {
            // Null until showServoData runs; afterwards the sorted list holding only
            // user-modifiable items.
            return _servoUIParams;
        }

        /// <summary>
        /// 保存伺服数据
        /// </summary>
        public void SaveServoData()
        {
            // The controller is contacted only after the local write succeeds.
            if (isSaveToLocalSuccess())
            {
                syncRobotParamToController();
            }
        }

        /// <summary>
        /// 伺服数据保存到本地合并
        /// </summary>
        /// <returns></returns>
        private bool isSaveToLocalSuccess()
        {
            try
            {
                // The selected index follows the sorted axis order set in showServoData.
                int selectedIndex = comboBoxValue.SelectedIndex;

                // When the helper reports failure nothing is written to the node list or the file.
                if (!ServoParamHelper.IsSetCurrentParamSuccess(selectedIndex, gridViewValue, _servoDataWithSave, _servoData, _currentParam))
                    return false;
                // Updates the node list from _currentParam, then writes it to the path recorded in
                // iniRobotParam.
                RobotParamHelper.UpdateParamValue(_curRobotParamNodes, _currentParam);
                JsonHelper.WriteDataToFile(_curRobotParamNodes, GlobalRobotLibData.CurrentParamFilePath);
                return true;
            }
            catch (Exception ex)
            {
                // Any exception is logged and false is returned, so no controller sync follows.
                Logger.LogError(UITools.GTR("保存伺服参数到本地发生异常{0}").Replace("{0}", ex?.ToString() ?? ""));
            }
            return false;
        }

        /// <summary>
        /// 同步伺服参数到控制器
        /// </summary>
        private async void syncRobotParamToController()
        {
            // _isSyncing is set before the first await and cleared in finally, so a second save
            // during a sync only gets a message.
            if (_isSyncing)
            {
                CommFunClass.ShowDialogOK(UITools.GTR("正在保存中，请稍后！"), MessageBoxIcon.Information);
                return;
            }
            _isSyncing = true;
            WaitFormCustom waitFormCustom = new WaitFormCustom(ParentForm);
            // The 10000 ms token is passed to Task.Run, which uses it only to decide whether the
            // work starts, not to stop it once running.
            var tokenSource = new CancellationTokenSource(10000);
            string log = UITools.GTR("保存伺服参数到控制器");
            try
            {
                // Returning here still runs finally, which clears _isSyncing and disposes the wait
                // form and token source.
                if (!isAllowSyncToController())
                    return;

                waitFormCustom.ShowForm(UITools.GTR("保存伺服参数到控制器..."), UITools.GTR("正在保存..."));
                bool ret = await Task.Run(() =>
                {
                    try
                    {
                        // Exceptions inside the worker are logged and reported as false.
                        return CommonHelper.IsSyncRobotParamToControllerSuccess(_controller, true, true);
                    }
                    catch (Exception ex)
                    {
                        Logger.LogException(ex);
                        return false;
                    }
                }, tokenSource.Token);//从本地到控制器
                if (!ret)
                {
                    waitFormCustom.CloseForm();
                    CommFunClass.ShowDialogOK($"{log}{UITools.GTR("失败，请联系厂家处理！")}", MessageBoxIcon.Information);
                    return;
                }
                //文件加密
                if (JsonHelper.IsRobotJsonEncrypt)
                {
                    AESHelper.EncryptFilesToBase64(RobotParamCommonData.RobotParamTempPath, new List<string>
                    {
                         "MachineParams.json",
                          "MachineParamsUI.json"
                    });
                }
                waitFormCustom.UpdateDescription(UITools.GTR("通知伺服参数已保存..."));
                // The returned code picks the outcome: 0 goes on to monitoring, 2 means the
                // controller is busy, and 1 or any other code is reported as failure.
                int tempRet = CommonHelper.IsRobotParamFileNotifySuccessNew(_controller,
                        IdeConfig.Data.RobotStructName, 1);

                switch (tempRet)
                {
                    case 0:
                        // The success message and the form close happen only when Moniter returns
                        // true.
                        ret = await CommonHelper.Moniter(waitFormCustom, _controller);
                        if (ret)
                        {
                            waitFormCustom.CloseForm();
                            CommFunClass.ShowDialogOK($"{log}{UITools.GTR("成功")}", MessageBoxIcon.Information);
                        }
                        break;
                    case 1:
                        waitFormCustom.CloseForm();
                        CommFunClass.ShowDialogOK($"{log}{UITools.GTR("失败，请联系厂家处理！")}", MessageBoxIcon.Information);
                        break;
                    case 2:
                        waitFormCustom.CloseForm();
                        CommFunClass.ShowDialogOK($"{UITools.GTR("控制器正在处理中，请稍后重试")}", MessageBoxIcon.Information);
                        break;
                    default:
                        waitFormCustom.CloseForm();
                        CommFunClass.ShowDialogOK($"{log}{UITools.GTR("失败，请联系厂家处理！")}", MessageBoxIcon.Information);
                        break;
                }
            }
            catch (Exception ex)
            {
                // Any exception closes the wait form, is logged and is shown as a failed save.
                waitFormCustom.CloseForm();
                Logger.LogException(ex);
                CommFunClass.ShowDialogOK($"{log}{UITools.GTR("失败，请联系厂家处理！")}", MessageBoxIcon.Information);
            }
            finally
            {
                // Runs on every path, including the early returns, so a later save is not blocked.
                _isSyncing = false;
                waitFormCustom?.Dispose();
                tokenSource?.Dispose();
            }
        }

        /// <summary>
        /// 能否同步到控制器
        /// </summary>
        private bool isAllowSyncToController()
        {
            // When the controller is not connected, the user is told to connect it and the sync
            // does not start.
            if (!_controller.IsConnected())
            {
                CommFunClass.ShowDialogOK(UITools.GTR("控制器未连接，请先连接控制器！"), MessageBoxIcon.Information);
                return false;
            }
            return true;
        }
    }
}
