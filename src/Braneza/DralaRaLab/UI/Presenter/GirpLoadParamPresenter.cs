/*
 * Edits the gripper payload parameter table and the index of the payload set active on the
 * controller. OnViewLoad refreshes the project's payload data, copies it into the LoadParam buffer
 * and registers this page as that data's document until OnViewDestroyed. Edits mark both the page
 * and the project data as changed. Save writes the buffer back to the project file, while OnSave
 * writes it back and syncs it to the controller. The active index bypasses the buffer: it is read
 * and written directly on the controller through the same chain of path codes, SYS_CONFIG,
 * ROBOT_CONFIG, then LOAD.
 */
using System;
using Braneza.DralaRaLab.BLL.Common;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.DTO.Core.ImageHelper;
using MelraLia;

namespace Braneza.DralaRaLab.UI.Presenter
{
    /// <summary>
    /// Presenter for gripper payload parameters and the index of the payload set active on the
    /// controller.
    /// </summary>
    public class GirpLoadParamPresenter : Presenter<IGripLoadParamView> , IDocument, IViewShowRefresh
    {

        #region 基础信息
        public RcProject RcProject { get; set; }
        /// <summary>
        /// Edit buffer for the table: filled from project data on load and read back by Save and
        /// OnSave.
        /// </summary>
        public GripLoadParamDt LoadParam = new GripLoadParamDt();
        /// <summary>
        /// Both properties are read through RcProject on each access, so RcProject must be set
        /// before the view loads.
        /// </summary>
        private M_RBTTYPE_E RobotType => RcProject.Controller.RobotCollect.CurrentRobot.RobotType;
        private int AxisCount => RcProject.Controller.AxisCount;

        public GirpLoadParamPresenter(IGripLoadParamView view) : base(view) { }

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

        public bool ReadOnly
        {
            get { return View.ReadOnly; }
            set { View.ReadOnly = value; }
        }

        /// <summary>
        /// Returns false after logging when closing the document throws.
        /// </summary>
        public bool Close()
        {
            try
            {
                DocumentManager.CloseDocument(View.Name);
            }
            catch (Exception ex)
            {
                Logger.PrintTranslatedError("夹持负载参数页面关闭错误");
                Logger.LogException(ex);
                return false;
            }
            return true;
        }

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

        public bool Cut() { return true; }

        public bool Paste() { return true; }

