/*
 * Runs a robot axis control panel: it sends press and release jog commands for each axis, starts
 * and stops a joint move to zero, and writes the jog mode, jog grade, jog distances, speed grade,
 * coordinate type, user and tool numbers and the dynamic brake state to the controller. A 500 ms
 * timer polls the connection, doing a full read after a reconnect and a partial read on later
 * ticks while the user is not editing. Reads happen on the calling thread and view updates are
 * posted to the view's SyncContext. Every view write is wrapped in IsChangedByCode true/false so
 * the view can tell code updates from user edits.
 */
using Braneza.DralaRaLab.BLL.Common;
using Braneza.DralaRaLab.BLL.Config;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.EventArgs;
using Braneza.DralaRaLab.BLL.Framework;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using MelraLia;
using System;
using System.Collections.Generic;
using System.Threading;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public class AxisControlPresenter : Presenter<IAxisControlView>, IDocument, IViewShowRefresh
    {
        /// <summary>
        /// Compared with View.MoveType as an int: Inching routes writes through the jog grade and
        /// jog distances, Normal through the speed grade and CancelStepMove.
        /// </summary>
        public enum JogType
        {
            Normal = 0,
            Inching = 1
        }
        /// <summary>
        /// Maps four coordinate labels, translated once through DTOTools.GTR at static
        /// initialisation, to the codes 1 to 4.
        /// </summary>
        public static Dictionary<string, int> CoordTypeDict = new Dictionary<string, int>
        {
            { DTOTools.GTR("关节"),1 },
            { DTOTools.GTR("直角"),2 },
            { DTOTools.GTR("工具"),3 },
            { DTOTools.GTR("用户"),4 }

        };
        /// <summary>
        /// WriteMoveParam compares the view's grade with the "U" entry (4); only that level also
        /// writes the three custom jog distances.
        /// </summary>
        public static IDictionary<string, int> JogGradeTypeLevelDict = new Dictionary<string, int>
        {
            { "G1", 1 },
            { "G2", 2 },
            { "G3", 3 },
            { "U", 4 }
        };
        /// <summary>
        /// Created in OnViewLoad and stopped and closed in OnViewDestroyed; System.Timers.Timer
        /// raises Elapsed on a thread-pool thread, which is why view updates go through
        /// SyncContext.Post.
        /// </summary>
        private System.Timers.Timer _timer;

        /// <summary>
        /// Connection state seen on the previous tick; a change from false to true triggers a full
        /// RefreshData instead of the partial refresh.
        /// </summary>
        private bool _isDataOnLine;

        public M_Position CurPosition { get; set; }
        public JogParameters CurJogParameters { get; set; }

        /// <summary>
        /// Speed grade last read by ReadSpeedGrade and shown by RefreshSpeed.
        /// </summary>
        public int CurSpeed { get; set; }

        /// <summary>
        /// Dynamic brake state from the last ReadBrakeRelieveSts, false whenever that read fails.
        /// </summary>
        private bool _isBraking { get; set; }

        public AxisControlPresenter(IAxisControlView view) : base(view)
        {
            CurPosition = new M_Position();
            CurJogParameters = new JogParameters();
            // ReadOnly is taken once here from the debugging flag and run mode; the press handlers
            // check it and refuse to move axes while it is true.
            this.ReadOnly = this.View.Controller.IsDebugging || this.View.Controller.RunMode() == (int)RobotControllerRunMode.Auto; //处于调试模式下，该面板操作无效
        }

        public void OnViewLoad(object sender, EventArgs e)
        {
            this.View.InitControls();
            RefreshData();

            // The timer starts only after the first RefreshData, so polling begins from data
            // already shown.
            _timer = new System.Timers.Timer();
            _timer.Interval = 500;
            _timer.Elapsed += OnTimer;
            _timer.Start();

            // Paired with RemoveShowRefresh in OnViewDestroyed.
            AddShowRefresh(this);

        }
        private void OnTimer(object sender, System.Timers.ElapsedEventArgs e)
        {
            if (!this.View.Controller.IsConnected())
            {
                // On the first disconnected tick after being online, one last position and speed
                // refresh is done; later disconnected ticks do nothing.
                if (_isDataOnLine)
                    RefreshPositionData();

                _isDataOnLine = false;
            }
            else
            {
                if (!_isDataOnLine)
                {
                    // A reconnect, or the first connected tick, reloads everything, including the
                    // jog distances that the partial refresh never rereads.
                    RefreshData();
                    _isDataOnLine = true;
                }
                else
                {
                    // While the user is editing a control, polling skips the refresh so a posted
                    // update does not overwrite the half-made change.
                    if (!this.View.IsChangedByUi)
                    {
                        RefreshPositionData();
                        ReadSpeedJogGrade();
                        ReadBrakeRelieveSts();
                        // ReadSpeedJogGrade posts its own view update, so only the brake state is
                        // posted here.
                        this.View.SyncContext.Post(RefreshBrakeRelieve, null);
                    }
                }
            }
        }

        public void OnViewDestroyed(object sender, EventArgs e)
        {
            _timer.Stop();
            _timer.Close();

            RemoveShowRefresh(this);
        }

        /// <summary>
        /// Full read of position, jog distances, jog grade, speed grade and brake state, then one
        /// posted update per group; returns without touching the view when disconnected.
        /// </summary>
        public void RefreshData()
        {
            if (!this.View.Controller.IsConnected())
                return;

            // Set here as well as in OnTimer, so a call from OnViewLoad keeps the next tick from
            // repeating the full read.
            _isDataOnLine = true;

            ReadCurPostion();
            ReadJogParamter();
            ReadSpeedJogGrade();
            ReadSpeedGrade();
            ReadBrakeRelieveSts();

            this.View.SyncContext.Post(RefreshPosition, null);
            this.View.SyncContext.Post(RefreshJogParameter, null);
            this.View.SyncContext.Post(RefreshSpeed, null);
            this.View.SyncContext.Post(RefreshBrakeRelieve, null);

        }

        private void RefreshPositionData()
        {
            // Without a SyncContext the results could not reach the view, so nothing is read.
            if (this.View.SyncContext == null)
                return;

            ReadCurPostion();
            ReadSpeedGrade();

            this.View.SyncContext.Post(RefreshPosition, null);
            this.View.SyncContext.Post(RefreshSpeed, null);
        }

        private void RefreshPosition(object obj)
        {
            this.View.IsChangedByCode = true;

            this.View.CoordType = this.CurPosition.Coord;
            // User and tool numbers are assigned only when they differ, so unchanged values are
            // not written back to the view.
            if (this.View.UserNo != this.CurPosition.UserNo)
                this.View.UserNo = this.CurPosition.UserNo;
            if (this.View.ToolNo != this.CurPosition.ToolNo)
                this.View.ToolNo = this.CurPosition.ToolNo;
            this.View.PositionValue = this.CurPosition.PosData;

            this.View.IsChangedByCode = false;
        }

        private void RefreshJogParameter(object obj)
        {
            this.View.IsChangedByCode = true;

            this.View.JointDist = CurJogParameters.Joint;
            this.View.PoseDist = CurJogParameters.Angle;
            this.View.PositionDist = CurJogParameters.Pos;

            this.View.IsChangedByCode = false;
        }

        private void RefreshSpeed(object obj)
        {
            this.View.IsChangedByCode = true;
            this.View.Speed = CurSpeed;
            this.View.IsChangedByCode = false;
        }

        private void RefreshBrakeRelieve(object obj)
        {
            this.View.IsChangedByCode = true;
            this.View.IsDynamicBraking = _isBraking;
            this.View.IsChangedByCode = false;
        }

        /// <summary>
        /// Replaces CurPosition with a new default M_Position; RefreshPosition copies whatever it
        /// holds into the view.
        /// </summary>
        private void ReadCurPostion()
        {
            var tmpPosition = new M_Position();
            this.CurPosition = tmpPosition;
        }

        #region 手动
        /// <summary>
        /// The boxed int in obj is the axis id. Press is refused in read-only mode or when
        /// ConfirmEnable fails, and only then is a BTN_DOWN teach command sent.
        /// </summary>
        public void OnAxisIncPress(object obj, EventArgs e)
        {
            if (this.ReadOnly)
            {
                Logger.PrintTranslatedMessage("处于调试或自动模式中，禁止轴操作");
                return;
            }

            if (!this.View.Controller.ConfirmEnable(true, true))
                return;

            this.View.Controller.ConfirmToolAndUserParamSynchronized(true);
            this.MoveIncPress((int)obj);
        }

        /// <summary>
        /// Release sends BTN_UP without the read-only or enable checks, so every release reaches
        /// the controller.
        /// </summary>
        public void OnAxisIncRelease(object obj, EventArgs e)
        {
            this.MoveIncRelease((int)obj);
        }

        public void OnAxisDecPress(object obj, EventArgs e)
        {
            if (this.ReadOnly)
            {
                Logger.PrintTranslatedMessage("处于调试或自动模式中，禁止轴操作");
                return;
            }

            if (!this.View.Controller.ConfirmEnable(true, true))
                return;

            this.View.Controller.ConfirmToolAndUserParamSynchronized(true);
            this.MoveDecPress((int)obj);
        }

        public void OnAxisDecRelease(object obj, EventArgs e)
        {
            this.MoveDecRelease((int)obj);
        }

        /// <summary>
        /// Press and release for one axis use the same CMD_SET_TEACH_AXIS command and differ only
        /// in PressState; the direction must match the press, POSITIVE here and REVERSE for the
        /// decrement pair.
        /// </summary>
        private void MoveIncRelease(int axisId)
        {
            var param = new TeachAxisParameters()
            {
                AxisId = axisId,
                PressState = M_PRESS_STATE.BTN_UP,
                TurnDir = M_ROTATE_DIR.POSITIVE

            };

            Command.SendCommand(this.View.Controller.PathCode, ECmdType.CMD_SET_TEACH_AXIS, param);
        }

        private void MoveDecRelease(int axisId)
        {
            var param = new TeachAxisParameters()
            {
                AxisId = axisId,
                PressState = M_PRESS_STATE.BTN_UP,
                TurnDir = M_ROTATE_DIR.REVERSE
            };

            Command.SendCommand(this.View.Controller.PathCode, ECmdType.CMD_SET_TEACH_AXIS, param);
        }

        /// <summary>
        /// Passes flag straight to the controller with no connection, mode or enable checks.
        /// </summary>
        public void OnAutoCalibration(object flag)
        {
            Command.SendCommand(this.View.Controller.PathCode, ECmdType.CMD_SET_PARAM_SCARA_HOME_START, flag);
        }

        /// <summary>
        /// Requires connection, enable and Manual run mode, each failure logging a message and
        /// returning before IsGoToZero is set.
        /// </summary>
        public void OnStartToZero()
        {
            if (!this.View.Controller.ConfirmConnected(true, true))
                return;

            if (!this.View.Controller.IsEnabled())
            {
                Logger.PrintTranslatedMessage("未上使能情况下，不允许该操作");
                return;
            }

            if (this.View.Controller.RunMode() != (int)RobotControllerRunMode.Manual)
            {
                Logger.PrintTranslatedMessage("非手动模式下，不允许该操作");
                return;
            }
            Logger.PrintTranslatedMessage("开始回零");



            this.View.Controller.IsGoToZero = true;
            var mPosition = this.MPosition;
            // The target keeps the current coordinate, tool, user and arm settings, but its data
            // is replaced by eight zeros, for example joints 0,0,0,0,0,0,0,0.
            mPosition.PosData = new double[8];
            this.View.Controller.TagetPoint = mPosition;
            object obj = new object();
            // The go-to command takes a two-element array: a ushort 0 followed by the target
            // position.
            obj = new object[] { (ushort)0, mPosition };
            var res = Command.SendCommand(this.View.Controller.PathCode, ECmdType.CMD_SET_JOINT_GO_TO, obj);
            if (res != 0)
                ErrorAnalyser.Parse(this.View.Controller.PathCode, DTOTools.GTR("回零失败"));

        }

        /// <summary>
        /// Each get reads the current position again and copies its coordinate, tool, user and arm
        /// fields. PosData gets the same length but zero values; a null read gives a default
        /// M_Position.
        /// </summary>
        public M_Position MPosition
        {
            get
            {
                var res = RobotPositionReader.ReadCurrentPositionFor(this.View.Controller.PathCode);
                var mPosition = new M_Position();
                if (res != null)
                {
                    mPosition.ArmParm = res.ArmParm;
                    mPosition.Coord = res.Coord;
                    mPosition.PosData = new double[res.PosData.Length];
                    mPosition.ToolNo = res.ToolNo;
                    mPosition.UserNo = res.UserNo;
                }

                return mPosition;
            }

        }

        /// <summary>
        /// Clears the target and sends the go-to command with null. IsGoToZero is reset even when
        /// the send fails, after the failure is reported.
        /// </summary>
        public void OnStopToZero()
        {
            this.View.Controller.TagetPoint = null;
            var res = Command.SendCommand(this.View.Controller.PathCode, ECmdType.CMD_SET_JOINT_GO_TO, null);
            if (res != 0)
                ErrorAnalyser.Parse(this.View.Controller.PathCode, DTOTools.GTR("停止回零失败"));
            this.View.Controller.IsGoToZero = false;
        }

        private void MoveIncPress(int axisId)
        {
            var param = new TeachAxisParameters()
            {
                AxisId = axisId,
                PressState = M_PRESS_STATE.BTN_DOWN,
                TurnDir = M_ROTATE_DIR.POSITIVE
            };

            Command.SendCommand(this.View.Controller.PathCode, ECmdType.CMD_SET_TEACH_AXIS, param);
        }

        private void MoveDecPress(int axisId)
        {
            var param = new TeachAxisParameters()
            {
                AxisId = axisId,
                PressState = M_PRESS_STATE.BTN_DOWN,
                TurnDir = M_ROTATE_DIR.REVERSE
            };

            Command.SendCommand(this.View.Controller.PathCode, ECmdType.CMD_SET_TEACH_AXIS, param);
        }
        #endregion

        #region 运动方式及寸动参数

        /// <summary>
        /// Inching checks the run mode and writes the jog grade. At the "U" level it also writes
        /// the three distances from the view. Normal mode writes only the speed grade.
        /// </summary>
        private bool WriteMoveParam()
        {
            if (this.View.MoveType == (int)JogType.Inching)
            {
                var runMode = ReadMode();
                // -1 is ReadMode's failure value, so a failed mode read also blocks inching along
                // with mode 2.
                if (runMode == 2 || runMode == -1)
                {
                    Logger.PrintTranslatedMessage("当前模式不允许进行寸动");
                    return false;
                }

                var ret1 = WriteSpeedJogGrade(this.View.SpeedJogGrade);
                // Example: grade 4 ("U") returns the result of the distance write, while grade 2
                // returns the grade write result.
                if (this.View.SpeedJogGrade == JogGradeTypeLevelDict["U"])
                {
                    var param = new JogParameters()
                    {
                        Joint = this.View.JointDist,
                        Angle = this.View.PoseDist,
                        Pos = this.View.PositionDist
                    };

                    return WriteJogParamter(param);
                }
                else
                    return ret1;
            }
            else
            {
                return WriteSpeedGrade(this.View.Speed);
            }
        }

        /// <summary>
        /// Returns the run mode as an int, or -1 after reporting a read failure.
        /// </summary>
        private int ReadMode()
        {
            var paramObj = new object();
            int ret = Command.GetData(this.View.Controller.PathCode, ECmdType.CMD_GET_RUNMODE, ref paramObj);
            if (ret != 0)
            {
                ErrorAnalyser.Parse(this.View.Controller.PathCode, DTOTools.GTR("获取模式失败"));
                return -1;
            }
            return (int)paramObj;

        }

        /// <summary>
        /// The read runs on the calling thread; its result and return code are captured by the
        /// posted lambda, which updates MoveType and the grade on the view's thread.
        /// </summary>
        private void ReadSpeedJogGrade()
        {
            var paramObj = new object();
            var ret = Command.GetData(this.View.Controller.PathCode, ECmdType.CMD_GET_PARAM_MOTION, ref paramObj);

            this.View.SyncContext.Post(state =>
            {
                try
                {
                    var obj = paramObj as M_MOTION_PARAM;
                    // A failed read or a value that is not M_MOTION_PARAM shows Normal mode.
                    if (ret != 0 || obj == null)
                    {
                        this.View.IsChangedByCode = true;
                        this.View.MoveType = (int)(JogType.Normal);
                        this.View.IsChangedByCode = false;
                        return;
                    }

                    if (obj.uModeFlag == (int)JogType.Inching)
                    {
                        this.View.IsChangedByCode = true;
                        // In inching mode the controller's dbJogDistan is truncated to an int and
                        // shown as the jog grade, e.g. 3.0 becomes grade 3.
                        this.View.SpeedJogGrade = (int)obj.dbJogDistan;
                        this.View.MoveType = (int)JogType.Inching;
                        this.View.IsChangedByCode = false;
                        return;
                    }

                    this.View.IsChangedByCode = true;
                    this.View.MoveType = (int)(JogType.Normal);
                    this.View.IsChangedByCode = false;
                }
                catch (Exception)
                {

                }
                // Reset again after the try block, so an exception between the set and reset does
                // not leave IsChangedByCode true.
                this.View.IsChangedByCode = false;
            }, null);

        }

        private bool WriteSpeedJogGrade(int speedJogGrade)
        {
            var ret = Command.SetData(this.View.Controller.PathCode, ECmdType.CMD_SET_PARAM_MOTION_JOG_DISTANCE, speedJogGrade);
            if (ret != 0)
            {
                ErrorAnalyser.Parse(this.View.Controller.PathCode, DTOTools.GTR("写寸动等级失败"));
                return false;
            }

            return true;
        }

        private bool WriteJogParamter(JogParameters param)
        {
            var ret = Command.SetData(this.View.Controller.PathCode, ECmdType.CMD_SET_PARAM_MOTION_PARAM_JOG_DIS, param);
            if (ret != 0)
            {
                ErrorAnalyser.Parse(this.View.Controller.PathCode, DTOTools.GTR("写寸动参数失败"));
                return false;
            }

            return true;
        }

        /// <summary>
        /// On a failed read CurJogParameters keeps its previous value, which starts as a default
        /// JogParameters.
        /// </summary>
        private void ReadJogParamter()
        {
            var paramObj = new object();
            var ret = Command.GetData(this.View.Controller.PathCode, ECmdType.CMD_GET_PARAM_MOTION_PARAM_JOG_DIS, ref paramObj);
            if (ret != 0)
                return;

            this.CurJogParameters = (JogParameters)paramObj;

        }

        private bool WriteSpeedGrade(int spdGrade)
        {
            var ret = Command.SetData(this.View.Controller.PathCode, ECmdType.CMD_SET_PARAM_MOTION_POINT_MOVE_SCALE, spdGrade);
            if (ret != 0)
            {
                ErrorAnalyser.Parse(this.View.Controller.PathCode, DTOTools.GTR("写速度等级失败"));
                return false;
            }

            return true;
        }

        /// <summary>
        /// Any failed read replaces CurSpeed with 1 instead of keeping the old value.
        /// </summary>
        private void ReadSpeedGrade()
        {
            var paramObj = new object();
            var ret = Command.GetData(this.View.Controller.PathCode, ECmdType.CMD_GET_PARAM_MOTION_POINT_MOVE_SCALE, ref paramObj);
            if (ret != 0)
            {
                this.CurSpeed = 1; //初值为非零值
                return;
            }

            this.CurSpeed = (int)paramObj;

        }

        #endregion

        #region 动态制动、刹车放开
        private void ReadBrakeRelieveSts()
        {
            object paramObj = new object();
            int ret = Command.GetData(this.View.Controller.PathCode, ECmdType.CMD_GET_SCARA_STOP_STATE, ref paramObj);
            if (ret != 0)
            {
                _isBraking = false;
                return;
            }

            var ctrlStatus = (M_RCSTATINFO)paramObj;
            // Any nonzero iDynBrake counts as braking.
            var status = ctrlStatus.iDynBrake != 0;
            _isBraking = status;
        }

        public string Name
        {
            get { return this.View.Name; }
            set { this.View.Name = value; }
        }

        public string Text
        {
            get { return this.View.Text; }
            set { this.View.Text = value; }
        }

        public bool ReadOnly
        {
            get;
            set;
        }

        /// <summary>
        /// Closes by the view's name through DocumentManager; an exception is logged and returns
        /// false.
        /// </summary>
        public bool Close()
        {
            try
            {
                DocumentManager.CloseDocument(this.View.Name);
                return true;
            }
            catch (Exception ex)
            {
                Logger.PrintTranslatedError("手动操作页面关闭失败");
                Logger.LogException(ex);
            }
            return false;
        }

        /// <summary>
        /// Renames from the current view name to newName; an exception is logged and gives false.
        /// </summary>
        public bool Rename(string newName)
        {
            try
            {
                var sourceName = this.View.Name;
                var renameParam = new Rename { SourceName = sourceName, DestName = newName };
                DocumentManager.RenameDocument(renameParam);
                return true;
            }
            catch (Exception ex)
            {
                Logger.PrintTranslatedError("文档重命名失败");
                Logger.LogException(ex);
            }
            return false;
        }

        /// <summary>
        /// These IDocument editing members do nothing and report success.
        /// </summary>
        public bool Copy()
        {
            return true;
        }

        public bool CopyAll()
        {
            return true;
        }

        public bool Cut()
        {
            return true;
        }

        public bool Paste()
        {
            return true;
        }

        public bool Save()
        {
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

        public bool Modified
        {
            get;
            private set;
        }

        /// <summary>
        /// The close decision is delegated to DocumentOperator.
        /// </summary>
        public bool AboutToClose()
        {
            return DocumentOperator.DocumentAboutToClose(this);
        }

        public void SetValue(object objHeader, object objContent)
        {

        }

        public void CloseEditors()
        {

        }

        /// <summary>
        /// The send result goes back to the caller through ResultBool, true only when the
        /// controller returns 0.
        /// </summary>
        public void OnCoordTypeChanged(object sender, ResultEventArg e)
        {
            var ret = Command.SetData(this.View.Controller.PathCode, ECmdType.CMD_SET_MOVE_TYPE, this.View.CoordType);
            e.ResultBool = ret == 0;
        }

        public void OnUserNumChanged(object sender, EventArgs e)
        {
            var ret = Command.SetData(this.View.Controller.PathCode, ECmdType.CMD_SET_PARAM_MOTION_NUM_USR, this.View.UserNo);
            // A result is reported only when the event args are a ResultEventArg; other args still
            // trigger the write.
            if (e is ResultEventArg arg)
                arg.ResultBool = ret == 0;
        }

        public void OnToolNumChanged(object sender, EventArgs e)
        {
            var ret = Command.SetData(this.View.Controller.PathCode, ECmdType.CMD_SET_PARAM_MOTION_NUM_TOOL, this.View.ToolNo);
            if (e is ResultEventArg arg)
                arg.ResultBool = ret == 0;
        }

        public void OnSpeedChanged(object sender, EventArgs e)
        {
            //防止专家页面视觉自动标定中调用，防止影响自动标定
            if (this.View.Controller.VisionCaliManager.IsInAutoRuning)
            {
                Logger.PrintTranslatedMessage("视觉工艺正处于自动标定中，不允许切换");
                return;
            }
            WriteSpeedGrade(this.View.Speed);
        }

        public void OnJogParameterChanged(object sender, EventArgs e)
        {
            var param = new JogParameters()
            {
                Angle = this.View.PoseDist,
                Joint = this.View.JointDist,
                Pos = this.View.PositionDist
            };

            this.WriteJogParamter(param);
        }

        /// <summary>
        /// Normal mode cancels step moves and inching writes the jog parameters; the result goes
        /// back only through a ResultEventArg.
        /// </summary>
        public void OnMoveTypeChanged(object sender, EventArgs e)
        {
            bool ret = false;
            if (this.View.MoveType == (int)JogType.Normal)
                ret = CancelStepMove();
            else
                ret = WriteMoveParam();

            if (e is ResultEventArg arg)
            {
                arg.ResultBool = ret;
            }
        }

        /// <summary>
        /// Returns false when disconnected or on an exception, and true only when the controller
        /// returns 0.
        /// </summary>
        private bool CancelStepMove()
        {
            try
            {
                if (!this.View.Controller.IsConnected())
                    return false;

                // Sending CMD_SET_MTION_CONTROL with null data is how step movement is cancelled.
                var ret = Command.SetData(this.View.Controller.PathCode, ECmdType.CMD_SET_MTION_CONTROL, null);
                if (ret != 0)
                    Logger.PrintTranslatedWarning("取消寸动失败");

                return ret == 0;

            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
                Logger.PrintTranslatedWarning("取消寸动发生异常");
            }

            return false;
        }

        /// <summary>
        /// Uses the same path as a move type change, so in Normal mode a grade change writes the
        /// speed grade instead.
        /// </summary>
        public void OnSpeedJogGradeChanged(object sender, EventArgs e)
        {
            this.WriteMoveParam();
        }

        public void OnBrakeRelieveStsChanged(object sender, EventArgs e)
        {
            try
            {
                // The view flag is sent as a byte, 1 for on and 0 for off. The operation log
                // substitutes the translated on/off word for {0}.
                var onOff = this.View.IsDynamicBraking ? (byte)1 : (byte)0;
                Logger.LogOperation(DTOTools.GTR("轴控制面板->动态制动{0}").Replace("{0}", this.View.IsDynamicBraking ? DTOTools.GTR("打开") : DTOTools.GTR("关闭")));
                var ret = Command.SetData(this.View.Controller.PathCode, ECmdType.CMD_SET_SCARA_STOP_STATE, onOff);
                if (ret != 0)
                    Logger.PrintTranslatedWarning("设置动态制动失败");
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
                Logger.PrintTranslatedWarning("设置动态制动发生错误");
            }
        }

        /// <summary>
        /// Only SCARA_A and SCARA_R robots pass, and only if ConfirmEnable also succeeds.
        /// </summary>
        public bool CheckPermisionOfBrakeRelieves()
        {
            if (this.View.Controller.RobotType != M_RBTTYPE_E.RBTYPE_SCARA_A && this.View.Controller.RobotType != M_RBTTYPE_E.RBTYPE_SCARA_R)
            {
                Logger.PrintTranslatedMessage("动态制动开关仅支持SCARA机型(含倒转SCARA)， 操作无效");
                return false;
            }

            if (!this.View.Controller.ConfirmEnable(false, true))
                return false;

            return true;
        }

        /// <summary>
        /// The checks run in order: connected, teach-pad authority, not running, not debugging. The
        /// first failure returns false. showMsg goes to the last three checks, while the connection
        /// check always passes true, true.
        /// </summary>
        public bool CheckEnableOfBrakeRelieves(bool showMsg = false)
        {
            if (!this.View.Controller.ConfirmConnected(true, true))
                return false;

            if (!this.View.Controller.ConfirmCtrlAuthority(M_CTL_AUTHORITY.AUTHORITY_TEACHPAD, showMsg))
                return false;

            if (!this.View.Controller.ConfirmIsRunning(false, showMsg))
                return false;

            if (!this.View.Controller.ConfirmDebugging(false, showMsg))
                return false;

            return true;
        }
        #endregion
    }
}
