/*
 * Builds a DataTable of robot parameter nodes for a tree view and keeps it in step with later
 * edits. OnDataInit takes the controller, node list and robot name from a model; CreateDataTable
 * then sets up the columns and key, and InitParameterTree fills the rows either from nodes
 * supplied with the model or from the robot's UI parameter file. Loading publishes the node list,
 * and in file mode the file path, to GlobalRobotLibData. Later calls add, rename, delete or reload
 * rows and ask the view to redraw. OnShowPanel opens an editor document that matches the selected
 * node's value type.
 */
using Braneza.DralaRaLab.UI.Presenter;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Helper;
using Braneza.DralaRaLab.BLL.Framework;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.UI.ShowingStrategy;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Braneza.DralaRaLab.DTO.Core;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public class RobotParamManagerViewPresenter : Presenter<IRobotParamManagerView>
    {
        public RobotParamManagerViewPresenter(IRobotParamManagerView view) : base(view) { }

        /// <summary>
        /// Set by SetController and handed to every editor model built in OnShowPanel.
        /// </summary>
        private Controller Controller { get; set; }
        /// <summary>
        /// 通过元数据复制得到的机型参数集合
        /// </summary>
        private List<RobotParamNode> RobotParamNodesOriginal { get; set; }

        /// <summary>
        /// 机型参数选择的机型名称
        /// </summary>
        private string RobotName { get; set; }

        /// <summary>
        /// 参数树节点数据源
        /// </summary>
        public DataTable ParameterNodes { get; set; }

        /// <summary>
        /// 列表视图键
        /// </summary>
        public string KeyFieldName { get; private set; }

        /// <summary>
        /// 树列表视图父节点
        /// </summary>
        public string ParentFieldName { get; private set; }

        /// <summary>
        /// 参数集合是否通过真正的控制器而来（由于浏览无论机型，都会初始化，所以此字段还用另外的判断方法，如果此处字段值是false，则SendData的时候，只是放个命令到队列里）
        /// </summary>
        private bool isDataFromController;
        #region 页面初始化
        /// <summary>
        /// The sender is expected to be a RobotParamModel. A null controller returns before the
        /// table is built. Any other exception is logged and not rethrown.
        /// </summary>
        public void OnDataInit(object sender, EventArgs e)
        {
            try
            {
                var model = sender as RobotParamModel;
                if (model != null)
                {
                    if (!SetController(model.Controller as Controller))
                    {
                        return;
                    }
                    // Keeps a reference to the model's list, not a copy.
                    RobotParamNodesOriginal = model.RobotParamNodes;
                    // Nodes passed in mean they came from the controller; null means they are read
                    // from the local parameter file.
                    isDataFromController = model.RobotParamNodes != null;
                    RobotName = model.RobotName;
                }
                // Runs even when the model is null; the tree is then built from the file path with
                // a null RobotName.
                CreateDataTable();
                InitParameterTree();
                // Runs only after the table has been filled, so the tree list binds to complete
                // data.
                base.View.InitTreeList();
            }
            catch (Exception ex)
            {
                Logger.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// The property is assigned even when the controller is null; only the return value tells
        /// the caller to stop.
        /// </summary>
        private bool SetController(Controller controller)
        {
            Controller = controller;
            if (Controller == null)
            {
                Logger.PrintTranslatedError("机型参数页面初始化失败");
                return false;
            }
            return true;
        }

        /// <summary>
        /// 设置树结构数据源
        /// </summary>
        private void CreateDataTable()
        {
            // A new table on each call, so rows from an earlier init are discarded.
            ParameterNodes = new DataTable();
            ParameterNodes.Columns.Add("ID", typeof(String));
            ParameterNodes.Columns.Add("ParentID", typeof(String));
            // The Name and NodeType column types come from ParameterNodeCustom, so the values
            // passed in addDtRow must fit those types.
            ParameterNodes.Columns.Add("Name", ParameterNodeCustom.SelfNameType);
            ParameterNodes.Columns.Add("NodeType", ParameterNodeCustom.NodeTypeType);
            ParameterNodes.Columns.Add("Tag", typeof(Object));
            // With ID as the primary key, Rows.Find can look up a row by id when deleting or
            // renaming. Adding a row whose ID is already present throws.
            ParameterNodes.PrimaryKey = new DataColumn[] { ParameterNodes.Columns["ID"] };
            // The key and parent column names are exposed for the view's tree list binding.
            KeyFieldName = ParameterNodes.Columns["ID"].ColumnName;
            ParentFieldName = ParameterNodes.Columns["ParentID"].ColumnName;
        }

        /// <summary>
        /// 初始化左侧参数树
        /// </summary>
        private void InitParameterTree()
        {
            ParameterNodes.Clear();
            getRobotParamList();
            base.View.UpdateTreeList();
        }

        /// <summary>
        /// Both branches store the unexpanded list in CurrentParamsNode, expand it, and add one row
        /// per expanded node.
        /// </summary>
        private void getRobotParamList()
        {
            List<RobotParamNode> robotParamList = new List<RobotParamNode>();
            if (isDataFromController)
            {
                robotParamList = RobotParamNodesOriginal;
                if (robotParamList == null) return;
                GlobalRobotLibData.CurrentParamsNode = robotParamList;
                // Rows are built from the expanded list, and each row's Parent value serves as the
                // tree's parent key.
                var ownerList = RobotParamHelper.ExpandRobotParamNodes(robotParamList);
                // Only the controller branch retypes the root; the file branch keeps the type from
                // the file.
                var rootNode = ownerList.FirstOrDefault(p => p.Definition == "stParam");
                //因为这里路径和机器人通讯不一样，这里是stParam，左侧树目录结构，没有处理，强制修改类型为stParam的值显示类型为字符串
                if (rootNode != null)
                {
                    rootNode.RobotParamValueType = RobotParamValueType.String;
                }
                foreach (var param in ownerList)
                {
                    addDtRow(param);
                }
            }
            else
            {
                // If no path is found, a dialog is shown and the tree stays empty.
                var robotFilePath = RobotParamHelper.GetRobotFilePath(GlobalRobotLibData.CurrentRobotParamPath, RobotName);
                if (robotFilePath == null)
                {
                    CommFunClass.ShowDialogOK(DTOTools.GTR("机型({0})参数获取失败").Replace("{0}", RobotName), MessageBoxIcon.Information);
                    return;
                }
                //如果UI文件不存在，说明还没有做界面导出，这里使用基础机型参数
                string filePath = robotFilePath.RobotParamUIFilePath;
                //这里设置的路径
                GlobalRobotLibData.CurrentParamFilePath = filePath;
                // The same path was stored as CurrentParamFilePath, so RefreshParamTreeNode later
                // reloads this file.
                var serialData = JsonHelper.ReadDataFromFile(filePath);
                // Bad JSON or an empty file leaves the tree empty; the exception is caught in
                // OnDataInit.
                robotParamList = JsonConvert.DeserializeObject<List<RobotParamNode>>(serialData);
                if (robotParamList == null) return;
                GlobalRobotLibData.CurrentParamsNode = robotParamList;
                var ownerList = RobotParamHelper.ExpandRobotParamNodes(robotParamList);
                foreach (var param in ownerList)
                {
                    addDtRow(param);
                }
            }
        }

        /// <summary>
        /// Values follow the column order from CreateDataTable: ID, ParentID, Name, NodeType, Tag.
        /// The node object itself goes into Tag.
        /// </summary>
        private void addDtRow(RobotParamNode parameter)
        {
            ParameterNodes.Rows.Add(new object[]
                {
                    parameter.ID,
                    parameter.Parent,
                    parameter.Name,
                    parameter.RobotParamValueType,
                    parameter
                });
        }
        #endregion

        /// <summary>
        /// 选中参数树节点后，按参数值类型推出对应的参数编辑视图
        /// </summary>
        public void OnShowPanel(object sender, EventArgs e)
        {
            // Any sender that is not ParameterNodeData is ignored.
            var parameterNodeData = sender as ParameterNodeData;
            if (parameterNodeData == null)
            {
                return;
            }
            // The stored ParameterType is cast to RobotParamValueType. A type with no view name
            // clears the panel instead of opening an editor.
            string viewName = RobotParamNodeCustom.GetViewNameFrom((RobotParamValueType)parameterNodeData.ParameterType);
            if (string.IsNullOrWhiteSpace(viewName))
            {
                base.View.ShowPanel(null);
                return;
            }
            // The editor is created through the service locator. Its model carries the controller,
            // the node, the view's tree-tag update callback and the data-source flag.
            IDocumentService documentService = ServiceLocator.Instance().GetService<IDocumentService>();
            object obj = documentService.CreateDocumentBy(viewName, new DocumentInfo
            {
                Tag = new RobotParamValueModel
                {
                    Controller = Controller,
                    RobotParamNode = parameterNodeData.Data as RobotParamNode,
                    UpdateParamTreeTag = base.View.UpdateTreeTag,
                    IsDataFromController = isDataFromController
                },
                Name = parameterNodeData.Caption
            });
            // Each selection creates a new document and adds it before showing it.
            base.View.AddPanel(obj);
            base.View.ShowPanel(obj);
        }

        /// <summary>
        /// 根据ID删除参数树节点
        /// </summary>
        /// <param name="id"></param>
        public void DeleteParamTreeNode(string id)
        {
            try
            {
                //参数操作前，先机型参数集合，因为左侧树在更新的时候，如果不选择右侧参数树项，有可能丢失第一层的参数，导致第二次打开的时候，获取第一层参数为null
                var param = GlobalRobotLibData.CurrentRobotParam;
                // Nothing changes unless a parameter is selected, even if the id exists in the
                // table.
                if (param != null)
                {
                    // Looks up the row through the ID primary key. An unknown id changes nothing,
                    // but the tree is still redrawn.
                    var row = ParameterNodes.Rows.Find(new object[] { id });
                    if (row != null)
                    {
                        ParameterNodes.Rows.Remove(row);
                    }
                    base.View.UpdateTreeList();
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        /// <summary>
        /// 刷新参数树节点
        /// </summary>
        public void RefreshParamTreeNode()
        {
            try
            {
                // Reloads from CurrentParamFilePath. In this class only the file branch of
                // getRobotParamList sets that path.
                var serialData = JsonHelper.ReadDataFromFile(GlobalRobotLibData.CurrentParamFilePath);
                var ownerList = JsonConvert.DeserializeObject<List<RobotParamNode>>(serialData);
                if (ownerList == null) return;
                // The global list is replaced before the empty check, so it can change even when
                // the table keeps its old rows.
                GlobalRobotLibData.CurrentParamsNode = ownerList;
                ownerList = RobotParamHelper.ExpandRobotParamNodes(ownerList);
                // An empty file result keeps the old rows instead of clearing the tree.
                if (ownerList != null && ownerList.Count > 0)
                {
                    ParameterNodes.Clear();
                    foreach (var param in ownerList)
                    {
                        addDtRow(param);
                    }
                    base.View.UpdateTreeList();
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        /// <summary>
        /// 修改左侧参数树
        /// </summary>
        /// <param name="id"></param>
        /// <param name="newParamName"></param>
        public void ModifyParamTreeNode(string id, string newParamName)
        {
            try
            {
                // Renames the selected parameter object, not the row found by id; the two must
                // refer to the same node.
                var param = GlobalRobotLibData.CurrentRobotParam;
                if (param != null)
                {
                    // Changes the shared selected object in place rather than a copy.
                    param.Name = newParamName;
                    // Only the last segment of the path is replaced: "A->B->Old" becomes
                    // "A->B->New"; a path with no "->" becomes just the new name.
                    int index = param.NamePath.LastIndexOf("->");
                    if (index == -1)
                    {
                        param.NamePath = newParamName;
                    }
                    else
                    {
                        // Example: for "A->Old", LastIndexOf gives 1 and Substring(0, 3) gives
                        // "A->", so the result is "A->New".
                        param.NamePath = param.NamePath.Substring(0, index + 2) + newParamName;
                    }
                    var row = ParameterNodes.Rows.Find(new object[] { id });
                    if (row != null)
                    {
                        row["Name"] = newParamName;
                        // Tag is set again so the row keeps pointing at the renamed object.
                        row["Tag"] = param;
                    }
                    base.View.UpdateTreeList();
                    //清空文本框数值
                    base.View.ReSetBasicInfo();
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        /// <summary>
        /// 添加参数树节点
        /// </summary>
        /// <param name="robotParamNode"></param>
        public void AddParamTreeNode(RobotParamNode robotParamNode)
        {
            try
            {
                if (robotParamNode != null)
                {
                    // A duplicate ID makes Add throw. The exception is caught and logged below, so
                    // no selection or refresh happens.
                    addDtRow(robotParamNode);
                    // Selection is set before the tree refresh; the node must already be in the
                    // table for it to be found.
                    base.View.SetNodeSelected("ID", robotParamNode.ID);
                    base.View.UpdateTreeList();
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }
    }
}
