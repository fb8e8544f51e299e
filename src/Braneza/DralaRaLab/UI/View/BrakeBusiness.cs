/*
 * Keeps one shared object that tracks brake state for six robot axes and sends brake release and
 * engage commands for a chosen axis. Its private constructor starts two background loops. One
 * polls the controller's brake state every 300 ms, updates BrakeState and raises the change and
 * sync events. The other resends an open message every 50 ms while IsHeartbeat is on. BrakeOpen
 * runs its permission checks, sends one open message and switches the heartbeat on; BrakeClose
 * sends a close and switches it off. While the heartbeat is on, the poll loop also clears
 * IsHeartbeat once no axis reports 0 more than 3 seconds after the last successful open.
 */
using System;
using System.Linq;
using System.Threading;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Log;
using MelraLia;

namespace Braneza.DralaRaLab.UI.View
{
    /// <summary>
    /// Reached only through Instance; Controller, IsStateSync and AxisIndex are set by callers and
    /// read by both background loops without locking.
    /// </summary>
    public class BrakeBusiness
    {
        //每次检测状态间频率
        private const int STATE_INTERVAL = 300; //ms

        /// <summary>
        /// Sleep between heartbeat sends and between idle checks of the heartbeat loop; about six
        /// heartbeats fit into one 300 ms state poll.
        /// </summary>
        private const int HEARTBEAT_INTERVAL = 50; //ms

        /// <summary>
        /// Value sent in each message's Count. BrakeOpen sends the current value and then sets it
        /// to 1. Each heartbeat sends it and then increments it (1, 2, 3, ...). BrakeClose sends
        /// the current value and then resets it to 0.
        /// </summary>
        private uint heartbeatCount = 0;

        /// <summary>
        /// Held by a heartbeat send and by BrakeClose's send, so no open message follows the close.
        /// </summary>
        private readonly object heartbeatLock = new object();

        public Controller Controller { get; set; }

        /// <summary>
        /// Polling is skipped while this is false or Controller is null, and BrakeState keeps its
        /// last values meanwhile.
        /// </summary>
        public bool IsStateSync { get; set; }

        /// <summary>
        /// 刹车状态,0：关，1：开，-1：未知
        /// </summary>
        public int[] BrakeState { get; private set; }

        /// <summary>
        /// Raised after every poll pass that does not throw, with null sender and null arguments,
        /// on the polling thread, so UI handlers have to marshal to their own thread.
        /// </summary>
        public event EventHandler StateSyncEvent;
        /// <summary>
        /// Raised on the polling thread with a one-based axis number and the new state byte.
        /// </summary>
        public event EventHandler BrakeStateChangedEvent;

        /// <summary>
        /// 状态同步
        /// </summary>
        private void stateSync()
        {
            // This loop never returns; the thread is a background thread, so it ends with the
            // process.
            while (true)
            {
                //没有选择控制器或者不需要做状态同步
                if (Controller == null || !IsStateSync)
                {
                    Thread.Sleep(STATE_INTERVAL);
                    continue;
                }

                try
                {
                    //获取抱闸状态
                    object obj = new object();
                    // On any error code nothing is updated and no event is raised for this pass.
                    int errCode = Command.GetData(Controller.PathCode, (uint)RobotControllerParaType.BRAKE_STATE_GET,
                        ref obj, null);
                    if (errCode != ErrorDefinition.SUCCESS)
                    {
                        Thread.Sleep(STATE_INTERVAL);
                        continue;
                    }

                    // A result that isn't a non-empty byte array leaves BrakeState untouched, but
                    // the heartbeat check and StateSyncEvent below still run.
                    byte[] state = obj as byte[];
                    if (state != null && state.Length > 0)
                    {
                        // Only the first six bytes are used; a shorter reply updates just the axes
                        // it covers.
                        for (int i = 0; i < BrakeState.Length; i++)
                        {
                            if (state.Length > i)
                            {
                                if (BrakeState[i] != state[i])
                                {
                                    // The first reading that replaces -1 is stored without an
                                    // event. Example: BrakeState[2] is -1 and the reply byte is 1,
                                    // so it becomes 1 silently. A later 0 for that byte raises the
                                    // event with AxisIndex 3 and State 0.
                                    if (BrakeState[i] != -1 && BrakeStateChangedEvent != null)
                                        BrakeStateChangedEvent(null, new BrakeStateChangedEventArgs {AxisIndex = i + 1, State = state[i]});
                                    BrakeState[i] = state[i];
                                }
                            }
                        }
                    }

                    if (IsHeartbeat)
                    {
                        // Skipped until a successful BrakeOpen has set brakeOpenTime. Example: the
                        // brake is opened at t=0 and polled at t=3.3 s with every entry 1 or -1,
                        // so the heartbeat is switched off. If any entry reads 0, the heartbeat
                        // keeps running.
                        if (brakeOpenTime != default(DateTime))
                        {
                            //如果心跳已经结束但是抱闸还开着，重置状态为停止心跳
                            if ((DateTime.Now - brakeOpenTime).TotalSeconds > 3 && BrakeState.Count(m => m == 0) == 0)
                            {
                                IsHeartbeat = false;
                            }
                        }
                    }

                    if (StateSyncEvent != null)
                    {
                        StateSyncEvent(null, null);
                    }

                    Thread.Sleep(STATE_INTERVAL);
                }
                catch (Exception)
                {
                    Thread.Sleep(STATE_INTERVAL);
                }
            }
        }

