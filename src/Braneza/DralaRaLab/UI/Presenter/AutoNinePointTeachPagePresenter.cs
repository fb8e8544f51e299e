/*
 * Drives the fully automatic nine-point calibration page. It computes nine robot joint targets
 * around a taught centre point. A background loop then moves the robot to each target in turn and
 * asks the vision side for the camera reading at that point. OneKeyCalibration fills
 * ListRobotPoint and sets IsRunState, which the loop started by ProcessWorkStart polls every 200
 * ms; OnStopCalibration and the controller checks set stopCalibration to end a pass early, and
 * OnMoveComplete reports each move through _isMoveFinish and _isError. OnLoad must run before
 * OnLoadData or OnGetPresentPoint, because SetPicturePath writes index 4 of PictureFilePathList,
 * which OnLoad fills with nine entries.
 */
using System;
using DevExpress.XtraEditors;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.EventArgs;
using Braneza.DralaRaLab.BLL.Framework;
using Braneza.DralaRaLab.BLL.Helper;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using System.Collections.Generic;
using System.Threading;
using log4net;
using System.Threading.Tasks;
using MelraLia;

using Braneza.DralaRaLab.DTO.Core.ImageHelper;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public class AutoNinePointTeachPagePresenter : Presenter<IAutoNinePointTeachPage>, IViewShowRefresh
    {
        /// <summary>
        /// Signalled by ProcessWorkStop. The loop waits on it for IntervalTime each round, so
        /// setting it ends the loop at its next check instead of after a timeout.
        /// </summary>
        private AutoResetEvent _exitThreadEvent;
        /// <summary>
        /// Milliseconds. This is both the poll period of the background loop and the pause after
        /// each move command before completion is checked.
        /// </summary>
        const int IntervalTime = 200;
        private MPosition _pointOperate;
        private MMotion _motion;
        /// <summary>
        /// _isMoveFinish and _isError are written by OnMoveComplete and read by the wait loop in
        /// ProcessWorkStart; both are reset before each move is started.
        /// </summary>
        private bool _isMoveFinish;
        bool _isError;
        /// <summary>
        /// Nine joint targets from the last CalcNinePoint, indexed 0 to 8 in the order the robot
        /// visits them. The loop reads it, so it must be filled before IsRunState is set.
        /// </summary>
        List<double[]> ListRobotPoint = new List<double[]>();
        /// <summary>
        /// Image paths for the nine point markers. Index 4 is the centre marker, blue until a
        /// centre point is defined and green after.
        /// </summary>
        public List<string> PictureFilePathList = new List<string>();

        public Controller Controller { get; set; }

        /// <summary>
        /// Set by OnStopCalibration, or by the loop itself when a check fails. The loop clears it
        /// again once it has broken out, so the next pass starts unstopped.
        /// </summary>
        public bool stopCalibration = false;

        private bool _isRunstate = false;//当前状态
        /// <summary>
        /// Takes position and motion from the controller singleton and subscribes OnMoveComplete,
        /// so the calibration loop learns when each joint move ends.
        /// </summary>
        public AutoNinePointTeachPagePresenter(IAutoNinePointTeachPage view)
            : base(view)
        {
            _exitThreadEvent = new AutoResetEvent(false);
            _pointOperate = MController.GetInstance().GetPosition();
            _motion =  MController.GetInstance().GetMotion();
            _motion.MoveToPointCompleted += OnMoveComplete;
        }

        /// <summary>
        /// Copies the stored spacing to the view and takes the centre point from the fifth of the
        /// nine stored robot points (index 4). It then sets the button and marker state from
        /// whether an automatic calibration has already completed.
        /// </summary>
        public void OnLoadData()
        {
            View.CentrlDistance = VisionCaliManager.Instance.GetVisionParameterObj().CentrlDistance;
            VisionCaliManager.Instance.GetVisionParameterObj().CentrlPoint.JointData =
                VisionCaliManager.Instance.GetVisionParameterObj().ListRobotPoint[4];
            if (!VisionCaliManager.Instance.GetVisionParameterObj().IsVsionAlreadyCalibratedAuto)
            {
                View.IsCentrlPointDefined = false;
                View.OneKeyCalibrationBtnState = false;
            }
            else
            {
                View.IsCentrlPointDefined = true;
                View.OneKeyCalibrationBtnState = true;
            }
            // A null sender selects the centre point, so the view starts by showing the centre
            // joints.
            pictureCoord_Click(null, null);
            SetPicturePath();
        }

        /// <summary>
        /// Setting the property also reports the running state to VisionCaliManager. The background
        /// loop reads this property to decide whether to start a pass.
        /// </summary>
        public bool IsRunState { get { return _isRunstate; } 
            set 
            { 
            _isRunstate = value;
            VisionCaliManager.Instance.SetAutoRuningSts(value);
            } 
        }

        public void RunState()
        {

        }

        public void OnSaveData()
        {
            VisionCaliManager.Instance.GetVisionParameterObj().CentrlDistance = View.CentrlDistance;
        }

        public void OnPageIn()
        {

        }

        /// <summary>
        /// Maps the clicked marker to a robot point through the last character of its control name,
        /// read as a 1-based index. A name ending in 3 shows ListRobotPoint[2], while 5 or a null
        /// sender shows the centre point's joints.
        /// </summary>
        public void pictureCoord_Click(object sender, System.EventArgs e)
        {
            string command = "5";
            if (sender != null)
            {
                PictureEdit pe = (PictureEdit)sender;
                string picturesName = pe.Name;
                command = pe.Name.Substring(pe.Name.Length - 1, 1);
            }


    
            View.RobotPoint = command == "5"
                ? VisionCaliManager.Instance.GetVisionParameterObj().CentrlPoint.JointData
                : VisionCaliManager.Instance.GetVisionParameterObj().ListRobotPoint[int.Parse(command) - 1];
        }

        /// <summary>
        /// 读取当前点
        /// </summary>
        public void OnGetPresentPoint()
        {
            // ReadCurJoint fills centrlPoint starting from the manager's current position object,
            // and its return value becomes the view's defined flag.
            M_JPos centrlPoint = MPosition;
            View.IsCentrlPointDefined = VisionCaliManager.Instance.ReadCurJoint(ref centrlPoint, 0);
            // Only a successful read stores the new centre, enables one-key calibration and turns
            // the centre marker green. On failure the marker is left as it was.
            if (View.IsCentrlPointDefined)
            {
                View.CenterPosInfo = centrlPoint;
                VisionCaliManager.Instance.GetVisionParameterObj().CentrlPoint = centrlPoint;
                View.RobotPoint = centrlPoint.JointData;
                View.OneKeyCalibrationBtnState = true;
                SetPicturePath();
            }
        }

        private void SetPicturePath()
        {
            if (View.IsCentrlPointDefined)
            {
                // Index 4 requires OnLoad to have filled the list; on an empty list this
                // assignment throws ArgumentOutOfRangeException.
                PictureFilePathList[4] = ImageHelper.VisionNinePointGreen;
            }
            else
            {
                PictureFilePathList[4] = ImageHelper.VisionNinePointBlue;
            }
            View.PictureFilePathList = PictureFilePathList;
        }

        /// <summary>
        /// 一键标定
        /// </summary>
        public void OneKeyCalibration()
        {
            // Nothing happens when CalibrationCommom.IsCalibration refuses. Otherwise a pass
            // starts only if the nine targets were computed, and stopCalibration is cleared first
            // so an earlier stop request does not end it at once.
            if (!CalibrationCommom.IsCalibration(Controller)) return;
            if (CalcNinePoint())
            {
                stopCalibration = false;
                IsRunState = true;
            }
        }

        public void OnStopCalibration()
        {
            // The flag is seen by the wait loops of a running pass. Clearing IsRunState keeps the
            // loop from starting another pass, and the motion stop halts the move under way.
            stopCalibration = true;
            IsRunState = false;
            _motion.MoveToPointStopWithVision();
        }

        /// <summary>
        /// 计算9点
        /// </summary>
        private bool CalcNinePoint()
        {
            // A spacing of zero or less is refused before any robot data is read.
            if (View.CentrlDistance <= 0)
            {
                Logger.PrintMessage(DTOTools.GTR("间距参数超出范围"));
                return false;
            }

            // With the camera on J6, calibration is refused when the robot's last axis
            // is an active independent axis.
            if (VisionCaliManager.Instance.GetVisionParameterObj().CameraStyle == (int)CameraStyle.CamerastyleMovj6)
            {
                MMechUnitManage mechgMangage = new MMechUnitManage();
                MelraLia.M_MechUnitsCfgData cfgDataTemp = new MelraLia.M_MechUnitsCfgData();
                MelraLia.M_MechUnitsCalibData calibDataTemp = new MelraLia.M_MechUnitsCalibData();
                mechgMangage.ReadMechUnitCfgAndCalibDataFromFile();
                mechgMangage.GetData(ref cfgDataTemp, ref calibDataTemp);

                // One status byte per axis, indexed from 0, so axis number n is at n - 1; with an
                // axis count of 6, J6 is byArr[5].
                byte[] byArr = new byte[14];

                int result = -1;

                result = MController.GetInstance().GetIndAxisStatus().ReadIndAxisStatus(byArr);

                // A non-zero result from the status read refuses calibration rather than assuming
                // the axis is inactive.
                if (result != 0)
                {
                    Logger.PrintTranslatedWarning("读取独立轴状态失败.");
                    return false;
                }

                //判断J6轴是否激活
                int j6AxisNum = MController.GetInstance().GetRobotMechUnitAxisNum();
                // Only the first independent-axis configuration entry is consulted. When its
                // support flag is not 1, the status byte is not checked.
                int indSupportflag = cfgDataTemp.IndAxisParamItems[0].Param.IndSupportFlag;
                //机械单元独立轴是否支持激活
                if (indSupportflag == 1)
                {
                    if (byArr[j6AxisNum - 1] == 1)
                    {
                        Logger.PrintTranslatedWarning("J6轴为激活的独立轴，不可进行标定.");
                        return false;
                    }
                }
            }

            // Only the first of the three seed points is filled, with the centre joints; the other
            // two stay zeros for FULL_AUTO_CALIB.
            ListRobotPoint = new List<double[]>(9);
            //points合成全6轴点
            List<double[]> listPoint = new List<double[]>(3);
            for (int i = 0; i < 3; i++)
            {
                double[] point = new double[6];
                listPoint.Add(point);
            }

            //for 3points is not given by user
            for (int i = 0; i < 6; i++)
            {
                listPoint[0][i] = View.CenterPosInfo.JointData[i];
            }
            //provide 9 robot points
            if (!VisionCaliManager.Instance.Cal9Points(MVisionCalibMode.FULL_AUTO_CALIB, listPoint,
                View.CentrlDistance, ref ListRobotPoint))
            {
                return false;
            }

            // An out-of-range target is only logged with its 1-based number. It does not stop the
            // points from being stored or used.
            for (int i = 0; i < 9; i++)
            {
                M_JPos point = new M_JPos();
                for (int j = 0; j < ListRobotPoint[i].Length; j++)
                {
                    point.JointData[j] = ListRobotPoint[i][j];
                }
                if (!VisionCaliManager.Instance.IsInAxisRange(point))
                {
                    Logger.PrintMessage(string.Format(DTOTools.GTR("托盘点{0}超出机器人限位"), i + 1));
                }
            }

            // Copies the first six joints of each target into the stored parameters element by
            // element, so the stored list must already hold nine arrays of at least six values.
            for (int i = 0; i < 9; i++)
            {
                for (int j = 0; j < 6; j++)
                {
                    VisionCaliManager.Instance.GetVisionParameterObj().ListRobotPoint[i][j] = ListRobotPoint[i][j];
                }
            }

            return true;
        }
       
        /// <summary>
        /// Presenter所需的初始化功能
        /// </summary>
        public void OnLoad()
        {
            for (int i = 0; i < 9; i++)
            {
                switch (i)
                {
                    case 4:
                        PictureFilePathList.Add(ImageHelper.VisionNinePointBlue);
                        break;

                    default:
                        PictureFilePathList.Add(ImageHelper.VisionNinePointBlack);
                        break;
                }

            }
            View.PictureFilePathList = PictureFilePathList;
        }

        private M_JPos MPosition
        {
            get 
            {
                return VisionCaliManager.Instance.MPosition;
            }
        }

        /// <summary>
        ///初始化视图，将状态栏消息窗口发送给ui更新服务类
        /// </summary>
        public void OnViewLoad(object sender, System.EventArgs e)
        {
            IMainViewPresenterService mainViewPresenterService = ServiceLocator.Instance().GetService<IMainViewPresenterService>();
            mainViewPresenterService.AddViewShowRefresh(this);

        }

        /// <summary>
        /// 视图释放响应Presenter
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnViewDestroyed(object sender, System.EventArgs e)
        {
            IMainViewPresenterService mainViewPresenterService = ServiceLocator.Instance().GetService<IMainViewPresenterService>();
            mainViewPresenterService.RemoveViewShowRefresh(this);
        }

        /// <summary>
        /// Runs on a pool thread until ProcessWorkStop or application closing. The stop event is
        /// checked only at the top of the loop, so a pass in progress finishes or aborts before the
        /// stop is noticed.
        /// </summary>
        public async void ProcessWorkStart()
        {
            var task = Task.Run(() =>
            {
                while (true)
                {
                    if (_exitThreadEvent.WaitOne(IntervalTime)) return;
                    if (DralaRaLabBllCore.Closing) return;
                    // One pass visits the nine targets in order: start a move, wait for
                    // completion, then wait for the camera reading of that point. Any failure
                    // breaks out with i below 9.
                    if (IsRunState)
                    {
                        _motion.SetIsVisionCalibrating(true);
                        View.OneKeyCalibrationBtnState = false;
                        View.StopCalibrationBtnState = true;
                        int i = 0;
                        for (; i < 9; i++)
                        {
                            _isMoveFinish = false;
                            _isError = false;
                            M_JPos point = new M_JPos();
                            for (int j = 0; j < ListRobotPoint[i].Length; j++)
                            {
                                point.JointData[j] = ListRobotPoint[i][j];
                            }

                            // A rejected move command ends the pass at once and restores the
                            // buttons, without setting stopCalibration.
                            bool isSuccess = _motion.JointMoveToPointStartWithVision(point);
                            if (!isSuccess)
                            {
                                IsRunState = false;
                                View.OneKeyCalibrationBtnState = true;
                                View.StopCalibrationBtnState = false;
                                break;
                            }

                            // The first wait is IntervalTime, then completion is polled every 50
                            // ms. Losing connection, an emergency state of 1, disabled drives, a
                            // move error or a stop request all abort the pass.
                            Thread.Sleep(IntervalTime);
                            while (!_isMoveFinish)
                            {
                                Thread.Sleep(50);
                                int emergenceState = Controller.GetEmergenceState();
                                bool isEnabled = Controller.IsEnabled();
                                bool isConnected = Controller.IsConnected();
                                if (!isConnected || emergenceState == 1 || isEnabled == false || _isError || stopCalibration)
                                {
                                    stopCalibration = true;
                                    break;
                                }
                            }

                            if (stopCalibration)
                            {
                                View.OneKeyCalibrationBtnState = true;
                                View.StopCalibrationBtnState = false;
                                stopCalibration = false;
                                break;
                            }

                            // GetCameraPoints returns 0 when the reading for point i is ready.
                            // Other values are retried every 10 ms for up to 10 seconds, except 1,
                            // which leaves the wait at once and is treated as a failure below.
                            int state = VisionCaliManager.Instance.GetCameraPoints(i);
                            DateTime dt = DateTime.Now;
                            while (state != 0)
                            {
                                if ((DateTime.Now - dt).TotalSeconds > 10)
                                {
                                    stopCalibration = true;
                                    Logger.PrintError(DTOTools.GTR("自动标定过程中等待视觉数据超时，请检查"));
                                    break;
                                }
                                Thread.Sleep(10);
                                int emergenceState = Controller.GetEmergenceState();
                                bool isEnabled = Controller.IsEnabled();
                                // Unlike the move wait, this wait does not check the connection.
                                if (emergenceState == 1 || isEnabled == false || stopCalibration)
                                {
                                    stopCalibration = true;
                                    break;
                                }
                                else
                                {
                                    if (state == 1) break;
                                    else Logger.PrintMessage(DTOTools.GTR("正在获取视觉数据"));
                                }
                                state = VisionCaliManager.Instance.GetCameraPoints(i);
                            }
                            if (stopCalibration)
                            {
                                stopCalibration = false;
                                View.OneKeyCalibrationBtnState = true;
                                View.StopCalibrationBtnState = false;
                                break;
                            }

                            // After the last point (i == 8) succeeds, the for loop increments i to
                            // 9, which is how a complete pass is detected below.
                            if (state == 0)
                            {
                                Logger.PrintMessage(string.Format(DTOTools.GTR("获取视觉数据点{0}成功"), i + 1));
                                if (i == 8)
                                {
                                    View.OneKeyCalibrationBtnState = true;
                                    View.StopCalibrationBtnState = false;
                                    Logger.PrintMessage(string.Format(DTOTools.GTR("点数据获取完成")));
                                }

                            }
                            else
                            {
                                View.OneKeyCalibrationBtnState = true;
                                View.StopCalibrationBtnState = false;
                                break;
                            }
                        }

                        // Reached after every pass, complete or not, so a new pass needs
                        // IsRunState set again.
                        IsRunState = false;

                        // Only a pass that read all nine points ends with i at 9; one that was
                        // aborted or failed leaves the flag cleared.
                        VisionCaliManager.Instance.GetVisionParameterObj().IsVsionAlreadyCalibratedAuto = (i == 9);

                        _motion.SetIsVisionCalibrating(false);
                    }
                }
            });
            await task;
        }

        /// <summary>
        /// Wakes the loop's wait so the task ends at its next check; exceptions from Set are
        /// ignored.
        /// </summary>
        public void ProcessWorkStop()
        {
            try
            {
                _exitThreadEvent.Set();
            }
            catch (Exception)
            {
                
            }
        }

        /// <summary>
        /// MOVING leaves both flags false, so the wait loop keeps polling until FINISH or an error
        /// status arrives.
        /// </summary>
        private void OnMoveComplete(object sender, System.EventArgs e)
        {
            // The sender carries the move status, not the source object. Any status other than
            // DIRMOVSTS_FINISH or DIRMOVSTS_MOVING counts as an error.
            _isMoveFinish = (M_MoveStatus)sender == M_MoveStatus.DIRMOVSTS_FINISH;
            if ((M_MoveStatus)sender != M_MoveStatus.DIRMOVSTS_FINISH && (M_MoveStatus)sender != M_MoveStatus.DIRMOVSTS_MOVING)
            {
                _isError = true;
            }
        }
    }
}
