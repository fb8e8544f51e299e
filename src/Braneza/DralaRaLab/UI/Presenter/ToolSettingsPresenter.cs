/*
 * Drives the tool settings page: it wraps the controller's tool object to save, refresh and clear
 * tool data, collects calibration teach points in a three-column DataTable, runs the calibration
 * and stores the points, and checks load and identification-trajectory input before it is used.
 * The constructor takes the tool object, subscribes to its data-changed and calibration-error
 * events and builds the table, and OnViewDestroyed must later undo those subscriptions.
 * ToolCalibDataFromFile is a cache that only RefreshCalibratePoints replaces. SaveData,
 * RefreshGridViewData and SetCalibPointsDt read it at the view's tool id, so until that refresh
 * succeeds they see the contents of a new object. Limits and ranges are read from the controller
 * singleton at call time.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.BLL.ControllerManager;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public class ToolSettingsPresenter : SimpleParamPresenter<IToolSettingsView>, IViewShowRefresh
    {
        #region Const Data
        /// <summary>
        /// Localized once when the type loads; Name and TeachStatus also serve as DataTable column
        /// names, so column lookups must use these same fields.
        /// </summary>
        public static string Modified = DTOTools.GTR("已修改");
        public static string Name = DTOTools.GTR("名称");
        public static string TeachStatus = DTOTools.GTR("状态");
        public const int  TrajPointNum = 6;
        /// <summary>
        /// Row width of _identifyPoint, one value per joint.
        /// </summary>
        public const int AxisNum = 6;
        /// <summary>
        /// Teach-status text given to every row that SetCalibPointsDt or InitDt adds.
        /// </summary>
        public const String UnModified = "--";
        /// <summary>
        /// Name of the column holding each row's M_RobPos; CalculateCalibResult reads positions
        /// back through it.
        /// </summary>
        public const String Tag = "Tag";

        public enum TrajNo
        {
            FIRST_TRAJ = 0,
            SECOND_TRAJ,
            THIRD_TRAJ,
        };

        public enum trajPointType
        {
            TYPE_RECOMMENDPOINT = 0,
            TYPE_CURPOINT,
        }

        public enum CmdFlag
        {
            PAGE_ENTER,
            EDIT_CHANGE
        }
        #endregion

        /// <summary>
        /// Tool object taken once from the controller singleton in the constructor; every tool call
        /// and event subscription goes through it.
        /// </summary>
        private MelraLia.MTool _tool = null;

        public Controller Controller
        {
            get;
            set;
        }
        public MelraLia.MTool MTool
        {
            get { return _tool;}
        }

        #region Fields
        /// <summary>
        /// One row per teach point: name, teach status, and the M_RobPos in the Tag column. InitDt
        /// builds it, SetCalibPointsDt rebuilds it, and CalculateCalibResult reads it.
        /// </summary>
        private DataTable _calibPointsDt;
        /// <summary>
        /// Alpha and Beta are set from robot parameters 10 and 11 by GetInstallAngle and stay
        /// unchanged if that read fails.
        /// </summary>
        private float _alpha;
        private float _beta;
        #endregion

        #region Properties
        public DataTable CalibPointsDt
        {
            get { return _calibPointsDt; }
            set { _calibPointsDt = value; }
        }

        public float Alpha
        {
            get{return _alpha;}
            set{_alpha = value;}
        }

        public float Beta
        {
            get {return _beta;}
            set {_beta = value;}
        }

        public float[][] IdentifyPoint
        {
            get { return _identifyPoint; }
            set { _identifyPoint = value; }
        }
        #endregion

        /// <summary>
        /// Saved calibration data indexed by tool id; replaced only when RefreshCalibratePoints
        /// succeeds, and its description entry is updated after a successful calibration.
        /// </summary>
        public MelraLia.M_ToolCalibData ToolCalibDataFromFile = new MelraLia.M_ToolCalibData();
        /// <summary>
        /// Six identification points of AxisNum joint values each. IsJointValueTooClose reads rows
        /// 2–3 and 4–5 as the start and end of trajectories 2 and 3, and GetRecommenPoint may
        /// replace single rows or the whole array.
        /// </summary>
        private float[][] _identifyPoint = { new float[AxisNum], new float[AxisNum], new float[AxisNum], new float[AxisNum], new float[AxisNum], new float[AxisNum] };
        /// <summary>
        /// Queried from the controller on every read, not cached.
        /// </summary>
        public int RobotAxisNum { get => MelraLia.MController.GetInstance().GetRobotMechUnitAxisNum(); }

        public ToolSettingsPresenter(IToolSettingsView view)
            : base(view)
        {
            _tool = MelraLia.MController.GetInstance().GetTool();

            BindEvent();
            // Creates the table with a single placeholder row, so the grid has its columns before
            // any calibration method is chosen.
            InitDt();
        }

        private void BindEvent()
        {
            _tool.ToolDataChanged += OnToolDataChange;
            _tool.ToolCalibErr += OnToolCalibErr;
        }

        #region Save Data
        /// <summary>
        /// Tool data is saved first; if that fails the method returns before the description step
        /// and IsSaved keeps its value. Tool 0 never gets a description write. For other ids the
        /// view's description is compared with the cached user params and written only when it
        /// differs, so an unchanged description costs no extra controller call.
        /// </summary>
        public override void SaveData(object sender, EventArgs e)
        {
            Logger.LogTranslatedOperation("控制器参数配置->安装参数->工具->保存");
            if (!_tool.Save((ushort)View.ToolId, View.ToolData))
                return;
            if(View.ToolId != 0)
            {
                MelraLia.M_UserInstallParam uparam = DescriptionPresenter.GetToolUserParamsFromData(View.ToolId, ToolCalibDataFromFile);
                if(uparam.Description != View.ToolDescription)
                {
                    uparam.Description = View.ToolDescription;
                    _tool.SaveUserInstallParam((ushort)View.ToolId, uparam);
                }
            }
            View.IsSaved = true;
        }
        #endregion

        #region Refresh Data
        /// <summary>
        /// Reads into a fresh M_ToolData so a failed read leaves the view untouched; on success the
        /// view matches the controller, so it is marked saved.
        /// </summary>
        public override void RefreshData(object sender, EventArgs e)
        {
            Logger.LogTranslatedOperation("控制器参数配置->安装参数->工具->刷新");
            MelraLia.M_ToolData toolData = new MelraLia.M_ToolData();
            if (!_tool.Refresh((ushort)View.ToolId, ref toolData))
                return;
            View.ToolData = toolData;
            View.IsSaved = true;
        }

        /// <summary>
        /// On a failed read it returns false and keeps the previous cache.
        /// </summary>
        public bool RefreshCalibratePoints()
        {
            MelraLia.M_ToolCalibData calibPointsData = new MelraLia.M_ToolCalibData();
            if (!_tool.RefreshCalibratePoints(ref calibPointsData))
            {
                return false;
            }
            ToolCalibDataFromFile = calibPointsData;
            return true;
        }

        public void SetButtonVisable()
        {
            View.SetButtonVisable();
        }

        public void ClearToolData(int toolID)
        {
            _tool.Clear((ushort)View.ToolId);
        }
        #endregion

        #region Events
        /// <summary>
        /// The sender carries the id of the changed tool. Changes to tools other than the one shown
        /// are ignored; for the shown tool the view is reloaded and marked saved.
        /// </summary>
        private void OnToolDataChange(object sender, EventArgs e)
        {
            if (View.ToolId != Convert.ToInt32(sender))
                return;

            MelraLia.M_ToolData toolData = new MelraLia.M_ToolData();
            if (!_tool.Refresh((ushort)sender, ref toolData))
                return;
            View.ToolData = toolData;
            View.IsSaved = true;
        }

        /// <summary>
        /// The sender is the error payload: a detailed MToolCalibErrorInfo when it is one,
        /// otherwise it is passed on as MToolCalibError, which is null when the sender is neither
        /// type.
        /// </summary>
        private void OnToolCalibErr(object sender, EventArgs e)
        { 
            MelraLia.MToolCalibErrorInfo errorInfo = sender as MelraLia.MToolCalibErrorInfo;
            if(null != errorInfo)
            {
                View.ShowCalibErr(errorInfo);
            }
            else
            {
                MelraLia.MToolCalibError error = sender as MelraLia.MToolCalibError;
                View.ShowCalibErr(error);
            }
        }
        #endregion

        #region Get FlangeCs Data

        /// <summary>
        /// 获取当前位置数据
        /// </summary>
        public bool GetCurPos(MelraLia.MToolCalibMethod method, ref MelraLia.M_RobPos pos)
        {
            // Reads into a local and copies into pos only on success, so the caller's pos is
            // untouched when the read fails.
            MelraLia.M_RobPos m_pos = new MelraLia.M_RobPos();
            bool ret = _tool.GetCurPos(method, ref m_pos);
            if (!ret)
                return false;

            pos = m_pos.Copy();
            return true;
        }

        public void MoveToPoint(MelraLia.MToolCalibMethod method, MelraLia.M_RobPos pos, global::MMoveType excuteMoveType, double LH, double MH, double RH)
        {
            _tool.MoveToPoint(method, pos, excuteMoveType, LH, MH, RH);
        }

        public void StopToPoint()
        {
            _tool.StopToPoint();
        }
        #endregion

        /// <summary>
        /// The method is stamped on the point set. Points are saved under the view's tool id only
        /// after Calibrate succeeds, so a failed calculation neither changes pos nor overwrites
        /// stored points; after saving, the cached description for the tool is synced from the
        /// view.
        /// </summary>
        public bool CalculateCalibResult(MelraLia.MToolCalibMethod calibMethod, ref MelraLia.M_Pose pos)
        {
            MelraLia.M_CsCalibPoints points = new MelraLia.M_CsCalibPoints();
            points.MethodType = (int)calibMethod;
         
            for (int i = 0; i < _calibPointsDt.Rows.Count; i++)
            {
                // Row order becomes point order. The cast needs each Tag to hold an M_RobPos,
                // which every row-adding path in this class stores.
                points.Points[i] = ((MelraLia.M_RobPos)_calibPointsDt.Rows[i][Tag]).Copy();
            }
            
            MelraLia.M_Pose pose = new MelraLia.M_Pose();            
            if (!_tool.Calibrate(points, ref pose))
                return false;
            pos = pose;
            //计算完后再保存校准点数据
            _tool.SaveCalibratePoints((ushort)View.ToolId, points);
            updateToolCalibData();
            return true;
        }
        /// <summary>
        /// The loop stops at the entry whose index equals ToolId, so an id outside ToolUserParams
        /// changes nothing.
        /// </summary>
        private void updateToolCalibData()
        {
            if (null != ToolCalibDataFromFile)
            {
                for (int i = 0; i < ToolCalibDataFromFile.ToolUserParams.Length; i++)
                {
                    if(i == View.ToolId)
                    {
                        ToolCalibDataFromFile.ToolUserParams[i].Description =  View.ToolDescription;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// The saved method is used only when it fits the hold mode: ROB_HOLD_TOOL_3TCP or 3TCPZX
        /// with RobHold set, or one of the four EXTERN_TOOL methods without it. In that case the
        /// view switches to the saved method and its saved points are shown. Otherwise the view
        /// keeps its current method and the rows get empty positions, e.g. a saved EXTERN_TOOL_3TCP
        /// while RobHold is set.
        /// </summary>
        public void RefreshGridViewData()
        {
            MelraLia.MToolCalibMethod calibMethod = (MelraLia.MToolCalibMethod)ToolCalibDataFromFile.MethodDatas[View.ToolId].MethodType;
            if (View.RobHold &&
                (MelraLia.MToolCalibMethod.ROB_HOLD_TOOL_3TCP == calibMethod
                 || MelraLia.MToolCalibMethod.ROB_HOLD_TOOL_3TCPZX == calibMethod
                )
                ||
                  !View.RobHold
                    &&
                  (MelraLia.MToolCalibMethod.EXTERN_TOOL_1TCP == calibMethod
                 || MelraLia.MToolCalibMethod.EXTERN_TOOL_1TCPX == calibMethod
                 || MelraLia.MToolCalibMethod.EXTERN_TOOL_1TCPZX == calibMethod
                 || MelraLia.MToolCalibMethod.EXTERN_TOOL_3TCP == calibMethod
                    )
                 )
            {
                View.CalibMethod = (MelraLia.MToolCalibMethod)ToolCalibDataFromFile.MethodDatas[View.ToolId].MethodType;
                SetCalibPointsDt((MelraLia.MToolCalibMethod)ToolCalibDataFromFile.MethodDatas[View.ToolId].MethodType, true);
            }
            else
            {
                SetCalibPointsDt(View.CalibMethod);
            }
        }
        /// <summary>
        /// Always clears first, then adds one row per teach point name that the tool lists for the
        /// method, each marked unmodified. Saved positions are used only when requested and when
        /// the saved method type equals calibMethod; in every other case each row gets a new
        /// M_RobPos.
        /// </summary>
        public void SetCalibPointsDt(MelraLia.MToolCalibMethod calibMethod, bool isShowPointFromFile = false)
        {
            _calibPointsDt.Clear();
            List<string> calibTeachPoints = _tool.CalibMethodTeachPointNameSearch(calibMethod);

            if (isShowPointFromFile)
            {
                MelraLia.M_CsCalibPoints calibPoints = ToolCalibDataFromFile.MethodDatas[View.ToolId];
                if (calibPoints.MethodType == (int)calibMethod)
                {
                    // Holds up to six saved points; row i takes posArr[i], so names and saved
                    // points are paired by index.
                    MelraLia.M_RobPos[] posArr = new MelraLia.M_RobPos[6];
                    for (int i = 0; i < calibPoints.Points.Length; i++)
                    {
                        posArr[i] = calibPoints.Points[i].Copy(); 
                    }
                    for (int i = 0; i < calibTeachPoints.Count; i++)
                    {
                        _calibPointsDt.Rows.Add(new object[] { calibTeachPoints[i], UnModified, posArr[i]});
                    }
                }
                else
                {
                    for (int i = 0; i < calibTeachPoints.Count; i++)
                    {
                        _calibPointsDt.Rows.Add(new object[] { calibTeachPoints[i], UnModified, new MelraLia.M_RobPos() });
                    }
                }

            }
            else
            {
                for (int i = 0; i < calibTeachPoints.Count; i++)
                {
                    _calibPointsDt.Rows.Add(new object[] { calibTeachPoints[i], UnModified, new MelraLia.M_RobPos()});
                }
            }
        }

        /// <summary>
        /// 判断该机器人轴数是否为六轴
        /// </summary>
        /// <returns>IsSixAxisRobot</returns>
        public bool IsSixAxisRobot()
        {
            return MelraLia.MController.GetInstance().GetRobotMechUnitAxisNum() == 6;
        }

        /// <summary>
        /// 初始化DataTable
        /// </summary>
        private void InitDt()
        {
            // Three columns: a display name with a localized caption, the teach status text, and
            // an object column holding the M_RobPos.
            _calibPointsDt = new DataTable();
            DataColumn colPoint = _calibPointsDt.Columns.Add(ToolSettingsPresenter.Name, typeof(string));
            colPoint.Caption = DTOTools.GTR("点");
            _calibPointsDt.Columns.Add(ToolSettingsPresenter.TeachStatus, typeof(string));
            _calibPointsDt.Columns.Add(Tag, typeof(Object));
            _calibPointsDt.Rows.Add(new object[] { DTOTools.GTR("点1"), ToolSettingsPresenter.UnModified, new MelraLia.M_RobPos() });
        }
        /// <summary>
        /// The bounds come from the load object and are inclusive, so a mass equal to the min or
        /// the max passes. Out of range shows a warning box naming both bounds and returns false.
        /// </summary>
        public bool CheckMassValueValid(double massValue)
        {
            MelraLia.MLoad objLoad = MelraLia.MController.GetInstance().GetLoad();
            double minMass = objLoad.GetMinMass();
            double maxMass = objLoad.GetMaxMass();
            if (massValue > maxMass || massValue < minMass)
            {
                XtraMessageBox.Show(DTOTools.GTR("负载质量范围：{0}-{1}kg").Replace("{0}", minMass.ToString()).Replace("{1}", maxMass.ToString()), DTOTools.GTR("警告"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Same inclusive check as CheckMassValueValid, against the load object's centroid bounds.
        /// </summary>
        public bool CheckCogValueValid(double value)
        {
            MelraLia.MLoad load = MelraLia.MController.GetInstance().GetLoad();
            double minCentroid = load.GetMinCentroid();
            double maxCentroid = load.GetMaxCentroid();
            if (value > maxCentroid || value < minCentroid)
            {
                XtraMessageBox.Show(DTOTools.GTR("负载质心位置范围：{0}-{1}mm").Replace("{0}", minCentroid.ToString()).Replace("{1}", maxCentroid.ToString()), "警告", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Fixed inclusive range of −180 to 180 degrees: 180 passes, while 180.5 shows the warning
        /// and returns false.
        /// </summary>
        public bool CheckPoseValueValid(double value)
        {
            if (value > 180 || value < -180)
            {
                XtraMessageBox.Show(DTOTools.GTR("姿态A、B、C范围：{0}-{1}°").Replace("{0}", (-180).ToString()).Replace("{1}", 180.ToString()), "警告", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Fixed, symmetric and inclusive range; the bounds are formatted directly into the warning
        /// text.
        /// </summary>
        public bool CheckPositionValueValid(double value)
        {
            if (value > 16777216 || value < -16777216)
            {
                XtraMessageBox.Show(string.Format("位置X、Y、Z范围：{0}-{1} mm", -16777216d, 16777216d), "警告", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Inclusive check against the load object's inertia bounds, with the same
        /// warning-and-false result on failure.
        /// </summary>
        public bool CheckInertiaValueValid(double value)
        {
            MelraLia.MLoad load = MelraLia.MController.GetInstance().GetLoad();
            double minInertia = load.GetMinInertia();
            double maxInertia = load.GetMaxInertia();
            if (value > maxInertia || value < minInertia)
            {
                XtraMessageBox.Show(DTOTools.GTR("负载惯量范围：{0}-{1}kg·m²").Replace("{0}", minInertia.ToString()).Replace("{1}", maxInertia.ToString()), "警告", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
            return true;
        }
        /// <summary>
        /// 判断校准时工具的选择和法兰工具法的选择是否一致
        /// </summary>
        public bool IsToolMatchingWhenCalib(bool robHold, ref bool isMatching)
        {
            // The return value says whether the check could run, and isMatching holds the answer.
            // A robot-held choice always matches. Otherwise the current tool's parameters are
            // read: a failed read returns false with isMatching unchanged, and a current tool that
            // is not robot-held gives isMatching false.
            if (!robHold)
            {
                MelraLia.M_ToolData toolData = new MelraLia.M_ToolData();
                ushort currentToolId = MelraLia.MController.GetInstance().GetTool().GetCurrentId();
                bool ret = MelraLia.MController.GetInstance().GetTool().GetToolParam(currentToolId, ref toolData);
                if (!ret)
                {
                    return false;
                }
                if (!toolData.RobHold)
                {
                    isMatching = false;
                    return true;
                }
            }
            isMatching = true;
            return true;
        }
        /// <summary>
        /// Registers for show-refresh and loads the shown tool's data at once; the null arguments
        /// are harmless because RefreshData does not use them.
        /// </summary>
        public void OnViewLoad(object sender, System.EventArgs e)
        {
            this.AddShowRefresh(this);
            RefreshData(null, null);
        }

        /// <summary>
        /// Undoes the subscriptions made in the constructor; without this the tool object keeps
        /// calling these handlers, and they reach a view that no longer exists.
        /// </summary>
        public void OnViewDestroyed(object sender, System.EventArgs e)
        {
            _tool.ToolDataChanged -= OnToolDataChange;
            _tool.ToolCalibErr -= OnToolCalibErr;
            this.RemoveShowRefresh(this);
        }
        /// <summary>
        /// Checks the first two joint-position entries of loadIdentifyData. Each of their six
        /// joints must lie inside the controller's axis limits. Between entry 0 and entry 1, J1 to
        /// J4 may differ by at most 0.1, while J5 and J6 must differ by at least 0.1; e.g. J5
        /// values of 10.0 and 10.05 fail. The first failure is logged and ends the check.
        /// </summary>
        public bool IsTrajectoryLegal(MelraLia.M_LoadIdentifyData loadIdentifyData)
        {
            //检查轨迹有效性，每轨迹是否包含六个关节值
            int trajNumber = 2;
            int traj_point = 6;

            MelraLia.MController controller = MelraLia.MController.GetInstance();

            double[] AxisPosLimit = controller.GetAxisPositiveLimit();
            double[] AxisNegLimit = controller.GetAxisNegativeLimit();

            for (int i = 0; i < trajNumber; i++)
            {
                for (int j = 0; j < traj_point; j++)
                {
                    if (loadIdentifyData.jPos[i].JointData[j] < AxisNegLimit[j] || loadIdentifyData.jPos[i].JointData[j] > AxisPosLimit[j])
                    {
                        Braneza.DralaRaLab.BLL.Log.Logger.PrintMessage(DTOTools.GTR("J{0}轴轴极限为[{1},{2}]，请重新输入").Replace("{0}", (j + 1).ToString()).Replace("{1}", AxisNegLimit[j].ToString()).Replace("{2}", AxisPosLimit[j].ToString()));
                        return false;
                    }
                    
                    //第二个轨迹的起始坐标，J5和J1-J4有较大差别

                    if (i == 0 && j < 4)
                    {
                        // Runs only while i is 0, comparing each joint with the same joint of
                        // entry 1.
                        if (Math.Abs(loadIdentifyData.jPos[i].JointData[j] - loadIdentifyData.jPos[i + 1].JointData[j]) > 0.1)
                        {
                            Braneza.DralaRaLab.BLL.Log.Logger.PrintMessage(DTOTools.GTR("当前校准点1与校准点2中存在J1到J4关节值差异过大，请重新取点！"));
                            return false;
                        }
                    }
                    if (i == 0 && j >= 4)
                    {
                        if (Math.Abs(loadIdentifyData.jPos[i].JointData[j] - loadIdentifyData.jPos[i+1].JointData[j]) < 0.1)
                        {
                            Braneza.DralaRaLab.BLL.Log.Logger.PrintMessage(DTOTools.GTR("当前校准点1的J5、J6与校准点2的J5、J6差值过小，请重新取点！"));
                            return false;
                        } 
                    }
                }
            }
           
            return true;
        }

        public void ShowMessage(string message)
        {
            View.ShowMessage(message);
        }

        public bool GetIdentifyTrajectoryFromRc()
        {
            // Passes the presenter's six-row buffer to the load object and returns its status.
            return MelraLia.MController.GetInstance().GetLoad().GetIdentifyTrajectoryFromRc(_identifyPoint);
        }

        /// <summary>
        /// recommendTraj is passed by ref to the load object. On success with a single trajectory
        /// only its two points are taken, e.g. pointIndex 2 fills rows 2 and 3; otherwise
        /// IdentifyPoint becomes the recommended array itself. On failure nothing changes.
        /// </summary>
        public bool GetRecommenPoint(int pointIndex, MelraLia.M_LoadIdentifyRecommendTraj recommendTraj, bool isOneTraj)
        {
            bool status = MelraLia.MController.GetInstance().GetLoad().GetRecommenPoint(ref recommendTraj);
            if (status)
            {
                if (isOneTraj)
                {
                    IdentifyPoint[pointIndex] = recommendTraj.recommenPoint[pointIndex];
                    IdentifyPoint[pointIndex + 1] = recommendTraj.recommenPoint[pointIndex + 1];
                }
                else
                {
                    IdentifyPoint = recommendTraj.recommenPoint;
                }
            }
            return status;
        }
        public void GetInstallAngle()
        {
            // A nonzero return from the read means failure and leaves Alpha and Beta unchanged;
            // otherwise elements 10 and 11 are stored as floats.
            MelraLia.DataSerManage dataManager = RobotController.GetDataSvrManage(Controller.PathCode);
            double[] robotParam = new double[16];
            if (0 != dataManager.MReadRobotRotParam(ref robotParam))
                return;
            _alpha = (float)robotParam[10];
            _beta = (float)robotParam[11];
        }

        /// <summary>
        /// For a six-axis robot each limit is first moved 6 inward, e.g. limits of −170 and 170
        /// become −164 and 164; other robots use the limits as read. Only J1 to J6 are checked,
        /// with a 0.000001 tolerance, and the first joint out of range is logged and makes the
        /// result false.
        /// </summary>
        public bool IsJointValueUltralimit(double[] jointValue)
        {

            MelraLia.MController  mController = MelraLia.MController.GetInstance();

            double[] posLimit = mController.GetAxisPositiveLimit();
            double[] negLimit = mController.GetAxisNegativeLimit();

            double upLimit = 360 - 354;
            double downLimit = -360 + 354;

            if (RobotAxisNum == 6)
            {
                for(int i=0;i< 6;i++)
                {
                    negLimit[i] = negLimit[i] + upLimit; 
                    posLimit[i]= posLimit[i] + downLimit; 
                }
            }

            //只检查J1-J6，不检查后面的到位模式、速度、加速度
            for (int i = 0; i < 6; i++)
            {
                if (jointValue[i] - negLimit[i] < -(0.000001) || jointValue[i] - posLimit[i] > 0.000001)
                {
                    Braneza.DralaRaLab.BLL.Log.Logger.PrintMessage(DTOTools.GTR("J{0}轴轴极限为[{1},{2}]，请重新输入").Replace("{0}", (i + 1).ToString()).Replace("{1}", negLimit[i].ToString()).Replace("{2}", posLimit[i].ToString()));
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Rows are points: 2 and 3 are trajectory 2's start and end, 4 and 5 are trajectory 3's.
        /// Every check runs even after one fails, so all problems are logged. Six-axis robots need
        /// joint differences of at least 0.01; other robots need differences greater than 0.1.
        /// </summary>
        public bool IsJointValueTooClose(float[][] jointValue)
        {
            bool result = true;
            if (RobotAxisNum == 6)
            {
                if (Math.Abs(jointValue[2][5] - jointValue[3][5]) < 0.01)
                {
                    Braneza.DralaRaLab.BLL.Log.Logger.PrintMessage(DTOTools.GTR("当前轨迹2起点的J6与终点的J6差值过小，请重新取点！"));
                    result = false;
                }
                if (Math.Abs(jointValue[4][4] - jointValue[5][4]) < 0.01 || Math.Abs(jointValue[4][5] - jointValue[5][5]) < 0.01)
                {
                    Braneza.DralaRaLab.BLL.Log.Logger.PrintMessage(DTOTools.GTR("当前轨迹3起点的J5、J6与终点的J5、J6差值过小，请重新取点！"));
                    result = false;
                }
            }
            else
            {
                if (Math.Abs(jointValue[2][3] - jointValue[3][3]) <= 0.1)
                {
                    Braneza.DralaRaLab.BLL.Log.Logger.PrintMessage(DTOTools.GTR("当前轨迹2起点的J4与终点的J4差值过小，请重新取点！"));
                    result = false;
                }
                // Joints that are too close are joined into one message, e.g. J1 and J4 give
                // "J1、J4".
                string jointIndexStr = "";
                bool hasData = false;
                if (Math.Abs(jointValue[4][0] - jointValue[5][0]) <= 0.1)
                {
                    jointIndexStr += "J1";
                    result = false;
                    hasData = true;
                }
                if (Math.Abs(jointValue[4][1] - jointValue[5][1]) <= 0.1)
                {
                    if (jointIndexStr != "")
                    {
                        jointIndexStr += "、J2";
                    }
                    else
                    {
                        jointIndexStr += "J2";
                    }
                    result = false;
                    hasData = true;
                }
                if (Math.Abs(jointValue[4][3] - jointValue[5][3]) <= 0.1)
                {
                    if (jointIndexStr != "")
                    {
                        jointIndexStr += "、J4";
                    }
                    else
                    {
                        jointIndexStr += "J4";
                    }
                    result = false;
                    hasData = true;
                }
                if (hasData)
                {
                    string ss = DTOTools.GTR("当前轨迹3起点与终点的{0}差值过小，请重新取点！").Replace("{0}", jointIndexStr);
                    Braneza.DralaRaLab.BLL.Log.Logger.PrintMessage(ss);
                }
            }
            return result;
        }
    }
}
