/*
 * Lets the user pick which parameter groups (tool, workpiece, load) to back up from the controller
 * into the local project. OnViewLoad fills a flat tree table with three root nodes, keyed by GUIDs
 * created with the presenter, and then has the view set up its tree list. OnSaveParam later asks
 * the view for each node's check state using those same GUIDs. It saves each checked group from
 * the controller and deletes that group's JSON file when the save succeeds. The view closes after
 * a save attempt or when there is no project.
 */
using DevExpress.XtraGrid.Views.Base;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Framework;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using log4net;
using MelraLia;
using System;
using System.IO;
using System.Windows.Forms;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public class ParamSaveSelectViewPresenter : Presenter<IParamSaveSelectView>
    {
        public ParamSaveSelectViewPresenter(IParamSaveSelectView view) : base(view)
        {
        }

        public RcProject RcProject
        {
            get;
            set;
        }

        /// <summary>
        /// The list is fetched from the workstation presenter service on every read rather than
        /// stored.
        /// </summary>
        public ImageList ImageList
        {
            get
            {
                var p = ServiceLocator.Instance().GetService<IWorkstationViewPresenterService>();
                return p.ImageList;
            }
        }

        public System.Data.DataTable Dt = new System.Data.DataTable();


        public const string IdName = "ID";
        public const string ParentIdName = "ParentID";
        public const string NodeTypeName = "NodeType";
        public const string ImageIndexName = "Image";

        public static string NodeName = DTOTools.GTR("需要备份项");

        /// <summary>
        /// Fresh GUIDs are made for each presenter instance. They are the primary keys of the tree
        /// rows and also the keys passed to GetNodeCheckState, so both uses must come from these
        /// same fields.
        /// </summary>
        private readonly Guid _toolParamNodeId = Guid.NewGuid();
        private readonly Guid _wobjParamNodeId = Guid.NewGuid();
        private readonly Guid _loadParamNodeId = Guid.NewGuid();

        /// <summary>
        /// These numeric values are compared with the ints that GetNodeCheckState returns. Only
        /// Checked (1) triggers a save, so a half-checked or unknown node is skipped.
        /// </summary>
        public enum CheckState
        {
            /// <summary>
            /// 未选中
            /// </summary>
            Unchecked = 0,

            /// <summary>
            /// 被选中
            /// </summary>
            Checked = 1,

            /// <summary>
            /// 半选中
            /// </summary>
            Indeterminate = 2,

            Unknow = 99
        }

        public enum NodeType
        {
            ToolParam = 0,

            UserParam = 1,

            LoadParam = 2
        }

        #region 事件处理

        private void InitDt()
        {
            // This adds columns to Dt, so InitDt may run only once per presenter; a second call
            // would fail on the duplicate column names.
            Dt.Columns.Add(IdName, typeof(Guid));
            Dt.Columns.Add(ParentIdName, typeof(Guid));
            Dt.Columns.Add(NodeName, typeof(string));
            Dt.Columns.Add(NodeTypeName, typeof(int));
            Dt.Columns.Add(ImageIndexName, typeof(int));
            // Making ID the primary key lets a row be looked up by its node GUID.
            Dt.PrimaryKey = new[] { Dt.Columns[IdName] };

            // Each root row has Guid.Empty as its parent, and its last value goes into the Image
            // column.
            Dt.Rows.Add(new object[]
            {
                _toolParamNodeId, Guid.Empty, DTOTools.GTR("工具参数"), (int) NodeType.ToolParam,
                45
            });
            Dt.Rows.Add(new object[]
            {
                _wobjParamNodeId, Guid.Empty, DTOTools.GTR("工件参数"), (int) NodeType.UserParam,
                46
            });
            Dt.Rows.Add(new object[]
            {
                _loadParamNodeId, Guid.Empty, DTOTools.GTR("负载参数"), (int) NodeType.LoadParam,
                47
            });
        }

        public void OnViewLoad(object sender, EventArgs e)
        {
            InitDt();
            View.InitTreeList();
        }

        public void OnSaveParam(object sender, EventArgs e)
        {
            // The emptiness check is made on the controller's default project, not on RcProject
            // itself.
            if (RcProject.Controller.GetDefaultRcProject().IsProjectEmpty())
            {
                Logger.PrintTranslatedMessage("备份参数到本地工程失败，未加载工程，本地工程为空");
                View.CloseView();
                return;
            }

            bool b = Logger.ShowYesNoModal(DTOTools.GTR("即将进行备份参数，原参数文件将被覆盖，是否继续进行？"),
                DTOTools.GTR("提示"));
            // Declining leaves the view open and changes nothing.
            if (!b)
            {
                return;
            }

            //尝试保存工具参数
            if (View.GetNodeCheckState(_toolParamNodeId) == (int)CheckState.Checked)
            {

                // Each group is saved on its own, with an empty string argument. A failed save
                // prints no message and leaves that group's JSON file in place.
                if (RcProject.ToolParam.SaveToolParamFromController(""))
                {
                    string filePath = RcProject.ToolParam.GetJsnFullFileName();
                    // The JSON file is deleted only after the controller save has reported
                    // success.
                    File.Delete(filePath);
                    Logger.PrintTranslatedMessage("保存工具参数成功");
                }

            }

            //尝试保存工件参数
            if (View.GetNodeCheckState(_wobjParamNodeId) == (int)CheckState.Checked)
            {
                if (RcProject.WobjParam.SaveWobjParamFromController(""))
                {
                    string filePath = RcProject.WobjParam.GetJsnFullFileName();
                    File.Delete(filePath);
                    Logger.PrintTranslatedMessage("保存工件参数成功");
                }
            }

            //尝试保存负载参数
            if (View.GetNodeCheckState(_loadParamNodeId) == (int)CheckState.Checked)
            {
                if (RcProject.LoadParam.SaveLoadParamFromController(""))
                {
                    string filePath = RcProject.LoadParam.GetJsnFullFileName();
                    File.Delete(filePath);
                    Logger.PrintTranslatedMessage("保存负载参数成功");
                }

            }
            // This is reached once the checked groups have been processed, whether or not any save
            // succeeded.
            View.CloseView();

        }
        #endregion
    }
}
