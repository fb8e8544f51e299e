/*
 * Edits workpiece (wobj) frames for the id the view currently shows. It works through the MWobj
 * object taken from MController when the presenter is built, and its data-changed event reloads
 * the view when the changed id matches. Saving first rejects RobHold without UFFix and writes the
 * frame. For nonzero ids it then stores the description and user parameters kept in
 * WobjCalibDataFromFile. Calibration loads stored points into WobjCalibDataFromFile and lays them
 * out in _calibPointsDt, user-frame rows first and then object-frame rows. CalculateCalibResult
 * reads them back by that row order, calibrates and saves the points. OnViewDestroyed must run to
 * drop the event subscription.
 */
using System;
using System.Data;
using DevExpress.XtraEditors;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using DralaRa.Model;
using MelraLia;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public class WobjSettingsPresenter : SimpleParamPresenter<IWobjSettingsView>, IViewShowRefresh
    {
        #region 常量

        /// <summary>
        /// Status text for rows that have not been taught yet; every row SetCalibPointsDt adds
        /// starts with it.
        /// </summary>
        public const string UnModified = "--";

        #endregion

        #region 属性

        /// <summary>
        /// Used only by IsSixAxisRobot, which dereferences it.
        /// </summary>
        public Controller Controller { get; set; }
        public MWobj MWobj
        {
            get { return _wobj; }
        }

        public DataTable CalibPointsDt
        {
            get => _calibPointsDt;
            set => _calibPointsDt = value;
        }

        #endregion

        #region 变量

        /// <summary>
        /// Calibration data whose arrays (UMethodDatas, OMethodDatas, WobjUserParams) are indexed
        /// by View.WobjId. RefreshCalibratePoints replaces it only when its read succeeds.
        /// </summary>
        public M_WobjCalibData WobjCalibDataFromFile = new M_WobjCalibData();

        private MWobj _wobj;

        private DataTable _calibPointsDt;

        #endregion

        #region 构造函数
        public WobjSettingsPresenter(IWobjSettingsView view) : base(view)
        {
            // BindEvent subscribes on this object right away, so GetWobj must return an instance
            // here.
            _wobj = MController.GetInstance().GetWobj();
            BindEvent();
            // Builds the point table with its three columns and one placeholder row.
            InitDt();
        }

        private void BindEvent()
        {
            // The event handler holds a reference to this presenter until OnViewDestroyed
            // unsubscribes it.
            _wobj.WobjDataChanged += OnWobjDataChange;
        }

        #endregion

        #region 公开方法

        /// <summary>
        /// 保存数据
        /// </summary>
        public override void SaveData(object sender, EventArgs e)
        {
            Logger.LogTranslatedOperation("控制器参数配置->安装参数->工件->保存");
            // A RobHold workpiece with UFFix off is rejected with a warning before anything is
            // written.
            if (View.WobjData.RobHold && View.WobjData.UFFix == false)
            {
               XtraMessageBox.Show(DTOTools.GTR("不允许工件RobHold=true，UFFix=false，请修改"), DTOTools.GTR("警告"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
               return;
            }
            // If the frame write fails, IsSaved is not set and the description step is skipped.
            if (!_wobj.Save((ushort)View.WobjId, View.WobjData)) return;

            // Id 0 skips the description and user-parameter step.
            if (View.WobjId != 0)
            {
                bool wobjCalibPointsDescriptionSetSuccess = DescriptionPresenter.SetWobjCalibPointsDescription(View.WobjId, WobjCalibDataFromFile, View.WobjDescription);
                if (wobjCalibPointsDescriptionSetSuccess)
                {
                    // User parameters are saved only if setting the description succeeded; they
                    // come from the cached calibration data at the current id.
                    _wobj.SaveUserInstallParam((ushort)View.WobjId, WobjCalibDataFromFile.WobjUserParams[View.WobjId]);
                }
            }
            // Set once the frame itself is saved, whatever the description step returned.
            View.IsSaved = true;
        }

        /// <summary>
        /// 刷新数据
        /// </summary>
        public override void RefreshData(object sender, EventArgs e)
        {
            Logger.LogTranslatedOperation("控制器参数配置->安装参数->工件->刷新");
            M_WobjData tempData = new M_WobjData();
            // The view keeps its old data if the read fails.
            if (!_wobj.Refresh((ushort)View.WobjId, ref tempData)) return;
            View.WobjData = tempData;
            View.IsSaved = true;
        }

        public bool RefreshCalibratePoints()
        {
            M_WobjCalibData tempData = new M_WobjCalibData();
            if (!_wobj.RefreshCalibratePoints(ref tempData)) return false;
            WobjCalibDataFromFile = tempData;
            return true;
        }

        public void SetButtonVisable()
        {
            View.SetButtonVisable();
        }

        public bool IsSixAxisRobot()
        {
            // True only for exactly 6 axes.
            return Controller.AxisCount == 6;
        }

        #endregion

        #region 事件处理

        public void ClearWobjData(int wobjId)
        {
            _wobj.Clear((ushort)wobjId);
        }

        private void OnWobjDataChange(object sender, EventArgs e)
        {
            // sender carries the changed wobj id; changes to other ids are ignored.
            if (View.WobjId != Convert.ToInt32(sender)) return;
            M_WobjData tempData = new M_WobjData();
            if (!_wobj.Refresh((ushort)sender, ref tempData)) return;
            View.WobjData = tempData;
            View.IsSaved = true;
        }

        public bool GetCurPos(MRobotHoldWobjType robotHoldType, ref M_RobPos pos)
        {
            M_RobPos result = new M_RobPos();
            // pos is replaced only when the read succeeds; otherwise it keeps its value.
            bool res = _wobj.GetCurPos(robotHoldType, ref result);
            if (!res) return false;
            pos = result.Copy();
            return true;
        }

        public void MoveToPoint(M_RobPos pos, MMoveType excuteMoveType, MRobotHoldWobjType robotHoldType,double LH, double MH, double RH)
        {
            _wobj.MoveToPoint(pos, excuteMoveType, robotHoldType, LH, MH, RH);
        }

        public void StopToPoint()
        {
            _wobj.StopToPoint();
        }

        #endregion

        #region 标定点设置

        public void RefreshGridViewData()
        {
            // If either stored method for this id is not NO_MODIFY, the view takes both stored
            // methods and the table shows the stored points. Otherwise both methods become
            // NO_MODIFY and the rows get empty poses.
            if (WobjCalibDataFromFile.UMethodDatas[View.WobjId].MethodType != (int)MWobjUFrameCalibMethod.NO_MODIFY ||
                WobjCalibDataFromFile.OMethodDatas[View.WobjId].MethodType != (int)MWobjOFrameCalibMethod.NO_MODIFY)
            {
                View.UFrameCalibMethod = (MWobjUFrameCalibMethod)WobjCalibDataFromFile.UMethodDatas[View.WobjId].MethodType;
                View.OFrameCalibMethod = (MWobjOFrameCalibMethod)WobjCalibDataFromFile.OMethodDatas[View.WobjId].MethodType;
                SetCalibPointsDt(View.UFrameCalibMethod, View.OFrameCalibMethod, true);
            }
            else
            {
                View.UFrameCalibMethod = MWobjUFrameCalibMethod.NO_MODIFY;
                View.OFrameCalibMethod = MWobjOFrameCalibMethod.NO_MODIFY;
                SetCalibPointsDt(View.UFrameCalibMethod, View.OFrameCalibMethod, false);
            }
        }

        public void SetCalibPointsDt(MWobjUFrameCalibMethod uFrameCalibMethod, MWobjOFrameCalibMethod oFrameCalibMethod, bool isShowPointFromFile = false)
        {
            // Clears only the rows, which also drops the placeholder row added by InitDt.
            _calibPointsDt.Clear();
            var uFramePointNames = _wobj.CalibMethodTeachPointNameSearch(uFrameCalibMethod);
            // The user-frame rows are added before the object-frame rows; CalculateCalibResult
            // depends on this order.
            var oFramePointNames = _wobj.CalibMethodTeachPointNameSearch(oFrameCalibMethod);
            if (isShowPointFromFile == true)
            {
                var uCalibPointGroup = WobjCalibDataFromFile.UMethodDatas[View.WobjId];
                var oCalibPointGroup = WobjCalibDataFromFile.OMethodDatas[View.WobjId];
                // Stored points are shown only when both stored method types equal the requested
                // ones; otherwise every row gets an empty pose.
                if (uCalibPointGroup.MethodType == (int)uFrameCalibMethod && oCalibPointGroup.MethodType == (int)oFrameCalibMethod)
                {
                    // Six slots per frame. Slots beyond the stored points stay null, so if there
                    // are more names than points, those rows get a null Tag.
                    M_RobPos[] uFrameCalibPoints = new M_RobPos[6];
                    M_RobPos[] oFrameCalibPoints = new M_RobPos[6];
                    for (int i = 0; i < uCalibPointGroup.Points.Length; i++)
                    {
                        uFrameCalibPoints[i] = uCalibPointGroup.Points[i].Copy();
                    }

                    for (int i = 0; i < oCalibPointGroup.Points.Length; i++)
                    {
                        oFrameCalibPoints[i] = oCalibPointGroup.Points[i].Copy();
                    }

                    for (int i = 0; i < uFramePointNames.Count; i++)
                    {
                        _calibPointsDt.Rows.Add(new object[] { uFramePointNames[i], UnModified, uFrameCalibPoints[i] });
                    }

                    for (int i = 0; i < oFramePointNames.Count; i++)
                    {
                        _calibPointsDt.Rows.Add(new object[] { oFramePointNames[i], UnModified, oFrameCalibPoints[i] });
                    }
                }
                else
                {
                    for (int i = 0; i < uFramePointNames.Count; i++)
                    {
                        _calibPointsDt.Rows.Add(new object[] { uFramePointNames[i], UnModified, new M_RobPos() });
                    }

                    for (int i = 0; i < oFramePointNames.Count; i++)
                    {
                        _calibPointsDt.Rows.Add(new object[] { oFramePointNames[i], UnModified, new M_RobPos() });
                    }
                }
            }
            else
            {
                for (int i = 0; i < uFramePointNames.Count; i++)
                {
                    _calibPointsDt.Rows.Add(new object[] { uFramePointNames[i], UnModified, new M_RobPos() });
                }

                for (int i = 0; i < oFramePointNames.Count; i++)
                {
                    _calibPointsDt.Rows.Add(new object[] { oFramePointNames[i], UnModified, new M_RobPos() });
                }
            }
        }

        public bool CalculateCalibResult(string MechUnitName, MRobotHoldWobjType type, bool IsUFFix, MWobjUFrameCalibMethod uFrameCalibMethod, MWobjOFrameCalibMethod oFrameCalibMethod, ref M_Pose uFramePose, ref M_Pose oFramePose)
        {
            //标定数据预处理
            var uCalibPointGroup = new M_CsCalibPoints();
            var oCalibPointGroup = new M_CsCalibPoints();
            uCalibPointGroup.MethodType = (int)uFrameCalibMethod;
            oCalibPointGroup.MethodType = (int)oFrameCalibMethod;

            var uFrame = new M_Pose();

            if (uFrameCalibMethod != MWobjUFrameCalibMethod.NO_MODIFY)
            {
                for (int i = 0; i < 3; i++)
                {
                    // With a user-frame method, rows 0 to 2 hold the user-frame points and rows 3
                    // to 5 the object-frame points, matching the row order from SetCalibPointsDt.
                    uCalibPointGroup.Points[i] = (M_RobPos) CalibPointsDt.Rows[i][Tag];
                }
                
                if(oFrameCalibMethod != MWobjOFrameCalibMethod.NO_MODIFY)
                {
                    for (int i = 0; i < 3; i++)
                    {
                        oCalibPointGroup.Points[i] = (M_RobPos)CalibPointsDt.Rows[i + 3][Tag];
                    }
                }
                
            }
            else
            {
                // Without a user-frame method the frame is taken from the view as entered, and the
                // object-frame points move up to rows 0 to 2.
                uFrame = View.UFrame;
                if(oFrameCalibMethod != MWobjOFrameCalibMethod.NO_MODIFY)
                {
                    for (int i = 0; i < 3; i++)
                    {
                        oCalibPointGroup.Points[i] = (M_RobPos)CalibPointsDt.Rows[i][Tag];
                    }
                }
            }

            M_Pose uFramePoseTemp = new M_Pose();
            M_Pose oFramePoseTemp = new M_Pose();
            
            // On failure the ref poses are not touched and no points are saved.
            if (!_wobj.Calibrate(MechUnitName, type, IsUFFix, uCalibPointGroup, oCalibPointGroup, uFrame, ref uFramePoseTemp, ref oFramePoseTemp)) return false;

            uFramePose = uFramePoseTemp;
            oFramePose = oFramePoseTemp;


            // Points are saved under the current id, and then the description is copied into the
            // cached data.
            _wobj.SaveCalibratePoints((ushort)View.WobjId, uCalibPointGroup, oCalibPointGroup);
            updateWobjCalibData();
            return true;
        }

        private void updateWobjCalibData()
        {
            if (WobjCalibDataFromFile != null)
            {
                // Walks the array to the index equal to WobjId; an id outside the array changes
                // nothing.
                for (var i = 0; i < WobjCalibDataFromFile.WobjUserParams.Length; i++)
                {
                    if (i == View.WobjId)
                    {
                        WobjCalibDataFromFile.WobjUserParams[i].Description = View.WobjDescription;
                        break;
                    }
                }
            }
        }

        public bool CheckPoseValueValid(double value)
        {
            // The valid range is -180 to 180 inclusive. For example, 180 passes and 180.5 shows
            // the warning and returns false.
            if (value > 180 || value < -180)
            {
                XtraMessageBox.Show(DTOTools.GTR("姿态A、B、C范围：{0}-{1}°").Replace("{0}", (-180.0).ToString()).Replace("{1}", 180.0.ToString()), "警告", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns false only when the current tool's parameters cannot be read, and then
        /// isMatching is untouched. Otherwise isMatching is true when the tool's RobHold differs
        /// from robHold: robHold true with a fixed tool matches, and robHold true with a robot-held
        /// tool does not.
        /// </summary>
        public bool IsToolMatchingWhenCalib(bool robHold, ref bool isMatching)
        {
            if (robHold)
            {
                var tool = new M_ToolData();
                var id = MController.GetInstance().GetTool().GetCurrentId();
                var result = MController.GetInstance().GetTool().GetToolParam(id, ref tool);
                if (!result)
                {
                    return false;
                }

                if (tool.RobHold)
                {
                    isMatching = false;
                    return true;

                }
                isMatching = true;
                return true;
            }
            else
            {
                var tool = new M_ToolData();
                var id = MController.GetInstance().GetTool().GetCurrentId();
                var result = MController.GetInstance().GetTool().GetToolParam(id, ref tool);
                if (!result)
                {
                    return false;
                }

                if (!tool.RobHold)
                {
                    isMatching = false;
                    return true;
                }
                isMatching = true;
                return true;
            }
        }

        #endregion

        #region 辅助函数
        /// <summary>
        /// Static initializers translate these texts once, when the type is first used.
        /// </summary>
        public static string Modified = DTOTools.GTR("已修改");
        private void InitDt()
        {
            _calibPointsDt = new DataTable();
            // Name and TeachStatus are translated strings used as column keys, while Tag uses the
            // fixed key "Tag" that CalculateCalibResult indexes by.
            DataColumn nameColumn = _calibPointsDt.Columns.Add(Name, typeof(string));
            nameColumn.Caption = DTOTools.GTR("点");
            _calibPointsDt.Columns.Add(TeachStatus, typeof(string));
            _calibPointsDt.Columns.Add(Tag, typeof(object));
            // Placeholder row shown until SetCalibPointsDt first fills the table.
            _calibPointsDt.Rows.Add(new object[] { DTOTools.GTR("点1"), WobjSettingsPresenter.UnModified, new M_RobPos() });
        }

        public static string Name = DTOTools.GTR("名称");
        public static string TeachStatus = DTOTools.GTR("状态");
        public const string Tag = "Tag";

        #endregion

        #region 更新界面数据
        public void OnViewLoad(object sender, EventArgs e)
        {
            base.AddShowRefresh(this);
            // Loading goes through RefreshData, so it is logged as a refresh operation and reloads
            // the current wobj.
            RefreshData(null, null);
        }

        public void OnViewDestroyed(object sender, EventArgs e)
        {
            // Unsubscribes from the event so that later data changes no longer reach this
            // presenter.
            _wobj.WobjDataChanged -= OnWobjDataChange;
            base.RemoveShowRefresh(this);
        }

        #endregion
    }
}
