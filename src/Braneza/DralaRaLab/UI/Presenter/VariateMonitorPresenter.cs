/*
 * Keeps a list of monitored variables (Data) in a tree view and updates their values from a
 * controller data subscription. The constructor registers this object as
 * IVariateMonitorPresenterService. When the visible tree nodes change, _sendData is rebuilt from
 * the visible value nodes and sent as JSON under subscription id 1. This happens only while Enable
 * is on and the controller is debugging or running. Incoming frames arrive through
 * RecvSubscribeData, are deserialized and posted to the view's SynchronizationContext, and update
 * the visible nodes at most about every 300 ms. Edits to the list follow one pattern: bind a copy,
 * change Data, rebind Data, save to file.
 */
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Framework;
using Braneza.DralaRaLab.BLL.Helper;
using Braneza.DralaRaLab.BLL.Interpreter;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using MelraLia;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public class VariateMonitorPresenter : Presenter<IVariateMonitorView>, IVariateMonitorPresenterService, IService, ISubscriber
    {
        /// <summary>
        /// The same id is used for SubscribeData and UnsubscribeData, so both calls refer to one
        /// subscription.
        /// </summary>
        private const uint MonitorVarsSubscribeId = 1;

        public VarMonitorData Data = new VarMonitorData();
        private readonly VarMonitorJsonObj _sendData = new VarMonitorJsonObj();
        private VarMonitorJsonObj _recvData = new VarMonitorJsonObj();

        /// <summary>
        /// Stays null until RefreshMonitorVars or OnVisibleNodeChanged fills it; while it is null,
        /// incoming frames are dropped.
        /// </summary>
        private List<Guid> _visibleNodes;
        /// <summary>
        /// Starts at DateTime.MinValue, so the first received frame passes the 300 ms throttle.
        /// </summary>
        private DateTime _lastRefreshTime;
        private bool _enable;

        public VariateMonitorPresenter(IVariateMonitorView view)
            : base(view)
        {
            // 添加后台服务
            ServiceLocator.Instance().AddService<IVariateMonitorPresenterService>(this);
        }

        #region Property

        public bool Enable
        {
            get { return _enable; }
            set
            {
                // Setting the same value does nothing, so subscribe and unsubscribe requests go
                // out only on real transitions.
                if (value == _enable) return;
                // _enable must be set before SendSubscribe, because SendSubscribe returns at once
                // while Enable is false.
                _enable = value;
                if (value)
                    SendSubscribe();
                else
                    ControllerManager.GetActiveController().UnsubscribeData(MonitorVarsSubscribeId);
                View.MonitorEnable = value;
            }
        }

        #endregion

        public void SendSubscribe()
        {
            if (!Enable) return;
            var jStr = JsonConvert.SerializeObject(_sendData);
            var ctr = ControllerManager.GetActiveController();
            // When the controller is neither debugging nor running, nothing is sent; a later call
            // such as OnReqRefreshValueShow must send it again.
            if (ctr.IsDebugging || ctr.IsRunning)
                ControllerManager.GetActiveController().SubscribeData(MonitorVarsSubscribeId, jStr, this, 0x0201);
        }

        public void RefreshMonitorVars()
        {
            // The tree is bound to a snapshot while Data reloads from file, then rebound to the
            // live Data.
            View.BindDataToTreeList(Data.Copy());
            Data.RefreshFromFile();
            View.BindDataToTreeList(Data);
            // Re-read after rebinding, because reloading can change which nodes exist.
            _visibleNodes = View.GetVisibleNodes();
        }

        /// <summary>
        /// 将监控变量保存到文件
        /// </summary>
        public void SaveMonitorVars()
        {
            try
            {
                Data.SaveToFile();
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        public void StartUp() { }
        public void TearDown() { }

        /// <summary>
        /// pos is the cursor position inside cursorVarStr used to pick out the name; the method
        /// returns false when no name is found.
        /// </summary>
        public bool AddVarStr(string cursorVarStr, int pos, string fileName = "", int taskId = -1, string funcName = "")
        {
            var var = StringHelper.GetMonitorVarName(cursorVarStr, pos);
            if (string.IsNullOrWhiteSpace(var)) return false;
            else return AddVar(var, fileName, taskId, funcName);
        }

        private bool AddVar(string var, string fileName, int taskId, string funcName)
        {
            View.BindDataToTreeList(Data.Copy());
            View.RecordTopIndex();
            var id = Guid.Empty;
            id = Data.AddVarStr(var, fileName, taskId, funcName);
            View.SetNodeFocus(id);
            View.RestoreTopIndex();
            View.BindDataToTreeList(Data);
            SaveMonitorVars();
            // Data.AddVarStr returns Guid.Empty when nothing was added, which becomes false here;
            // the save above runs either way.
            return id != Guid.Empty;
        }

        public void OnViewLoad(object sender, EventArgs e)
        {
            var ctr = ControllerManager.GetActiveController();
            View.InitControls();
            // Sets only the view flag: _enable is unchanged, so no subscription is sent here.
            View.MonitorEnable = ctr.IsDebugging && ctr.Debugger.TaskState != ETaskStatus.Stop;
        }

        public async void OnVisibleNodeChanged(object sender, EventArgs e)
        {
            // Waits 100 ms off the UI thread and then posts the rebuild to the view's
            // SynchronizationContext, where the tree is read.
            await Task.Run(() =>
            {
                Thread.Sleep(100);
                View.SyncContext.Post(S =>
                {
                    _visibleNodes = View.GetVisibleNodes();
                    // Rebuilt from scratch on each change: only value nodes among the visible ones
                    // are requested.
                    _sendData.Clear();
                    foreach (var id in _visibleNodes)
                    {
                        if (!Data.IsValueNode(id))
                        {
                            continue;
                        }
                        var node = Data.GetNodeInfoItem(id);
                        _sendData.Add(node);
                    }
                    SendSubscribe();
                }, null);
            });
        }

        public void ShowRecvData(string jsStr)
        {
            // Each frame is deserialized into a new object that is handed to the UI callback, so
            // an object already being read there is never modified.
            var recvData = JsonConvert.DeserializeObject<VarMonitorJsonObj>(jsStr);
            // Frames that deserialize to null, or arrive before any visible nodes are known, are
            // ignored.
            if (recvData == null || _visibleNodes == null) return;
            _recvData = recvData;
            View.SyncContext.Post(OnShowRecvDataCallback, recvData);
        }

        private void OnShowRecvDataCallback(object state)
        {
            var now = DateTime.Now;
            // Frames arriving less than 300 ms, as measured by TimeDiff.ByMilliseconds, after the
            // last accepted one are dropped. With the last accepted frame at 0 ms, frames at 100
            // ms and 350 ms give: 100 dropped, 350 applied. The timestamp is updated before the
            // editor checks below, so a frame skipped for an open editor still restarts the
            // window.
            if (TimeDiff.ByMilliseconds(_lastRefreshTime, now) < 300) return;
            _lastRefreshTime = now;
            if (View.IsShowingEditor) return;
            if (View.IsExpandingOrCollapsing) return;
            if (_visibleNodes == null) return;
            var isValueChanged = false;
            // Recording the top index and restoring it after the loop keeps the scroll position
            // while values change.
            View.RecordTopIndex();
            try
            {
                foreach (var id in _visibleNodes)
                {
                    if (!Data.IsValueNode(id))
                    {
                        continue;
                    }
                    var node = Data.GetNodeInfoItem(id);
                    if (node == null)
                    {
                        continue;
                    }
                    var val = ((VarMonitorJsonObj)state).FindVarVal(node);

                    // A bool is shown as "ON"/"OFF" only when the interpreter reports the
                    // variable's kind as VALUE_BOOL; otherwise it falls through and the raw bool
                    // is stored like any other value.
                    if (val is bool)
                    {
                        var varFullName = Data.GetNodeFullName(id);
                        double[] range = new double[2];
                        M_VALUE_KIND kind = RcInterpreter.GetVarKindAndRange(varFullName, ref range);
                        if (kind == M_VALUE_KIND.VALUE_BOOL)
                        {
                            var v = (bool)val;
                            if (Data.IsNodeValueDiff(id, v ? "ON" : "OFF"))
                            { Data.SetNodeValue(id, v ? "ON" : "OFF"); isValueChanged = true; }
                            continue;
                        }
                    }

                    // A null value, meaning the frame had nothing for this node, leaves the node
                    // unchanged; only values that differ are written.
                    if (val != null && Data.IsNodeValueDiff(id, val))
                    {
                        Data.SetNodeValue(id, val);
                        isValueChanged = true;
                    }
                }
            }
            catch (Exception)
            {
            }
            View.RestoreTopIndex();
        }

        /// <summary>
        /// 设置数组下标
        /// </summary>
        public void OnSetArrayIndex(object sender, EventArgs e)
        {
            try
            {
                // sender must be an object[] of {Guid id, string value, string name}; any cast or
                // data error skips to the rebind below.
                var p = (object[])sender;
                var id = (Guid)p[0];
                var value = (string)p[1];
                var name = (string)p[2];
                View.BindDataToTreeList(Data.Copy());
                // Names containing ':' take the two-dimensional path: the array is cut back to its
                // first item before the new range is applied.
                if (name.Contains(":"))
                {    // 二维数组情况
                    Data.ArrayRetainOnlyFirstItem(id);
                    Data.SetArrayIndexRangeV2(id, value);
                }
                else
                {
                    Data.SetArrayIndexRange(id, value);
                }
            }
            catch (Exception)
            {
            }
            View.BindDataToTreeList(Data);
            // Re-requests values, because changing the index range changes which nodes are
            // visible.
            OnVisibleNodeChanged(null, EventArgs.Empty);
        }

        /// <summary>
        /// 清空变量
        /// </summary>
        public void ClearMonitorVars()
        {
            // Clears only the view; Data is not touched here.
            View.ClearMonitorVars();
        }

        #region ISubscriber 实现

        public void RecvSubscribeData(uint id, object data)
        {
            try
            {
                // The subscription id is not checked; payloads that are not strings, or are blank,
                // are ignored.
                var jStr = data as string;
                if (string.IsNullOrWhiteSpace(jStr)) return;
                ShowRecvData(jStr);
            }
            catch (Exception)
            {
            }
        }

        #endregion

        #region Menu Action

        public void OnAddVarItem(object sender, EventArgs e)
        {
            string varName = sender as string;
            // A trailing "[]" is removed, so "arr[]" becomes "arr"; pos is the full length, which
            // places the cursor at the end of the name.
            if (varName.EndsWith("[]")) varName = varName.Remove(varName.Length - 2);
            AddVarStr(varName, varName.Length);
        }

        //监控变量项发生变化
        public void OnItemsChanged(object sender, EventArgs e)
        {
            try
            {
                SaveMonitorVars();
                SendSubscribe();
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        /// <summary>
        /// 检测是否是全局变量
        /// </summary>
        /// <param name="varName"></param>
        /// <returns></returns>
        public bool CheckIsGlobalVar(string varName)
        {
            int varScopeType = RcInterpreter.GetVarScopeType(varName);
            // Scope type 0 is treated as global; any other value is rejected with a message.
            if (varScopeType != 0)
            {
                Logger.PrintTranslatedMessage("只有全局变量才允许从窗口输入名称添加");
                return false;
            }
            return true;
        }

        public void OnReqRefreshValueShow(object sender, EventArgs e)
        {
            SendSubscribe();
        }

        #endregion
    }
}
