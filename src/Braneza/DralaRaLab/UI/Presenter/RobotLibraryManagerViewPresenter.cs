/*
 * Presenter for the robot model library page. Its tree is fed from a DataTable with ID/ParentID
 * columns, built from the in-memory list _robotTreeNodes. OnDataInit must run first: it stores the
 * Controller, builds the table schema and seeds a root list node with three container nodes. Model
 * nodes are hung under those containers by type through getParentID. Loads, additions and
 * deletions edit the list, then rebuild or trim the table and refresh the view. OnShowPanel opens
 * a document for the selected node and hands it initSpecialVersionParamFile as a callback that
 * reloads the model names.
 */
using Braneza.DralaRaLab.UI.Presenter;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Framework;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.ShowingStrategy;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public class RobotLibraryManagerViewPresenter : Presenter<IRobotLibraryManagerView>
    {
        private Controller Controller { get; set; }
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
        /// Holds the root, the three container nodes and every model node; addDtRows rebuilds the
        /// table from this list in its order.
        /// </summary>
        private List<RobotNameTreeNode> _robotTreeNodes = new List<RobotNameTreeNode>();
        /// <summary>
        /// True only while addDtRows is clearing and refilling the table, so the view can tell a
        /// rebuild from user edits.
        /// </summary>
        public bool IsClearDataTable = false;
        /// <summary>
        /// The four fixed node IDs are made once per presenter; getParentID uses them to attach
        /// model nodes to their container.
        /// </summary>
        private Guid _machineListNodeGuid = Guid.NewGuid();
        private Guid _articulatedNodeGuid = Guid.NewGuid();
        private Guid _scaraNodeGuid = Guid.NewGuid();
        private Guid _testListNodeGuid = Guid.NewGuid();
        public string RobotListName = DTOTools.GTR("机型列表");
        #region 构造函数
        public RobotLibraryManagerViewPresenter(IRobotLibraryManagerView view)
           : base(view)
        {
        }
        #endregion

        #region 页面初始化
        /// <summary>
        /// The sender must be a Controller. Otherwise an error is logged and no table is built.
        /// </summary>
        public void OnDataInit(object sender, EventArgs e)
        {
            Controller controller = sender as Controller;
            if (!SetController(controller))
            {
                return;
            }
            IsClearDataTable = false;
            CreateDataTable();
            InitParameterTree();
            base.View.InitTreeList();
        }

        private bool SetController(Controller controller)
        {
            Controller = controller;
            if (Controller == null)
            {
                Logger.PrintTranslatedError("机型库管理页面初始化失败");
                return false;
            }
            return true;
        }

        /// <summary>
        /// 设置树结构数据源
        /// </summary>
        private void CreateDataTable()
        {
            ParameterNodes = new DataTable();
            ParameterNodes.Columns.Add("ID", ParameterNodeCustom.KeyFieldType);
            ParameterNodes.Columns.Add("ParentID", ParameterNodeCustom.ParentFieldType);
            ParameterNodes.Columns.Add("Name", ParameterNodeCustom.SelfNameType);
            ParameterNodes.Columns.Add("NodeType", ParameterNodeCustom.NodeTypeType);
            ParameterNodes.Columns.Add("Tag", ParameterNodeCustom.TagType);
            // With ID as primary key, DeleteRobotNameTreeNode can find rows by ID, and adding a
            // row with a duplicate ID throws.
            ParameterNodes.PrimaryKey = new DataColumn[] { ParameterNodes.Columns["ID"] };
            // Exposes the column names "ID" and "ParentID" as the tree's key and parent fields.
            KeyFieldName = ParameterNodes.Columns["ID"].ColumnName;
            ParentFieldName = ParameterNodes.Columns["ParentID"].ColumnName;
        }

        /// <summary>
        /// 初始化左侧参数树
        /// </summary>
        private void InitParameterTree()
        {
            ParameterNodes.Clear();
            string articulated = DTOTools.GTR("六关节");
            string scara = "SCARA";
            string test = "Test";
            // The root has ParentID Guid.Empty, which marks it as the top level. The three
            // containers point to the root's ID.
            RobotNameTreeNode roRobotNameTreeNode = new RobotNameTreeNode
            {
                ID = _machineListNodeGuid,
                ParentID = Guid.Empty,
                Name = RobotListName,
                RobotBodyType = RobotBodyUIType.List,
                Tag = null
            };
            _robotTreeNodes.Add(roRobotNameTreeNode);
            addDtRow(roRobotNameTreeNode);
            RobotNameTreeNode articulatedRobotNameTreeNode = new RobotNameTreeNode
            {
                ID = _articulatedNodeGuid,
                ParentID = _machineListNodeGuid,
                Name = articulated,
                Tag = null,
                RobotBodyType = RobotBodyUIType.VirtualContainer
            };
            _robotTreeNodes.Add(articulatedRobotNameTreeNode);
            addDtRow(articulatedRobotNameTreeNode);
            RobotNameTreeNode scaraRobotNameTreeNode = new RobotNameTreeNode
            {
                ID = _scaraNodeGuid,
                ParentID = _machineListNodeGuid,
                Name = scara,
                Tag = null,
                RobotBodyType = RobotBodyUIType.VirtualContainer
            };
            _robotTreeNodes.Add(scaraRobotNameTreeNode);
            addDtRow(scaraRobotNameTreeNode);
            RobotNameTreeNode testNameTreeNode = new RobotNameTreeNode
            {
                ID = _testListNodeGuid,
                ParentID = _machineListNodeGuid,
                Name = test,
                Tag = null,
                RobotBodyType = RobotBodyUIType.VirtualContainer
            };
            _robotTreeNodes.Add(testNameTreeNode);
            addDtRow(testNameTreeNode);
            // The view is refreshed before the root is selected by name, so the root row is
            // present when the selection is made.
            base.View.UpdateTreeList();
            base.View.SetNodeSelectedByName(RobotListName);
        }

        /// <summary>
        /// Values must follow the column order set in CreateDataTable: ID, ParentID, Name,
        /// NodeType, Tag.
        /// </summary>
        private void addDtRow(RobotNameTreeNode parameter)
        {
            ParameterNodes.Rows.Add(new object[]
                {
                    parameter.ID,
                    parameter.ParentID,
                    parameter.Name,
                    parameter.RobotBodyType,
                    parameter.Tag
                });
        }

        /// <summary>
        /// Clears every row, including root and containers, and re-adds the whole list, so the list
        /// must still hold the fixed nodes.
        /// </summary>
        private void addDtRows(List<RobotNameTreeNode> parameters)
        {
            ParameterNodes.Rows.Clear();
            IsClearDataTable = true;
            foreach (var param in parameters)
            {
                ParameterNodes.Rows.Add(new object[]
                {
                    param.ID,
                    param.ParentID,
                    param.Name,
                    param.RobotBodyType,
                    param.Tag
                });
            }
            IsClearDataTable = false;
            // The view refresh comes after the flag is reset, so the view sees the finished table.
            base.View.UpdateTreeList();
        }
        #endregion

        /// <summary>
        /// 因为参数视图里的字段都不一样，所以创建初始化参数视图时，再初始化IRobotParamManagerView
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnShowPanel(object sender, EventArgs e)
        {
            // Only a ParameterNodeData sender opens a panel; anything else is ignored.
            var parameterNodeData = sender as ParameterNodeData;
            if (parameterNodeData == null)
            {
                return;
            }
            // The parameter type goes through int into RobotBodyUIType to look up a view name; an
            // empty name clears the panel.
            string viewName = RobotLibraryNodeCustom.GetViewNameFrom((RobotBodyUIType)(int)parameterNodeData.ParameterType);
            //如果类型不正确，那么不推图元
            if (string.IsNullOrWhiteSpace(viewName))
            {
                base.View.ShowPanel(null);
                return;
            }

            // The document service builds the view by name. Its Tag carries a RobotParamModel with
            // the controller, the node caption as robot name, and the reload callback.
            IDocumentService documentService = ServiceLocator.Instance().GetService<IDocumentService>();
            object obj = documentService.CreateDocumentBy(viewName, new DocumentInfo
            {
                Tag = new RobotParamModel
                {
                    Controller = Controller,
                    //这里机型参数树结点选中后，将机型参数树结点信息先清空，等获取完参数后再填充
                    RobotParamNodes = null,
                    //由于机型参数树结点所有的加载都需要先删除所有结点，
                    //这样机型名称可能会因为找不到对应结点而错误，所以保存之前的机型选择
                    RobotName = parameterNodeData.Caption,
                    InitSpecialVersionParamFile = initSpecialVersionParamFile
                },
                Name = parameterNodeData.Caption
            });
            // The panel is added before it is shown.
            base.View.AddPanel(obj);
            base.View.ShowPanel(obj);
        }

        /// <summary>
        /// 根据机型名称删除元结点数据集合中的数据，并更新视图数据树
        /// </summary>
        /// <param name="robotName"></param>
        /// <returns></returns>
        public bool DeleteRobotNameTreeNode(string robotName)
        {
            // The first node with this name is removed from the list, and its row is then found by
            // ID in the table.
            RobotNameTreeNode data = _robotTreeNodes.Where(p => p.Name == robotName).FirstOrDefault();
            if (data != null)
            {
                // sortList holds the names of nodes of the same type, in list order, taken before
                // removal. For [A, B, C], deleting B gives index 1 and selects A; deleting A gives
                // index 0 and selects B. With only [A], or index -1, nothing is selected.
                RobotBodyUIType robotBodyType = RobotParamTypeHelper.GetRobotBodyUIType(robotName);
                //参数名称排序
                List<string> sortList = _robotTreeNodes.Where(p => p.RobotBodyType == robotBodyType).Select(p => p.Name).ToList();
                int index = sortList.IndexOf(robotName);
                _robotTreeNodes.Remove(data);
                var row = this.ParameterNodes.Rows.Find(new object[] { data.ID });
                if (row != null)
                {
                    this.ParameterNodes.Rows.Remove(row);
                    base.View.UpdateTreeList();
                    //选中上一个路径
                    if (index != 0 && index - 1 >= 0)
                    {
                        base.View.SetNodeSelectedByName(sortList[index - 1]);
                    }
                    if (index == 0 && sortList.Count > 1)
                    {
                        base.View.SetNodeSelectedByName(sortList[index + 1]);
                    }
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Callback handed to the parameter view: it reads the model names under parentPath and
        /// rebuilds the tree from them.
        /// </summary>
        private void initSpecialVersionParamFile(string parentPath)
        {
            var robotNames = RobotParamHelper.GetRobotNamesByParentPath(parentPath);
            InitRobotBodyList(robotNames);
        }

        /// <summary>
        /// 初始化机型总表
        /// </summary>
        public void InitRobotBodyList(List<string> robotNames)
        {
            List<RobotBodyInfo> list = new List<RobotBodyInfo>();
            if (robotNames != null)
            {
                foreach (var name in robotNames)
                {
                    RobotBodyInfo robotBodyInfo = new RobotBodyInfo
                    {
                        Name = name,
                        Type = RobotParamTypeHelper.GetRobotBodyUIType(name)
                    };
                    list.Add(robotBodyInfo);
                }
                //机型名称集合加载，完全加载，不能只包含right的文件夹下的文件
                GlobalRobotLibData.RobotNames = list.Select(p => p.Name).ToList();
                InitRobotBodyList(list);
            }
        }

        /// <summary>
        /// 初始化机型列表树
        /// </summary>
        private void InitRobotBodyList(List<RobotBodyInfo> robotBodyInfos)
        {
            // A null list returns early; an empty list removes the old models from the tree.
            if (robotBodyInfos == null)
                return;
            //移除以前的，加载新的
            _robotTreeNodes.RemoveAll(p => p.RobotBodyType != RobotBodyUIType.VirtualContainer && p.RobotBodyType != RobotBodyUIType.List);
            foreach (var robot in robotBodyInfos)
            {
                // Every reload gives each model node a fresh GUID, so node IDs do not stay the
                // same across reloads. Nodes are appended in input order, without sorting.
                RobotNameTreeNode robotNameTreeNode = new RobotNameTreeNode
                {
                    ID = Guid.NewGuid(),
                    ParentID = getParentID(robot.Type),
                    Name = robot.Name,
                    Tag = null,
                    RobotBodyType = robot.Type
                };
                //不插入，直接添加
                _robotTreeNodes.Add(robotNameTreeNode);
            }
            //每次更新dt数据源，需要先clear，再根据新树的数据重新加载

            addDtRows(_robotTreeNodes);

        }

        /// <summary>
        /// Model types other than ArticulatedArm, SCARA and Test get a new random GUID that matches
        /// no row in the table.
        /// </summary>
        private Guid getParentID(RobotBodyUIType type)
        {
            if (type == RobotBodyUIType.ArticulatedArm)
                return _articulatedNodeGuid;
            if (type == RobotBodyUIType.SCARA)
                return _scaraNodeGuid;
            if (type == RobotBodyUIType.Test)
                return _testListNodeGuid;
            return Guid.NewGuid();
        }

        /// <summary>
        /// 新增机型
        /// </summary>
        /// <param name="robotName"></param>
        public void AddRobotBody(string robotName)
        {
            // Adds one node, then re-sorts all model nodes by the PadNumbers key of their names
            // and puts them back after the root and containers. It then rebuilds the table and
            // selects the new name. The name is not checked against existing nodes.
            RobotBodyInfo robotBodyInfo = new RobotBodyInfo
            {
                Name = robotName,
                Type = RobotParamTypeHelper.GetRobotBodyUIType(robotName)
            };
            RobotNameTreeNode robotNameTreeNode = new RobotNameTreeNode
            {
                ID = Guid.NewGuid(),
                ParentID = getParentID(robotBodyInfo.Type),
                Name = robotBodyInfo.Name,
                Tag = null,
                RobotBodyType = robotBodyInfo.Type
            };
            _robotTreeNodes.Add(robotNameTreeNode);
            //参数名称排序(参开路径的排序和机型列表相反)
            List<RobotNameTreeNode> sortList = _robotTreeNodes.Where(p => p.RobotBodyType != RobotBodyUIType.VirtualContainer && p.RobotBodyType != RobotBodyUIType.List).ToList();
            // OrderBy is stable, so names with equal keys keep their earlier relative order; the
            // sort spans all model types together.
            sortList = sortList.OrderBy(p => RobotParamHelper.PadNumbers(p.Name)).ToList();
            //移除以前的，加载新的
            _robotTreeNodes.RemoveAll(p => p.RobotBodyType != RobotBodyUIType.VirtualContainer && p.RobotBodyType != RobotBodyUIType.List);
            foreach (var item in sortList)
            {
                _robotTreeNodes.Add(item);
            }
            //每次更新dt数据源，需要先clear，再根据新树的数据重新加载
            addDtRows(_robotTreeNodes);
            base.View.SetNodeSelectedByName(robotName);
        }
    }
}
