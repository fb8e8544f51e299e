/*
 * Runs the semi-automatic nine-point vision calibration page. The operator teaches three base
 * poses at grid points 1, 7 and 9. The shared vision parameters expand them into nine joint poses,
 * and a background loop moves the robot to each pose and waits for camera data. The view's
 * CurIndex (0 to 2) picks the active taught point, and SetPicturePath and SetEditText redraw the
 * marker images and the joint readout from it. The parameterless OnViewLoad must run first,
 * because it fills the nine-entry PictureFilePathList that later code indexes. OnOneKeyCalibration
 * fills ListJointPos through Cal9Point before ProcessWorkStart reads it, and OnMoveComplete and
 * OnStopCalibration signal that loop through shared flags.
 */
using DevExpress.XtraEditors;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Framework;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.DTO.Core.ImageHelper;
using Braneza.DralaRaLab.UI.Presenter;
using DralaRa.Business;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Braneza.DralaRaLab.UI.Presenter
{
    /// <summary>
    /// Registers itself for show-refresh callbacks with the main view service in OnViewLoad(sender,
    /// e) and unregisters in OnViewDestroyed, so the two handlers must be wired as a pair.
    /// </summary>
    public class SemiNinePointTeachPagePresenter : Presenter<ISemiNinePointTeachPage>, IViewShowRefresh
    {
        /// <summary>
        /// 当前控制器
        /// </summary>
        public Controller Controller { get; set; }

        /// <summary>
        /// 机器人指令
        /// </summary>
        private MelraLia.MPosition _pointOperate;
        /// <summary>
        /// Motion interface from the controller singleton; the constructor subscribes to its
        /// move-completed event, and the calibration loop and the stop button both drive moves
        /// through it.
        /// </summary>
        private MelraLia.MMotion _motion;
        /// <summary>
        /// The setter mirrors every change into VisionCaliManager's auto-running status; the
        /// background loop returns on the first cycle that finds it false.
        /// </summary>
        public bool IsRunState
        {
            get { return _isRunstate; }
            set
            {
                _isRunstate = value;
                VisionCaliManager.Instance.SetAutoRuningSts(value);
            }
        }
        /// <summary>
        /// Nine image paths indexed by grid position 0 to 8; after load only positions 0, 6 and 8
        /// change, because they are the three taught points.
        /// </summary>
        public List<string> PictureFilePathList = new List<string>();
        private bool _isRunstate = false;
        /// <summary>
        /// Written by OnMoveComplete and polled by the wait loop in ProcessWorkStart; it is cleared
        /// before each move so a completion from the previous point is not counted.
        /// </summary>
        private bool _isMoveFinish = false;
        private bool _isError = false;
        /// <summary>
        /// Starts unsignalled, so WaitOne in the loop times out after IntervalTime and acts as a
        /// 200 ms pacing delay until ProcessWorkStop sets it to end the loop.
        /// </summary>
        private AutoResetEvent _exitThreadEvent;
        /// <summary>
        /// Set by the stop button, a failed move start, an interrupt or a vision timeout; the loop
        /// clears it again after handling it, so the next run does not stop at once.
        /// </summary>
        public bool stopCalibration = false;
        /// <summary>
        /// The nine computed joint poses; Cal9Point replaces the whole list on each call, and
        /// ProcessWorkStart moves to them in order.
        /// </summary>
        private List<double[]> ListJointPos = new List<double[]>(9);

        /// <summary>
        /// Milliseconds, used both as the outer loop's wait timeout and as the pause after each
        /// move starts.
        /// </summary>
        private const int IntervalTime = 200;

        public SemiNinePointTeachPagePresenter(ISemiNinePointTeachPage view)
            : base(view)
        {
            _exitThreadEvent = new AutoResetEvent(false);
            _pointOperate = MelraLia.MController.GetInstance().GetPosition();
            _motion = MelraLia.MController.GetInstance().GetMotion();
            _motion.MoveToPointCompleted += OnMoveComplete;
        }

        /// <summary>
        /// 加载值
        /// </summary>
        public void OnLoadData()
        {
            // Needs at least nine robot points. Grid points 0, 6 and 8 of the last computed grid
            // are copied back into the three base points, so the readout shows the poses the grid
            // was built from.
            if (VisionCaliManager.Instance.GetVisionParameterObj().ListRobotPoint.Count > 8 && VisionCaliManager.Instance.GetVisionParameterObj().ListPalletBasePoint.Count>1)
            {
                VisionCaliManager.Instance.GetVisionParameterObj().ListPalletBasePoint[0].JointData =
                    VisionCaliManager.Instance.GetVisionParameterObj().ListRobotPoint[0];
                VisionCaliManager.Instance.GetVisionParameterObj().ListPalletBasePoint[1].JointData =
                    VisionCaliManager.Instance.GetVisionParameterObj().ListRobotPoint[6];
                VisionCaliManager.Instance.GetVisionParameterObj().ListPalletBasePoint[2].JointData =
                   VisionCaliManager.Instance.GetVisionParameterObj().ListRobotPoint[8];
                // Without a finished calibration, all three taught flags are cleared so the
                // operator has to teach every base point again.
                if (!VisionCaliManager.Instance.GetVisionParameterObj().IsVisionAlreadyCalibrated)
                {
                    VisionCaliManager.Instance.GetVisionParameterObj().ListIsPalletPointDefined[0] = false;
                    VisionCaliManager.Instance.GetVisionParameterObj().ListIsPalletPointDefined[1] = false;
                    VisionCaliManager.Instance.GetVisionParameterObj().ListIsPalletPointDefined[2] = false;
                }
            }
            // Grid number 1 maps to CurIndex 0, so the page always opens on the first taught
            // point.
            GetCurIndex(1);
            SetPicturePath();
            SetEditText();
        }

        /// <summary>
        /// 保存数据
        /// </summary>
        public void OnSaveData()
        {
        }

        /// <summary>
        /// 页面进入加载数据
        /// </summary>
        public void OnPageIn()
        {
        }

        /// <summary>
        /// 坐标放置取值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void pictureCoord_Click(object sender, EventArgs e)
        {
            // A null sender falls back to the first point, as on load.
            if (sender != null)
            {
                var editor = (PictureEdit)sender;
                var name = editor.Name;
                // The last character of the control name is taken as the grid number. For example,
                // a name ending in 7 gives index 7 and CurIndex 1; a name ending in a non-digit
                // makes Convert.ToInt32 throw a FormatException.
                var index = Convert.ToInt32(editor.Name.Substring(editor.Name.Length - 1, 1));
                GetCurIndex(index);
            }
            else
            {
                GetCurIndex(1);
            }
            SetPicturePath();
            SetEditText();
        }

        /// <summary>
        /// 设置图片路径
        /// </summary>
        private void SetPicturePath()
        {
            // The active point gets the blue image, and each of the other two gets green if its
            // taught flag is set or black if not. For example, CurIndex 1 with only point 0 taught
            // gives position 0 green, 6 blue and 8 black. A CurIndex outside 0 to 2 changes
            // nothing.
            var vcp = VisionCaliManager.Instance.GetVisionParameterObj();
            if (View.CurIndex == 0)
            {
                PictureFilePathList[0] = ImageHelper.VisionNinePointBlue;
                if (vcp.ListIsPalletPointDefined[1])
                    PictureFilePathList[6] = ImageHelper.VisionNinePointGreen;
                else
                    PictureFilePathList[6] = ImageHelper.VisionNinePointBlack;
                if(vcp.ListIsPalletPointDefined[2])
                    PictureFilePathList[8] = ImageHelper.VisionNinePointGreen;
                else
                    PictureFilePathList[8] = ImageHelper.VisionNinePointBlack;
            }
            else if (View.CurIndex == 1)
            {
                PictureFilePathList[6] = ImageHelper.VisionNinePointBlue;
                if (vcp.ListIsPalletPointDefined[0])
                    PictureFilePathList[0] = ImageHelper.VisionNinePointGreen;
                else
                    PictureFilePathList[0] = ImageHelper.VisionNinePointBlack;
                if (vcp.ListIsPalletPointDefined[2])
                    PictureFilePathList[8] = ImageHelper.VisionNinePointGreen;
                else
                    PictureFilePathList[8] = ImageHelper.VisionNinePointBlack;
            }                
            else if (View.CurIndex == 2)
            {
                PictureFilePathList[8] = ImageHelper.VisionNinePointBlue;
                if (vcp.ListIsPalletPointDefined[0])
                    PictureFilePathList[0] = ImageHelper.VisionNinePointGreen;
                else
                    PictureFilePathList[0] = ImageHelper.VisionNinePointBlack;
                if (vcp.ListIsPalletPointDefined[1])
                    PictureFilePathList[6] = ImageHelper.VisionNinePointGreen;
                else
                    PictureFilePathList[6] = ImageHelper.VisionNinePointBlack;
            }
                
            // Assigns the list back to the view so it redraws the markers.
            View.PictureFilePathList = PictureFilePathList;
        }

        /// <summary>
        /// 设置文本框
        /// </summary>
        public void SetEditText()
        {
            // Needs all three base points. It shows the joint data of the point CurIndex selects,
            // and any other index leaves the readout as it was.
            if (VisionCaliManager.Instance.GetVisionParameterObj().ListPalletBasePoint.Count > 2)
            {
                switch (View.CurIndex)
                {
                    case 0:
                        {
                            View.RobotPoint = VisionCaliManager.Instance.GetVisionParameterObj().ListPalletBasePoint[0].JointData;
                            break;
                        }                        
                    case 1:
                        {
                            View.RobotPoint = VisionCaliManager.Instance.GetVisionParameterObj().ListPalletBasePoint[1].JointData;
                            break;
                        }
                        
                    case 2:
                        {
                            View.RobotPoint = VisionCaliManager.Instance.GetVisionParameterObj().ListPalletBasePoint[2].JointData;
                            break;
                        }                        
                }
            }
        }

        /// <summary>
        /// Maps grid numbers 1, 7 and 9 to CurIndex 0, 1 and 2; any other number leaves CurIndex
        /// unchanged.
        /// </summary>
        private void GetCurIndex(int index)
        {
            if (index == 1)
            {
                View.CurIndex = 0;
            }
            else if (index == 7)
            {
                View.CurIndex = 1;
            }
            else if (index == 9)
            {
                View.CurIndex = 2;
            }
        }

        /// <summary>
        /// 页面初始化
        /// </summary>
        public void OnViewLoad()
        {
            // Builds the nine entries that SetPicturePath indexes, with position 0 blue as the
            // initially selected point and the rest black.
            for (int i = 0; i < 9; i++)
            {
                switch (i)
                {
                    case 0:
                        {
                            PictureFilePathList.Add(ImageHelper.VisionNinePointBlue);
                            break;
                        }                        
                    default:
                        {
                            PictureFilePathList.Add(ImageHelper.VisionNinePointBlack);
                            break;
                        }
                }
            }
            View.PictureFilePathList = PictureFilePathList;
            SetPicturePath();
            SetEditText();
        }

        /// <summary>
        /// 取点
        /// </summary>
        public void OnGetPresentPoint()
        {
            VisionParameter vcp = VisionCaliManager.Instance.GetVisionParameterObj();
            // Starts from the manager's current position object; ReadCurJoint fills it by ref for
            // the point at CurIndex.
            MelraLia.M_JPos jpos = MPosition;
            bool bSuc = VisionCaliManager.Instance.ReadCurJoint(ref jpos, View.CurIndex);
            // On a failed read only the readout is cleared; the taught flag, the stored point and
            // CurIndex stay as they were.
            if (!(bSuc))
            {
                Logger.PrintError(DTOTools.GTR("取点失败"));
                View.RobotPoint = null;
                return;
            }
            vcp.ListIsPalletPointDefined[View.CurIndex] = bSuc;
            vcp.ListPalletBasePoint[View.CurIndex] = jpos;
            View.RobotPoint = jpos.JointData;
            Logger.PrintMessage(DTOTools.GTR("取点成功"));
            // Moves to the next point and wraps 2 back to 0, so repeated reads teach points 1, 7
            // and 9 in a cycle.
            View.CurIndex++;
            if (View.CurIndex > 2)
            {
                View.CurIndex = 0;
            }
            SetPicturePath();
            SetEditText();
            // The calibration button is enabled only when exactly three taught flags are true;
            // otherwise both buttons are disabled.
            if (vcp.ListIsPalletPointDefined.Where(t => t).Count() == 3)
            {
                View.OneKeyCalibrationBtnState = true;
            }
            else
            {
                View.OneKeyCalibrationBtnState = false;
                View.StopCalibrationBtnState = false;
            }
        }

        /// <summary>
        /// 点九次
        /// </summary>
        public void OnOneKeyCalibration()
        {
            // The controller must pass the calibration precondition and the nine poses must
            // compute and lie in range. The stop flag is cleared before IsRunState is set, so the
            // loop does not stop on a stale request.
            if (!(CalibrationCommom.IsCalibration(Controller))) return;
            if (Cal9Point())
            {
                stopCalibration = false;
                IsRunState = true;
                ProcessWorkStart();
            }
        }

        /// <summary>
        /// 停止标定按钮
        /// </summary>
        public void OnStopCalibration()
        {
            // The wait loops in ProcessWorkStart poll stopCalibration and break. Clearing
            // IsRunState makes the outer loop return on its next cycle, and the motion call halts
            // the move in progress.
            stopCalibration = true;
            IsRunState = false;
            _motion.MoveToPointStopWithVision();
        }


        /// <summary>
        /// 计算9个点
        /// </summary>
        /// <returns></returns>
        private bool Cal9Point()
        {
            // For the six-axis moving-camera style, calibration is refused when the last robot
            // axis is an active independent axis. A failed status read also returns false before
            // any pose is computed.
            if (VisionCaliManager.Instance.GetVisionParameterObj().CameraStyle == (int)CameraStyle.CamerastyleMovj6)
            {
                MelraLia.MMechUnitManage mechUnitManage = new MelraLia.MMechUnitManage();
                MelraLia.M_MechUnitsCfgData mechUnitsCfgData = new MelraLia.M_MechUnitsCfgData();
                MelraLia.M_MechUnitsCalibData calibData = new MelraLia.M_MechUnitsCalibData();
                mechUnitManage.ReadMechUnitCfgAndCalibDataFromFile();
                mechUnitManage.GetData(ref mechUnitsCfgData, ref calibData);
                byte[] indAxis = new byte[14];
                int iRetAxis = -1;
                iRetAxis = MelraLia.MController.GetInstance().GetIndAxisStatus().ReadIndAxisStatus(indAxis);
                if (0 != iRetAxis)
                {
                    Logger.PrintTranslatedWarning("读取独立轴状态失败.");
                    return false;
                }
                //获取独立轴信息(最后一个轴+总数)
                int nAxis = MelraLia.MController.GetInstance().GetRobotMechUnitAxisNum();
                //是否支持独立轴
                int nIndSupportFlag = mechUnitsCfgData.IndAxisParamItems[0].Param.IndSupportFlag;
                //检查6轴
                if (nIndSupportFlag == 1)//支持独立轴
                {
                    // nAxis - 1 is the last robot axis; with six axes this reads indAxis[5], where
                    // 1 means active.
                    if (indAxis[nAxis - 1] == 1)
                    {
                        Logger.PrintTranslatedWarning("J6轴为激活的独立轴，不可进行标定.");
                        return false;
                    }
                }
            }

            VisionParameter vcp = VisionCaliManager.Instance.GetVisionParameterObj();
            // A new list replaces the previous poses, so a failed computation leaves no old grid
            // for the loop to reuse.
            ListJointPos = new List<double[]>(9);
            List<double[]> ListPalletBasePosDouble = new List<double[]>(3);
            // Copies the first six joints of each of the three taught base points into plain
            // arrays for Cal9Points.
            for (int i = 0; i < 3; i++)
            {
                double[] tmpdouble = new double[6];
                for (int j = 0; j < 6; j++)
                {
                    tmpdouble[j] = vcp.ListPalletBasePoint[i].JointData[j];
                }
                ListPalletBasePosDouble.Add(tmpdouble);
            }
            // In SEMI_AUTO_CALIB mode the three base poses are expanded into nine joint poses in
            // ListJointPos; on failure ListRobotPoint is left untouched.
            if (VisionCaliManager.Instance.Cal9Points(MelraLia.MVisionCalibMode.SEMI_AUTO_CALIB, ListPalletBasePosDouble, 0, ref ListJointPos) == false)
            {
                return false;
            }
            // All nine poses are checked before any is stored. If pose index 3 is out of range,
            // the message reports point 4 and ListRobotPoint keeps its previous values.
            for (int i = 0; i < 9; i++)
            {
                //转换为m格式
                MelraLia.M_JPos pos = new MelraLia.M_JPos();
                for (int j = 0; j < ListJointPos[i].Length; j++)
                {
                    pos.JointData[j] = ListJointPos[i][j];
                }
                //判断姿态与限位是否可达
                if (VisionCaliManager.Instance.IsInAxisRange(pos) == false)
                {
                    Logger.PrintError(string.Format(DTOTools.GTR("托盘点{0}超出机器人限位"), i+1));
                    return false;
                }
            }
            // Stores the first six joints of each checked pose into the shared robot point table
            // that OnLoadData later reads.
            for (int i = 0; i < 9; i++)
            {
                for (int j = 0; j < 6; j++)
                {
                    vcp.ListRobotPoint[i][j] = ListJointPos[i][j];
                }
            }
            return true;
        }

        /// <summary>
        /// The manager's shared position object, passed to ReadCurJoint as the buffer for the
        /// current joint read.
        /// </summary>
        private MelraLia.M_JPos MPosition
        {
            get { return VisionCaliManager.Instance.MPosition; }
        }

        public void OnViewLoad(object sender, EventArgs e)
        {
            IMainViewPresenterService service = ServiceLocator.Instance().GetService<IMainViewPresenterService>();
            service.AddViewShowRefresh(this);
        }

        public void OnViewDestroyed(object sender, EventArgs e)
        {
            IMainViewPresenterService service = ServiceLocator.Instance().GetService<IMainViewPresenterService>();
            service.RemoveViewShowRefresh(this);
        }

        /// <summary>
        /// 启动线程开始取请求
        /// </summary>
        public async void ProcessWorkStart()
        {
            // The outer loop waits up to 200 ms per cycle and ends on the exit event or on
            // application closing. It returns when IsRunState is false, and one run makes a single
            // pass over the nine points and then clears IsRunState.
            await Task.Run(() =>
            {
                while (true)
                {
                    if (_exitThreadEvent.WaitOne(IntervalTime))
                        break;
                    if (DralaRaLabBllCore.Closing) break;
                    if (IsRunState)
                    {
                        _motion.SetIsVisionCalibrating(true);
                        View.OneKeyCalibrationBtnState = false;
                        View.StopCalibrationBtnState = true;
                        VisionParameter vcp = VisionCaliManager.Instance.GetVisionParameterObj();
                        // i is declared outside the for loop so that its value afterwards shows
                        // how far the pass got; it reaches 9 only when every point succeeded.
                        var i = 0;
                        for (; i < 9; i++)
                        {
                            // Both flags are reset before each move so they reflect only this
                            // point's motion events.
                            _isMoveFinish = false;
                            _isError = false;

                            MelraLia.M_JPos jpos = new MelraLia.M_JPos();
                            for (int j = 0; j < ListJointPos[i].Length; j++)
                            {
                                jpos.JointData[j] = ListJointPos[i][j];
                            }
                            //运动到某个关节
                            bool bSuc = _motion.JointMoveToPointStartWithVision(jpos);
                            // If the move cannot start, the loop resets the run state and buttons
                            // and returns from the task without changing
                            // IsVisionAlreadyCalibrated.
                            if (!(bSuc))
                            {
                                stopCalibration = true;
                                IsRunState = false;
                                View.OneKeyCalibrationBtnState = true;
                                View.StopCalibrationBtnState = false;
                                _motion.SetIsVisionCalibrating(false);
                                Logger.LogMessage(DTOTools.GTR("半自动标定：开始运动到关节，失败！"));
                                return;
                            }
                            // Gives the move time to begin before completion polling starts.
                            Thread.Sleep(IntervalTime);
                            //等待到位
                            while (!_isMoveFinish)
                            {
                                // Polls every 50 ms. Waiting goes on only while the controller is
                                // connected, enabled, not in emergency state 1, with no move error
                                // and no stop request; anything else marks the run stopped.
                                Thread.Sleep(50);
                                int nEsState = Controller.GetEmergenceState();
                                bool bRealState = Controller.IsEnabled();
                                bool bIsConn = Controller.IsConnected();
                                if (bIsConn && nEsState != 1 && bRealState != false && !_isError && !stopCalibration)
                                {
                                    continue;
                                }
                                else
                                {
                                    Logger.LogMessage(DTOTools.GTR("半自动标定：标定前，被打断！"));
                                    stopCalibration = true; break;
                                }
                            }
                            Thread.Sleep(50);
                            // An interrupted move re-enables the start button, clears the flag for
                            // the next run and breaks out with i below 9, so the vision stays not
                            // calibrated.
                            if (stopCalibration)
                            {
                                View.OneKeyCalibrationBtnState = true;
                                View.StopCalibrationBtnState = false;
                                stopCalibration = false;
                                Logger.LogMessage(DTOTools.GTR("半自动标定：标定前，被打断，设置状态为停止标定！"));
                                break;
                            }
                            //发送获取点请求
                            int iCameraPoint = VisionCaliManager.Instance.GetCameraPoints(i);
                            // Start time for the 10-second limit on waiting for vision data for
                            // this point.
                            DateTime dateTimeBegin = DateTime.Now;
                            // GetCameraPoints is called again after each pass. A result of 0 ends
                            // the loop as success, 1 breaks out and is treated as a failure below,
                            // and other values keep polling every 10 ms. For example, results 2
                            // then 0 leave the loop with 0.
                            for (; iCameraPoint != 0; iCameraPoint = VisionCaliManager.Instance.GetCameraPoints(i))
                            {
                                if ((DateTime.Now - dateTimeBegin).TotalSeconds > 10)
                                {
                                    stopCalibration = true;
                                    Logger.PrintError(DTOTools.GTR("自动标定过程中等待视觉数据超时，请检查"));
                                    break;
                                }
                                Thread.Sleep(10);
                                int nEsState = Controller.GetEmergenceState();
                                bool bRealState = Controller.IsEnabled();
                                // Unlike the move wait, this check does not test the connection,
                                // only emergency state and enable.
                                if (nEsState != 1 && bRealState != false && !stopCalibration)
                                {
                                    if (iCameraPoint == 1)
                                    {
                                        break;
                                    }
                                    Logger.PrintMessage(DTOTools.GTR("正在获取视觉数据"));
                                    continue;
                                }
                                else
                                {
                                    Logger.LogMessage(DTOTools.GTR("半自动标定：标定中，被打断！"));
                                    stopCalibration = true; break;
                                }

                            }
                            // A timeout or interrupt here is handled like the move interrupt: the
                            // buttons are restored, the flag is cleared and the pass ends.
                            if (stopCalibration)
                            {
                                View.OneKeyCalibrationBtnState = true;
                                View.StopCalibrationBtnState = false;
                                stopCalibration = false;
                                Logger.LogMessage(DTOTools.GTR("半自动标定：标定中，被打断，设置状态为停止标定！"));
                                break;
                            }
                            // Any nonzero result here ends the nine-point loop without setting
                            // stopCalibration, and the vision is not marked as calibrated.
                            if (iCameraPoint == 0)
                            {
                                Logger.PrintMessage(string.Format(DTOTools.GTR("获取视觉数据点{0}成功"), i + 1));
                                // Index 8 is the ninth and last point, so the buttons go back to
                                // idle once its data arrives.
                                if (i == 8)//获取九点的数据完成
                                {
                                    View.OneKeyCalibrationBtnState = true;
                                    View.StopCalibrationBtnState = false;
                                    Logger.PrintMessage(string.Format(DTOTools.GTR("点数据获取完成")));
                                }
                            }
                            else
                            {
                                // A nonzero camera result restores the buttons and ends the pass
                                // early.
                                View.OneKeyCalibrationBtnState = true;
                                View.StopCalibrationBtnState = false;
                                break;
                            }
                        }
                        // Clearing the run flag makes the outer loop return on its next cycle, so
                        // each start does exactly one pass.
                        IsRunState = false;
                        // Only a loop that read all nine points ends with i at 9; an interrupt, a
                        // timeout or a failed camera read leaves the vision not calibrated.
                        VisionCaliManager.Instance.GetVisionParameterObj().IsVisionAlreadyCalibrated = (i == 9);
                        // Ends the controller's calibration mode on every path that leaves the
                        // point loop by break or completion.
                        _motion.SetIsVisionCalibrating(false);
                    }
                    else
                    {
                        return;
                    }
                }
            });
        }

        /// <summary>
        /// 停止线程
        /// </summary>
        public void ProcessWorkStop()
        {
            // Setting the event makes the loop's next WaitOne return true and break. Any exception
            // from Set is swallowed, so calling this method cannot throw.
            try
            {
                _exitThreadEvent.Set();
            }
            catch (Exception)
            {
                // do nothing
            }
        }

 

        private void OnMoveComplete(object sender, EventArgs e)
        {
            // The move status arrives as the event sender, not in the event args. Only
            // DIRMOVSTS_FINISH counts as finished; any status other than FINISH or MOVING sets the
            // error flag, which ends the wait loop in ProcessWorkStart.
            _isMoveFinish = ((MelraLia.M_MoveStatus)sender == MelraLia.M_MoveStatus.DIRMOVSTS_FINISH ? true : false);
            if ((MelraLia.M_MoveStatus)sender != MelraLia.M_MoveStatus.DIRMOVSTS_FINISH && (MelraLia.M_MoveStatus)sender != MelraLia.M_MoveStatus.DIRMOVSTS_MOVING)
            {
                _isError = true;
            }
        }
    }
}
