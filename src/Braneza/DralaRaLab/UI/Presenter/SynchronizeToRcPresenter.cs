/*
 * Builds the tree of items that can be copied from the local project to a robot controller, lets
 * the view show it with check boxes, and sends the checked items to the controller. InitDt fills
 * Dt with one row per node, linked by ParentID. The view renders it after OnViewLoad calls
 * InitControls. OnConfirmSynchronize reads each node's check state from the view by the same GUIDs
 * and packs the checked leaves into a 16-slot flag array for RcProject.SynProjectToController.
 * RcProject must be set before OnViewLoad, because InitDt reads its controller. InitDt adds
 * columns, so running it twice on one instance would throw on duplicate column names.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.EventArgs;
using Braneza.DralaRaLab.BLL.Framework;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using MelraLia;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public class SynchronizeToRcPresenter : Presenter<ISynchronizeToRcView>
    {
        /// <summary>
        /// The numbers match what View.GetNodeCheckState returns; comparisons cast them to uint.
        /// </summary>
        public enum CheckState
        {
            Unchecked = 0,
            Checked = 1,
            Indeterminate = 2,
            Unknow = 99
        }

        /// <summary>
        /// Must be assigned before OnViewLoad, OnConfirmSynchronize, IsItemNeedSyn,
        /// IsSameProjectWithRc or CheckRobPointConfig run.
        /// </summary>
        public RcProject RcProject { get; set; }

        /// <summary>
        /// Rows use Guid.Empty as ParentID for top-level nodes; the controller, project and
        /// parameter-set nodes are the three roots.
        /// </summary>
        public DataTable Dt = new DataTable();

        /// <summary>
        /// These numbers are stored in the NodeType column and compared in IsItemNeedSyn.
        /// </summary>
        public enum NodeType
        {
            RobotController = 0,
            Project = 1,
            ToolParam = 2,
            WobjParam = 3,
            LoadParam = 4,
            Label = 5,
            UserDefineWarning = 6,
            GobalPoint = 7,
            GobalJointPoint = 8,
            ProgramFils = 9,
            ParamSet = 10
        }

        public const string IdName = "ID";

        public const string ParentIdName = "ParentID";

        public const string NodeTypeName = "NodeType";

        public const string ImageIndexName = "Image";

        // 定义各节点Guid
        private readonly List<Guid> _controllerNodeIds = new List<Guid> { Guid.NewGuid() };
        /// <summary>
        /// Each presenter instance gets fresh GUIDs. They are both the row keys in Dt and the keys
        /// passed to View.GetNodeCheckState, so a node added to the tree needs a field here used in
        /// both places.
        /// </summary>
        private readonly Guid _projectNodeId = Guid.NewGuid();
        private readonly Guid _labelNodeId = Guid.NewGuid();
        private readonly Guid _userDefineWarningNodeId = Guid.NewGuid();
        private readonly Guid _gpNodeId = Guid.NewGuid();
        private readonly Guid _gjpNodeId = Guid.NewGuid();
        private readonly Guid _programFilesNodeId = Guid.NewGuid();
        private readonly Guid _paramNodeId = Guid.NewGuid();
        private readonly Guid _toolParamNodeId = Guid.NewGuid();
        private readonly Guid _wobjParamNodeId = Guid.NewGuid();
        private readonly Guid _loadParamNodeId = Guid.NewGuid();

        public SynchronizeToRcPresenter(ISynchronizeToRcView view)
            : base(view)
        {
        }

        /// <summary>
        /// The table is filled before InitControls so the view binds to a complete tree.
        /// </summary>
        public void OnViewLoad(object sender, EventArgs e)
        {
            InitDt();
            View.InitControls();
        }

        /// <summary>
        /// Static and translated once when the type initialises. They are used as column names, so
        /// the view must look the columns up through these fields.
        /// </summary>
        public static string SelfName = DTOTools.GTR("需要同步项");
        public static string OpName = DTOTools.GTR("同步");
        private void InitDt()
        {
            Dt.Columns.Add(IdName, typeof(Guid));
            Dt.Columns.Add(ParentIdName, typeof(Guid));
            Dt.Columns.Add(SelfName, typeof(string));
            Dt.Columns.Add(OpName, typeof(int));
            Dt.Columns.Add(NodeTypeName, typeof(int));
            Dt.Columns.Add(ImageIndexName, typeof(int));


            // With ID as primary key, a second row with the same GUID would be rejected.
            Dt.PrimaryKey = new[] { Dt.Columns[IdName] };
            string remoteCName = RcProject.Controller.Ip();
            // Values follow the column order ID, ParentID, text, check value, node type, image
            // index. Every node starts with check value 0, the same number as
            // CheckState.Unchecked.
            Dt.Rows.Add(_controllerNodeIds[0], Guid.Empty, remoteCName, 0, (int)NodeType.RobotController, 1);
            Dt.Rows.Add(_projectNodeId, Guid.Empty, DTOTools.GTR("工程名"), 0, (int)NodeType.Project, 2);

            Dt.Rows.Add(_userDefineWarningNodeId, _projectNodeId, DTOTools.GTR("用户自定义报警"), 0, (int)NodeType.UserDefineWarning, 39);
            Dt.Rows.Add(_labelNodeId, _projectNodeId, DTOTools.GTR("标签"), 0, (int)NodeType.Label, 19);

            Dt.Rows.Add(_gpNodeId, _projectNodeId, DTOTools.GTR("全局位置点位"), 0, (int)NodeType.GobalPoint, 9);
            Dt.Rows.Add(_gjpNodeId, _projectNodeId, DTOTools.GTR("全局关节点位"), 0, (int)NodeType.GobalJointPoint, 9);
            Dt.Rows.Add(_programFilesNodeId, _projectNodeId, DTOTools.GTR("程序文件"), 0, (int)NodeType.ProgramFils, 4);
            // The parameter set is a root of its own, not a child of the project, so its children
            // are independent of the project node.
            Dt.Rows.Add(_paramNodeId, Guid.Empty, DTOTools.GTR("参数"), 0, (int)NodeType.ParamSet, 25);
            Dt.Rows.Add(_toolParamNodeId, _paramNodeId, DTOTools.GTR("工具参数"), 0, (int)NodeType.ToolParam, 45);
            Dt.Rows.Add(_wobjParamNodeId, _paramNodeId, DTOTools.GTR("工件参数"), 0, (int)NodeType.WobjParam, 46);
            Dt.Rows.Add(_loadParamNodeId, _paramNodeId, DTOTools.GTR("负载参数"), 0, (int)NodeType.LoadParam, 47);
        }

        /// <summary>
        /// Fetched from the service locator on every access rather than cached.
        /// </summary>
        public ImageList ImageList
        {
            get
            {
                IWorkstationViewPresenterService service = ServiceLocator.Instance().GetService<IWorkstationViewPresenterService>();
                return service.ImageList;
            }
        }

        public void OnConfirmSynchronize(object sender, EventArgs e)
        {
            // Without the controller node checked, the method logs and returns, and the view stays
            // open.
            var remoteCState = (CheckState)View.GetNodeCheckState(_controllerNodeIds[0]);
            if (remoteCState != CheckState.Checked)
            {
                Logger.PrintTranslatedMessage("未选择需要同步的目标控制器");
                return;
            }

            // All 16 slots start at 0, and each checked leaf sets its own slot to 1. For example,
            // label and tool parameters give slots 4 and 6. Slots 9 to 14 are never set here.
            SByte[] synItems = new SByte[16];

            if (View.GetNodeCheckState(_labelNodeId) == (uint)CheckState.Checked)
                synItems[4] = 1;
            if (View.GetNodeCheckState(_userDefineWarningNodeId) == (uint)CheckState.Checked)
                synItems[5] = 1;

            if (View.GetNodeCheckState(_gpNodeId) == (uint)CheckState.Checked)
                synItems[2] = 1;
            if (View.GetNodeCheckState(_gjpNodeId) == (uint)CheckState.Checked)
                synItems[3] = 1;
            if (View.GetNodeCheckState(_programFilesNodeId) == (uint)CheckState.Checked)
                synItems[1] = 1;
            if (View.GetNodeCheckState(_toolParamNodeId) == (uint)CheckState.Checked)
                synItems[6] = 1;
            if (View.GetNodeCheckState(_wobjParamNodeId) == (uint)CheckState.Checked)
                synItems[7] = 1;
            if (View.GetNodeCheckState(_loadParamNodeId) == (uint)CheckState.Checked)
                synItems[8] = 1;

            // The leaf flags are already computed, but the view closes without syncing when both
            // parents are unchecked. A checked or indeterminate parent lets the sync go ahead.
            if ((View.GetNodeCheckState(_projectNodeId) == (uint)CheckState.Unchecked)
                && (View.GetNodeCheckState(_paramNodeId) == (uint)CheckState.Unchecked))
            {
                Logger.PrintTranslatedMessage("未选择需要同步的项");
                View.CloseView();
                return;
            }

            // Passed by ref to the sync call; its value afterwards is not read here.
            M_RcProjectParseState pState = M_RcProjectParseState.Unknow;
            // Slot 0 becomes 1 and slot 15 becomes 2 only if slots 1 to 4 include a checked item.
            // If only parameters are checked, for example only tool parameters, the result is slot
            // 6 = 1 and slots 0 and 15 = 0.
            if ((synItems[2] == 1) || (synItems[3] == 1) || (synItems[4] == 1) || (synItems[1]==1))
            {
                synItems[0] = 1;
                synItems[15] = 2;
            }
            else
            {
                synItems[15] = 0;
            }

            string message = "";
            // A failed check only logs a warning; the sync below runs regardless.
            if (!CheckRobPointConfig(ref message))
            {
                Logger.PrintWarning(message);
            }

            RcProject.SynProjectToController(synItems, ref pState);
            View.CloseView();
        }

        /// <summary>
        /// Maps an RcProjectSynType value to whether that part differs from the controller. Project
        /// is always true, program files follow RcProject.ProgramFilesSynchronized (cleared by a program file's save, rename or
        /// points), and unlisted values return false.
        /// </summary>
        public bool IsItemNeedSyn(uint tiemType)
        {
            // Cases compare against NodeType numbers, so callers pass a NodeType value; for
            // example 7 means GobalPoint. ToolParam, WobjParam, LoadParam, ParamSet and
            // RobotController all take the default.
            switch (tiemType)
            {
                case (uint)NodeType.Project:
                    return true;
                case (uint)NodeType.GobalPoint:
                    return !RcProject.GlobalPositionVars.Synchronized;
                case (uint)NodeType.GobalJointPoint:
                    return !RcProject.GlobalJPosVars.Synchronized;
                case (uint)NodeType.Label:
                    return !RcProject.LabelSettings.Synchronized;
                case (uint)NodeType.UserDefineWarning:
                    return !RcProject.UserDefineWarings.Synchronized;
                case (uint)NodeType.ProgramFils:
                    return !RcProject.ProgramFilesSynchronized;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Uses ordinal, case-sensitive string comparison of the controller's active project name
        /// with the local one.
        /// </summary>
        public bool IsSameProjectWithRc()
        {
            string rcProject = RcProject.Controller.GetActiveProjectInRc();
            if (rcProject != RcProject.ProjectName)
                return false;
            return true;
        }

        /// <summary>
        /// Returns true when the mapping file is absent or an exception is caught. It returns
        /// false, with msg set, when reading fails, parsing fails, or a configured file is missing
        /// from the project.
        /// </summary>
        public bool CheckRobPointConfig(ref string msg)
        {
            try
            {
                msg = "";
                string file = System.IO.Path.Combine(RcProject.LocalDataDir, "RobPointMappingFile.dat");
                if (!System.IO.File.Exists(file))
                {
                    return true;
                }
                string configData = "";
                MFileInfo data = new MFileInfo();
                // Any nonzero return is treated as a read failure.
                int iRet = MPosMappingFile.FormFile(file, ref configData, ref data);
                if (iRet != 0)
                {
                    msg = DTOTools.GTR("位置点位文件序号配置文件数据异常");
                    return false;
                }
                List<MPointFileConfig> configList = new List<MPointFileConfig>();
                bool result = PointFileConfigPresenter.ParseData(configData, ref configList);
                if (!result)
                {
                    msg = DTOTools.GTR("解析位置点位文件序号配置数据失败");
                    return false;
                }
                List<string> noExist = new List<string>();
                noExist.Clear();
                foreach (MPointFileConfig item in configList)
                {
                    // Matches names exactly against the project's position point file list.
                    if (!RcProject.Data.RobPointFiles.Contains(item.name))
                    {
                        noExist.Add(item.name);
                    }
                }
                if (noExist.Count > 0)
                {
                    string files = "";
                    foreach (string nof in noExist)
                    {
                        // Names are wrapped in brackets and joined; for example, missing files a
                        // and b give "[a][b]", which replaces {0} in the message.
                        files += $"[{nof}]";
                    }
                    msg = DTOTools.GTR("位置点位文件序号配置与当前工程中位置点位文件不匹配，工程中缺少位置点位文件{0}，可能造成总线修改点功能异常").Replace("{0}", files ?? "");
                    return false;
                }
                return true;
            }
            catch (System.Exception e)
            {
                // Exceptions are logged and reported as success, so the caller shows no warning
                // for them.
                Logger.LogException(e);
                return true;
            }
        }
    }
}
