/*
 * Reads the live values of the one variable under the mouse cursor from a connected controller and
 * writes them into a MouseVarMonitorData tree. RefreshVarStr must run first: it rebuilds the tree
 * from the variable name and sets the task, module, function and scope of the single request item.
 * RefreshVisibleNodeDatas then puts the full names of the visible value nodes into that item.
 * GetData sends the item as JSON to the controller's motion node, retrying up to three times, and
 * deserializes the reply. RecvDataToDataTable writes each changed value back into its table row.
 */
using Braneza.DralaRaLab.BLL.Common;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Helper;
using Braneza.DralaRaLab.BLL.Interpreter;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using TelveRia;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading;

namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    public class MouseVarMonitor
    {
        private Controller _controller;


        /// <summary>
        /// _sendData holds one item that every call addresses as Items[0]. _recvData is cleared
        /// before each request and replaced by each successful reply.
        /// </summary>
        private VarMonitorJsonObj _sendData;
        private VarMonitorJsonObj _recvData;
        public Guid RootNode { get; set; }

        public MouseVarMonitorData Data = new MouseVarMonitorData();


        public MouseVarMonitor(Controller controller)
        {
            _controller = controller;

            _sendData = new VarMonitorJsonObj()
            {
                ItemCount = 1,
                Items = new List<MonitorVarTaskItem>()
                {
                    new MonitorVarTaskItem()
                    {
                        // VarType stays -1 until RefreshVar writes the scope type into it.
                        VarType = -1,
                        VarCount = 0
                    }
                }
            };

            _recvData = new VarMonitorJsonObj()
            {
                ItemCount = 1,
                Items = new List<MonitorVarTaskItem>()
                {
                    new MonitorVarTaskItem()
                    {
                        VarType = -1,
                        VarCount = 0
                    }
                }
            };

        }

        /// <summary>
        /// A blank name returns false without touching the tree, so the previous RootNode and Data
        /// stay in place.
        /// </summary>
        public bool RefreshVarStr(string varName, int varType, int varScopeType, string fileName = "", int taskId = -1, string funcName = "")
        {
            if (string.IsNullOrWhiteSpace(varName))
                return false;
            return RefreshVar(varName, varType, varScopeType, fileName, taskId, funcName);

        }

        private bool RefreshVar(string var, int varType, int varScopeType, string fileName, int taskId, string funcName)
        {
            // Clearing first means the table only ever holds the latest variable. If AddVarStr
            // fails, RootNode becomes Guid.Empty, and RefreshVisibleNodeDatas then does nothing.
            Data.Clear();
            //建立变量监控树 
            var retId = Guid.Empty;
            retId = Data.AddVarStr(var, fileName, taskId, funcName);
            RootNode = retId;

            //初始化结构体
            _sendData.Items[0].TaskId = taskId;
            _sendData.Items[0].FunctionName = funcName;
            _sendData.Items[0].ModuleName = fileName;
            // The request's VarType field carries the scope type returned by the interpreter for
            // this variable.
            _sendData.Items[0].VarType = varScopeType;

            return retId != Guid.Empty;
        }




        /// <summary>
        /// 用新数据替换变量监控器可见结点里的全部数据
        /// </summary>
        /// <param name="theRows"></param>
        public void RefreshVisibleNodeDatas(List<DataRow> theRows)
        {

            // Guid.Empty means no variable has been loaded successfully, so there is nothing to
            // request.
            if (RootNode == Guid.Empty)
                return;

            try
            {
                //刷新发送的数据字典
                _sendData.Items[0].Vars.Clear();
                _sendData.Items[0].VarCount = 0;
                for (int i = 0; i < theRows.Count; i++)
                {

                    var id = (Guid)theRows[i][MouseVarMonitorData.SelfId];
                    // Only rows of Variable type carry values. Array and structure container rows
                    // are skipped. The same full name is added only once.
                    if (!Data.IsValueNode(id))
                        continue;
                    var fullName = Data.GetNodeFullName(id);
                    if (!_sendData.Items[0].Vars.ContainsKey(fullName))
                        _sendData.Items[0].Vars.Add(fullName, "NULL");
                }

                _sendData.Items[0].VarCount = _sendData.Items[0].Vars.Count;


                var recvOk = GetData();
                // If the controller could not be read, the table keeps its old values.
                if (!recvOk)
                    return;

                RecvDataToDataTable(RootNode);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        /// <summary>
        /// Builds the path code of the MOTION node by descending from the controller's path code
        /// through SYS_CONFIG and ROBOT_CONFIG. It is recomputed on every attempt.
        /// </summary>
        private string GetMotionPathCode()
        {
            string sCodeRob = Command.GetItemPathCode(_controller.PathCode, (uint)NodeItemType.SYS_CONFIG);
            string sCodeMotion = Command.GetItemPathCode(sCodeRob, (uint)NodeItemType.ROBOT_CONFIG);
            string sCodeMoMotion = Command.GetItemPathCode(sCodeMotion, (uint)NodeItemType.MOTION);
            return sCodeMoMotion;
        }




        public bool GetData()
        {
            if (!_controller.IsConnected())
            {
                return false;
            }
            if (_recvData != null)
                _recvData.Clear();

            //传入结构体,得到字典
            string sOut = JsonConvert.SerializeObject(_sendData);

            // The JSON request is boxed as object because Command.GetData takes it by ref, and the
            // reply string comes back through the same variable.
            object txt = sOut;
            int res = 0;

            // A result of 0 is success. After each failure the loop waits 100 ms, including after
            // the third try, so a full failure adds about 300 ms before returning false.
            for (int i = 0; i < 3; i++)
            {
                res = Command.GetData(GetMotionPathCode(), (uint)MotionParametersParaType.RECE_MOUSE_VAR_MONITOR_STR, ref txt, null);
                if (res != 0)
                {
                    Thread.Sleep(100);
                    continue;
                }
                else
                    break;
            }
            if (res != 0)
            {
                Logger.PrintTranslatedMessage("变量数据接收失败！");
                return false;
            }
            var txtStr = txt as string;

            //更新为字典
            _recvData = JsonConvert.DeserializeObject<VarMonitorJsonObj>(txtStr);

            return true;
        }

        //处理返回的字符串格式的值
        private void RecvDataToDataTable(Guid rootNode)
        {
            if (_recvData == null)
                return;
            if (_recvData.Items.Count == 0)
                return;
            // GetAllNodes returns every row in the table. Because the table only holds the tree
            // for one variable, this is the same as that variable's descendants.
            var allNodes = GetAllNodes(rootNode);
            try
            {

                foreach (var nodeId in allNodes)
                {
                    string nodeFullName = Data.GetNodeFullName(nodeId);
                    // Nodes whose full name cannot be built (null from GetNodeFullName) are
                    // skipped.
                    if (string.IsNullOrWhiteSpace(nodeFullName))
                    {
                        continue;
                    }
                    var retKeyVal = _recvData.Items[0].Vars;
                    // Each node scans every reply entry and matches on the exact full name, for
                    // example "a[1].x".
                    foreach (var item in retKeyVal)
                    {
                        if (item.Key == nodeFullName)
                        {
                            // A boolean is shown as ON or OFF only when the interpreter reports
                            // the variable's kind as LIST. Otherwise it falls through and is
                            // stored as "True" or "False".
                            if (item.Value is bool)
                            {
                                double[] tagValInfo = new double[2];
                                MelraLia.M_VALUE_KIND tag = RcInterpreter.GetVarKindAndRange(nodeFullName, ref tagValInfo);
                                if (tag == MelraLia.M_VALUE_KIND.LIST)
                                {
                                    bool val = (bool)item.Value;
                                    if (Data.IsNodeValueDiff(nodeId, val ? "ON" : "OFF"))
                                    {
                                        Data.SetNodeValue(nodeId, val ? "ON" : "OFF");
                                    }
                                    continue;
                                }

                            }
                            // The value is written only when its text differs, so rows that did
                            // not change are not modified.
                            if (Data.IsNodeValueDiff(nodeId, item.Value))
                            {
                                Data.SetNodeValue(nodeId, item.Value);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }


        /// <summary>
        /// 通过根结点遍历其所有的后代结点
        /// </summary>
        /// <param name="rootNode"></param>
        /// <returns></returns>
        private List<Guid> GetAllNodes(Guid rootNode)
        {
            var retNodes = new List<Guid>();
            var allRows = Data.Rows;
            for (int i = 0; i < allRows.Count; i++)
            {
                try
                {
                    // Rows whose ID cannot be cast to Guid are skipped.
                    var nodeId = (Guid)allRows[i][MouseVarMonitorData.SelfId];

                    retNodes.Add(nodeId);
                }
                catch (Exception) { }
            }
            return retNodes;
        }



    }
}
