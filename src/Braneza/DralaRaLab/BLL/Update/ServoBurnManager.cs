/*
 * Drives a burn across several target stations with two BackgroundWorkers. One blocks in the
 * native burn call, and the other polls progress and turns it into percent messages. Callers go
 * through SetBurnFile, SetBurnFileSelection, DoCheck and then Start. Each event is invoked without
 * a null check, so its handlers must be attached first. When the burn worker completes, its
 * handler on the UI thread decides the next step: it either retries the same station after a ping
 * check, or waits for the monitor to stop and then starts the next station. It raises FinishEvent
 * after the last station and AbortEvent on a stop, a failure or a timeout. The workers and the
 * completion handler share the retry count, the cancel flags and the current station index.
 */
using System.Data;
using System;
using System.ComponentModel;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Braneza.DralaRaLab.DTO.Core;
using System.Collections.Generic;

namespace Braneza.DralaRaLab.BLL.Update
{
    /// <summary>
    /// 主要工作
    /// 1、获取烧录可更新芯片文件信息
    /// 2、处理备选芯片选中操作
    /// 3、设置底层库要执行的芯片列表顺序
    ///     设置烧录目标IP、我方IP
    /// 4、启动烧录
    /// 5、监视烧录状态事件，通过进度条显示烧录
    /// 
    /// </summary>
    public class ServoBurnManager
    {
        //烧录停止或成功事件
        public event MessageHandler MessageEvent;
        public event PercentHandler PercentEvent;
        /// <summary>
        /// Raised on a manual stop, when the retry limit is used up, when the ping check fails, and
        /// when the wait for the completion signal times out.
        /// </summary>
        public event AbortHandler AbortEvent;
        /// <summary>
        /// Raised once, after the last station finishes, with the time elapsed since Start,
        /// including every retry.
        /// </summary>
        public event FinishHandler FinishEvent;

        private bool _isBusy = false;
        /// <summary>
        /// The burn worker runs the blocking native call, while the monitor worker polls progress
        /// every 500 ms on its own thread.
        /// </summary>
        private BackgroundWorker _burnWorker;
        private BackgroundWorker _progressMonitorWorker;

        /// <summary>
        /// 烧录相关变量、参数，均存储在此
        /// </summary>
        private ServoBurnData _servoBurnData;

        /// <summary>
        /// 开始烧录的时间
        /// </summary>
        private DateTime _dtStartBurnTime;

        const string strViewName = "ServoBurnView";

        /// <summary>
        /// Retries made for the current station. Start resets it, and so does moving on to the next
        /// station.
        /// </summary>
        private int _tryTime = 0;
        /// <summary>
        /// 允许失败最大次数
        /// </summary>
        private const int FailTimeLimit = 3;

        //为了区别用户手动取消 VS 灯塔断链 做出的serv处理
        private bool _manualCancel = false;
    
        /// <summary>
        /// Once set, StartWorker starts nothing more, the monitor loop exits, and the completion
        /// handler returns without raising events.
        /// </summary>
        private bool _fromClosed = false;
        public ServoBurnManager()
        {
            _servoBurnData = new ServoBurnData();
        }

        /// <summary>
        /// StartWorker calls this when either worker is missing or still busy, so RunWorkerAsync is
        /// never called on a busy worker, which would throw.
        /// </summary>
        private void InitialWorker()
        {
            //烧录相关
            _burnWorker = new BackgroundWorker();
            _burnWorker.WorkerReportsProgress = true;
            _burnWorker.WorkerSupportsCancellation = true;
            _burnWorker.DoWork += new DoWorkEventHandler(BurnWorker_DoWork);
            _burnWorker.ProgressChanged += new ProgressChangedEventHandler(BurnWorker_ProgressChanged);
            _burnWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(BurnWorker_RunWorkerCompleted);

            //进度条相关
            _progressMonitorWorker = new BackgroundWorker();
            _progressMonitorWorker.WorkerReportsProgress = true;
            _progressMonitorWorker.WorkerSupportsCancellation = true;
            _progressMonitorWorker.DoWork += new DoWorkEventHandler(ProgressMonitorWorker_DoWork);
            _progressMonitorWorker.ProgressChanged += new ProgressChangedEventHandler(ProgressMonitorWorker_ProgressChanged);
            _progressMonitorWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(ProgressMonitorWorker_RunWorkerCompleted);
        }

