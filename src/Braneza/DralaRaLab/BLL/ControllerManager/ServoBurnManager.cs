/*
 * Burns firmware to every servo found on a controller's bus through a native burn library, one
 * servo at a time, and sends status to a view presenter. A caller first loads a burn file with
 * SetBurnFile, which has the library parse it and returns a table of its chip entries. The caller
 * then picks entries with SetBurnFileSelection and calls Start. Start checks prerequisites, points
 * the library at the first servo IP and launches two BackgroundWorkers: one makes the blocking
 * native burn call, the other polls burn progress and turns it into an overall percentage. When
 * the burn worker completes, its handler waits for the monitor, then either moves to the next IP
 * and restarts both workers or posts finish or abort through the presenter's SetValue. Both
 * workers share one ServoBurnData instance, whose servo index, IP list, selection and file entries
 * drive the percentage math.
 */
using Braneza.DralaRaLab.BLL.Framework;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    /// <summary>
    /// One instance serves one controller; its workers and ServoBurnData persist between sessions,
    /// so a later Start reuses the earlier selection and file entries unless they are set again.
    /// </summary>
    public class ServoBurnManager
    {
        /// <summary>
        /// Supplies the path code used to find the presenter, the connection check, the servo IP
        /// scan and the project folder used for library logs.
        /// </summary>
        Controller _controller;

        BackgroundWorker _burnWorker;// 进行烧录的线程
        BackgroundWorker _progressMonitorWorker;// 进行进度监控的线程

        /// <summary>
        /// Passed to the monitor as its argument and read by the UI-side handlers, so the servo
        /// index changed here between runs is what the monitor sees.
        /// </summary>
        ServoBurnData _servoBurnData = null;
        /// <summary>
        /// Written only by the IsBusy getter.
        /// </summary>
        bool _isBusy = false;

        /// <summary>
        /// Set once per Start, not per servo, so the finish time span covers the whole session.
        /// </summary>
        DateTime _dtStartBurnTime;// 烧录开始时间
        /// <summary>
        /// Receives error, percent, abort and finish values; resolved lazily or on view load, and
        /// may remain null.
        /// </summary>
        BLL.Core.IDocument _upCommitDataHelper = null;
        /// <summary>
        /// Joined to the controller's path code with a backslash to form the presenter key.
        /// </summary>
        const string strViewName = "ServoBurnView";

        /// <summary>
        /// Only wires the two workers to their handlers and makes no library call. Both allow
        /// progress reports and cancellation because each reports messages or percentages and Stop
        /// cancels both.
        /// </summary>
        public ServoBurnManager(Controller controller)
        {
            _controller = controller;

            // 背景线程1：用于进行烧录
            _burnWorker = new BackgroundWorker();
            _burnWorker.WorkerReportsProgress = true;
            _burnWorker.WorkerSupportsCancellation = true;
            _burnWorker.DoWork += new DoWorkEventHandler(BurnWorker_DoWork);
            _burnWorker.ProgressChanged += new ProgressChangedEventHandler(BurnWorker_ProgressChanged);
            _burnWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(BurnWorker_RunWorkerCompleted);

            //背景线程2：用于监控进度
            _progressMonitorWorker = new BackgroundWorker();
            _progressMonitorWorker.WorkerReportsProgress = true;
            _progressMonitorWorker.WorkerSupportsCancellation = true;
            _progressMonitorWorker.DoWork += new DoWorkEventHandler(ProgressMonitorWorker_DoWork);
            _progressMonitorWorker.ProgressChanged += new ProgressChangedEventHandler(ProgressMonitorWorker_ProgressChanged);
            _progressMonitorWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(ProgressMonitorWorker_RunWorkerCompleted);

            _servoBurnData = new ServoBurnData();
        }
        /// <summary>
        /// Returns the cached presenter or tries to resolve it by the key PathCode\ServoBurnView. A
        /// presenter that is not an IDocument becomes null through the as cast. Failures are
        /// logged, null is returned, and the next call tries again.
        /// </summary>
        BLL.Core.IDocument GetUpCommitDataHelper()
        {
            if (_upCommitDataHelper == null)
            {
                ITabbedControlViewPresenterService tabbedControlViewPresenterService = ServiceLocator.Instance().GetService<ITabbedControlViewPresenterService>();
                if (tabbedControlViewPresenterService == null)
                {
                    Logger.PrintTranslatedError("ServoBurnManager中获得ITabbedControlViewPresenterService失败");
                }
                else
                {
                    string pathCode = _controller.PathCode + @"\" + strViewName;
                    if (tabbedControlViewPresenterService.HasName(pathCode))
                    {
                        _upCommitDataHelper = tabbedControlViewPresenterService.GetPresenterOf(pathCode) as BLL.Core.IDocument;
                    }
                    else
                    {
                        Logger.PrintError("ServoBurnManager中的ITabbedControlViewPresenterService获取{0}失败".GTR().Replace("{0}", strViewName));
                    }
                }
            }
            // This runs even after a specific error above, so a failed lookup writes two log
            // lines.
            if (_upCommitDataHelper == null)
            {
                Logger.PrintTranslatedError("ServoBurnManager中获得CommitDataHelper失败");
            }
            return _upCommitDataHelper;
        }

        /// <summary>
        /// Only the burn worker is considered; the monitor worker's state does not affect this
        /// value.
        /// </summary>
        public bool IsBusy
        {
            get
            {
                _isBusy = _burnWorker != null && _burnWorker.IsBusy;

                return _isBusy;
            }
        }

        /// <summary>
        /// Resolves the presenter eagerly when the view loads and overwrites any cached one. Unlike
        /// GetUpCommitDataHelper, it logs nothing when the cast yields null.
        /// </summary>
        public void OnViewLoadEvent()
        {
            ITabbedControlViewPresenterService tabbedControlViewPresenterService = ServiceLocator.Instance().GetService<ITabbedControlViewPresenterService>();
            if (tabbedControlViewPresenterService == null)
            {
                Logger.PrintTranslatedError("ServoBurnManager中获得ITabbedControlViewPresenterService失败");
            }
            else
            {
                string pathCode = _controller.PathCode + @"\" + strViewName;
                if (tabbedControlViewPresenterService.HasName(pathCode))
                {
                    _upCommitDataHelper = tabbedControlViewPresenterService.GetPresenterOf(pathCode) as BLL.Core.IDocument;
                }
                else
                {
                    Logger.PrintError("ServoBurnManager中的ITabbedControlViewPresenterService获取{0}失败".GTR().Replace("{0}", strViewName));
                }
            }
        }

        #region 设置烧录文件路径
        /// <summary>
        /// Hands the path to the library for parsing. On success it returns one row per chip entry.
        /// On failure it logs and returns an empty table with no columns, never null.
        /// </summary>
        public System.Data.DataTable SetBurnFile(string strBurnFileName)
        {
            System.Data.DataTable burnFileTable = new System.Data.DataTable();
            bool bRetSuccess = ServoBurnLibrary.SetBurnFilePath(strBurnFileName);
            if (bRetSuccess)
            {
                burnFileTable = GetBurnFileInfo();
            }
            else
            {
                Logger.PrintTranslatedError("指定的烧录文件解析失败，请检查该文件是否有效");
            }

            return burnFileTable;
        }
        /// <summary>
        /// Builds a three-column table and refreshes FileInfoArray, which the progress math later
        /// uses to map library chip numbers to file positions. If the entries are rejected, the
        /// table has its columns but no rows.
        /// </summary>
        private System.Data.DataTable GetBurnFileInfo()
        {
            System.Data.DataTable burnFileTable = new System.Data.DataTable();
            burnFileTable.Columns.Add("驱动型号".GTR());
            burnFileTable.Columns.Add("芯片型号".GTR());
            burnFileTable.Columns.Add("芯片序号".GTR());

            _servoBurnData.FileInfoArray = GetChipInfoInBurnFile();
            if (_servoBurnData.FileInfoArray != null)
            {
                for (int i = 0; i < _servoBurnData.FileInfoArray.Length; i++)
                {
                    System.Data.DataRow newRow = burnFileTable.NewRow();
                    // 获取芯片型号及该型号下的序号列表
                    newRow["驱动型号".GTR()] = System.Text.Encoding.Default.GetString(_servoBurnData.FileInfoArray[i].PType).Replace("\0", "");//只获取型号，不获取芯片型号参数
                    newRow["芯片型号".GTR()] = System.Text.Encoding.Default.GetString(_servoBurnData.FileInfoArray[i].CType).Replace("\0", "");//只获取型号，不获取芯片型号参数
                    // This is the library's own chip number, not the row position;
                    // GetFileIndexForCurChip maps between the two.
                    newRow["芯片序号".GTR()] = _servoBurnData.FileInfoArray[i].ChipNumber.ToString();
                    burnFileTable.Rows.Add(newRow);
                }
            }

            return burnFileTable;
        }
        /// <summary>
        /// Copies the library's file entries out of unmanaged memory. It returns null when there
        /// are no entries, or when any entry's drive model differs from a fixed model string.
        /// </summary>
        private ServoBurnLibrary.FileMsg[] GetChipInfoInBurnFile()
        {
            ServoBurnLibrary.FileMsg[] fileMsgArrayRet;

            // The buffer holds ten FileMsg structs. This count is passed by reference and read
            // back as the number of entries to copy.
            int nCount = 10;
            int nSizeOfStruct = 0;
            IntPtr pFillMsg;
            // With sequential layout, two 32-byte arrays and a 4-byte number give 68 bytes per
            // entry.
            nSizeOfStruct = Marshal.SizeOf(typeof(ServoBurnLibrary.FileMsg));
            pFillMsg = Marshal.AllocHGlobal(nSizeOfStruct * nCount);
            ServoBurnLibrary.GetFileMsg(pFillMsg, ref nCount);
            // This early return must free the buffer too, because unmanaged memory is not
            // collected.
            if (nCount <= 0)
            {
                Marshal.FreeHGlobal(pFillMsg);
                return null;
            }

            fileMsgArrayRet = new ServoBurnLibrary.FileMsg[nCount];

            for (int i = 0; i < nCount; i++)
            {
                // 获取烧录文件信息
                fileMsgArrayRet[i] = (ServoBurnLibrary.FileMsg)Marshal.PtrToStructure(new IntPtr(pFillMsg.ToInt32() + nSizeOfStruct * i), typeof(ServoBurnLibrary.FileMsg));
                // 判断烧录文件中的产品型号是否与设定型号一致
                string strCurDriveName = "IRCB500-6LDM1";
                // Trailing NULs in the fixed 32-byte field are removed before the comparison.
                string strFileInfoDriveName = System.Text.Encoding.Default.GetString(fileMsgArrayRet[i].PType).Replace("\0", "");
                // The comparison is exact and case-sensitive. One mismatch discards the entries
                // already copied and ends the loop.
                if (!strFileInfoDriveName.Equals(strCurDriveName))
                {
                    fileMsgArrayRet = null;
                    Logger.PrintError("指定的烧录文件中产品型号\"{0}\"与本软件内的设定型号\"{1}\"不匹配，请重新选择烧录文件...".GTR().Replace("{0}", strFileInfoDriveName).Replace("{1}", strCurDriveName));
                    break;
                }
            }
            // Freed on both the match and mismatch paths; the copied structs are managed and stay
            // valid afterwards.
            Marshal.FreeHGlobal(pFillMsg);
            return fileMsgArrayRet;
        }
        #endregion
        #region 设置烧录文件选择
        /// <summary>
        /// Forwards the chosen entries, a comma-separated list of file indices such as 3,5,6, to
        /// the library and caches them only on success. Start refuses to run while the cached list
        /// is empty, and the progress math parses it.
        /// </summary>
        public bool SetBurnFileSelection(string strFileIndexChosed)
        {
            bool retSuccess = false;
            retSuccess = ServoBurnLibrary.SetBurnFile(strFileIndexChosed);
            if (!retSuccess)
            {
                Logger.PrintTranslatedError("设置烧录芯片选择失败");
            }
            else
            {
                _servoBurnData.StrBurnFileList = strFileIndexChosed;
            }
            return retSuccess;
        }
        #endregion
        #region 启动烧录
        /// <summary>
        /// Checks prerequisites in this order: a selection, a local IP, a live connection, and at
        /// least one servo IP from the bus. The first failure posts BURNERROR and returns before
        /// any worker starts.
        /// </summary>
        public void Start()
        {
            if (_servoBurnData.StrBurnFileList.Length <= 0)
            {
                GetUpCommitDataHelper().SetValue(eUpCommitDataType.DATATYPE_BURNERROR, "请至少选择一个芯片再启动烧录".GTR());
                return;
            }

            // The local IP reaches the library before the connection check, so it is set even when
            // Start stops afterwards.
            _servoBurnData.LocalIp = _servoBurnData.GetLocalIP();
            if (_servoBurnData.LocalIp.Length < 1)
            {
                GetUpCommitDataHelper().SetValue(eUpCommitDataType.DATATYPE_BURNERROR, "未获取到本机IP".GTR());
                return;
            }
            else
            {
                ServoBurnLibrary.SetLocalIP(_servoBurnData.LocalIp);
            }

            if (!_controller.IsConnected())
            {
                GetUpCommitDataHelper().SetValue(eUpCommitDataType.DATATYPE_BURNERROR, "尚未与控制器建立连接".GTR());
                return;
            }
            // 从总线上扫描伺服并获得IP列表
            _servoBurnData.TargetIpArray = _servoBurnData.GetServoIpArrayFromController(_controller);
            if (_servoBurnData.TargetIpArray == null || _servoBurnData.TargetIpArray.Length < 1)
            {
                GetUpCommitDataHelper().SetValue(eUpCommitDataType.DATATYPE_BURNERROR, "未从控制器发现要烧录的设备".GTR());
                return;
            }

            // Burning always begins at index 0; later servos are reached only from
            // BurnWorker_RunWorkerCompleted.
            _servoBurnData.CurBurnServoIndex = 0;
            ServoBurnLibrary.SetRemoteIP(_servoBurnData.TargetIpArray[_servoBurnData.CurBurnServoIndex]);
            // The run-after-burn flag and the log folder are set once per Start and apply to every
            // servo in the session.
            ServoBurnLibrary.SetRunAfterFinish(_servoBurnData.IsRunAfterBurn);

            string sSavePath = _controller.GetDefaultRcProject().Dir; // 获取烧录文件所在的文件夹
            ServoBurnLibrary.SetLogFilePath(sSavePath);

            _dtStartBurnTime = DateTime.Now;

            // 开始烧录线程
            if ((_burnWorker != null) && (_progressMonitorWorker != null))
            {
                // RunWorkerAsync throws on a busy worker, so both workers are checked before
                // either is started.
                if (_burnWorker.IsBusy || _progressMonitorWorker.IsBusy)
                {
                    GetUpCommitDataHelper().SetValue(eUpCommitDataType.DATATYPE_BURNERROR, "底层烧录正忙，请先停止烧录或尝试重新打开软件".GTR());
                }
                else
                {
                    _burnWorker.RunWorkerAsync();
                    // The monitor gets the shared ServoBurnData as its argument rather than a copy
                    // of the values.
                    _progressMonitorWorker.RunWorkerAsync(_servoBurnData);
                }
            }
            else
            {
                GetUpCommitDataHelper().SetValue(eUpCommitDataType.DATATYPE_BURNERROR, "底层烧录初始化失败，请尝试重新打开软件".GTR());
            }
        }
        #region 烧录线程函数
        /// <summary>
        /// Runs on a pool thread and makes one blocking native burn for the current remote IP. A
        /// failure or an exception sets e.Cancel, so the completed handler treats it like a Stop
        /// and posts BURNABORT instead of moving on.
        /// </summary>
        private void BurnWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker curWorker = sender as BackgroundWorker;
            if (curWorker == null)
            {
                return;
            }

            // Cancellation is checked before the native call because CancelAsync cannot interrupt
            // that call.
            if ((curWorker != null) && curWorker.CancellationPending)
            {
                e.Cancel = true;
            }
            else
            {
                IntPtr pErrmsg = IntPtr.Zero;
                // 1024 bytes receive the library's error output; the same length goes to EOEBurn,
                // and the finally block frees the buffer on every path.
                pErrmsg = Marshal.AllocHGlobal(1024);

                try
                {
                    curWorker.ReportProgress(0, "开始烧录，请稍候...".GTR());
                    if (ServoBurnLibrary.EOEBurn(pErrmsg, 1024))
                    {
                        curWorker.ReportProgress(0, "烧录成功".GTR());
                    }
                    else
                    {
                        TType ttype = new TType();
                        // On failure the buffer is read as a TType, and its PType bytes are
                        // decoded with the system default encoding.
                        ttype = (TType)Marshal.PtrToStructure(new IntPtr(pErrmsg.ToInt32()), typeof(TType));
                        string strErrMsg = "底层烧录库报错:{0}".GTR().Replace("{0}", System.Text.Encoding.Default.GetString(ttype.PType) ?? "");
                        // Cutting at the first NUL drops the padding after the message.
                        int nZeroPos = strErrMsg.IndexOf('\0');
                        if (nZeroPos >= 0)
                        {
                            strErrMsg = strErrMsg.Substring(0, nZeroPos);
                        }
                        curWorker.ReportProgress(0, strErrMsg); // 进度信息，底层给的上报信息，直接输出
                        // The finally block still runs after this return, so the buffer is freed.
                        e.Cancel = true;
                        return;
                    }
                }
                catch (Exception ex)
                {
                    e.Cancel = true;
                    curWorker.ReportProgress(0, ex.Message);
                }
                finally
                {
                    Marshal.FreeHGlobal(pErrmsg);
                }

                // A Stop issued during the native call only takes effect here, after the burn
                // returns, and the result is then reported as cancelled even if it succeeded.
                if ((curWorker != null) && curWorker.CancellationPending)
                {
                    e.Cancel = true;
                }
            }
        }
        /// <summary>
        /// Runs on the thread that started the worker and prefixes each message with the current
        /// servo index.
        /// </summary>
        private void BurnWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            Logger.PrintMessage("Station " + _servoBurnData.CurBurnServoIndex.ToString() + (string)e.UserState);
        }
        /// <summary>
        /// Decides what follows one servo's burn. On cancel or failure, it stops the monitor and
        /// posts BURNABORT. Otherwise it waits up to 60 s for the monitor, then either targets the
        /// next IP and restarts both workers or posts BURNFINISH with the time since Start.
        /// </summary>
        private void BurnWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            BackgroundWorker curWorker = sender as BackgroundWorker;
            TimeSpan timeSpan = DateTime.Now - _dtStartBurnTime;

            var viewHelper = GetUpCommitDataHelper();
            // Without a presenter nothing is reported, and the session ends here even if servos
            // remain.
            if (viewHelper == null) return;
            // 按终止状态进行处理

            if (e.Cancelled || (curWorker != null && curWorker.CancellationPending))
            {
                if (_progressMonitorWorker != null && _progressMonitorWorker.IsBusy)
                {
                    _progressMonitorWorker.CancelAsync();
                }
                viewHelper.SetValue(eUpCommitDataType.DATATYPE_BURNABORT, null);
                return;
            }
            else
            {
                if (_progressMonitorWorker != null && _progressMonitorWorker.IsBusy)
                {
                    int nOverTime = 60 * 1000;// 时间限制60s，超时则报错
                    int nRefTickCount = System.Environment.TickCount;
                    while (true)
                    {
                        Logger.PrintTranslatedMessage("等待当前芯片烧录完成信号...");
                        // Pumps the message loop so the monitor's callbacks, which are queued
                        // there when it was started from the UI thread, can run and let IsBusy
                        // become false while this handler blocks.
                        Application.DoEvents();
                        if (!_progressMonitorWorker.IsBusy)
                        {
                            break;
                        }
                        // The limit is tested once per one-second sleep, so an abort can come up
                        // to about a second after 60 s.
                        if (Math.Abs(System.Environment.TickCount - nRefTickCount) > nOverTime)
                        {
                            _progressMonitorWorker.CancelAsync();
                            Logger.PrintTranslatedError("等待当前芯片烧录完成信号超时，烧录被中断");
                            viewHelper.SetValue(eUpCommitDataType.DATATYPE_BURNABORT, null);
                            return;
                        }
                        System.Threading.Thread.Sleep(1000);
                    }
                }
                // 启动下一个站点的烧录
                if (_servoBurnData.CurBurnServoIndex < (_servoBurnData.TargetIpArray.Length - 1))
                {
                    _servoBurnData.CurBurnServoIndex++;
                    ServoBurnLibrary.SetRemoteIP(_servoBurnData.TargetIpArray[_servoBurnData.CurBurnServoIndex]);
                    // Restarting from inside its own completion handler works because the worker
                    // is no longer busy once this handler runs.
                    _burnWorker.RunWorkerAsync();
                    if (_progressMonitorWorker != null)
                    {
                        _progressMonitorWorker.RunWorkerAsync(_servoBurnData);
                    }
                }
                else
                {
                    viewHelper.SetValue(eUpCommitDataType.DATATYPE_BURNFINISH, timeSpan);
                }
            }
        }
        #endregion
        #region 监控线程函数
        /// <summary>
        /// Polls the library every 500 ms and reports the overall percentage only when it changes,
        /// passing the chip number as user state. The loop ends when the current servo reaches 100,
        /// when OverTime elapses (not marked cancelled), or on cancellation.
        /// </summary>
        private void ProgressMonitorWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker curWorker = sender as BackgroundWorker;
            ServoBurnData burnData = e.Argument as ServoBurnData;
            DateTime dtBegin = DateTime.Now;
            TimeSpan timeSpan = new TimeSpan();

            int nTotalPercentPrev = 0;
            int nTotalPercent = 0;
            int nCurServoPercent = 0;
            bool bExitMonitor = false;
            uint curBurnPercent = 0;
            uint curChipNumber = 0;
            // The values read here are overwritten by the read inside the loop before they are
            // used.
            ServoBurnLibrary.GetBurnProcess(ref curBurnPercent, ref curChipNumber);
            while (!bExitMonitor)
            {
                if (curWorker != null && curWorker.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }

                timeSpan = DateTime.Now - dtBegin;
                if (timeSpan > burnData.OverTime)
                {
                    return;
                }
                ServoBurnLibrary.GetBurnProcess(ref curBurnPercent, ref curChipNumber);
                nCurServoPercent = GetCurPercentInServo(burnData, curChipNumber, curBurnPercent);
                nTotalPercent = GetCurPercentInAllServos(burnData, nCurServoPercent);
                // 确认总进度变化，才上报
                if ((nTotalPercent != nTotalPercentPrev) && (curWorker != null))
                {
                    curWorker.ReportProgress(nTotalPercent, curChipNumber);
                    nTotalPercentPrev = nTotalPercent;
                }
                // 当前烧录文件完成
                if (nCurServoPercent == 100)
                {
                    return;
                }

                System.Threading.Thread.Sleep(500);
            }
        }
        /// <summary>
        /// Counts each servo as 100 units. With 3 servos, index 1 and 50% on the current one give
        /// 100*150/300 = 50, and integer division truncates.
        /// </summary>
        private int GetCurPercentInAllServos(ServoBurnData burnData, int nPercentInCurServo)
        {
            int nPercent = 0;
            int nCurServoIndex = burnData.CurBurnServoIndex;
            int nCurTotalPercent = 100 * nCurServoIndex + nPercentInCurServo;
            int nTotalPercent = 100 * burnData.TargetIpArray.Length;
            nPercent = Convert.ToInt32(100 * nCurTotalPercent / nTotalPercent);
            return nPercent;
        }
        /// <summary>
        /// Computes percent done on the current servo from the library's chip number and chip
        /// percent, weighting each selected file equally in selection order.
        /// </summary>
        private int GetCurPercentInServo(ServoBurnData burnData, uint curChipNum, uint curChipPercent)
        {
            int fileIndex = GetFileIndexForCurChip(burnData, curChipNum);// 从底层获得的ChipNumber并非从0开始，且与界面显示有差别，所以需要进行转换
            int nPercent = 0;// 当前文件完成百分比
            string strFileIndexListChoosed = burnData.StrBurnFileList;// eg: 3,5,6
            // 方法：若当前要烧录文件是选中的文件列表，则根据该芯片文件名称位置相加处于总进度的比例
            strFileIndexListChoosed = strFileIndexListChoosed.Replace(",", ""); // eg: 356
            // 判断烧录文件是否是选中的文件进行烧录，避免直接相加造成进度错误
            if (!strFileIndexListChoosed.Contains(fileIndex.ToString()))
            {
                return nPercent;
            }
            // The position is found in the digit text; index 5 sits at position 1 in 356.
            int curFilePos = strFileIndexListChoosed.IndexOf(fileIndex.ToString());// 获取当前芯片烧录的文件，在进度百分比中的占据部分,如是授权文件，则是签名文件后

            // Example: list 356, file index 5 at 40% gives 140 of 300 units, and 100*140/300 = 46
            // after truncation.
            int nCurFileTotalPercent = 100 * curFilePos + Convert.ToInt32(curChipPercent); // 计算出烧录进度座位整个百分比的百分比
            int nTotalPercent = 100 * strFileIndexListChoosed.Length;
            nPercent = Convert.ToInt32(100 * nCurFileTotalPercent / nTotalPercent);
            return nPercent;
        }
        /// <summary>
        /// Maps a library chip number to its position in FileInfoArray, which is the file index
        /// used in the selection string, and returns 0 when nothing matches. FileInfoArray must
        /// have been set by a successful SetBurnFile.
        /// </summary>
        int GetFileIndexForCurChip(ServoBurnData burnData, uint curChipNum)
        {
            int fileIndex = 0;
            for (int i = 0; i < burnData.FileInfoArray.Length; i++)
            {
                if (burnData.FileInfoArray[i].ChipNumber.Equals(curChipNum))
                {
                    fileIndex = i;
                    break;
                }
            }
            return fileIndex;
        }
        /// <summary>
        /// Runs on the thread that started the monitor. It logs the servo index, chip number and
        /// total, and forwards the percentage as BURNPERCENT.
        /// </summary>
        private void ProgressMonitorWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            Logger.PrintMessage("正在烧录" + _servoBurnData.CurBurnServoIndex.ToString() + "-" + e.UserState.ToString()
                                                                + "，整体完成进度=" + e.ProgressPercentage.ToString() + "%");
            GetUpCommitDataHelper().SetValue(eUpCommitDataType.DATATYPE_BURNPERCENT, e.ProgressPercentage);
        }
        /// <summary>
        /// Only logs; whether the session continues is decided by the burn worker's completion
        /// handler.
        /// </summary>
        private void ProgressMonitorWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            string strMsg;
            // A timeout exit is not a cancellation, so it logs the plain exit message.
            if (e.Cancelled)
            {
                strMsg = "烧录监控已被终止".GTR();
            }
            else
            {
                strMsg = "烧录监控已退出".GTR();
            }
            Logger.PrintMessage(strMsg);
        }
        #endregion
        #endregion
        #region 停止烧录
        /// <summary>
        /// Only requests cancellation. The burn worker notices it before or after its native call,
        /// and its completion handler then posts BURNABORT.
        /// </summary>
        public void Stop()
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
        #endregion
    }

    /// <summary>
    /// P/Invoke declarations with StdCall. Strings are passed as ANSI and bool as a 4-byte Win32
    /// BOOL by DllImport defaults. The setters take no handle, so the library holds the settings
    /// until the next burn.
    /// </summary>
    public class ServoBurnLibrary
    {
        public const string ServoBurnDllName = @"EOEBurnPrj.dll";//调用dll库名及路径
        /// <summary>
        /// Byte length of the fixed PType and CType arrays in FileMsg.
        /// </summary>
        public const int STRINGSIZE = 32;
        [DllImport(ServoBurnDllName, CallingConvention = CallingConvention.StdCall)]
        public static extern void SetRemoteIP(string RemoteIP);
        [DllImport(ServoBurnDllName, CallingConvention = CallingConvention.StdCall)]
        public static extern void SetLocalIP(string LocalIP);
        [DllImport(ServoBurnDllName, CallingConvention = CallingConvention.StdCall)]
        public static extern void SetRunAfterFinish(bool bRun = true);
        [DllImport(ServoBurnDllName, CallingConvention = CallingConvention.StdCall)]
        public static extern bool SetBurnFilePath(string pUPGPath);
        [DllImport(ServoBurnDllName, CallingConvention = CallingConvention.StdCall)]
        public static extern bool SetLogFilePath(string pLogPath);
        [DllImport(ServoBurnDllName, CallingConvention = CallingConvention.StdCall)]
        public static extern bool SetBurnFile(string pBurnFile);
        /// <summary>
        /// Fills caller-allocated memory with FileMsg entries; len goes in as the buffer's entry
        /// count and is read back as the number to copy.
        /// </summary>
        [DllImport(ServoBurnDllName, CallingConvention = CallingConvention.StdCall)]
        public static extern void GetFileMsg(IntPtr flashInfoArray, ref int len);
        /// <summary>
        /// Polled by the monitor for the percent of the chip being written and that chip's library
        /// number.
        /// </summary>
        [DllImport(ServoBurnDllName, CallingConvention = CallingConvention.StdCall)]
        public static extern void GetBurnProcess(ref uint BurnProcess, ref UInt32 ChipNumber);
        /// <summary>
        /// The layout must match the native struct, because entries are read at multiples of its
        /// size. CharSet changes nothing here since no field is a string or char.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct FileMsg
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = ServoBurnLibrary.STRINGSIZE)]
            public byte[] PType;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = ServoBurnLibrary.STRINGSIZE)]
            public byte[] CType;
            public UInt32 ChipNumber;
        }
        /// <summary>
        /// Blocks until the current remote IP's burn ends. It returns false on failure and writes
        /// error data into the buffer, which the caller reads as a TType.
        /// </summary>
        [DllImport(ServoBurnDllName, CallingConvention = CallingConvention.StdCall)]
        public static extern bool EOEBurn(IntPtr pErrMsg, int len);
    }
}