        /// <summary>
        /// 是否发送心跳
        /// </summary>
        public bool IsHeartbeat { get; set; }

        /// <summary>
        /// 执行松抱闸的关节序号
        /// </summary>
        public int AxisIndex { get; set; } = 0;

        /// <summary>
        /// 心跳同步
        /// </summary>
        private void heartbeat()
        {
            // Idles at 50 ms until a controller, an axis of 1 or more and IsHeartbeat are all
            // present.
            while (true)
            {
                //没有选择控制器，没有激活关节，或者不需要发送心跳
                if (Controller == null || AxisIndex <= 0 || !IsHeartbeat)
                {
                    Thread.Sleep(HEARTBEAT_INTERVAL);
                    continue;
                }

                try
                {
                    int errCode;
                    lock (heartbeatLock)
                    {
                        // Checked again under the lock: a close sent meanwhile has cleared it.
                        if (!IsHeartbeat)
                            continue;
                        //关闭抱闸状态
                        BrakeSetData data = new BrakeSetData
                        {
                            State = (byte)BrakeSetData.StateEnum.StateOpen, 
                            Count = heartbeatCount++,
                            AxisIndex = AxisIndex
                        };
                        // Successive heartbeat messages carry increasing Count values taken from
                        // heartbeatCount.
                        errCode = Command.SetData(
                            Controller.PathCode, (uint)RobotControllerParaType.BRAKE_STATE_SET, data, null);
                    }
                    // A failed send is not retried early; the next heartbeat goes out after the
                    // usual 50 ms with the already incremented Count.
                    if (errCode != ErrorDefinition.SUCCESS)
                    {
                        Thread.Sleep(HEARTBEAT_INTERVAL);
                        continue;
                    }

                    Thread.Sleep(HEARTBEAT_INTERVAL);
                }
                catch (Exception)
                {
                    Thread.Sleep(HEARTBEAT_INTERVAL);
                }
            }
        }

        /// <summary>
        /// Private, so Instance is the only way to create the object; the first access to Instance
        /// starts both loops.
        /// </summary>
        private BrakeBusiness()
        {
            Controller = null;
            IsStateSync = false;
            // Six entries, all -1 (unknown) until the first poll. This length also bounds the
            // AxisIndex checks in BrakeOpen and BrakeClose.
            BrakeState = new int[] { -1, -1, -1, -1, -1, -1 };

            Thread stateThread = new Thread(stateSync);
            stateThread.IsBackground = true;
            stateThread.Start();

            IsHeartbeat = false;
            AxisIndex = 0;

            Thread heartbeatThread = new Thread(heartbeat);
            heartbeatThread.IsBackground = true;
            heartbeatThread.Start();
        }

        /// <summary>
        /// volatile, so the unlocked first check in Instance sees a fully built object; syncLock
        /// lets only one constructor call, and so one pair of threads, run.
        /// </summary>
        private static volatile BrakeBusiness mInstance = null;
        private static readonly object syncLock = new object();

        public static BrakeBusiness Instance
        {
            get
            {
                if (mInstance == null)
                {
                    lock (syncLock)
                    {
                        if (mInstance == null)
                            mInstance = new BrakeBusiness();
                    }
                }

                return mInstance;
            }
        }

        /// <summary>
        /// Set only on a successful BrakeOpen. It stays default(DateTime) before that, which
        /// disables the 3-second check in stateSync.
        /// </summary>
        private DateTime brakeOpenTime { get; set; }