        public bool IsBusy
        {
            get
            {
                // Reflects only the burn worker, not the progress monitor.
                _isBusy = _burnWorker != null && _burnWorker.IsBusy;
                return _isBusy;
            }
        }

        /// <summary>
        /// Address pinged after a failed attempt to decide whether a retry is worthwhile.
        /// </summary>
        private string _rcIp = "192.168.23.25";
        /// <summary>
        /// 遥控器IP，用于判断本机是否遥控器ip对应的连接
        /// </summary>
        public string RcIp
        {
            get { return _rcIp; }
            set { _rcIp = value; }
        }

        /// <summary>
        /// 标记使用者的窗体是否已经关闭，以进行相应的处理（停止烧录、等待烧录结束等）
        /// </summary>
        public bool FormClosed
        {
            get { return _fromClosed; }
            set { _fromClosed = value; }
        }

        /// <summary>
        /// 设置烧录文件，将芯片信息加载出来
        /// </summary>
        /// <param name="strBurnFileName"></param>
        /// <returns></returns>
        public DataTable SetBurnFile(string strBurnFileName)
        {
            DataTable dtServoChipInfo = new DataTable();

            // This must run first. On a parse failure, the method returns an empty table with no
            // columns, and the chip array is left unchanged.
            bool bRet = ServoBurnLibrary.SetBurnFilePath(strBurnFileName);
            if (bRet)
            {
                dtServoChipInfo = GetBurnFileInfo();
            }
            else
            {
                MessageEvent(DTOTools.GTR("指定的烧录文件解析失败，请检查该文件是否有效"));
            }

            return dtServoChipInfo;
        }

        /// <summary>
        /// 获取烧录文件所有芯片信息
        /// </summary>
        private DataTable GetBurnFileInfo()
        {
            DataTable dtTarget = new DataTable();
            // Every row starts with Selected set to true, so all chips are preselected.
            dtTarget.Columns.Add(ServoChipInfoStr.Selected, typeof(bool));
            dtTarget.Columns.Add(ServoChipInfoStr.ChipId, typeof(UInt32));
            dtTarget.Columns.Add(ServoChipInfoStr.ServoType, typeof(String));
            dtTarget.Columns.Add(ServoChipInfoStr.ChipType, typeof(String));

            _servoBurnData.FileInfoArray = GetChipInfoInBurnFile();
            if (_servoBurnData.FileInfoArray != null)
            {
                List<ServoBurnLibrary.FileMsg> lstBurnChip = new List<ServoBurnLibrary.FileMsg>();

                for (int i = 0; i < _servoBurnData.FileInfoArray.Length; i++)
                {
                    // The fixed byte fields are decoded with the system default code page, and NUL
                    // padding is removed, leaving only the text.
                    dtTarget.Rows.Add(
                        true,
                        _servoBurnData.FileInfoArray[i].ChipNumber,
                        System.Text.Encoding.Default.GetString(_servoBurnData.FileInfoArray[i].PType).Replace("\0", ""),
                        System.Text.Encoding.Default.GetString(_servoBurnData.FileInfoArray[i].CType).Replace("\0", "")
                    );
                }
            }
            return dtTarget;
        }

        /// <summary>
        /// 获取烧录文件中，所有芯片信息
        /// </summary>
        /// <returns>芯片信息</returns>
        private ServoBurnLibrary.FileMsg[] GetChipInfoInBurnFile()
        {
            ServoBurnLibrary.FileMsg[] flashInfoArray;
            // The buffer has room for 10 entries, and len is passed in and out: the library writes
            // back how many entries it filled.
            int len = 10;
            int typeMsgSize = 0;
            IntPtr intptr = IntPtr.Zero;

            typeMsgSize = Marshal.SizeOf(typeof(ServoBurnLibrary.FileMsg));
            intptr = Marshal.AllocHGlobal(typeMsgSize * len);

            ServoBurnLibrary.GetFileMsg(intptr, ref len);
            if (len <= 0)
            {
                Marshal.FreeHGlobal(intptr);
                return null;
            }
            else
            {
                flashInfoArray = new ServoBurnLibrary.FileMsg[len];
                for (int i = 0; i < len; i++)
                {
                    // Entry i is read from the buffer start plus i × 68 bytes, the struct size.
                    flashInfoArray[i] = (ServoBurnLibrary.FileMsg)Marshal.PtrToStructure(new IntPtr(intptr.ToInt32() + (typeMsgSize * i)), typeof(ServoBurnLibrary.FileMsg));
                }

                Marshal.FreeHGlobal(intptr);

                return flashInfoArray;
            }
        }

