/*
 * Shows and edits the servo upload values of one robot parameter node, alongside live values read
 * from the controller for the chosen axis. The constructor captures the UI SynchronizationContext,
 * builds the MVVM presenter and takes the controller, the JsonServoUpload node and an update
 * callback from the DocumentInfo tag. On Load the node's JSON value becomes one DataTable per
 * axis, the combo box lists the axes, and a refresh starts the shared ServoMonitor singleton. The
 * monitor's update event is posted back to the UI thread to copy values into the grid. Saving
 * sends the edited grid through ServoParamHelper into the node, the global parameter tree and its
 * file.
 */
using DevExpress.Utils.MVVM;
using DevExpress.XtraEditors;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Helper;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace Braneza.DralaRaLab.UI.View
{
    /// <summary>
    /// 伺服参数数据上传
    /// </summary>
    public partial class RobotParamServoUploadView : XtraUserControl
    {
        #region 数据

        /// <summary>
        /// 控制器
        /// </summary>
        public Controller Controller { get; set; }

        /// <summary>
        /// 当前机器人参数节点
        /// </summary>
        private RobotParamNode _currentParam;

        /// <summary>
        /// 委托 控制当前的节点数值发生改变 及 时间线和机型参数窗口 的委托动作
        /// </summary>
        private Action<RobotParamNode> _updateParamTreeTag;

        /// <summary>
        /// Captured in the constructor on the creating thread; monitor updates are posted through
        /// it so grid cells are only changed on that thread.
        /// </summary>
        public SynchronizationContext SyncContext { get; private set; }

        #endregion 数据

        #region MVVM

        /// <summary>
        /// MVVM 数据绑定的功能
        /// </summary>
        private MVVMContext _mvvmContext;

        /// <summary>
        /// 基于 mvvm 框架的 Presenter
        /// </summary>
        private RobotParamServoUploadViewPresenter _presenter;

        /// <summary>
        /// 初始化mvvmContext对象。
        /// </summary>
        public void InitMvvmContext()
        {
            // The view passes itself as the constructor argument, so the presenter is created
            // bound to this control.
            _mvvmContext = new MVVMContext()
            {
                ViewModelConstructorParameter = this,
                ViewModelType = typeof(RobotParamServoUploadViewPresenter)
            };
        }

        /// <summary>
        /// 绑定数据mvvmContext 的表的ViewModel根据属性绑定
        /// </summary>
        public void DoDataBind()
        {
            // Must run after InitMvvmContext, because it reads _mvvmContext to create the
            // presenter.
            _presenter = _mvvmContext.GetViewModel<RobotParamServoUploadViewPresenter>();
        }

        #endregion MVVM

        /// <summary>
        /// 界面初始化
        /// </summary>
        public RobotParamServoUploadView(DocumentInfo param)
        {
            InitializeComponent();

            // Read here because the constructor runs on the UI thread;
            // SynchronizationContext.Current is null if no context is installed at that moment.
            SyncContext = SynchronizationContext.Current;
            Dock = DockStyle.Fill;

            InitMvvmContext();
            DoDataBind();
            // Runs after the presenter exists and before DoAfterDisposed registers the cleanup
            // handler.
            InitPanel(param);

            DoAfterDisposed();
        }

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="param"></param>
        private void InitPanel(DocumentInfo param)
        {
            Name = param.Name;
            Text = param.Text;

            // Each check below logs and returns early, leaving the fields assigned after it unset.
            RobotParamValueModel newParam = param.Tag as RobotParamValueModel;
            if (null == newParam || null == newParam.Controller)
            {
                Logger.LogTranslatedError("初始化伺服参数数据失败");
                return;
            }

            Controller = newParam.Controller as Controller;
            if (null == Controller)
            {
                Logger.LogTranslatedError("初始化伺服参数数据失败：Controller为null");
                return;
            }

            _currentParam = newParam.RobotParamNode;
            if (null == _currentParam)
            {
                Logger.LogTranslatedError("初始化伺服参数数据失败：机型参数为空");
                return;
            }
            // Only JsonServoUpload nodes are accepted, since Load parses the value as a JSON list
            // of ServoUIParam.
            if (_currentParam.RobotParamValueType != RobotParamValueType.JsonServoUpload)
            {
                Logger.LogTranslatedError("初始化伺服参数数据失败：机型参数值类型有误");
                return;
            }

            _updateParamTreeTag = newParam.UpdateParamTreeTag;
        }

        /// <summary>
        /// 控件释放完成的时候才把mvvm中bindingservice释放掉
        /// </summary>
        public void DoAfterDisposed()
        {
            // ServoMonitor is a singleton that outlives this control, so the handler is removed
            // here; otherwise the monitor would keep referencing the disposed view and keep
            // posting updates for it.
            this.Disposed += (sender, args) =>
           {
               _mvvmContext?.Dispose();
               _mvvmContext = null;
               ServoMonitor.Instance.MonitorUpdatedEvent -= Instance_MonitorUpdatedEvent;
           };
        }
        #region 数据获取

        /// <summary>
        /// Sorted list parsed in Load; the refresh handler uses it to build the monitor items and
        /// to start monitoring.
        /// </summary>
        public List<ServoUIParam> _currentServoUIList = null;

        /// <summary>
        /// Keyed by axis_index; when the JSON repeats an axis, the first entry wins.
        /// </summary>
        private Dictionary<int, ServoUIParam> _servoDataWithSave = new Dictionary<int, ServoUIParam>();
        /// <summary>
        /// One DataTable per axis_index, filled by ServoParamHelper.SetServoDataTable; the grid
        /// shows one of these tables at a time.
        /// </summary>
        private Dictionary<int, DataTable> _servoData = new Dictionary<int, DataTable>();

        private void RobotParamServoUploadView_Load(object sender, EventArgs e)
        {
            List<ServoUIParam> currentServoUIList = null;
            try
            {
                currentServoUIList = JsonConvert.DeserializeObject<List<ServoUIParam>>(_currentParam.Value.ToString());
                if (null == currentServoUIList || currentServoUIList.Count == 0)
                {
                    Logger.LogTranslatedError("解析伺服参数失败");
                    return;
                }
                // Sorting makes the combo list ascending and makes First() the lowest axis.
                currentServoUIList = currentServoUIList.OrderBy(m => m.axis_index).ToList();
            }
            catch (Exception ex)
            {
                Logger.LogError(UITools.GTR("解析伺服参数发生异常:{0}").Replace("{0}", ex?.ToString() ?? ""));
                return;
            }

            _servoDataWithSave.Clear();
            _currentServoUIList = currentServoUIList;
            foreach (ServoUIParam item in currentServoUIList)
            {
                if (!_servoDataWithSave.ContainsKey(item.axis_index))
                    _servoDataWithSave.Add(item.axis_index, item);
            }

            // ParentForm must be set by Load time; closing the hosting form stops the shared
            // monitor.
            ParentForm.FormClosed += ParentForm_FormClosed;

            // Axes are shown one-based: axis_index 0 appears as 1, axis_index 3 as 4. The handlers
            // subtract 1 to get the dictionary key back.
            ServoParamHelper.SetComboBoxAxis(comboBoxValue, currentServoUIList.Select(m => m.axis_index + 1).ToList());
            ServoParamHelper.SetServoDataTable(currentServoUIList, _servoData, true);
            // The lowest axis is shown first.
            gridControlValue.DataSource = _servoData[currentServoUIList.First().axis_index];
            ServoParamHelper.SetGridView(gridViewValue);

            // Calling the click handler directly starts monitoring as soon as the view loads.
            btnRefresh_Click(null, EventArgs.Empty);
        }

        private void ParentForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            ServoMonitor.Instance.Stop();
        }

        private void gridViewValue_ValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            ServoParamHelper.gridViewValue_ValidatingEditor(gridViewValue, e);
        }

        #endregion 数据获取

        #region 事件

        private void comboBoxValue_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Example: choosing 2 shows _servoData[1]; an entry with no table is ignored and the
            // grid keeps its current table.
            int id = (int)comboBoxValue.SelectedItem;
            //刷新grid数据
            if (_servoData.ContainsKey(id - 1))
            {
                gridControlValue.DataSource = _servoData[id - 1];
                gridControlValue.RefreshDataSource();
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                //存储当前总线编号参数
                int axisIndex = comboBoxValue.SelectedIndex;
                // SelectedIndex is the combo position, not the displayed axis number; the helper
                // receives it with both dictionaries, writes the grid values into _currentParam,
                // and returns false to abort the save.
                if (!ServoParamHelper.IsSetCurrentParamSuccess(axisIndex, gridViewValue, _servoDataWithSave, _servoData, _currentParam))
                    return;

                // Callback taken from the DocumentInfo tag; the null-conditional call covers
                // InitPanel returning before it was stored.
                _updateParamTreeTag?.Invoke(_currentParam);

                //找到对应的节点 修改数值
                RobotParamHelper.UpdateParamValue(GlobalRobotLibData.CurrentParamsNode, _currentParam);
                //写入文件保存
                JsonHelper.WriteDataToFile(GlobalRobotLibData.CurrentParamsNode, GlobalRobotLibData.CurrentParamFilePath, Formatting.Indented);

                // Shown only after the file write returned without an exception.
                CommFunClass.ShowDialogOK(UITools.GTR("修改保存成功！"), MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                // The log keeps the full exception text, while the dialog shows only the message.
                Logger.LogError(UITools.GTR("保存伺服参数发生异常{0}").Replace("{0}", ex?.ToString() ?? ""));
                CommFunClass.ShowDialogOK(UITools.GTR("保存伺服参数发生异常：{0}").Replace("{0}", ex.Message ?? ""), MessageBoxIcon.Information);
            }
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            try
            {
                //初始化相应的总线参数数据
                ServoMonitor.Instance.Controller = this.Controller;
                // Monitor state is reset on each refresh: old data is cleared, then replaced by a
                // new dictionary.
                ServoMonitor.Instance.Data.Clear();
                Dictionary<int, List<ServoMonitorDataItem>> dicCacheServoData = new Dictionary<int, List<ServoMonitorDataItem>>();
                foreach (ServoUIParam server in _currentServoUIList)
                {
                    // Axes without items are skipped and a repeated axis_index keeps its first
                    // entry; each item starts at Value 0 until the monitor reports a reading.
                    if(null != server.items && server.items.Length > 0 && !dicCacheServoData.ContainsKey(server.axis_index))
                        dicCacheServoData.Add(server.axis_index, server.items.Select(m => new ServoMonitorDataItem() { Index = m.index, Subindex = m.subindex, Value = 0 }).ToList());
                }
                ServoMonitor.Instance.Data = dicCacheServoData;

                // Removed before adding so repeated refresh clicks keep a single subscription; the
                // handler is also removed when the control is disposed.
                ServoMonitor.Instance.MonitorUpdatedEvent -= Instance_MonitorUpdatedEvent;
                // Removing first keeps exactly one subscription however often refresh is clicked.
                ServoMonitor.Instance.MonitorUpdatedEvent += Instance_MonitorUpdatedEvent;
                ServoMonitor.Instance.IsFromClosed = false;

                //开启监控
                ServoMonitor.Instance.Start(_currentServoUIList, (int)comboBoxValue.SelectedItem - 1);
            }
            catch (Exception ex)
            {
                Logger.LogError(UITools.GTR("刷新伺服参数发生异常{0}").Replace("{0}", ex?.ToString() ?? ""));
                CommFunClass.ShowDialogOK(UITools.GTR("刷新伺服参数发生异常：{0}").Replace("{0}", ex.Message ?? ""), MessageBoxIcon.Information);
            }
        }

        private void Instance_MonitorUpdatedEvent(object sender, EventArgs e)
        {
            // Returns before posting anything when the monitor holds no data.
            if (null == ServoMonitor.Instance.Data || ServoMonitor.Instance.Data.Count == 0)
                return;

            // Post queues the work asynchronously on the UI thread, so the selected axis is read
            // when the callback runs, not when the event fired.
            SyncContext.Post((state) =>
            {
                //获取到的伺服总线编号
                if (null == comboBoxValue.SelectedItem)
                    return;
                int axisIndex = (int)comboBoxValue.SelectedItem - 1;
                if (!ServoMonitor.Instance.Data.ContainsKey(axisIndex))
                    return;

                // Two steps per row: the axis table row takes the monitor value, then the grid row
                // with the same index and subindex is updated.
                foreach (DataRow row in _servoData[axisIndex].Rows)
                {
                    setServoCurrentValue(axisIndex, row);
                    //赋值给gridview
                    for (int i = 0; i < gridViewValue.RowCount; i++)
                    {
                        DataRowView rowView = gridViewValue.GetRow(i) as DataRowView;
                        // The casts require int index and subindex columns and a double
                        // current-value column; cells are written only when the value differs, so
                        // unchanged cells are not reassigned.
                        if ((int)rowView["index"] == (int)row["index"] &&
                            (int)rowView["subindex"] == (int)row["subindex"] &&
                            (double)rowView[ServoParamHelper.CurrentValueName] != (double)row[ServoParamHelper.CurrentValueName])
                        {
                            rowView[ServoParamHelper.CurrentValueName] = row[ServoParamHelper.CurrentValueName];
                        }
                    }
                }
            }, null);
        }
        /// <summary>
        /// Finds the first monitor item for the axis with the row's index and subindex; if none
        /// matches, the row keeps its current value.
        /// </summary>
        private void setServoCurrentValue(int axisIndex, DataRow row)
        {
            //查找对应的ServoMonitorDataItem
            ServoMonitorDataItem monitorData = ServoMonitor.Instance.Data[axisIndex].Where(m => m.Index == (int)row["index"] && m.Subindex == (int)row["subindex"]).FirstOrDefault();
            if (null != monitorData)
            {
                row[ServoParamHelper.CurrentValueName] = monitorData.Value;
            }
        }
        #endregion 事件
    }
}
