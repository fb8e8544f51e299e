/*
 * Presents a live tree of monitored global variables and lets the user set their values on the
 * connected controller. On load, it rebuilds the variable list from the controller's saved monitor
 * file and subscribes on channel 2. The view reports which nodes are scrolled into sight; only
 * those nodes' full names go into the subscription request in _sendData. Incoming JSON replies are
 * posted to the view's synchronization context, throttled to one redraw per 300 ms, and copied
 * into Data node by node. Data is written back to the monitor file when the view is destroyed and
 * whenever items are added or changed.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Helper;
using Braneza.DralaRaLab.BLL.Interpreter;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.BLL.Common;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using MelraLia;
using Newtonsoft.Json;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public class MonitroGlobalVarPresenter : Presenter<IMonitorGlobalVarView>, IDocument, ISubscriber, IViewShowRefresh
    {
        /// <summary>
        /// Guids of the tree nodes currently on screen; stays null until the view first reports
        /// them, and received data is not displayed while it is null.
        /// </summary>
        private List<Guid> _visibleNodes;
        /// <summary>
        /// Subscription request, rebuilt in place by OnVisibleNodeChanged and serialized by
        /// SendSubscribe. It always ends up with exactly one task item, and that item's Vars keys
        /// are the variable paths to watch.
        /// </summary>
        private readonly VarMonitorJsonObj _sendData;
        private VarMonitorJsonObj _recvData;
        private DateTime _lastRefreshTime;
        public MonitorGlobalVarData Data = new MonitorGlobalVarData();  // 需使用此对象来存储变量列表才能修改并保存

        public MonitroGlobalVarPresenter(IMonitorGlobalVarView view)
            : base(view)
        {
            // Starts with a single empty item so SendSubscribe can serialize a well-formed request
            // before any node has become visible.
            _sendData = new VarMonitorJsonObj
            {
                ItemCount = 0,
                Items = new List<MonitorVarTaskItem> { new MonitorVarTaskItem { VarType = 0, VarCount = 0 } }
            };
        }

        public Controller Controller { get; set; }

        /// <summary>
        ///     Initial the process when show the control 
        /// </summary>
        public void OnViewLoad(object sender, EventArgs e)
        {
            View.InitControls();
            var list = Controller.MonitorGlobalVarDataFile.ReadData();

            // Binds a copy first, so the tree holds a snapshot while the live Data is filled from
            // the file, then switches to the filled Data below.
            View.BindDataToTreeList(Data.Copy());

            foreach (var item in list)
            {
                if (string.IsNullOrWhiteSpace(item))
                    continue;
                // Entries containing ':' are arrays saved with an index range; other entries are
                // plain variable names.
                if (!item.Contains(":"))
                    Data.AddVarStr(item);
                else
                    Data.AddArrayWithIndexRange(item);
            }

            View.BindDataToTreeList(Data);
            // Subscribes with the still-empty request; the real variable list is sent once
            // OnVisibleNodeChanged runs.
            SendSubscribe();
            AddShowRefresh(this);//添加页面切换刷新事件通知
        }

        public void OnViewDestroyed(object sender, EventArgs e)
        {
            // Releases subscription channel 2, the same id used in SendSubscribe, then saves the
            // root variable names so the next OnViewLoad can restore them.
            Controller.UnsubscribeData(2);
            Controller.MonitorGlobalVarDataFile.SaveData(Data.GetRootNodeNames());
            RemoveShowRefresh(this);//移除页面切换刷新事件通知
        }

        /// <summary>
        /// 页面切换刷新事件。
        /// </summary>
        /// <param name="controller"></param>
        /// <param name="refreshType"></param>
        public void OnViewShowRefresh(object controller, uint refreshType)
        {
            // Only refresh types 4 and 8 lead to a resubscribe; every other value is ignored.
            if (refreshType == 4 ||
                refreshType == 8)
                OnRcConnectStatusChanged();
        }

        // since this form is not a document. just mark the functions as below 
        #region IDocument Members

        public string Name
        {
            get { return View.Name; }
            set { View.Name = value; }
        }

        public string Text
        {
            get { return View.Text; }
            set { View.Text = value; }
        }


        public bool ReadOnly { get; set; }

        /// <summary>
        /// Returns false instead of throwing when DocumentManager fails, after logging the error.
        /// </summary>
        public bool Close()
        {
            try
            {
                DocumentManager.CloseDocument(View.Name);
            }
            catch (Exception ex)
            {
                Logger.PrintTranslatedError("全局变量监控页面关闭错误");
                Logger.LogException(ex);
                return false;
            }

            return true;
        }

        /// <summary>
        /// The editing commands below do nothing and report success, so any document-wide command
        /// passes over this view.
        /// </summary>
        public bool Rename(string newName)
        {
            return true;
        }

        public bool Copy()
        {
            return true;
        }

        public bool CopyAll()
        {
            return true;
        }

        public bool Cut()
        {
            return true;
        }

        public bool Paste()
        {
            return true;
        }

        public bool Save()
        {
            return true;
        }

        public bool Undo()
        {
            return true;
        }

        public bool Redo()
        {
            return true;
        }

        public bool Find()
        {
            return true;
        }

        public bool Replace()
        {
            return true;
        }

        public bool Forward()
        {
            return true;
        }

        public bool Backward()
        {
            return true;
        }

        /// <summary>
        /// The setter is private and never used here, so this always reads false.
        /// </summary>
        public bool Modified { get; private set; }

        public bool AboutToClose()
        {
            return DocumentOperator.DocumentAboutToClose(this);
        }

        #endregion

        /// <summary>
        /// The header selects the action: "AddVar" is posted to the UI context with objContent as
        /// the variable string, while "UpdateProjectItems" runs on the calling thread. Any header
        /// that is not a string, or is not recognized, is ignored.
        /// </summary>
        public void SetValue(object objHeader, object objContent)
        {
            if (!(objHeader is string)) return;
            var header = objHeader as string;
            switch (header)
            {
                case "AddVar":
                    View.SyncContext.Post(state => { AddVar(objContent as string); }, null);
                    break;
                case "UpdateProjectItems":
                    UpdateProjectItems();
                    break;
                default:
                    break;
            }
        }

        public void CloseEditors()
        {
        }

        /// <summary>
        /// Called with each reply on the subscription. Blank payloads and JSON that fails to parse
        /// are dropped. The parsed object is kept in _recvData even when it cannot be shown yet
        /// because no visible nodes are known.
        /// </summary>
        public void RecvSubscribeData(uint id, object data)
        {
            try
            {
                var dataString = data as string;
                if (string.IsNullOrWhiteSpace(dataString))
                    return;
                // 解析本次数据
                var recvData = JsonConvert.DeserializeObject<VarMonitorJsonObj>(dataString);
                _recvData = recvData;
                if (recvData == null || _visibleNodes == null)
                    return;
                View.SyncContext.Post(OnShowRecvDataCallback, recvData);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Runs on the UI context. The timestamp is updated before the editor and expand checks, so
        /// a skipped redraw still starts a new 300 ms window. For example, after a redraw at t=0,
        /// callbacks at 120 ms and 290 ms are dropped and the next one at 310 ms is drawn.
        /// </summary>
        private void OnShowRecvDataCallback(object state)
        {
            DateTime curTime = DateTime.Now;
            //计算刷新的时间间隔是否达到300ms，未达到则跳过，必须记录刷新时间
            if (TimeDiff.ByMilliseconds(_lastRefreshTime, curTime) < 300) return;//300ms
            _lastRefreshTime = curTime;

            if (View.IsShowingEditor)
                return;
            if (View.IsExpandingOrCollapsing)
                return;
            var recvData = state as VarMonitorJsonObj;
            if (recvData == null || recvData.Items.Count == 0)
                return;
            if (_visibleNodes == null)
                return;
            // Saves the tree's scroll position so that updating values does not move the view; it
            // is restored after the loop even if the loop throws.
            View.RecordTopIndex();
            try
            {
                foreach (var visibleNode in _visibleNodes)
                {
                    if (!Data.IsValueNode(visibleNode))
                        continue;
                    var path = Data.GetNodeFullName(visibleNode);
                    if (string.IsNullOrWhiteSpace(path))
                        continue;
                    // Only the first item of the reply is read; each visible value node is matched
                    // against its keys by exact full-path comparison.
                    var vars = recvData.Items[0].Vars;
                    foreach (var item in vars)
                    {
                        if (item.Key == path)
                        {
                            // A bool reply for a variable of LIST kind is shown as "ON"/"OFF" and
                            // skips the generic update below; a bool for any other kind is stored
                            // as the raw value.
                            if (item.Value is bool) // 如果是Bool，检查数据类型
                            {
                                var range = new double[2];
                                var dataType = RcInterpreter.GetVarKindAndRange(path, ref range);
                                if (dataType == M_VALUE_KIND.LIST)   // 如果是Auto类型，显示 ON OFF
                                {
                                    var val = (bool)item.Value;
                                    if (Data.IsNodeValueDiff(visibleNode, val ? "ON" : "OFF"))
                                    {
                                        Data.SetNodeValue(visibleNode, val ? "ON" : "OFF");
                                    }
                                    continue;
                                }
                            }
                            // Writes only when the value differs, which avoids touching nodes
                            // whose value has not changed.
                            if (Data.IsNodeValueDiff(visibleNode, item.Value))
                            {
                                Data.SetNodeValue(visibleNode, item.Value);
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }

            View.RestoreTopIndex();
        }

        /// <summary>
        ///     Update project items while item is selected
        /// </summary>
        private void UpdateProjectItems()
        {
            // Clears Data and unbinds the tree before reloading from the file, so the tree never
            // shows a list that is being cleared. Afterwards the visible nodes are read again, but
            // no new subscription is sent here.
            Data.Clear();
            var list = Controller.MonitorGlobalVarDataFile.ReadData();
            View.BindDataToTreeList(null);

            foreach (var item in list)
            {
                if (string.IsNullOrWhiteSpace(item))
                    continue;
                if (!item.Contains(":"))
                    Data.AddVarStr(item);
                else
                    Data.AddArrayWithIndexRange(item);
            }

            View.BindDataToTreeList(Data);
            _visibleNodes = View.GetVisibleNodes();
        }


        public void SaveGlobalMonitorVars()
        {
            try
            {
                Controller.MonitorGlobalVarDataFile.SaveData(Data.GetRootNodeNames());
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        /// <summary>
        /// Runs on the UI context (posted by SetValue or called from OnAddVarItem). The tree shows
        /// a copy while the variable is added, the new node gets focus with the scroll position
        /// kept, then the live Data is rebound and the list saved. Any exception is logged and the
        /// save is skipped.
        /// </summary>
        private void AddVar(string varStr)
        {
            try
            {
                View.BindDataToTreeList(Data.Copy());
                View.RecordTopIndex();
                var id = Data.AddVarStr(varStr);
                View.SetNodeFocus(id);
                View.RestoreTopIndex();
                View.BindDataToTreeList(Data);
                SaveGlobalMonitorVars();
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        /// <summary>
        /// Waits 100 ms on a pool thread, then does all the work on the UI context. The request is
        /// rebuilt as one item whose Vars hold each visible value node's path with the placeholder
        /// "NULL"; paths already present are skipped, so VarCount equals the number of distinct
        /// paths.
        /// </summary>
        public async void OnVisibleNodeChanged(object sender, EventArgs e)
        {
            await Task.Run(() =>
            {
                Thread.Sleep(100); // 由于滚动条滚动惯性需要100ms才能到达稳定状态，延时100ms后再获取_visibleNodes更方便
                View.SyncContext.Post(state =>
                {
                    _visibleNodes = View.GetVisibleNodes();
                    // A request that has somehow gained or lost items is reset to exactly one item
                    // before it is filled.
                    if (_sendData.Items.Count != 1)
                    {
                        _sendData.Clear();
                        _sendData.Items.Add(new MonitorVarTaskItem { VarType = 0 });
                    }

                    _sendData.Items[0].Vars.Clear();
                    _sendData.Items[0].VarCount = 0;
                    _sendData.ItemCount = _sendData.Items.Count;
                    foreach (var visibleNode in _visibleNodes)
                    {
                        if (!Data.IsValueNode(visibleNode))
                            continue;
                        var path = Data.GetNodeFullName(visibleNode);
                        if (!_sendData.Items[0].Vars.ContainsKey(path))
                            _sendData.Items[0].Vars.Add(path, "NULL");
                    }

                    _sendData.Items[0].VarCount = _sendData.Items[0].Vars.Count;
                    SendSubscribe();
                }, null);
            });
        }

        /// <summary>
        /// Does nothing while disconnected; OnRcConnectStatusChanged sends the request again once a
        /// connection is reported.
        /// </summary>
        public void SendSubscribe()
        {
            if (!Controller.IsConnected())
                return;
            var sendString = JsonConvert.SerializeObject(_sendData);
            Controller.SubscribeData(2, sendString, this, 513);
        }

        /// <summary>
        /// sender must be an object[] holding the node Guid and the range text. A bad cast or a
        /// rejected range is swallowed, but the tree is always rebound and the subscription
        /// rebuilt, so the visible child nodes and the request stay in step.
        /// </summary>
        public void OnSetArrayIndex(object sender, EventArgs e)
        {
            try
            {
                var obj = (object[])sender;
                var id = (Guid)obj[0];
                var text = (string)obj[1];
                View.BindDataToTreeList(Data.Copy());
                Data.SetArrayIndexRange(id, text); // 设置子节点范围
            }
            catch (Exception)
            {
            }

            View.BindDataToTreeList(Data);
            OnVisibleNodeChanged(null, EventArgs.Empty);
        }

        private void OnRcConnectStatusChanged()
        {
            if (Controller.IsConnected())
                SendSubscribe();
        }

        /// <summary>
        /// A trailing "[]" is stripped before adding, e.g. "arr[]" becomes "arr".
        /// </summary>
        public void OnAddVarItem(object sender, EventArgs e)
        {
            var varString = sender as string;
            if (varString.EndsWith("[]"))
                varString = varString.Remove(varString.Length - 2);
            AddVar(varString);
        }

        public bool IsValueNode(Guid nodeId)
        {
            return Data.IsValueNode(nodeId);
        }

        public string GetNodeFullName(Guid nodeId)
        {
            return Data.GetNodeFullName(nodeId);
        }

        /// <summary>
        ///     设置值
        /// </summary>
        public void OnSetValue(object sender, EventArgs e)
        {
            // Acts on the focused node. Its variable kind and range are resolved before the
            // connection check, and LIST variables are refused with a message instead of a dialog.
            var nodeId = View.FocusNodeId;
            if (nodeId == Guid.Empty)
                return;
            var path = GetNodeFullName(nodeId);

            //通过类型确定设置值的范围
            var range = new double[2];
            var dataType = RcInterpreter.GetVarKindAndRange(path, ref range);

            if (!Controller.ConfirmConnected(true, true))
                return;
            if (dataType == M_VALUE_KIND.LIST)
            {
                Logger.PrintTranslatedMessage("当前变量不可设置值");
            }
            else
            {
                // The name and kind are set here; each branch below fills only the value field
                // that matches the kind before sending.
                var varInfo = new M_BRDP_INFO { varName = path, varValue = { mValKind = dataType } };

                if (dataType == M_VALUE_KIND.VALUE_BOOL)
                {
                    var tips = DTOTools.GTR("设置值:{0}，请选择True/False").Replace("{0}", path ?? "");
                    using (var view = View.CreateDiscreteInputView(tips, new object[] { "True", "False" }))
                    {
                        view.ShowDialog();
                        if (view.IsResultValid)
                        {
                            varInfo.varValue.bVal = view.EditContent == "True";
                            SetValueToRc(varInfo);
                        }
                    }
                }
                else if (dataType == M_VALUE_KIND.VALUE_CHAR ||
                         dataType == M_VALUE_KIND.VALUE_INT) // 2：unsigned char 3：int整数
                {
                    // The dialog is given the range from GetVarKindAndRange; a char value is
                    // parsed as an int and then narrowed to a byte by the cast.
                    var tips = DTOTools.GTR("设置值: {0}\n输入范围[{1},{2}]").Replace("{0}", path)
                        .Replace("{1}", range[0].ToString()).Replace("{2}", range[1].ToString());
                    using (var view = View.CreateStringInputToolDlg(tips, "([-]?[1-9][0-9]{0,19})|[0]"))
                    {
                        view.InputValueKind = InputValueKind.Int;
                        view.Range = range;
                        view.ShowDialog();
                        if (view.IsResultValid && !string.IsNullOrWhiteSpace(view.EditContent))
                        {
                            if (dataType == M_VALUE_KIND.VALUE_CHAR)
                                varInfo.varValue.ucVal = (byte)Convert.ToInt32(view.EditContent);
                            else
                                varInfo.varValue.iVal = Convert.ToInt32(view.EditContent);
                            SetValueToRc(varInfo);
                        }
                    }
                }
                else if (dataType == M_VALUE_KIND.VALUE_FLOAT || dataType == M_VALUE_KIND.VALUE_DOUBLE)
                {
                    // The mask requires a decimal point with up to seven integer digits and three
                    // decimals, e.g. "12.5" or "-3.250"; a float value is parsed as a double and
                    // then cast down.
                    var tips = DTOTools.GTR("设置值: {0}，输入范围[-9999999.999,9999999.999]").Replace("{0}", path);
                    using (var view = View.CreateStringInputToolDlg(tips, "[-]?[0-9]{1,7}[.][0-9]{0,3}"))
                    {
                        view.InputValueKind = InputValueKind.Double;
                        view.Range = range;
                        view.ShowDialog();
                        if (view.IsResultValid && !string.IsNullOrWhiteSpace(view.EditContent))
                        {
                            if (dataType == M_VALUE_KIND.VALUE_FLOAT)
                                varInfo.varValue.fVal = (float)Convert.ToDouble(view.EditContent);
                            else
                                varInfo.varValue.dVal = Convert.ToDouble(view.EditContent);
                            SetValueToRc(varInfo);
                        }
                    }
                }
                else if (dataType == M_VALUE_KIND.VALUE_STRING)
                {
                    var tips = DTOTools.GTR("设置字符串:{0}").Replace("{0}", path ?? "");
                    using (var view = View.CreateStringInputToolDlg(tips, string.Empty))
                    {
                        view.InputValueKind = InputValueKind.String;
                        view.EditMask = "";
                        view.ShowDialog();
                        // Unlike the numeric branches, an empty string is accepted and sent.
                        if (view.IsResultValid)
                        {
                            varInfo.varValue.spValue = view.EditContent;
                            SetValueToRc(varInfo);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The switch only builds the text for the operation log; varInfo itself is what gets sent.
        /// A kind not listed leaves obj as a plain object, and its default text is what gets
        /// logged.
        /// </summary>
        public void SetValueToRc(M_BRDP_INFO varInfo)
        {
            // 1. 数据解析到 object
            var obj = new object();
            switch (varInfo.varValue.mValKind)
            {
                case M_VALUE_KIND.VALUE_BOOL:
                    obj = varInfo.varValue.bVal;
                    break;
                case M_VALUE_KIND.VALUE_CHAR:
                    obj = varInfo.varValue.ucVal;
                    break;
                case M_VALUE_KIND.VALUE_STRING:
                    obj = varInfo.varValue.spValue;
                    break;
                case M_VALUE_KIND.VALUE_DOUBLE:
                    obj = varInfo.varValue.dVal;
                    break;
                case M_VALUE_KIND.VALUE_FLOAT:
                    obj = varInfo.varValue.fVal;
                    break;
                case M_VALUE_KIND.VALUE_INT:
                    obj = varInfo.varValue.iVal;
                    break;
            }
            // 2. 设置调用日志
            Logger.LogOperation(DTOTools.GTR("全局变量监控->设置变量{0}为{1}")
                .Replace("{0}", varInfo.varName)
                .Replace("{1}", $"{obj}"));

            // 3. 调用设置接口
            Command.SetData(Controller.PathCode, (uint)RobotControllerParaType.VarValue, varInfo, null);
        }

        /// <summary>
        /// Persists the list and resends the current request; any exception from either step is
        /// logged, not rethrown.
        /// </summary>
        public void OnItemsChanged(object sender, EventArgs e)
        {
            try
            {
                SaveGlobalMonitorVars();
                SendSubscribe();
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        /// <summary>
        /// Allows setting values only when all three checks pass: connected, not in teach mode, and
        /// holding either the teach-pad or the InOrobShop authority. The checks run in that order
        /// and stop at the first failure.
        /// </summary>
        public bool CanSetVal()
        {
            if (!Controller.ConfirmConnected(true, false)) // 1. 处于连接状态
                return false;
            if (Controller.ConfirmRunMode(MelraLia.M_RunMode.RUN_MODE_TEACH, false)) // 2. RC为手动模式
                return false;
            if (!Controller.ConfirmCtrlAuthority(M_CTL_AUTHORITY.AUTHORITY_TEACHPAD, false) &&
                !Controller.ConfirmCtrlAuthority(M_CTL_AUTHORITY.AUTHORITY_INOROBSHOP, false)) // 3. RC为本地权限或者上位权限
                return false;
            return true;
        }
    }
}