        public bool SetBurnFileSelection(string strFileIndexChosed)
        {
            bool bRet = false;

            // The selection string goes to the library unchanged. It is stored only on success,
            // because the progress calculation later reads it as the ordered list of selected file
            // indices.
            bRet = ServoBurnLibrary.SetBurnFile(strFileIndexChosed);

            if (!bRet)
            {
                MessageEvent(DTOTools.GTR("设置烧录芯片选择失败"));
            }
            else
            {
                _servoBurnData.StrBurnFileList = strFileIndexChosed;
            }

            return bRet;
        }

        /// <summary>
        /// 真正开启烧录前的必要检查
        /// </summary>
        /// <returns></returns>
        public bool DoCheck(string[] tgtIpArr)
        {
            // Relies on SetBurnFileSelection having already stored a selection.
            if (_servoBurnData.StrBurnFileList.Length <= 0)
            {
                MessageEvent(DTOTools.GTR("请至少选择一个芯片再启动烧录"));
                return false;
            }

            // May show the IP selection dialog. The address is handed to the library only when one
            // is found.
            _servoBurnData.LocalIp = _servoBurnData.GetLocalIP();
            if (_servoBurnData.LocalIp.Length < 1)
            {
                MessageEvent(DTOTools.GTR("未获取到本机IP"));
                return false;
            }
            MessageEvent(DTOTools.GTR("获得本机IP={0}").Replace("{0}",_servoBurnData.LocalIp));
            ServoBurnLibrary.SetLocalIP(_servoBurnData.LocalIp);

            // The caller's array becomes the station list, and its length sets the station count
            // used by StartWorker, the completion handler and the overall percent.
            _servoBurnData.TargetIpArray = tgtIpArr;
            for (int i = 0; i < _servoBurnData.TargetIpArray.Length; i++)
            {
                MessageEvent(DTOTools.GTR("获得目标IP={0}").Replace("{0}",_servoBurnData.TargetIpArray[i]));
            }
            if(_servoBurnData.TargetIpArray == null || _servoBurnData.TargetIpArray.Length < 1)
            {
                MessageEvent(DTOTools.GTR("未发现要烧录的设备"));
                return false;
            }
            return true;
        }

        public void Start()
        {
            // Applies the run-after option and log path, then burns from station 0. The start time
            // covers the whole session, not a single station.
            ServoBurnLibrary.SetRunAfterFinish(_servoBurnData.IsRunAfterBurn);
            
            string logFile = @"C:\";
            ServoBurnLibrary.SetLogFilePath(logFile);

            _dtStartBurnTime = DateTime.Now;
            _tryTime = 0;
            _manualCancel = false;
            _servoBurnData.CurBurnServoIndex = 0;
            StartWorker(_servoBurnData.CurBurnServoIndex);
        }

        /// <summary>
        /// 开始执行烧录工作
        /// </summary>
        private void StartWorker(int index)
        {
            // Both stop cases close the wait form and start nothing.
            if(_fromClosed)
            {
                WizardManager.Instance.CloseWaitForm();
                return;
            }

            if(index >= _servoBurnData.TargetIpArray.Length)
            {
                WizardManager.Instance.CloseWaitForm();
                return;
            }

            // The remote IP is set again before every attempt, so a retry targets the same
            // station.
            ServoBurnLibrary.SetRemoteIP(_servoBurnData.TargetIpArray[index]);

            if ((null == _burnWorker || null == _progressMonitorWorker) || (_burnWorker.IsBusy) || (_progressMonitorWorker.IsBusy))
            {
                InitialWorker();
            }

            _burnWorker.RunWorkerAsync();
            // The monitor gets the shared burn data as its argument and reads the station index
            // and selection from it while it runs.
            _progressMonitorWorker.RunWorkerAsync(_servoBurnData);
        }

        #region BurnWorker相关
        /// <summary>
        /// 本机IP、目标IP列表、烧录文件索引选择 均已准备好，
        /// 工作线程真正开始烧录操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BurnWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            if (worker == null)
            {
                e.Cancel = true;
                return;
            }

            if (worker.CancellationPending)
            {
                e.Cancel = true;
                return;
            }