        /// <summary>
        /// Unlike OnSave, this only persists project data without syncing to the controller.
        /// </summary>
        public bool Save()
        {
            // Nothing is written unless an editor change has set Modified.
            if (!Modified)
            {
                return true;
            }
            // Editors are closed first so a cell still being edited is committed to the buffer
            // before GetData reads it.
            CloseEditors();
            var data = LoadParam.GetData();
            RcProject.GripLoadParam.Data.LoadParams = data;
            RcProject.GripLoadParam.SaveData(true);
            Modified = false;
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
        /// Set by OnDataChangedByEditor and cleared by a completed Save or OnSave.
        /// </summary>
        public bool Modified { get; private set; }

        public bool AboutToClose()
        {
            return DocumentOperator.DocumentAboutToClose(this);
        }
        #endregion
        #region 公用方法
        public void SetValue(object objHeader, object objContent)
        {
        }

        public void CloseEditors()
        {
            View.CloseEditors();
        }
        /// <summary>
        /// The active set index is read back on every refresh, since it lives on the controller and
        /// can change outside this page.
        /// </summary>
        public override void OnViewShowRefresh(object controller, uint refreshType)
        {
            // Editability is queried again before the base refresh, because the controller can
            // refuse editing while the page is open.
            ReadOnly = !RcProject.Controller.ConfirmEditable( false);
            base.OnViewShowRefresh(controller, refreshType);
            View.CurUseNum = ReadCurUseIndex();
        }

        public void OnViewLoad(object sender, EventArgs e)
        {
            ReadOnly = !RcProject.Controller.ConfirmEditable( false);
            // The project data is refreshed before it is copied, so the buffer starts from current
            // data.
            RcProject.GripLoadParam.RefreshData();
            // While set, the project data refers to this page; OnViewDestroyed sets it back to
            // null.
            RcProject.GripLoadParam.Document = this;
            var data = RcProject.GripLoadParam.Data;
            LoadParam.SetData(data.LoadParams);
            View.CurUseNum = ReadCurUseIndex();
            View.InitViewShow();
            // 图示
            RefreshImage();
            RefreshColVisible();
            // Paired with RemoveShowRefresh in OnViewDestroyed.
            AddShowRefresh(this);
        }


        /// <summary>
        /// Orientation columns are always hidden; the Ix and Iy inertia columns appear only on six
        /// axes, Iz always.
        /// </summary>
        private void RefreshColVisible()
        {
            View.SetGridViewColVisible("A(°)", false);
            View.SetGridViewColVisible("B(°)", false);
            View.SetGridViewColVisible("C(°)", false);
            var axisCount = AxisCount;
            // For example, a four-axis controller falls into default, so only Iz is shown.
            switch (axisCount)
            {
                default:
                    View.SetGridViewColVisible("Ix(kg·㎡)", false);
                    View.SetGridViewColVisible("Iy(kg·㎡)", false);
                    View.SetGridViewColVisible("Iz(kg·㎡)", true);
                    break;
                case 6:
                    View.SetGridViewColVisible("Ix(kg·㎡)", true);
                    View.SetGridViewColVisible("Iy(kg·㎡)", true);
                    View.SetGridViewColVisible("Iz(kg·㎡)", true);
                    break;
            }
        }

        private void RefreshImage()
        {
            // Only RBTYPE_SIXR_A gets the six-joint picture; every other robot type shows the
            // SCARA picture.
            switch (RobotType)
            {
                case M_RBTTYPE_E.RBTYPE_SIXR_A:
                    View.SetLoadImage(ImageHelper.SettingObJectLoadSixJoint);
                    break;
                default:
                    View.SetLoadImage(ImageHelper.SettingObjectLoadScara);
                    break;
            }
        }

        /// <summary>
        /// Exceptions are logged and Modified is cleared only when the sync succeeded.
        /// </summary>
        public void OnSave(object sender, EventArgs e)
        {
            try
            {
                // Unlike Save, there is no Modified check and no CloseEditors call, so the sync
                // runs even when nothing changed.
                var loadParam = LoadParam.GetData();
                RcProject.GripLoadParam.Data.LoadParams = loadParam;
                // If the sync throws, Modified is not cleared and the exception is logged.
                RcProject.GripLoadParam.SyncToRc();
                Modified = false;
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        /// <summary>
        /// Writes the new active index, saves the controller file and reads the index back; a
        /// mismatch restores the view to the controller's value.
        /// </summary>
        public void OnCurUseNumChanged(object sender, EventArgs e)
        {
            try
            {
                var index = (ushort) View.CurUseNum;
                var controller = RcProject.Controller;
                // The translated template has its {0} replaced by the chosen index.
                Logger.LogOperation(DTOTools.GTR("夹持负载->选择第{0}组参数").Replace("{0}", index.ToString()));
                WriteCurUseIndex(index);
                // The index is written before the wait, so a failed wait leaves it written but not
                // saved.
                if (controller.WaitCanWriteAndSaveParam())
                {
                    // The index is read back only after the save command, so the check reflects
                    // what the controller kept.
                    controller.SaveFlieCommand();
                    var realIndex = ReadCurUseIndex();
                    if (realIndex != index)
                    {
                        Logger.PrintTranslatedWarning("设置夹持负载当前使用编号失败");
                        // Restores the controller's value to the view.
                        View.CurUseNum = realIndex;
                    }
                }
                else
                {
                    Logger.PrintTranslatedWarning("控制器文件保存失败，设置夹持负载当前使用编号失败");
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        public ushort ReadCurUseIndex()
        {
            // The load node is reached by chaining path codes from the controller: system config,
            // robot config, then load.
            var sysConfigPathCode = Command.GetItemPathCode(RcProject.Controller.PathCode, (uint)NodeItemType.SYS_CONFIG);
            var robotConfigPathCode = Command.GetItemPathCode(sysConfigPathCode, (uint)NodeItemType.ROBOT_CONFIG);
            var loadPathCode = Command.GetItemPathCode(robotConfigPathCode, (uint)NodeItemType.LOAD);
            // This placeholder is replaced by GetData through the ref parameter.
            object value = new object();
            Command.GetData(loadPathCode, (uint)LoadParaType.WORKPIECE_LOAD_CUR_USE_INDEX, ref value);
            // The read value is unboxed to ushort; any other boxed type throws.
            return (ushort) value;
        }

        /// <summary>
        /// Uses the same path chain and parameter type as ReadCurUseIndex, so the two address the
        /// same value.
        /// </summary>
        public void WriteCurUseIndex(ushort index)
        {
            var sysConfigPathCode = Command.GetItemPathCode(RcProject.Controller.PathCode, (uint)NodeItemType.SYS_CONFIG);
            var robotConfigPathCode = Command.GetItemPathCode(sysConfigPathCode, (uint)NodeItemType.ROBOT_CONFIG);
            var loadPathCode = Command.GetItemPathCode(robotConfigPathCode, (uint)NodeItemType.LOAD);
            Command.SetData(loadPathCode, (uint)LoadParaType.WORKPIECE_LOAD_CUR_USE_INDEX, index, null);
        }
        /// <summary>
        /// Undoes both registrations made in OnViewLoad.
        /// </summary>
        public void OnViewDestroyed(object sender, EventArgs e)
        {
            RemoveShowRefresh(this);
            RcProject.GripLoadParam.Document = null;
        }
        #endregion
        public void OnDataChangedByEditor(object sender, EventArgs e)
        {
            // The project data is marked as differing from the controller, and the page as
            // modified, so Save will write it.
            RcProject.GripLoadParam.Synchronized = false;
            Modified = true;
        }
    }
}
