/*
 * Drives the servo firmware burn page of the wizard. On activation it works out the cabinet type,
 * from the view or, in external-operation mode, from the controller, and finds the matching servo
 * file among the wizard's package paths. The burn manager parses that file into a chip table, then
 * each servo IP is pinged to decide which servo checkboxes are enabled. Starting a burn re-checks
 * the controller's cabinet type, uploads a flag file, waits up to 20 seconds for every target IP
 * to answer ping, trims targets for four-axis robots, and passes the IPs plus a servo bitmask to
 * the burn manager. Manager events report messages, progress, abort and finish back to the view,
 * mostly through its synchronization context. `_autoOp` suppresses message boxes and makes most
 * failures end the page through PageCompleted; closing the wizard form sets the manager's
 * FormClosed flag, which the probing code checks.
 */
using Braneza.DralaRaLab.BLL.Update;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Braneza.DralaRaLab.UI.Presenter
{
    /// <summary>
    /// Holds all page state between calls: the view, the burn manager, per-servo reachability
    /// flags, the chosen cabinet and robot types, and the parsed chip table.
    /// </summary>
    public class ServoPagePresenter
    {
        /// <summary>
        /// Only ever set to true, in OnPageActivated, when external operation data is active for
        /// servos; in that mode message boxes are skipped and failures call PageCompleted instead
        /// of waiting for the user.
        /// </summary>
        private bool _autoOp = false;

        /// <summary>
        ///     构造函数
        /// </summary>
        /// <param name="view"></param>
        public ServoPagePresenter(IServoPageView view)
        {
            // Progress, abort and finish handlers post their UI work through the view's
            // SyncContext, while OnBurnMessage calls PrintLog directly.
            _burnView = view;
            _burnManager = new ServoParallelBurnManager();
            _burnManager.MessageEvent += OnBurnMessage;
            _burnManager.AbortEvent += OnBurnAbort;
            _burnManager.PercentEvent += OnRefreshBurnProgress;
            _burnManager.FinishEvent += OnBurnFinish;

            // The handler sets the manager's FormClosed flag and stops its workers, letting
            // TouchExistingSv, CheckServoNet and OnBurnAbort return early once the wizard is
            // closed.
            WizardManager.Instance.FormBeClosed += OnFormClosed;

            // Starting schema only; after a successful parse the field is replaced by a copy of
            // the table returned from SetBurnFile, so the columns then come from the manager.
            ChipsInfoDt = new DataTable();
            ChipsInfoDt.Columns.Add(ServoChipInfoStr.Selected, typeof(bool));
            ChipsInfoDt.Columns.Add(ServoChipInfoStr.ChipId, typeof(uint));
            ChipsInfoDt.Columns.Add(ServoChipInfoStr.ServoType, typeof(string));
            ChipsInfoDt.Columns.Add(ServoChipInfoStr.ChipType, typeof(string));
        }

        /// <summary>
        /// Controller IP used to verify the cabinet type and to upload the flag file; in
        /// external-operation mode CheckCabinetType overwrites it with the configured controller
        /// IP.
        /// </summary>
        public string RcIp
        {
            set
            {
                this._rcIp = value;
            }
            get
            {
                return this._rcIp;
            }
        }

        /// <summary>
        /// Read by OnBurnStart to get the axis count for the four-axis trimming; it is assigned
        /// from the controller only on the external-operation path of CheckCabinetType.
        /// </summary>
        public string RtType
        {
            set
            {
                this._rtType = value;
            }

            get
            {
                return this._rtType;
            }
        }

        /// <summary>
        /// Cabinet type chosen on activation; OnBurnStart refuses to burn when the controller later
        /// reports a different one.
        /// </summary>
        public string CbType
        {
            set
            {
                this._cbType = value;
            }

            get
            {
                return this._cbType;
            }
        }

        /// <summary>
        /// Cleared and then set by CheckCabinetType to the package path whose file name matches the
        /// cabinet's servo file.
        /// </summary>
        public string ServoFilePath
        {
            set
            {
                this._servoFilePath = value;
            }

            get
            {
                return this._servoFilePath;
            }
        }

        /// <summary>
        /// Marks external-operation mode before starting the parse-and-probe sequence, so that
        /// sequence already runs with `_autoOp` set.
        /// </summary>
        public void OnPageActivated(object sender, EventArgs e)
        {
            if (ExteralOperation.Data.Active && ExteralOperation.Data.ExtOpServo.Active)
            {
                this._autoOp = true;
            }
            OnSelectBurnFile(sender, e);
        }

        /// <summary>
        /// Used only in external-operation mode after a successful probe: it polls the view's
        /// ManagerExist every 100 ms for up to 5 seconds on a pool thread, then posts to the UI
        /// thread to set the checkboxes and call the view's Start.
        /// </summary>
        private async Task<bool> UpateAuto()
        {
            await Task.Run(
            () =>
            {
                // WizardManager的Instance在Resolve_WizardHmi函数内部，会指向WizardHmi程序生成的Instance对象，该过程是异步的，因此需要等待5秒
                DateTime finishTime = DateTime.Now.AddSeconds(5);
                long ticks = finishTime.Ticks;
                while (DateTime.Now.Ticks < ticks)
                {
                    //判断产品升级向导的Manager是否存在
                    if (_burnView.ManagerExist)
                        break;
                    else
                        Thread.Sleep(100);
                }

                // Checked again after the loop because the loop may have ended on the deadline
                // rather than on a break.
                if (!_burnView.ManagerExist)
                {
                    LogFile.Err(DTOTools.GTR("伺服更新页面，超过5秒未载入向导管理器"));
                    return false;
                }

                //通知异步线程进行芯片探测，另一持续异步线程则等待探测完成通知
                 _burnView.SyncContext.Post(state =>
                 {
                        //当外部操作指定时，隐藏不需要烧录的伺服对应的勾选框
                        _burnView.Sv0Enable = ExteralOperation.Data.ExtOpServo.ServoCount >= 1;
                     // Each checkbox is enabled when ServoCount reaches its position; for example
                     // ServoCount 3 enables servos 0 to 2 and disables 3 to 5.
                     _burnView.Sv1Enable = ExteralOperation.Data.ExtOpServo.ServoCount >= 2;
                     _burnView.Sv2Enable = ExteralOperation.Data.ExtOpServo.ServoCount >= 3;
                        _burnView.Sv3Enable = ExteralOperation.Data.ExtOpServo.ServoCount >= 4;
                     _burnView.Sv4Enable = ExteralOperation.Data.ExtOpServo.ServoCount >= 5;
                        _burnView.Sv5Enable = ExteralOperation.Data.ExtOpServo.ServoCount >= 6;

                    //启动异步动作
                     _burnView.Start();

                 }, null);

                return true;
            });
            return true;
        }

        /// <summary>
        ///     启动烧录文件解析进度条
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public async Task<bool> OnSelectBurnFile(object sender, EventArgs e)
        {
            //通过等待延时，使前端有足够的时间更新ui
            await Task.Delay(300);
            // Must run first: it sets CbType, _isJz, the checkbox availability and ServoFilePath,
            // and it returns false when no package file matches the cabinet type.
            bool bRet = CheckCabinetType();
            if (!bRet)
            {
                _burnView.PrintLog(DTOTools.GTR("获取机型柜型失败"));
                return false;
            }

            await Task.Delay(500);
            string strServoFile = ServoFilePath;
            // CheckCabinetType only matches names in the wizard's path list, so this catches a
            // listed path whose file is absent on disk.
            if (!File.Exists(strServoFile))
            {
                _burnView.PrintLog(DTOTools.GTR("指定的文件不存在"));
                return false;
            }

            _burnView.SyncContext.Post(state =>
            {
                WizardManager.Instance.PopupWaitForm(DTOTools.GTR("解析伺服软件中"));
            }, null);

            //将烧录文件加入芯片烧录工具
            Task<DataTable> task = Task.Run(() =>
            {
                // Parsing runs on a pool thread while the wait form is shown; the result is a chip
                // table, or null or empty when no chip information was found.
                return _burnManager.SetBurnFile(strServoFile);
            });
            DataTable chipInfo = await task;
            _burnView.SyncContext.Post(state =>
            {
                WizardManager.Instance.CloseWaitForm();
            }, null);

            // On a null or empty result the previous ChipsInfoDt is kept; in manual mode the
            // method still goes on to probe the servos, while in external-operation mode the page
            // is completed and probing is skipped.
            if (chipInfo != null && chipInfo.Rows.Count > 0)
            {
                // ChipsInfoDt is a public field, so any holder of the previous table reference
                // sees that table emptied before the field points at the new copy.
                ChipsInfoDt.Clear();
                ChipsInfoDt = chipInfo.Copy();
                _burnView.PrintLog(DTOTools.GTR("烧录文件解析完成"));
            }
            else
            {
                _burnView.PrintLog(DTOTools.GTR("指定的烧录文件中未发现有效的芯片信息"));
                if (this._autoOp)
                {
                    _burnView.SyncContext.Post(state =>
                    {                        
                        _burnView.PageCompleted();
                    }, null);

                    return false;
                }
            }

            //探测一下网络是否可达
            bool ret = await TouchExistingSv();
            if (!ret) return false;
            return true;
        }

        /// <summary>
        /// Runs CheckServoNet on a pool thread, then reads the six connection flags it stored. It
        /// returns false if the form was closed or no servo answered, and in external-operation
        /// mode it then ends the page. After a successful probe in that mode it calls UpateAuto.
        /// </summary>
        private async Task<bool> TouchExistingSv()
        {
            _burnView.SyncContext.Post(state =>
            {
                WizardManager.Instance.PopupWaitForm(DTOTools.GTR("伺服连接探测中"));
            }, null);

            var ip0 = Task.Run(() =>
            {
                CheckServoNet(_isJz);
                return true;
            });

            bool taskRet = await ip0;

            _burnView.SyncContext.Post(state =>
            {
                WizardManager.Instance.CloseWaitForm();
            }, null);

            //查看FormClosed属性是否为true，值为true代表烧录向导页面已关闭，直接返回
            if (_burnManager.FormClosed)
            {
                return false;
            }
            // The flags keep their previous values when CheckServoNet returned early or threw, so
            // this test reads whatever the last completed probe stored.
            if (!_sv0Connected && !_sv1Connected && !_sv2Connected && !_sv3Connected && !_sv4Connected && !_sv5Connected)
            {
                string tipstr = DTOTools.GTR("1.电控柜已完全启动;\n") +
                                DTOTools.GTR("2.PC与电控柜的接线;\n") +
                                DTOTools.GTR("3.PC的IP及网关设置符合要求;\n") +
                                DTOTools.GTR("4.PC的Ping命令是否已正常启用，若未正常启用，请手动勾选伺服;\n") +
                                DTOTools.GTR("5.以上4条确认无误后，可点击\"伺服连接探测\"进行伺服连接确认;\n") +
                                DTOTools.GTR("(若仍无法探测到伺服，请尝试直接重启电控柜，或对电控柜进行刷机或升级后，重启电控柜再次尝试)");

                // The checklist is shown only in manual mode but is logged in both modes.
                if (!_autoOp)  DevMessageboxHelper.Show(tipstr, DTOTools.GTR("提示"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                LogFile.Err(tipstr);
                if (this._autoOp)
                {
                    _burnView.SyncContext.Post(state =>
                    {                        
                        _burnView.PageCompleted();
                    }, null);                    
                }
                return false;
            }

            _burnView.PrintLog(DTOTools.GTR("伺服连接探测完成"));
            if (this._autoOp)
            {
                UpateAuto();
            }
            return true;
        }

        /// <summary>
        ///     响应烧录文件选择列表勾选改变
        /// </summary>
        public void OnBurnChipSelcted()
        {
            // Builds the zero-based indexes of the selected chip rows as a comma-separated list;
            // for example, rows 0 and 2 selected give "0,2", and no selection gives an empty
            // string.
            string selstr = "";

            for (int i = 0; i < ChipsInfoDt.Rows.Count; i++)
            {
                if (ChipsInfoDt.Rows[i].ItemArray.Length == 0)
                {
                    continue;
                }

                // The cast requires the Selected cell of each non-empty row to hold a bool.
                if ((bool)ChipsInfoDt.Rows[i][ServoChipInfoStr.Selected])
                {
                    selstr += i.ToString() + ",";
                }
            }
            if (selstr.Length > 0)
            {
                // Drops the trailing comma, turning "0,2," into "0,2".
                selstr = selstr.Substring(0, selstr.Length - 1);
            }
            _burnManager.SetBurnFileSelection(selstr);

            //临时解决烧录工具的bug
            int interval = 500;
            int tick1 = Environment.TickCount;
            // Blocks the caller for about 500 ms while still pumping Windows messages through
            // Application.DoEvents, so the form keeps repainting.
            while (Math.Abs(Environment.TickCount - tick1) < interval)
            {
                Application.DoEvents();
            }
        }


        /// <summary>
        ///     启动烧录
        /// </summary>
        /// <param name="strTgtIp"></param>
        public void OnBurnStart(string strTgtIp)
        {
            // The flag file sits in the application start folder; when missing it is created with
            // its own full path as its text. It is then uploaded to the controller further down.
            string plugupdatePath = Path.Combine(Application.StartupPath, "servo_update_flag");
            // 如果标志文件不存在
            if (!File.Exists(plugupdatePath))
            {
                // 创建标志文件
                File.Create(plugupdatePath).Dispose();
                File.WriteAllText(plugupdatePath, plugupdatePath);
            }

            // Later steps of this method, up to starting the manager, are skipped while a burn
            // runs.
            if (_burnManager.IsBusy)
            {
                _burnView.PrintLog(DTOTools.GTR("烧录进行中，请烧录完成后再进行此操作"));
                return;
            }

            // The target list is a semicolon-separated string of servo IPs; an empty string stops
            // here, and in external-operation mode it also completes the page.
            if (strTgtIp.Length < 1)
            {
                string strtmp = DTOTools.GTR("请输入目标IP");
                if (!_autoOp) DevMessageboxHelper.Show(strtmp);
                LogFile.Err(strtmp);

                if (this._autoOp)
                    _burnView.PageCompleted();
                return;
            }

            //使用控制器IP校验柜型
            WizardManager.Instance.PopupWaitForm(DTOTools.GTR("正在校验控制器柜型"));
            string rtType, cbType;
            rtType = cbType = "";
            // The controller is queried again so that a cabinet change since page activation is
            // caught before burning; the robot type read here is not stored.
            if (!GetRobotAndCabType(ref rtType, ref cbType, RcIp))
            {
                string msg = DTOTools.GTR("校验控制器柜型失败，无法继续烧录");
                _burnView.PrintLog(msg);
                LogFile.Err(msg);
                WizardManager.Instance.CloseWaitForm();
                return;
            }
            if (cbType != this.CbType)
            {
                string msg = DTOTools.GTR("检测到控制器柜型发生变化，请重新进入伺服烧录页面，选择柜型后再尝试");
                _burnView.PrintLog(msg);
                LogFile.Err(msg);
                WizardManager.Instance.CloseWaitForm();
                return;
            }
            WizardManager.Instance.CloseWaitForm();

            //发送标志文件到控制器
            bool ret = FtpHelper.PutFlageFile(RcIp);
            // The upload result is only logged; the burn continues whether or not the flag file
            // reached the controller.
            if (ret)
            {
                _burnView.PrintLog("[servo_update_flag] file sycn to controller success!!!");
            }
            else
            {
                _burnView.PrintLog("[servo_update_flag] file sycn to controller failed!!!");
            }

            //探测IP是否可达
            string strprobeWray = string.Empty;
            string[] sv_ids = strTgtIp.Split(';');
            int Num = sv_ids.Length;

            // Reachability is checked only when at least one servo checkbox is enabled; otherwise
            // the targets go to the burn manager unprobed.
            if (_burnView.Sv0Enable || _burnView.Sv1Enable ||
                _burnView.Sv2Enable || _burnView.Sv3Enable ||
                _burnView.Sv4Enable || _burnView.Sv5Enable)
            {
                List<string> localip = new List<string>();
                localip.Clear();
                localip = EtherNetHelper.Instance.GetLocalIpv4();
                int localcount = localip.Count;
                bool ping_ret = false;

                List<string> ret_iplist = new List<string>();
                ret_iplist.Clear();

                // 设置等待伺服重启的超时时间
                DateTime finishTime = DateTime.Now.AddSeconds(20);
                long ticks = finishTime.Ticks;

                //避嵌套
                _burnView.SyncContext.Post(state =>
                {
                    WizardManager.Instance.PopupWaitForm(DTOTools.GTR("正在检查待烧录伺服的网络状态"));
                }, null);

                // Each pass tries every target not yet reached from each local IPv4 address and
                // stops at the first answer; the loop ends when all targets have answered or 20
                // seconds have passed.
                while (DateTime.Now.Ticks < ticks)
                {
                    for (int i = 0; i < sv_ids.Length; i++)
                    {
                        if (ret_iplist.Contains(sv_ids[i])) continue;

                        for (int j = 0; j < localcount; j++)
                        {
                            ping_ret = EtherNetHelper.Instance.PcPingTargetIp(localip[j], sv_ids[i], 1);
                            if (ping_ret)
                            {
                                ret_iplist.Add(sv_ids[i]);
                                break;
                            }
                        }
                    }

                    if (ret_iplist.Count == sv_ids.Length)
                    {
                        break;
                    }
                }

                // Lists each unreachable target on its own line for the warning, for example
                // "ipA\nipB\n".
                if (ret_iplist.Count < sv_ids.Length)
                {
                    for (int x = 0; x < sv_ids.Length; x++)
                    {
                        if (!ret_iplist.Contains(sv_ids[x]))
                            strprobeWray += string.Format("{0}\n", sv_ids[x]);
                    }
                }

                _burnView.SyncContext.Post(state =>
                {
                    WizardManager.Instance.CloseWaitForm();
                }, null);

                if (strprobeWray != string.Empty)
                {
                    // The {0} placeholder is replaced with that list; manual mode shows the
                    // checklist warning, external-operation mode completes the page, and both
                    // return without burning.
                    string showMsg = DTOTools.GTR("以下待烧录伺服未被探测到：\n{0}请确认是否在已自动探测到伺服的情况下，手动勾选了多余的伺服，若未手动勾选，请确认：\n").Replace("{0}", strprobeWray);
                    if (!_autoOp) ShowServoNetWarning(showMsg);
                    else _burnView.PageCompleted();
                    return;
                }
            }

            /*
             * 针对只有SCARA轴数为4个轴数时，有4个伺服，但是烧录向导,只能烧录两个伺服，剩余的两个伺服藐视不进行烧录。不替换掉选中的四个伺服，则会出现烧录一半就从终止态退出的问题
             * 直接替换掉后两个为无效的值，不参与勾选
            */
            #region 替换区域
            int AxeNum = 0;
            int RbTypeId = 0;
            int RbSerialNum = 0;
            // The axis count comes from parsing RtType; AxeNum stays 0 if the helper sets nothing.
            RobotParamTypeHelper.GetRobotNameInfo(RtType, ref AxeNum, ref RbTypeId, ref RbSerialNum);
            // For a four-axis robot with more than two targets only the first two are kept; for
            // example four IPs shrink to the first two, and servos 2 to 5 are unchecked, which
            // also removes their bits from the device mask.
            if (AxeNum == 4 && sv_ids.Length > 2)
            {
                // 栈的特性，后进先出
                ArrayList sv_temp_ids = new ArrayList(sv_ids);
                while (sv_temp_ids.Count > 2)
                {
                    sv_temp_ids.RemoveAt(sv_temp_ids.Count - 1);
                }
                sv_ids = (string[])sv_temp_ids.ToArray(typeof(string));

                // 同时将多出来的伺服设置为False
                SetSv2Status(false);
                SetSv3Status(false);
                SetSv4Status(false);
                SetSv5Status(false);
            }
            #endregion 替换区域

            // Pushes the current chip-row selection to the manager so DoCheck and Start use it.
            OnBurnChipSelcted();
            if (!_autoOp)
            {
                if (DialogResult.OK != DevMessageboxHelper.Show(DTOTools.GTR("1.请确保机器人已下使能，否则将无法进行芯片烧录。\n") +
                                                                DTOTools.GTR("2.请确保机械单元配置与实际物理连接相符，否则将无法进行芯片烧录。\n") +
                                                                 DTOTools.GTR("3.芯片烧录将擦除所有电机参数，请确认已进行必要的备份，并在烧录过程中保持线路稳定。\n是否继续？"), DTOTools.GTR("警告"),
                                                                MessageBoxButtons.OKCancel, MessageBoxIcon.Warning))
                {
                    return;
                }
            }

            // DoCheck receives the target IPs and the bitmask of enabled servos; when it rejects
            // them this method returns without further messages.
            if (!_burnManager.DoCheck(sv_ids, GetDevSelValue()))
            {
                return;
            }
            // Progress is reset and IsComplete cleared before the wait form and Start;
            // OnBurnFinish sets IsComplete back to true.
            _burnView.ClearBurnProgress();
            _burnView.IsComplete = false;
            _burnView.SyncContext.Post(state => WizardManager.Instance.PopupWaitForm(DTOTools.GTR("伺服烧录中")), null);
            _burnManager.Start();
        }

        /// <summary>
        /// Builds a bitmask with bit n set when servo n's checkbox is enabled; for example servos
        /// 0, 1 and 3 enabled give 1 + 2 + 8 = 11.
        /// </summary>
        private int GetDevSelValue()
        {
            double value = 0;
            if (_burnView.Sv0Enable) value += Math.Pow(2, 0);
            if (_burnView.Sv1Enable) value += Math.Pow(2, 1);
            if (_burnView.Sv2Enable) value += Math.Pow(2, 2);
            if (_burnView.Sv3Enable) value += Math.Pow(2, 3);
            if (_burnView.Sv4Enable) value += Math.Pow(2, 4);
            if (_burnView.Sv5Enable) value += Math.Pow(2, 5);

            LogFile.Info(string.Format("烧录目录的值：{0}", (int)value));
            return (int)value;
        }

        /// <summary>
        /// Asks for confirmation, then requests a stop from the manager; the logged text says
        /// stopping waits for the current station to finish burning.
        /// </summary>
        public void OnBurnStop()
        {
            if (_burnManager.IsBusy)
            {
                if (DialogResult.OK !=
                    DevMessageboxHelper.Show(DTOTools.GTR("烧录尚未完成，现在停止可能造成未知异常。\n确认停止？"), DTOTools.GTR("警告"), MessageBoxButtons.OKCancel,
                        MessageBoxIcon.Warning))
                {
                    return;
                }

                _burnManager.Stop();
                _burnView.PrintLog(DTOTools.GTR("停止中，将在当前站点烧录完成后停止"));
                return;
            }

            _burnView.PrintLog(DTOTools.GTR("尚未启动烧录"));
        }

        /// <summary>
        /// Averages the per-servo percentages of the first servoNumber entries into one overall
        /// percentage, clamping servoNumber to the array length.
        /// </summary>
        private void OnRefreshBurnProgress(uint[] burnProcesses, int servoNumber)
        {
            if (servoNumber > burnProcesses.Length)
            {
                servoNumber = burnProcesses.Length;
            }

            int number = servoNumber;
            double percentSlice = number * 100.0;

            int total = 0;
            for (int i = 0; i < number; i++)
            {
                total += (int)burnProcesses[i];
            }
            // Example: two servos at 50 and 100 give total 150 and a slice of 200.0, so 150 / 200
            // * 100 = 75.
            int process = (int)(total / percentSlice * 100);

            //刷新烧录总进度
            _burnView.SyncContext.Post(state => _burnView.SetBurnProgress(process), null);
        }

        private void OnBurnMessage(string strErrMsg)
        {
            _burnView.PrintLog(strErrMsg);
        }

        /// <summary>
        /// Runs the probe synchronously on the caller's thread between opening and closing the wait
        /// form; the checkbox updates are posted, so they apply after this handler returns.
        /// </summary>
        public void OnCheckServoNet()
        {
            WizardManager.Instance.PopupWaitForm(DTOTools.GTR("伺服连接探测中"));
            CheckServoNet(_isJz);
            WizardManager.Instance.CloseWaitForm();

            if (!_sv0Connected && !_sv1Connected && !_sv2Connected && !_sv3Connected && !_sv4Connected && !_sv5Connected)
            {
                ShowServoNetWarning(DTOTools.GTR("未探测到任何伺服模块，请确认:\n") );
            }
        }

        /// <summary>
        /// The wait form is always closed, but a message is shown or logged only if the wizard form
        /// is still open.
        /// </summary>
        private void OnBurnAbort()
        {
            _burnView.SyncContext.Post(state=> WizardManager.Instance.CloseWaitForm(), null);
            //查看FormClosed属性是否为true，值为true代表烧录向导页面已关闭，直接返回
            if (_burnManager.FormClosed)
            {
                return;
            }

            string str = DTOTools.GTR("烧录未成功启动或被打断，请完成完整烧录");
            if (!_autoOp)  DevMessageboxHelper.Show(str);
            LogFile.Err(str);
            if (this._autoOp)
            {
                // In external-operation mode an aborted burn still completes the page, with the
                // failure recorded only in the log.
                _burnView.PageCompleted();
            }
        }

        /// <summary>
        /// Builds the success message from the elapsed seconds, rounded by Convert.ToInt32, and
        /// chooses a shorter text when the package type is NewJson. It then marks the view complete
        /// and completes the page in both modes.
        /// </summary>
        private void OnBurnFinish(TimeSpan ts)
        {
            _burnView.SyncContext.Post(state=> WizardManager.Instance.CloseWaitForm(), null);
            string str = string.Format(DTOTools.GTR("本次烧录成功，总计耗时{0}秒。\n") + DTOTools.GTR("如不再继续烧录，请务必给电控柜重新上电，\n") + DTOTools.GTR("并在重启后通过RobotServo软件一键导入伺服参数!!!"), Convert.ToInt32(ts.TotalSeconds));
            if (WizardManager.Instance.SoftPackageType == SoftPackageType.NewJson)
            {
               str = string.Format(DTOTools.GTR("本次烧录成功，总计耗时{0}秒。\n") + DTOTools.GTR("如不再继续烧录，请务必给电控柜重新上电!!!"), Convert.ToInt32(ts.TotalSeconds));

            }                
            if (!_autoOp)  DevMessageboxHelper.Show(str);
            LogFile.Info(str);

            _burnView.IsComplete = true;
            
            _burnView.PageCompleted();
        }

        /// <summary>
        /// 根据ip连接控制器并获取型号柜型类型和型号
        /// </summary>
        private bool GetRobotAndCabType(ref string robotType, ref string cabType, string ip)
        {
            // Outputs are cleared first, so every failure path leaves both as empty strings.
            robotType = "";
            cabType = "";

            if (string.IsNullOrEmpty(ip))
            {
                LogFile.Err(DTOTools.GTR("控制器ip地址为空"));
                return false;
            }

            // The helper returns a success flag and a comma-separated text whose first field is
            // the robot type and whose second is the cabinet type; for example "A, B, C" yields
            // "A" and "B", and later fields are ignored.
            Tuple<bool, string> tp1 = MakeSpecifiedRobotTypeModel.GetRobotTypeInRc(ip);

            if (!tp1.Item1)
            {
                LogFile.Err(DTOTools.GTR("未能获取控制器柜型，无法继续烧录伺服"));
                return false;
            }

            string[] robotTypeMsg = tp1.Item2.Split(',');
            if (robotTypeMsg.Length < 2)
            {
                LogFile.Err(DTOTools.GTR("获取控制器柜型异常，无法继续烧录伺服"));
                return false;
            }
            robotType = robotTypeMsg[0].Trim();
            cabType = robotTypeMsg[1].Trim();

            return true;
        }

        /// <summary>
        /// 获取手动选择或外部操作参数中的伺服柜型
        /// </summary>
        private bool CheckCabinetType()
        {
            string tmpfilename;
            // In manual mode the cabinet type comes from the view and RcIp is kept. In
            // external-operation mode the controller at the configured IP is queried, and RcIp,
            // RtType and CbType are taken from it.
            if (!_autoOp)
            {
                CbType = _burnView.GetCabType();
                if (string.IsNullOrWhiteSpace(CbType))
                {
                    WizardManager.Instance.CloseWaitForm();
                    string msg = DTOTools.GTR("未能获取控制器柜型，无法继续烧录伺服");
                    DevMessageboxHelper.Show(msg);
                    LogFile.Err(msg);
                    return false;
                }
                _burnManager.RcIp = RcIp;
            }
            else
            {
                string rtType, cbType;
                rtType = cbType = "";
                if (!GetRobotAndCabType(ref rtType, ref cbType, ExteralOperation.Data.ExtOpController.ControllerIp))
                {
                    return false;
                }
                RcIp = ExteralOperation.Data.ExtOpController.ControllerIp;
                _burnManager.RcIp = ExteralOperation.Data.ExtOpController.ControllerIp;
                RtType = rtType;
                CbType = cbType;
            }

            var robotType = CbType;
            // A case-insensitive prefix match selects the layout with six servos, checkboxes 3 to
            // 5 available and the JZ file name; any other cabinet disables and clears servos 3 to
            // 5 and uses the standard file name.
            if (robotType.ToUpper().StartsWith("IRCB100-6FT"))
            {
                _isJz = true;
                _burnView.CheckBox3Enable = true;
                _burnView.CheckBox4Enable = true;
                _burnView.CheckBox5Enable = true;
                tmpfilename = RcInstallPathRule.ServoFileNameJZ;
            }
            else
            {
                _isJz = false;
                _burnView.CheckBox3Enable = false;
                _burnView.CheckBox4Enable = false;
                _burnView.CheckBox5Enable = false;

                _burnView.Sv3Enable = false;
                _burnView.Sv4Enable = false;
                _burnView.Sv5Enable = false;

                tmpfilename = RcInstallPathRule.ServoFileName;
            }
            _burnView.PrintLog(DTOTools.GTR("待烧录柜型{0}").Replace("{0}", CbType));
            ServoFilePath = "";
            // Compares only file names, so the matching file can be in any folder; if several
            // paths match, the last one in the list wins.
            foreach (var item in WizardManager.Instance.ServoSoftPath)
            {
                string filename = Path.GetFileName(item);
                if (filename == tmpfilename)
                {
                    ServoFilePath = item;
                }
            }
            // No match leaves ServoFilePath empty, and OnSelectBurnFile then logs a cabinet-type
            // failure.
            if (ServoFilePath == "")
            {
                return false;
            }


            return true;
        }

        /// <summary>
        /// Pings each servo IP from every local IPv4 address until it answers. It stops on the
        /// overall 20-second deadline, when all expected servos answer, or when the form closes. It
        /// then stores the results and posts the checkbox updates.
        /// </summary>
        private void CheckServoNet(bool isJz)
        {
            try
            {
                int localcount = 0;
                List<string> localiplist = new List<string>();
                localiplist.Clear();
                string ip0 = _burnView.Sv0Ip;
                string ip1 = _burnView.Sv1Ip;
                string ip2 = _burnView.Sv2Ip;
                string ip3 = _burnView.Sv3Ip;
                string ip4 = _burnView.Sv4Ip;
                string ip5 = _burnView.Sv5Ip;

                bool ret0 = false;
                bool ret1 = false;
                bool ret2 = false;
                bool ret3 = false;
                bool ret4 = false;
                bool ret5 = false;

                // 设置退出时间
                DateTime finishTime = DateTime.Now.AddSeconds(20);
                long ticks = finishTime.Ticks;

                // 设置3s的超时
                bool timeoutFlg = false;
                // The secondary deadline starts equal to the overall one, so it only matters once
                // the grace window below shortens it.
                DateTime delayFinishTime = finishTime;
                long ticks2 = delayFinishTime.Ticks;

                localiplist = EtherNetHelper.Instance.GetLocalIpv4();
                localcount = localiplist.Count;
                while (DateTime.Now.Ticks < ticks)
                {
                    for (int i = 0; i < localcount; i++)
                    {
                        if (!ret0)
                        {
                            ret0 = EtherNetHelper.Instance.PcPingTargetIp(localiplist[i], ip0, 1);
                        }
                        if (!ret1)
                        {
                            ret1 = EtherNetHelper.Instance.PcPingTargetIp(localiplist[i], ip1, 1);
                        }
                        if (!ret2)
                        {
                            ret2 = EtherNetHelper.Instance.PcPingTargetIp(localiplist[i], ip2, 1);
                        }

                        // Servos 3 to 5 are pinged only for the six-servo cabinet; otherwise their
                        // results stay false.
                        if (isJz)
                        {
                            if (!ret3)
                            {
                                ret3 = EtherNetHelper.Instance.PcPingTargetIp(localiplist[i], ip3, 1);
                            }
                            if (!ret4)
                            {
                                ret4 = EtherNetHelper.Instance.PcPingTargetIp(localiplist[i], ip4, 1);
                            }
                            if (!ret5)
                            {
                                ret5 = EtherNetHelper.Instance.PcPingTargetIp(localiplist[i], ip5, 1);
                            }
                        }
                    }
                    if (isJz)
                    {
                        if (ret0 && ret1 && ret2 && ret3 && ret4 && ret5)
                        {
                            break;
                        }
                    }
                    else
                    {
                        if (ret0 && ret1 && ret2)
                        {
                            break;
                        }
                    }

                    if (!isJz)
                    {
                        // For three-servo cabinets, once servos 0 and 1 answer, servo 2 gets at
                        // most 3 more seconds instead of the rest of the 20.
                        if (ret0 && ret1 && !timeoutFlg)
                        {
                            timeoutFlg = true;
                            delayFinishTime = DateTime.Now.AddSeconds(3);
                            ticks2 = delayFinishTime.Ticks;
                        }
                    }

                    if (ticks2 < DateTime.Now.Ticks)
                    {
                        break;
                    }

                    //查看FormClosed属性是否为true，值为true代表烧录向导页面已关闭，直接退出
                    if (_burnManager.FormClosed)
                    {
                        return;
                    }
                }

                _sv0Connected = ret0;
                _sv1Connected = ret1;
                _sv2Connected = ret2;
                _sv3Connected = ret3;
                _sv4Connected = ret4;
                _sv5Connected = ret5;

                // Each checkbox's enabled state is set to whether that servo answered, on the
                // view's thread.
                _burnView.SyncContext.Post(state => SetSv0Status(ret0), null);
                _burnView.SyncContext.Post(state => SetSv1Status(ret1), null);
                _burnView.SyncContext.Post(state => SetSv2Status(ret2), null);
                _burnView.SyncContext.Post(state => SetSv3Status(ret3), null);
                _burnView.SyncContext.Post(state => SetSv4Status(ret4), null);
                _burnView.SyncContext.Post(state => SetSv5Status(ret5), null);
            }
            catch (Exception ex)
            {
                // Exceptions are logged and swallowed, leaving the stored flags as they were
                // before the call.
                LogFile.Exception(ex);
            }
        }

        /// <summary>
        /// Prefixes the caller's text to the same troubleshooting checklist that TouchExistingSv
        /// uses and shows it as a warning box.
        /// </summary>
        private void ShowServoNetWarning(string showMsg)
        {
            string tipstr = showMsg + DTOTools.GTR("1.电控柜已完全启动;\n") +
                                DTOTools.GTR("2.PC与电控柜的接线;\n") +
                                DTOTools.GTR("3.PC的IP及网关设置符合要求;\n") +
                                DTOTools.GTR("4.PC的Ping命令是否已正常启用，若未正常启用，请手动勾选伺服;\n") +
                                DTOTools.GTR("5.以上4条确认无误后，可点击\"伺服连接探测\"进行伺服连接确认;\n") +
                                DTOTools.GTR("(若仍无法探测到伺服，请尝试直接重启电控柜，或对电控柜进行刷机或升级后，重启电控柜再次尝试)");
            DevMessageboxHelper.Show(tipstr, DTOTools.GTR("提示"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Besides flagging the closed form for the probing loops, this stops all burn workers.
        /// </summary>
        private void OnFormClosed(object sender, EventArgs e)
        {
            _burnManager.FormClosed = true;
            _burnManager.StopAllWorker();
        }

        /// <summary>
        /// These one-line setters are used as posted callbacks after probing, and directly when
        /// four-axis trimming unchecks servos.
        /// </summary>
        private void SetSv0Status(bool status)
        {
            _burnView.Sv0Enable = status;
        }

        private void SetSv1Status(bool status)
        {
            _burnView.Sv1Enable = status;
        }

        private void SetSv2Status(bool status)
        {
            _burnView.Sv2Enable = status;
        }

        private void SetSv3Status(bool status)
        {
            _burnView.Sv3Enable = status;
        }

        private void SetSv4Status(bool status)
        {
            _burnView.Sv4Enable = status;
        }

        private void SetSv5Status(bool status)
        {
            _burnView.Sv5Enable = status;
        }

        private IServoPageView _burnView;

        /// <summary>
        /// 向导内置工具，用于批量烧录芯片
        /// </summary>
        private ServoParallelBurnManager _burnManager;

        /// <summary>
        /// Reachability results of the last completed CheckServoNet, one per servo position;
        /// TouchExistingSv and OnCheckServoNet only test whether any is true.
        /// </summary>
        private bool _sv0Connected = false;

        private bool _sv1Connected = false;

        private bool _sv2Connected = false;

        private bool _sv3Connected = false;

        private bool _sv4Connected = false;

        private bool _sv5Connected = false;

        private string _rcIp = "192.168.23.25";

        private string _rtType = "Scara_A_Ino1";

        private string _cbType = "";

        private string _servoFilePath = "";

        /// <summary>
        /// Public and replaced by a new table after each successful parse, so references taken
        /// earlier go stale.
        /// </summary>
        public DataTable ChipsInfoDt;

        /// <summary>
        /// Set by CheckCabinetType; it decides whether CheckServoNet probes six servos or three.
        /// </summary>
        private bool _isJz = false;

    }
}