            // The error buffer is freed in the finally block whether the call succeeds, fails or
            // throws.
            IntPtr pStruErrMessage = IntPtr.Zero;
            //单位是宽字符，底层库分配1024个宽字符（2048字节）的空间存错误信息
            pStruErrMessage = Marshal.AllocHGlobal(1024);
            try
            {
                worker.ReportProgress(0, DTOTools.GTR("开始烧录，请稍后..."));
                // Blocks until the library finishes or fails this station, and the completion
                // handler runs only after it returns.
                bool bRet = ServoBurnLibrary.EOEBurn(pStruErrMessage, 1024);
                if (bRet)
                {
                    worker.ReportProgress(0, DTOTools.GTR("烧录结束"));
                }
                else
                {
                    // The library's error text is reported only on the last allowed attempt.
                    // Earlier failures go to the retry path without a message.
                    if (_tryTime >= FailTimeLimit)
                    {
                        worker.ReportProgress(0, DTOTools.GTR("烧录失败"));
                        // The buffer is read as TType, its PType bytes are decoded, and the
                        // message is cut at the first NUL.
                        TType stErrorMessage = (TType)Marshal.PtrToStructure(new IntPtr(pStruErrMessage.ToInt32()), typeof(TType)); ;
                        string strErrMessage = DTOTools.GTR("底层烧录库报错:{0}").Replace("{0}",System.Text.Encoding.Default.GetString(stErrorMessage.PType));
                        int nZeroPos = strErrMessage.IndexOf('\0');
                        if (nZeroPos >= 0)
                        {
                            strErrMessage = strErrMessage.Substring(0, nZeroPos);
                        }
                        worker.ReportProgress(0, strErrMessage);
                        //给 底层记录本次日志的时间
                        System.Threading.Thread.Sleep(500);
                    }
                    // A failure is signalled as a cancellation, so the completion handler sends it
                    // down the same branch as a stop and decides whether to retry.
                    e.Cancel = true;
                }
            }
            catch (Exception ex)
            {
                e.Cancel = true;
                worker.ReportProgress(0, ex.Message);
                LogFile.Exception(ex);
            }
            finally
            {
                Marshal.FreeHGlobal(pStruErrMessage);
            }

            // A cancel requested during the burn also marks the result cancelled, even when the
            // burn itself returned success.
            if (worker.CancellationPending)
            {
                e.Cancel = true;
                return;
            }
        }

