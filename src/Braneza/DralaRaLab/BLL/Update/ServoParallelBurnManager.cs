/*
 * Drives a parallel firmware burn of several servo stations through the native ServoBurnLibrary
 * and ServoBurnLibraryParallel wrappers. Callers go through SetBurnFile, SetBurnFileSelection,
 * DoCheck and then Start, which launches two BackgroundWorkers: one makes a single blocking
 * EOEBurn call, and the other polls GetBurnProcess for every file on every site. The poller keeps
 * per-chip progress in _burnFileProcess, which is shared with the completion logic and reset
 * before each attempt. When the burn worker ends, its completion handler decides between retrying,
 * raising AbortEvent, or waiting for the poller and raising FinishEvent, using the flags
 * _manualCancel, _fromClosed, _monitorTimedOut and _tryTime.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Linq;
using System.Net.NetworkInformation;

using System.Threading;
using System.Runtime.InteropServices;

using Braneza.DralaRaLab.BLL.Helper;
using Braneza.DralaRaLab.DTO.Core;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid;

namespace Braneza.DralaRaLab.BLL.Update
{
    /// <summary>
    /// Holds one burn session at a time: the workers and progress array are reused by every Start
    /// and retry.
    /// </summary>
    public class ServoParallelBurnManager
    {
        #region 成员变量
        /// <summary>
        /// Raised both from worker completion and progress handlers and directly from the poller's
        /// DoWork, so a handler may run on a background thread.
        /// </summary>
        public event MessageHandler MessageEvent;//输出信息
        /// <summary>
        /// Invoked from the poller's DoWork thread with the whole progress array and the number of
        /// chips being tracked.
        /// </summary>
        public event PercentHandler PercentEvent;//提供烧录进度
        /// <summary>
        /// Raised on manual stop, exhausted retries, an unreachable RcIp, or a timeout waiting for
        /// the poller.
        /// </summary>
        public event AbortHandler AbortEvent;//烧录异常退出
        /// <summary>
        /// Receives the time elapsed since Start, which includes every retry, because StartWorker
        /// does not reset the start time.
        /// </summary>
        public event FinishHandler FinishEvent;//烧录正常结束
        public enum BurnFileIndex
        {
            File1,
            File2,
            File3,
            FileCount
        };
        /// <summary>
        /// Created by InitialWorker and replaced whenever StartWorker finds a worker missing or
        /// still busy.
        /// </summary>
        private BackgroundWorker _burnWorker;//烧录后台线程
        private BackgroundWorker _progressMonitorWorker;//烧录监控线程
        /// <summary>
        /// Carries the selection string, local and target IPs, device selector and poll timeout
        /// between the public setup calls and the workers.
        /// </summary>
        private ServoBurnData _servoBurnData;
        private bool _isBusy = false;
        #region Property
        /// <summary>
        /// Reflects only the burn worker; the progress poller may still be running while this
        /// returns false.
        /// </summary>
        public bool IsBusy//烧录线程当前是否处于繁忙状态
        {
            get
            {
                if (_burnWorker != null && _burnWorker.IsBusy)
                {
                    _isBusy = true;
                }
                else
                {
                    _isBusy = false;
                }
                return _isBusy;
            }
        }
        /// <summary>
        /// Pinged before each retry; if it does not answer, the session aborts instead of retrying.
        /// </summary>
        public string RcIp
        {
            get
            {
                return _rcIp;
            }
            set
            {
                _rcIp = value;
            }
        }

        /// <summary>
        /// Once true, StartWorker and the burn completion handler return early and raise neither
        /// AbortEvent nor FinishEvent.
        /// </summary>
        public bool FormClosed
        {
            get
            {
                return _fromClosed;
            }
            set
            {
                _fromClosed = value;
            }
        }
        #endregion Property

        #region 变量

        //烧录开始时间
        private DateTime _dtStartBurnTime;
        /// <summary>
        /// Counts retries of the current session; it is reset by Start and incremented only in the
        /// burn completion handler.
        /// </summary>
        private int _tryTime = 0;//烧录失败重试次数
        /// <summary>
        /// Set by Stop so that the cancellation reaching the completion handler ends in AbortEvent
        /// rather than in a retry.
        /// </summary>
        private bool _manualCancel = false;//人为终止烧录标志
        private bool _fromClosed = false;  // 意外异常，突然关闭烧录窗口
        /// <summary>
        /// Written by the poller's thread and read in the burn completion handler, hence volatile;
        /// StartWorker clears it before each attempt.
        /// </summary>
        private volatile bool _monitorTimedOut = false;//监控线程超时退出标志


        private const string strViewName = "ServoBurnView";
        private string _rcIp = "192.168.23.25";//主站IP
        
        /// <summary>
        /// With _tryTime starting at 0 and compared with &gt;=, failures 1 to 3 each trigger a
        /// retry and the fourth aborts, so there are at most four EOEBurn calls per Start.
        /// </summary>
        private const int FailTimeLimit = 3;//烧录失败重试次数限制
        
        /// <summary>
        /// Slot index is fileIndex * siteCount + siteIndex; for example, with 3 sites, file 1 on
        /// site 2 lands in slot 5. Here 0 means not yet seen, 1 to 100 is the last accepted
        /// progress, and a slot at 100 is frozen.
        /// </summary>
        private uint[] _burnFileProcess;//每个文件的烧录进度 0~100%——已烧录/置为100；100——未烧录 ,-1--无效
        /// <summary>
        /// ServoCount (6) is used only to size the progress array together with a factor of 3.
        /// </summary>
        public enum ServoIndex
        {
            Servo1,
            Servo2,
            Servo3,
            Servo4,
            Servo5,
            Servo6,
            ServoCount,
        }


        #endregion 变量

        #endregion 成员变量

        #region 构造析构
        /// <summary>
        /// The workers are not created here; the first StartWorker call builds them through
        /// InitialWorker.
        /// </summary>
        public ServoParallelBurnManager()
        {
            _servoBurnData = new ServoBurnData();

            //初始化每个站点每个烧录文件的烧录进度
            int num = (int)ServoIndex.ServoCount * 3;
            // 6 stations times 3 gives 18 slots, all starting at 0.
            _burnFileProcess = new uint[num];
        }

        /// <summary>
        /// Builds fresh worker instances and wires their handlers; the replaced instances keep
        /// their own handlers.
        /// </summary>
        private void InitialWorker()
        {
            #region 烧录后台线程及计时器
            //烧录后台线程
            _burnWorker = new BackgroundWorker();
            //设置可以通告进度
            _burnWorker.WorkerReportsProgress = true;
            //设置可以取消
            _burnWorker.WorkerSupportsCancellation = true;
            //注册对DoWork事件的处理
            _burnWorker.DoWork += BurnWorker_DoWork;
            _burnWorker.ProgressChanged += BurnWorker_ProgressChanged;
            _burnWorker.RunWorkerCompleted += BurnWorker_RunWorkerCompleted;

            //烧录监控线程
            _progressMonitorWorker = new BackgroundWorker();
            //设置可以通告进度
            _progressMonitorWorker.WorkerReportsProgress = true;
            //设置可以取消
            _progressMonitorWorker.WorkerSupportsCancellation = true;
            //注册对DoWork事件的处理
            _progressMonitorWorker.DoWork += ProgressMonitorWorker_DoWork;
            _progressMonitorWorker.ProgressChanged += ProgressMonitorWorker_ProgressChanged;
            _progressMonitorWorker.RunWorkerCompleted += ProgressMonitorWorker_RunWorkerCompleted;

            #endregion 烧录后台线程及计时器
        }
        #endregion 构造析构

        #region 基本功能
        #region 基本工程
        /// <summary>
        /// Zeroes every slot, so each attempt starts with no chip counted as finished; the poller's
        /// completion test counts slots equal to 100.
        /// </summary>
        private void InitChipFinishState()
        {
            for (int burnfileCount = _burnFileProcess.Count(), i = 0; i < burnfileCount; i++)
            {
                _burnFileProcess[i] = 0;
            }
        }
        #endregion 设置

        #region 烧录文件
        /// <summary>
        /// 设置烧录文件
        /// </summary>
        public DataTable SetBurnFile(string strBurnFileName)
        {
            // On a parse failure the returned table has no columns and no rows; callers get a
            // table in either case.
            DataTable dataTable = new DataTable();
            bool bOk = ServoBurnLibraryParallel.SetBurnFilePath(strBurnFileName);
            if (bOk)
            {
                // Also fills _servoBurnData.FileInfoArray as a side effect of building the table.
                dataTable = GetBurnFileInfo();
            }
            else
            {
                MessageEvent(DTOTools.GTR("指定的烧录文件解析失败，请检查该文件是否有效"));
            }
            return dataTable;
        }

        /// <summary>
        /// 获取烧录文件的信息
        /// </summary>
        /// <returns></returns>
        private DataTable GetBurnFileInfo()
        {
            DataTable dataTable = new DataTable();
            dataTable.Columns.Add(ServoChipInfoStr.Selected, typeof(bool));
            dataTable.Columns.Add(ServoChipInfoStr.ChipId, typeof(uint));
            dataTable.Columns.Add(ServoChipInfoStr.ServoType, typeof(string));
            dataTable.Columns.Add(ServoChipInfoStr.ChipType, typeof(string));


            // A null result means the library reported no chips or the read threw, and the table
            // then keeps its columns with no rows.
            _servoBurnData.FileInfoArray = GetChipInfoInBurnFile();

            if (_servoBurnData.FileInfoArray != null)
            {
                List<ServoBurnLibraryParallel.FileMsgParallel> fileInfoList = new List<ServoBurnLibraryParallel.FileMsgParallel>();
                for (int i = 0; i < _servoBurnData.FileInfoArray.Length; i++)
                {
                    // Every chip row starts selected; the byte arrays are decoded with the system
                    // default code page and NUL padding is stripped.
                    dataTable.Rows.Add(true, _servoBurnData.FileInfoArray[i].ChipNumber,
                        Encoding.Default.GetString(_servoBurnData.FileInfoArray[i].PType).Replace("\0", ""),
                        Encoding.Default.GetString(_servoBurnData.FileInfoArray[i].CType).Replace("\0", ""));
                }
            }
            return dataTable;
        }

        /// <summary>
        /// 获取烧录文件信息
        /// </summary>
        /// <returns></returns>
        private ServoBurnLibrary.FileMsg[] GetChipInfoInBurnFile()
        {
            try
            {
                ServoBurnLibrary.FileMsg[] fileMsgArray;
                // Serves both as the capacity passed in and as the count the library writes back.
                int itmpCount = 10;
                int fileMsgStructSize = 0;
                IntPtr tmp = IntPtr.Zero;
                fileMsgStructSize = Marshal.SizeOf(typeof(ServoBurnLibrary.FileMsg));
                tmp = Marshal.AllocHGlobal(fileMsgStructSize * itmpCount);

                // After this call itmpCount holds the number of entries the library wrote.
                ServoBurnLibrary.GetFileMsg(tmp, ref itmpCount);
                // A count of zero or less frees the buffer and yields null instead of an empty
                // array.
                if (!(itmpCount > 0))
                {
                    Marshal.FreeHGlobal(tmp);
                    return null;
                }
                fileMsgArray = new ServoBurnLibrary.FileMsg[itmpCount]; //实例赋值
                for (int i = 0; i < itmpCount; i++)
                {
                    // Entries are read at a stride of the marshaled struct size; entry 2, for
                    // example, starts at tmp + 2 * size.
                    fileMsgArray[i] = (ServoBurnLibrary.FileMsg)Marshal.PtrToStructure(new IntPtr(tmp.ToInt64() + fileMsgStructSize * i), typeof(ServoBurnLibrary.FileMsg));
                }
                Marshal.FreeHGlobal(tmp);

                return fileMsgArray;
            }
            catch (Exception ex)
            {
                // Exceptions are logged and turned into a null result, which GetBurnFileInfo
                // treats like an empty file.
                LogFile.Exception(ex);
                return null;
            }

        }

        /// <summary>
        /// 指定需要烧录的文件选择,as:00101 用逗号分隔 1 means select ,0 means unselect
        /// </summary>
        /// <returns></returns>
        public bool SetBurnFileSelection(string strFileIndexChosed)
        {
            bool bOk = false;
            bOk = ServoBurnLibraryParallel.SetBurnFile(strFileIndexChosed);
            if (!bOk)
            {
                MessageEvent(DTOTools.GTR("设置烧录芯片选择失败"));
                return bOk;
            }
            // DoCheck relies on this stored string being non-empty before a burn may start.
            this._servoBurnData.StrBurnFileList = strFileIndexChosed;
            return bOk;
        }
        #endregion 烧录文件

        #region 烧录相关
        /// <summary>
        /// 启动烧录前的一些检查
        /// </summary>
        /// <returns></returns>
        public bool DoCheck(string[] tgtIpArr, int uDeVSel)
        {
            if (!(_servoBurnData.StrBurnFileList.Length > 0))
            {
                MessageEvent(DTOTools.GTR("请至少选择一个芯片再启动烧录"));
                return false;
            }

            //先获得本机IP
            _servoBurnData.LocalIp = _servoBurnData.GetLocalIP();
            if (_servoBurnData.LocalIp.Length < 1)
            {
                MessageEvent(DTOTools.GTR("未获取到本机IP"));
                return false;
            }
            MessageEvent(DTOTools.GTR("获得本机IP={0}").Replace("{0}", _servoBurnData.LocalIp));
            // The library needs the local IP before the burn call uses it.
            ServoBurnLibrary.SetLocalIP(_servoBurnData.LocalIp);

            _servoBurnData.TargetIpArray = tgtIpArr;
            //将IP打印到消息页面
            for (int i = 0; i < _servoBurnData.TargetIpArray.Length; i++)
            {
                MessageEvent(DTOTools.GTR("获得目标IP={0}").Replace("{0}", _servoBurnData.TargetIpArray[i]));
            }

            if (_servoBurnData.TargetIpArray == null || _servoBurnData.TargetIpArray.Length < 1)
            {
                MessageEvent(DTOTools.GTR("未发现要烧录的设备"));
                return false;
            }
            // Stored for BurnWorker_DoWork, which passes it to EOEBurn as a uint.
            _servoBurnData.UDevSel = uDeVSel;
            return true;
        }

        /// <summary>
        /// 启动烧录动作
        /// </summary>
        public void Start()
        {
            ServoBurnLibrary.SetRunAfterFinish(_servoBurnData.IsRunAfterBurn);
            //设置日志记录的路径
            string logFilePath = "C:\\";
            ServoBurnLibrary.SetLogFilePath(logFilePath);
           
            _dtStartBurnTime = DateTime.Now;//程序发起烧录的时间
            // Without this reset, a session that ended by exhausting its retries would make the
            // next Start abort after its first failure.
            _tryTime = 0; //烧录重试次数变量设置为0，以防上次烧录失败造成不能烧录的问题
            _manualCancel = false;
            _servoBurnData.CurBurnServoIndex = 0; //每次启动都是先烧录第一个站点
            

            StartWorker(_servoBurnData.CurBurnServoIndex);
        }
        /// <summary>
        /// Shared by Start and by each retry. It waits for any old poller to stop, clears progress,
        /// registers targets, then starts the burn worker and, one second later, the poller.
        /// </summary>
        public void StartWorker(int index)
        {
            //等待旧的监控线程退出后再清空芯片烧录状态
            if (_progressMonitorWorker != null && _progressMonitorWorker.IsBusy)
            {
                // Cancellation is cooperative: the poller sees the request at its next check, and
                // this loop waits until it has stopped.
                _progressMonitorWorker.CancelAsync();
                while (_progressMonitorWorker.IsBusy)
                {
                    // Keeps pumping queued worker callbacks on the calling thread while it waits,
                    // in 50 ms steps.
                    Application.DoEvents();
                    Thread.Sleep(50);
                }
            }
            if (_fromClosed)
            {
                // A closed window stops the chain before progress is cleared or any worker is
                // started.
                return;
            }
            //清空芯片烧录状态
            InitChipFinishState();
            _monitorTimedOut = false;

            //设置主站IP
            for (int i = 0; i < _servoBurnData.TargetIpArray.Length; i++)
            {
                // The index given to each target here is the site index that the poller passes to
                // GetBurnProcess and uses in the slot formula.
                ServoBurnLibraryParallel.SetRemoteIP(_servoBurnData.TargetIpArray[i], (uint)i);
            }


            // Workers are rebuilt when either one is null, the burn worker is still busy, or the
            // poller is still busy; otherwise the existing pair is reused. On the first call both
            // are null, so they are created.
            if (!(_burnWorker != null
                && _progressMonitorWorker != null
                && _burnWorker.IsBusy == false)
                || _progressMonitorWorker.IsBusy == true)
            {
                InitialWorker();//增加BacgroundWorker诊断
            }
            _burnWorker.RunWorkerAsync();
            // Blocks the caller for one second, so the poller and its timeout window start about
            // one second after the burn call.
            Thread.Sleep(1000);
            //为了确保烧录线程在烧录监控线程做完一定是退出
            _progressMonitorWorker.RunWorkerAsync(_servoBurnData);
        }
        #endregion  烧录相关

        #region 后台工作线程-烧录
        /// <summary>
        /// 线程启动：烧录线程运行
        /// 执行调用烧录工具
        /// </summary>
        private void BurnWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            //线程冲突处理
            BackgroundWorker worker = sender as BackgroundWorker;
            //如果线程为空
            if (worker == null)
            {
                e.Cancel = true;
                return;
            }
            // A cancel that arrives before the call skips the burn entirely.
            if (worker.CancellationPending)
            {
                e.Cancel = true;
                return;
            }
        
            IntPtr tmp = IntPtr.Zero;
            tmp = Marshal.AllocHGlobal(1024 * 4);
            try
            {
                worker.ReportProgress(0, DTOTools.GTR("开始烧录，请稍后..."));
                bool bResult = ServoBurnLibraryParallel.EOEBurn(tmp, 1024 * 4, (uint)_servoBurnData.UDevSel);
                LogFile.Info(DTOTools.GTR("烧录函数返回{0}——————————————————————————————————————").Replace("{0}",bResult.ToString()));
                if (bResult)
                {
                    worker.ReportProgress(0, DTOTools.GTR("烧录成功"));
                }
                else
                {
                    // The library error text is reported only on the last allowed attempt, when
                    // _tryTime has reached the limit; earlier failures stay silent here.
                    if (_tryTime >= FailTimeLimit)
                    {
                        worker.ReportProgress(0, DTOTools.GTR("烧录失败"));
                        TType tmpType;
                        // The error struct is read from the start of the buffer.
                        tmpType = (TType)Marshal.PtrToStructure(new IntPtr(tmp.ToInt64()), typeof(TType));
                        string strCommand = DTOTools.GTR("底层烧录库报错:{0}").Replace("{0}", Encoding.Default.GetString(tmpType.PType));
                        //测试添加删除"\0"
                        int nZeroPos = strCommand.IndexOf('\0');
                        if (nZeroPos >= 0)
                        {
                            strCommand = strCommand.Substring(0, nZeroPos);
                        }
                        worker.ReportProgress(0, strCommand);
                        Thread.Sleep(500);
                    }
                    e.Cancel = true;
                }
            }
            catch (Exception ex)
            {
                //上抛异常
                e.Cancel = true;
                worker.ReportProgress(0, ex.Message);
            }
            finally
            {
                Marshal.FreeHGlobal(tmp);
            }

            // A cancel requested during EOEBurn is only seen here, after the call returns, so even
            // a successful burn then completes as cancelled.
            if (worker.CancellationPending)
            {
                e.Cancel = true;
                return;
            }
        }

        /// <summary>
        /// Runs on the thread that started the worker; each message is stamped with HH:mm:ss.fff,
        /// shown and logged.
        /// </summary>
        private void BurnWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            string userState = System.DateTime.Now.ToString("HH:mm:ss.fff  ") + (string)e.UserState;
            MessageEvent(userState);
            LogFile.Info(userState);

        }

        /// <summary>
        /// Decides how the session ends. A cancelled or failed burn goes to abort or retry; a
        /// normal end waits for the poller and finishes only if no stop, close or timeout happened.
        /// </summary>
        private void BurnWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            TimeSpan span = DateTime.Now - _dtStartBurnTime;//烧录耗时

            if (e.Cancelled || (worker != null && worker.CancellationPending))
            {
                //延迟停止线程
                if (_progressMonitorWorker != null && _progressMonitorWorker.IsBusy)
                {
                    // Asks the poller to stop; a retry through StartWorker then waits until it has
                    // actually exited.
                    _progressMonitorWorker.CancelAsync();
                }

                if (_fromClosed)
                {
                    return;
                }
                if (_manualCancel)
                { //人为终止烧录
                    AbortEvent();
                }
                else
                {
                    // For example, after three retries _tryTime is 3, and the fourth failure
                    // aborts here.
                    if (_tryTime >= FailTimeLimit)
                    {
                        //达到烧录失败重试次数限制则退出程序
                        AbortEvent();
                        return;
                    }
                    else
                    {
                        bool eth = false;
                        string pingRcIp = RcIp;
                        // Only a reachable RcIp lets a failure be treated as a retryable
                        // communication drop.
                        eth = EtherNetHelper.Instance.PcPingTargetIp(pingRcIp, 20);

                        //---判断当前网口是否可用，未插网线
                        if (!eth)
                        {
                            MessageEvent(DTOTools.GTR("网络异常断开，烧录中断"));

                            AbortEvent();
                            return;
                        }  //判断当前网口是否可用，未插网线……结束

                        // Incremented before StartWorker, so the message shows the retry number,
                        // counting from 1.
                        _tryTime++;
                        MessageEvent(DTOTools.GTR("通讯不稳定导致烧录中断，将对当前站点启动第{0}次重新烧录").Replace("{0}", _tryTime.ToString()));
                        StartWorker(_servoBurnData.CurBurnServoIndex);
                        LogFile.Info(DTOTools.GTR("再次启动烧录————————————————————————————————————"));
                    }
                }
            }
            else
            {//烧录工具某种情况下出现假死，闪的非常快 当做烧录已完成发出。需要加超时处理
                //延迟停止线程
                if (_progressMonitorWorker != null && _progressMonitorWorker.IsBusy)
                {
                    // 60 000 ms; with the one-second sleep below this is about 60 checks before
                    // giving up.
                    int iOutTime = 60 * 1000; //超时时间
                    int iStartTime = System.Environment.TickCount;
                    while (true)
                    {
                        if (_fromClosed)
                        {
                            break;
                        }
                        // Lets the poller's queued progress and completion callbacks run on this
                        // thread, since this handler blocks it while waiting.
                        Application.DoEvents();

                        if (!_progressMonitorWorker.IsBusy)
                        {
                            break;
                        }

                        if (Math.Abs(Environment.TickCount - iStartTime) > iOutTime)
                        {
                            _progressMonitorWorker.CancelAsync();
                            MessageEvent(DTOTools.GTR("等待当前芯片烧录完成信号超时，烧录被中断"));
                            AbortEvent();
                            return;
                        }
                        Thread.Sleep(1000);
                    }
                }
                if (_fromClosed)
                {
                    return;
                }
                if (_manualCancel)
                { //人为终止烧录
                    AbortEvent();
                    return;
                }
                // Set when the poller gave up on its own OverTime limit, so the burn is not
                // reported as finished.
                if (_monitorTimedOut)
                {
                    MessageEvent(DTOTools.GTR("等待当前芯片烧录完成信号超时，烧录被中断"));
                    AbortEvent();
                    return;
                }
                // FinishEvent fires only after the monitor has stopped or was never running, and
                // not after the window closed, a Stop or a monitor timeout.
                FinishEvent(span);
            }
        }
        #endregion 后台工作线程-烧录

        #region 烧录验证
        /// <summary>
        /// 线程启动：烧录监控线程运行
        /// 执行程序监控烧录进度，如果烧录成功判断下一个伺服，监控成功退出线程
        /// </summary>
        private void ProgressMonitorWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            ServoBurnData curburnServoData = e.Argument as ServoBurnData;

            DateTime start = DateTime.Now;
            TimeSpan timeout;
            bool bMonitorEnd = false;
            uint uProcess = 0;
            //需要监控的芯片总个数（芯片类型为文件数，烧录站点多个，每个站点都有那些文件）
            int iBurnFileCount = 0;
            // A null or blank selection gives 0 files, and the completion test 0 == 0 then ends
            // polling after the first sweep.
            if (!string.IsNullOrWhiteSpace(_servoBurnData.StrBurnFileList))
            {
                string[] arrburnFiles = _servoBurnData.StrBurnFileList.Split(',');
                if (arrburnFiles != null)
                    iBurnFileCount = arrburnFiles.Length;
            }
            bool bStartState = false;//设开始0%后为6%
            int iTmpChipIndex = 0;//组合后的芯片索引
            int iAllFirmwareFinishedForCurrentStation = 0;//已完成烧录文件计数器
            // Each target IP is one site; the site count together with the file count gives the
            // number of chips to track.
            int iBurnServoCount = _servoBurnData.TargetIpArray.Length;//需要烧录的伺服站点计数
            LogFile.Info($"待烧录伺服个数：{iBurnServoCount}");
            while (!bMonitorEnd)
            {

                //===1:烧录过程进入监控时的一些状态标记的处理，比如百分比计算出来是大于100了，改100即可
                //===2：发出通知过程，计算进度条
                //===3：完成触发 烧录完成
                //退出监控的时间，考虑个数，给的豪情一点设置的是1s一个
                //要监控的芯片总个数

                //如果退出线程
                if (worker != null && worker.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }
                timeout = DateTime.Now - start;
                // Leaving on timeout sets Cancel and the timeout flag, so the exit is not
                // reported as normal when not every chip reached 100.
                if (timeout > curburnServoData.OverTime)
                {
                    _monitorTimedOut = true;
                    e.Cancel = true;
                    return;
                }


                // Despite its name, this loop index is the file index, and the inner loop walks
                // the sites.
                for (int iBurnServoIndex = 0; iBurnServoIndex < iBurnFileCount; iBurnServoIndex++)
                {//burn文件个数

                    for (int iSiteIndex = 0; iSiteIndex < iBurnServoCount; iSiteIndex++)//站点个数
                    {
                        if (worker != null && worker.CancellationPending)
                        {
                            e.Cancel = true;
                            // Leaves only the site loop; the remaining file iterations break at
                            // once, and the while loop then returns with Cancel set.
                            break;
                        }
                        ServoBurnLibraryParallel.GetBurnProcess(ref uProcess, (uint)iBurnServoIndex,(uint)iSiteIndex);
                        LogFile.Info(DTOTools.GTR("站点<{0}>-芯片[{1}]，烧录进度:{2}%").Replace("{0}", iSiteIndex.ToString()).Replace("{1}", iBurnServoIndex.ToString()).Replace("{2}", uProcess.ToString()));

                        // Each query waits 500 ms, so one sweep of 3 files on 2 sites takes about
                        // 3 s plus the 100 ms pause.
                        Thread.Sleep(500);
                        ///只有烧录后的“文件对_burnFileProcess数组的下标”==当前进度为100时候才标记为当前文件已经烧录完
                        ///只有大于0，小于等于100才有效的烧录进度，其他不予处理
                        ///20160908,录入发现为负数的进度-11
                        iTmpChipIndex = iBurnServoIndex * iBurnServoCount + iSiteIndex;//根据站点索引和文件索引
                        if (iTmpChipIndex < 0)
                        {//多台设备时，会有索引填充的黑洞。禁止出现被修改
                        }
                        else
                        {
                            // uProcess is a uint, so this test skips 0 and anything above 100.
                            if ((uProcess <= 0) || (uProcess > 100))
                            {
                            }
                            else
                            {
                                //一般设置两次状态，第一次状态设置为开始烧录状态，第二次设置为具体烧录进度
                                bStartState = false;
                                // Slots past the 18 in the array are not stored, reported or
                                // counted.
                                if (iTmpChipIndex < _burnFileProcess.Count())
                                {
                                    if ((uProcess != 0) && (_burnFileProcess[iTmpChipIndex] != 100))
                                    {//当处理完一股恶文件烧录后的状态
                                        // A chip first seen already at 100 is stored as 1. For
                                        // example, a fresh slot reading 100 becomes 1 and shows
                                        // "starting", and the next sweep's 100 then marks it
                                        // finished, so every chip passes through a start step.
                                        if ((_burnFileProcess[iTmpChipIndex] == 0)
                                            && (uProcess == 100))
                                        {
                                            uProcess = 1;
                                        }
                                        if (_burnFileProcess[iTmpChipIndex] == 0)
                                        {//第一次把烧录进度设置为1，已经开始烧录
                                            worker.ReportProgress((int)uProcess, DTOTools.GTR("站点<{0}>-芯片[{1}]，开始烧录...").Replace("{0}", iSiteIndex.ToString()).Replace("{1}", iBurnServoIndex.ToString()));                                            
                                        }
                                        //烧录芯片的状态设置，每个芯片设置一个状态，当所有的
                                        bStartState = true;
                                        // Stored only while the slot is below 100; once a chip
                                        // reaches 100, later readings for it are ignored.
                                        _burnFileProcess[iTmpChipIndex] = uProcess;
                                    }
                                }//处理完一股恶文件烧录后的状态状态结束
                                if (bStartState == true)
                                {//过了开始状态后才更新进度条，让让进度条一切开始100,所及开始_burnFileProcess的值为1
                                    worker.ReportProgress((int)uProcess, DTOTools.GTR("站点<{0}>-芯片[{1}]，烧录进度:{2}%").Replace("{0}", iSiteIndex.ToString()).Replace("{1}", iBurnServoIndex.ToString()).Replace("{2}", uProcess.ToString()));//传递烧录百分百
                                    // The total passed is files times sites, the same number the
                                    // completion test below uses.
                                    PercentEvent.Invoke(_burnFileProcess, (iBurnFileCount * iBurnServoCount));//传递烧录百分百：烧录的文件个数*站点个数-所有待烧录芯片个
                                }
                                // Fires once per chip, because the slot freezes at 100 and
                                // bStartState stays false on later sweeps.
                                if ((uProcess == 100) && bStartState)
                                {
                                    worker.ReportProgress((int)uProcess, DTOTools.GTR("站点<{0}>-芯片[{1}]，烧录完成！").Replace("{0}", iSiteIndex.ToString()).Replace("{1}", iBurnServoIndex.ToString()));
                                }
                            }//(uProcess <=0)
                        }//(iTmpFileIndex ＜0)
                    }//站点个数结束
                }//bur文件结束

                //所有烧录文件都并置为100的计数  
                //===4：在循环中判断什么时候触发监控结束
                iAllFirmwareFinishedForCurrentStation = 0;
                // Counts across all 18 slots; slots outside files times sites stay 0 and never add
                // to the count.
                foreach (var item in _burnFileProcess)
                {
                    if (item == 100)
                        iAllFirmwareFinishedForCurrentStation += 1;
                }
                //当所有 站点 的 所有文件 的烧录进度都变为100%时候才算是烧录结束
                if (iAllFirmwareFinishedForCurrentStation == (iBurnFileCount * iBurnServoCount))
                {
                    string strCompleted = System.DateTime.Now.ToString("HH:mm:ss.fff  ") + DTOTools.GTR("最后一个站点烧录进度100%，监控退出");
                    MessageEvent(strCompleted);
                    LogFile.Info(strCompleted);
                    //芯片已经烧录完（为了不给界面可能的假死进程，值100*芯片站点=1000会导致卡死——仅限于数组102个以上才会出现假死，如果条件定义这个数值，不会）
                    bMonitorEnd = true;
                }
                // Short pause between sweeps on top of the 500 ms spent on each query.
                System.Threading.Thread.Sleep(100);
            }   //while end
        }

        private void ProgressMonitorWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // ReportProgress in the poller always passes a string, so ToString only reads it back.
            string userState = System.DateTime.Now.ToString("HH:mm:ss.fff  ") + e.UserState.ToString();
            MessageEvent(userState);
            LogFile.Info(userState);
        }

        /// <summary>
        /// Only reports how the poller ended; AbortEvent and FinishEvent are raised by the burn
        /// completion handler, which reads _monitorTimedOut.
        /// </summary>
        private void ProgressMonitorWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            string strMsg;
            if (e.Cancelled)
            {
                strMsg = DTOTools.GTR("烧录监控已被终止");
            }
            else
            {
                strMsg = DTOTools.GTR("烧录监控已正常退出");
            }
            MessageEvent(strMsg);
        }
        #endregion 烧录验证

        #region 终止
        /// <summary>
        /// Sets the flag before cancelling, so the burn completion handler sees a manual stop and
        /// raises AbortEvent instead of retrying.
        /// </summary>
        public void Stop()
        {
            _manualCancel = true;
            StopAllWorker();
        }
        /// <summary>
        /// Cancels only the workers that are busy. Used alone, without _manualCancel, a cancelled
        /// burn is handled as a failure and may be retried.
        /// </summary>
        public void StopAllWorker()
        {
            if (_burnWorker != null && _burnWorker.IsBusy)
            {
                _burnWorker.CancelAsync();
            }
            if (_progressMonitorWorker != null && _progressMonitorWorker.IsBusy)
            {
                _progressMonitorWorker.CancelAsync();
            }
        }

        #endregion 终止
        #endregion
    }
}