        /// <summary>
        /// 抱闸开启
        /// </summary>
        /// <returns></returns>
        public bool BrakeOpen()
        {
            // Checks run in this order and the first one that fails returns false; only some of
            // them log a message.
            try
            {
                if (Controller == null)
                    return false;

                if (AxisIndex <= 0)
                {
                    Logger.PrintTranslatedMessage("请选择一个机器人关节");
                    return false;
                }

                if (!Controller.ConfirmConnected(true, true))
                {
                    return false;
                }

                if (Controller.GetEmergenceState() != (byte)EemergencyModes.ESConnected)
                {
                    Logger.PrintTranslatedMessage("松抱闸操作需要在急停模式下使用");
                    return false;
                }
                if (Controller.UserAuthority.Authority != M_EUSER_MODE.USER_MANAGE && Controller.UserAuthority.Authority != M_EUSER_MODE.USER_FACTORY)
                {
                    Logger.PrintTranslatedMessage("松抱闸操作需要切换至管理员或厂家模式");
                    return false;
                }

                // These three checks read MController's instance and are skipped when it is null;
                // BrakeClose reads the same facts from Controller instead.
                if (MController.GetInstance()?.GetRunMode() != null && MController.GetInstance().GetRunMode().GetMode() == M_RunMode.RUN_MODE_REAPPEAR)
                {
                    Logger.PrintTranslatedMessage("自动模式不允许松抱闸操作");
                    return false;
                }
                
                if (MController.GetInstance() != null && MController.GetInstance().GetRunStatus() == MControllerRunStatus.CONTROLLER_RUN_STATUS_START)
                {
                    Logger.PrintTranslatedMessage("程序运行中不允许松抱闸操作");
                    return false;
                }
                
                if (MController.GetInstance() != null && MController.GetInstance().GetControlAuthority() != M_CTL_AUTHORITY.AUTHORITY_TEACHPAD)
                {
                    Logger.PrintTranslatedMessage("没有控制权限");
                    return false;
                }

                // An axis already reporting 0 counts as done without a send, and IsHeartbeat is
                // left as it is. An AxisIndex above six skips this shortcut and still sends.
                if (AxisIndex > 0 && BrakeState != null && AxisIndex <= BrakeState.Length && BrakeState[AxisIndex - 1] == 0)
                {
                    return true;
                }

                //生成松抱闸报文并发送
                BrakeSetData data = new BrakeSetData();
                data.State = (byte) BrakeSetData.StateEnum.StateOpen;
                data.Count = heartbeatCount;
                data.AxisIndex = AxisIndex;

                int errCode = Command.SetData(Controller.PathCode,
                    (uint) RobotControllerParaType.BRAKE_STATE_SET, data, null);
                // Only a successful send starts the heartbeat. heartbeatCount 1 is the first Count
                // the heartbeat loop sends, and brakeOpenTime starts the 3-second window checked
                // in stateSync.
                if (errCode == ErrorDefinition.SUCCESS)
                {
                    IsHeartbeat = true;
                    heartbeatCount = 1;
                    brakeOpenTime = DateTime.Now;
                    return true;
                }

                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                // Exceptions, including those from Controller calls, are logged with their text
                // and return false.
                Logger.PrintTranslatedMessage("松抱闸发生异常：" + ex);
                return false;
            }
        }

        /// <summary>
        /// 抱闸关闭
        /// </summary>
        /// <returns></returns>
        public bool BrakeClose()
        {
            try
            {
                if (Controller == null)
                    return false;

                if (AxisIndex <= 0)
                {
                    Logger.PrintTranslatedMessage("请选择一个机器人关节");
                    return false;
                }

                if (!Controller.ConfirmConnected(true, true))
                {
                    return false;
                }

                if (Controller.GetEmergenceState() != (byte)EemergencyModes.ESConnected)
                {
                    Logger.PrintTranslatedMessage("合抱闸操作需要在急停模式下使用");
                    return false;
                }
                if (Controller.UserAuthority.Authority != M_EUSER_MODE.USER_MANAGE && Controller.UserAuthority.Authority != M_EUSER_MODE.USER_FACTORY)
                {
                    Logger.PrintTranslatedMessage("合抱闸操作需要切换至管理员或厂家模式");
                    return false;
                }
                if (Controller.RunMode() == (byte)M_RunMode.RUN_MODE_REAPPEAR)
                {
                    Logger.PrintTranslatedMessage("自动模式不允许合抱闸操作");
                    return false;
                }
                if (Controller.RunStatus == (byte)MControllerRunStatus.CONTROLLER_RUN_STATUS_START)
                {
                    Logger.PrintTranslatedMessage("程序运行中不允许合抱闸操作");
                    return false;
                }
                if (Controller.CtrlAuthority.Authority != M_CTL_AUTHORITY.AUTHORITY_TEACHPAD)
                {
                    Logger.PrintTranslatedMessage("没有控制权限");
                    return false;
                }

                // An axis already reporting 1 returns true without a send, leaving IsHeartbeat and
                // heartbeatCount as they are.
                if (AxisIndex > 0 && BrakeState != null && AxisIndex <= BrakeState.Length &&  BrakeState[AxisIndex - 1] == 1)
                {
                    return true;
                }

                int errCode;
                lock (heartbeatLock)
                {
                    //生成关抱闸报文并发送
                    BrakeSetData data = new BrakeSetData();
                    data.State = (byte)BrakeSetData.StateEnum.StateClose;
                    data.Count = heartbeatCount;
                    data.AxisIndex = AxisIndex;

                    errCode = Command.SetData(
                        Controller.PathCode, (uint)RobotControllerParaType.BRAKE_STATE_SET, data, null);

                    // The heartbeat stops even if the close request failed, so an open brake is no
                    // longer kept alive either way; under the lock, no heartbeat send comes between.
                    IsHeartbeat = false;
                    heartbeatCount = 0;
                }

                return errCode == ErrorDefinition.SUCCESS;
            }
            catch (Exception ex)
            {
                Logger.PrintTranslatedMessage("合抱闸发生异常：" + ex);
                return false;
            }
        }
    }
}