        private void BurnWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Each message is prefixed with the current station index.
            MessageEvent("站点 " + _servoBurnData.CurBurnServoIndex.ToString() + (string)e.UserState);
        }

        private void BurnWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            TimeSpan used = DateTime.Now - _dtStartBurnTime;

            LogFile.Info(DTOTools.GTR("进入BurnWorker_RunWorkerCompleted"));
            // The cancelled branch covers three cases: a manual stop, a failed burn, and an
            // exception. The monitor is cancelled first so it stops polling.
            if (e.Cancelled || (worker != null && worker.CancellationPending))
            {
                if (_progressMonitorWorker != null
                    && _progressMonitorWorker.IsBusy)
                {
                    _progressMonitorWorker.CancelAsync();
                }

                if(_fromClosed)
                    return;

                if(_manualCancel)
                {
                    AbortEvent();
                    return;
                }

                // Trace: a failure at _tryTime 0 leads to ping, then 1, then a retry, and so on up
                // to 3. The next failure reports the library's error and aborts, which makes 4
                // attempts per station.
                if (_tryTime >= FailTimeLimit)
                {
                    AbortEvent();
                }
                else
                {
                    bool bPing = false;
                    string tgtIp = RcIp;
                    // If this address does not answer, the session is aborted rather than retried.
                    bPing = EtherNetHelper.Instance.PcPingTargetIp(tgtIp, 20);

                    if (!bPing)
                    {
                        MessageEvent(DTOTools.GTR("网络异常断开，烧录中断"));
                        AbortEvent();
                        return;
                    }

                    _tryTime++;
                    MessageEvent(DTOTools.GTR("通讯不稳定导致烧录中断，将对当前站点启动第{0}次重新烧录").Replace("{0}",_tryTime.ToString()));
                    StartWorker(_servoBurnData.CurBurnServoIndex);
                }
                return;
            }

            //烧录正常结束
            //防止进度条线程重置无法正常结束
            if (_progressMonitorWorker != null && _progressMonitorWorker.IsBusy)
            {
                // This runs on the UI thread. DoEvents keeps the monitor's progress reports
                // flowing while the handler waits up to 60 s, in 1 s steps, for the monitor to see
                // 100%. Closing the form ends the wait and returns.
                int nOverTime = 60000;//等待底层通知烧录完成信号超时为一分钟
                int dwStart = Environment.TickCount;
                while (true)//循环检测超时
                {
                    if(_fromClosed)
                        break;
                    Application.DoEvents();
                    if (!_progressMonitorWorker.IsBusy)
                    {
                        //进度条已经停止
                        break;
                    }
                    else
                    {
                        //进度条还没停止
                        if (Math.Abs(Environment.TickCount - dwStart) > nOverTime)
                        {
                            //超时取消
                            _progressMonitorWorker.CancelAsync();

                            MessageEvent(DTOTools.GTR("等待当前芯片烧录完成信号超时，烧录被中断"));
                            AbortEvent();
                            return;
                        }

                        //等待进度条停止
                        System.Threading.Thread.Sleep(1000);
                    }
                }
            }
            LogFile.Info(DTOTools.GTR("跳出BurnWorker_RunWorkerCompleted"));
            //成功结束，判断是否还有下一个目标站点需要烧录
            if(_fromClosed)
                return;

            // Example with 3 targets: after stations 0 and 1 the index advances, and after station
            // 2 FinishEvent is raised.
            if (_servoBurnData.CurBurnServoIndex < _servoBurnData.TargetIpArray.Length - 1)
            {
                _tryTime = 0;
                _servoBurnData.CurBurnServoIndex++;
                StartWorker(_servoBurnData.CurBurnServoIndex);
            }
            else
            {
                FinishEvent(used);
            }
        }
        #endregion

        #region ProgressMonitorWorker 相关
        /// <summary>
        /// ProgressMonitor线程Worker Do函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ProgressMonitorWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            // The loop ends on cancellation, when OverTime has passed since this worker started,
            // when the form closes, or when the current station reaches 100%. Exceptions inside
            // one pass are logged and polling continues.
            ServoBurnData burnData = e.Argument as ServoBurnData;
            DateTime dtWorkDoingStart = DateTime.Now;

            TimeSpan tsWorkDuration = new TimeSpan();
            int nPercent = 0, nPreviousPercent = 0;
            _percentInCurServo = 0;
            bool bProgressMonitorStop = false;
            uint uCurChipNum = 0, uCurChipProgress = 0;

            //先获取一次开始的值
            ServoBurnLibrary.GetBurnProcess(ref uCurChipProgress, ref uCurChipNum);

            while (!bProgressMonitorStop)
            {
                try
                {
                    //检查Worker是否终止
                    if (null != worker && worker.CancellationPending)
                    {
                        e.Cancel = true;
                        return;
                    }

                    //检查worker是不是超时
                    tsWorkDuration = DateTime.Now - dtWorkDoingStart;
                    if (tsWorkDuration > burnData.OverTime)
                    {
                        e.Cancel = true;
                        return;
                    }

                    //检查窗体是不是已经关闭了
                    if (_fromClosed)
                    {
                        e.Cancel = true;
                        return;
                    }
                    ServoBurnLibrary.GetBurnProcess(ref uCurChipProgress, ref uCurChipNum);

                    //计算当前站点的烧录进度
                    _percentInCurServo = GetCurPercentInServo(burnData, uCurChipNum, uCurChipProgress);

                    //计算总烧录进度
                    nPercent = GetCurPercentInAllServos(burnData, _percentInCurServo);

                    // A report is sent only when the overall percent changes, and the current chip
                    // number is passed as the message state.
                    if (nPercent != nPreviousPercent)
                    {
                        if (null != worker)
                            worker.ReportProgress(nPercent, uCurChipNum);

                        nPreviousPercent = nPercent;
                    }

                    // This is reached only when the last selected file reports 100: for 3 selected
                    // files, pos 2 gives 100 × (200 + 100) / 300 = 100.
                    if (_percentInCurServo == 100)
                    {
                        //这个线程应该结束了，即当前芯片就完成了
                        return;
                    }
                }
                catch (Exception ex)
                {
                    LogFile.Exception(ex);
                }

                System.Threading.Thread.Sleep(500);
            }
        }

        /// <summary>
        /// Finished stations count as 100 each. With 3 targets, station index 1 and 50% in the
        /// current station give 150 × 100 / 300 = 50, using integer division.
        /// </summary>
        private int GetCurPercentInAllServos(ServoBurnData burnData, int nPercentInCurServo)
        {
            int percent = 0;
            // 升级站点数量
            int CurServoCnt = burnData.CurBurnServoIndex;
            // 当前芯片进度
            int CurPercentCombined = 100 * CurServoCnt + nPercentInCurServo;
            // 总进度
            int TotalPercentCombined = 100 * burnData.TargetIpArray.Length;
            // 当前进度/总进度占比
            percent = Convert.ToInt32(100 * CurPercentCombined / TotalPercentCombined);
            return percent;
        }

        /// <summary>
        /// 计算当前站点的烧录进度
        /// </summary>
        /// <param name="burnData"></param>
        /// <param name="curChipNum">当前正在烧录的芯片id</param>
        /// <param name="curChipPercent">当前芯片的烧录进度</param>
        /// <returns></returns>
        private int GetCurPercentInServo(ServoBurnData burnData, uint curChipNum, uint curChipPercent)
        {
            // The selection string, with commas removed, is treated as one character per selected
            // file. For "0,2,3" and chip file index 2 at 50%, pos is 1, so the numerator is 150,
            // the denominator is 300, and the result is 50.
            int nFileIndexForCurChip = GetFileIndexForCurChip(burnData, curChipNum);

            int percent = 0;

            string strFileList = burnData.StrBurnFileList;
            //去掉逗号分隔符
            strFileList = strFileList.Replace(",", "");

            // A file index missing from the selection gives 0% for the station.
            if (!strFileList.Contains(nFileIndexForCurChip.ToString()))
            {
                return percent;
            }

            int pos = strFileList.IndexOf(nFileIndexForCurChip.ToString());
            int nPercentNumerator =  100 * pos + Convert.ToInt32(curChipPercent);
            int nPercentDenominator = 100 * strFileList.Length;
            percent = Convert.ToInt32(100 * nPercentNumerator / nPercentDenominator);

            return percent;
        }

        /// <summary>
        /// 根据当前芯片编号获取到FileMsg数组的索引值
        /// </summary>
        /// <param name="burnData"></param>
        /// <param name="curChipNum"></param>
        /// <returns></returns>
        private int GetFileIndexForCurChip(ServoBurnData burnData, uint curChipNum)
        {
            // A chip number not found in the file array maps to index 0.
            int nFileIndex = 0;
            for (int i = 0; i < burnData.FileInfoArray.Length; i++)
            {
                if (burnData.FileInfoArray[i].ChipNumber.Equals(curChipNum))
                {
                    nFileIndex = i;
                    break;
                }
            }
            return nFileIndex;
        }

        private void ProgressMonitorWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Reads the station percent from the shared field that the monitor thread last wrote,
            // not from the event arguments.
            MessageEvent("正在烧录" + _servoBurnData.CurBurnServoIndex.ToString() + "-" + e.UserState.ToString() + "，当前站点完成进度=" + _percentInCurServo.ToString() + "%，整体完成进度=" + e.ProgressPercentage.ToString() + "%");
        }

        private void ProgressMonitorWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            LogFile.Info(DTOTools.GTR("进入ProgressMonitorWorker_RunWorkerCompleted"));
        }

        /// <summary>
        /// Written by the monitor thread and read on the UI thread by the progress handler.
        /// </summary>
        private int _percentInCurServo = 0;
        #endregion

        #region 人工终止烧录相关
        /// <summary>
        /// 手动点击终止烧录
        /// </summary>
        public void Stop()
        {
            // The flag makes the completion handler raise AbortEvent instead of retrying. The burn
            // worker only checks for cancellation before and after the blocking native call.
            _manualCancel = true;
            // 取消烧录
            if (null != _burnWorker && _burnWorker.IsBusy)
            {
                _burnWorker.CancelAsync();
            }

            //取消烧录进度条
            if (null != _progressMonitorWorker && _progressMonitorWorker.IsBusy)
            {
                _progressMonitorWorker.CancelAsync();
            }
        }

        /// <summary>
        /// 强行终止线程
        /// </summary>
        public void StopAllWorker()
        {
            // 取消烧录
            if (null != _burnWorker && _burnWorker.IsBusy)
            {
                // Unlike Stop, this leaves _manualCancel as it is, so the completion handler takes
                // the retry path unless FormClosed is set.
                _burnWorker.CancelAsync();
            }

            //取消烧录进度条
            if (null != _progressMonitorWorker && _progressMonitorWorker.IsBusy)
            {
                _progressMonitorWorker.CancelAsync();
            }
        }
        #endregion
    }
}
