using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Helper;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.BLL.PluginManager;
using Braneza.DralaRaLab.DTO.Core;

namespace Braneza.DralaRaLab.UI.View
{
    class MsgServerRespForWorkstationView : Braneza.DralaRaLab.BLL.Core.IMsgServerResp
    {
        /// <summary>字段名 </summary>
        private const string FieldName = "WorkstationView.";
        /// <summary>节点名称指令字段 </summary>
        private const string NodeNameField = "Name";

        WorkstationView _view = null;

        public MsgServerRespForWorkstationView(WorkstationView view)
        {
            _view = view;
        }

        /// <summary>
        /// 回应
        /// </summary>
        /// <param name="cmdContent">收到的指令内容</param>
        public void DoResp(Tuple<string, object> cmdContent)
        {
            if (!cmdContent.Item1.StartsWith(FieldName))
                return;
            if (cmdContent.Item2 == null)
            {
                object respValue = new object();
                DoIfReadNodeExpandedState(cmdContent.Item1, ref respValue);

                // 编码后向MsgServer发消息
                string msgToSend = StringHelper.EncoderMsgServerResp(cmdContent.Item1, respValue);
                Braneza.DralaRaLab.BLL.Core.DralaRaLabBllCore.MsgServerCmdResp(msgToSend);
            }
            else
            {
                // 写指令暂时不支持
                Braneza.DralaRaLab.BLL.Core.DralaRaLabBllCore.MsgServerCmdResp("=>" + cmdContent.Item1 + "\r\n");
            }
        }

        /// <summary>
        /// 如果是读节点的展开状态
        /// </summary>
        private bool DoIfReadNodeExpandedState(string item, ref object obj)
        {
            if (!item.StartsWith("WorkstationView.NodeExpandedState."))
                return false;
            string nodeName = item.Remove(0, "WorkstationView.NodeExpandedState.".Length);
            if (GetNode(nodeName) is DevExpress.XtraTreeList.Nodes.TreeListNode node)
            {
                obj = node.Expanded;
                return true;
            }
            else
            {
                Logger.PrintMessage(UITools.GTR("未识别的读命令{0}，节点不存在").Replace("{0}", item ?? ""));
                return true;
            }
        }

        /// <summary>
        /// 获取节点
        /// </summary>
        /// <param name="nodeName">节点名称</param>
        private DevExpress.XtraTreeList.Nodes.TreeListNode GetNode(string nodeName)
        {
            System.Collections.Generic.IList<DevExpress.XtraTreeList.Nodes.TreeListNode> nodesFind = new List<DevExpress.XtraTreeList.Nodes.TreeListNode>();
            foreach (DevExpress.XtraTreeList.Nodes.TreeListNode node in _view.treeList.Nodes)
            {
                string name = node.GetDisplayText(NodeNameField);
                if (name == nodeName)
                {
                    return node;
                }
                // 查找所有子节点
                GetAllSubNodes(node, nodesFind);
                foreach (DevExpress.XtraTreeList.Nodes.TreeListNode nodeSelected in nodesFind)
                {
                    string nameSelected = nodeSelected.GetDisplayText(NodeNameField);
                    if (nameSelected == nodeName)
                    {
                        return nodeSelected;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// 递归获取子节点
        /// </summary>
        private void GetAllSubNodes(DevExpress.XtraTreeList.Nodes.TreeListNode rootNode, System.Collections.Generic.IList<DevExpress.XtraTreeList.Nodes.TreeListNode> nodes)
        {
            foreach (DevExpress.XtraTreeList.Nodes.TreeListNode node in rootNode.Nodes)
            {
                nodes.Add(node);
                GetAllSubNodes(node, nodes);
            }
        }

    }
}
