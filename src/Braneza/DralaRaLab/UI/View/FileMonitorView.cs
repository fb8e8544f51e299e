/*
 * Runs the data-collection panel: it sends sampling settings to the active controller through a
 * presenter, switches the controller's sampling duty on or off, and starts or stops a shared file
 * monitor that caches files in a local folder. The constructor builds an MVVM context, resolves
 * the presenter, captures the UI synchronization context, subscribes to monitor and controller
 * events and sets input masks; the Disposed handler removes those subscriptions. Monitor and
 * controller events are posted through SyncContext so widget refreshes run on the UI thread. The
 * WidgetSrategy methods rebuild enabled states and editor values from the connection state and the
 * FileMonitor singleton, and ViewSampleConfig converts between the editors and an MSampleConfig.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using DevExpress.Utils.MVVM;
using DevExpress.XtraEditors;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using MelraLia;

namespace Braneza.DralaRaLab.UI.View
{
    public partial class FileMonitorView : DevExpress.XtraEditors.XtraUserControl, IFileMonitorView
    {
        /// <summary>
        /// Created in InitMvvmContext, then disposed and set to null in the Disposed handler, so
        /// Presenter can only be read before disposal.
        /// </summary>
        private MVVMContext _mvvmContext;
        /// <summary>
        /// Cached in DoDataBind; Load and the click handlers call the presenter through this field
        /// rather than through the Presenter property.
        /// </summary>
        private FileMonitorViewPresenter _presenter;

        /// <summary>
        /// Captured in DoDataBind from the constructing thread, so the view has to be built on a
        /// thread that has a synchronization context, or the handlers would call Post on null.
        /// </summary>
        public SynchronizationContext SyncContext { get; private set; }

        private const int MaxLineCount = 1000;
        private const int MinLineCount = 500;

        /// <summary>
        /// Counts clicks on the attachment label within the current ten-second window of
        /// labelControl_Decrypt_Click.
        /// </summary>
        private int clickCount = 0;

        /// <summary>
        /// Holds the last config written by the ViewSampleConfig getter or setter.
        /// </summary>
        private MSampleConfig _sampleConfig = null;
        private uint dataSampleMode;
        /// <summary>
        /// Start of the current click-counting window; set on the first click and on every reset.
        /// </summary>
        private DateTime clickStartTime;

        public FileMonitorView(DocumentInfo param)
        {
            InitializeComponent();

            // Order matters: the context must exist before DoDataBind resolves the presenter from
            // it, and DoAfterDisposed registers the handler that removes the subscriptions
            // DoDataBind adds.
            this.InitMvvmContext();
            this.DoDataBind();
            this.InitView(param);
            this.DoAfterDisposed();
        }

        /// <summary>
        /// Presenter
        /// </summary>
        public IPresenter<IView> Presenter
        {
            // Reads the view model from the MVVM context, whose type and constructor argument
            // (this view) InitMvvmContext sets.
            get { return _mvvmContext.GetViewModel<FileMonitorViewPresenter>(); }
        }

        /// <summary>
        /// disposed后动作
        /// </summary>
        public void DoAfterDisposed()
        {
            // Unsubscribes from the FileMonitor singleton and from the active controller so they
            // stop calling into a disposed control; an exception is logged and does not escape
            // Dispose.
            this.Disposed += ((sender, args) => {
                try
                {
                    _mvvmContext.Dispose();
                    _mvvmContext = null;
                    FileMonitor.Inst().ConnectStatusCloseSignal -= FileMonitorView_ConnectStatusClose;
                    ControllerManager.GetActiveController().ConnectedStatusChanged -= FileMonitorView_ConnectedStatusChanged;
                    FileMonitor.Inst().SwitchOnSignal -= FileMonitorView_SwitchOnSignal;
                }
                catch (Exception ex)
                {
                    Logger.LogException(ex);
                }
            });
        }

        /// <summary>
        /// 初始化Mvvm上下文
        /// </summary>
        public void InitMvvmContext()
        {
            _mvvmContext = new MVVMContext()
            {
                ViewModelConstructorParameter = this,
                ViewModelType = typeof(FileMonitorViewPresenter)
            };
        }

        /// <summary>
        /// 数据绑定接口实现
        /// </summary>
        public void DoDataBind()
        {
            _presenter = _mvvmContext.GetViewModel<FileMonitorViewPresenter>();
            // The three handlers subscribed below post their widget work back through this
            // context.
            SyncContext = SynchronizationContext.Current;
            
            FileMonitor.Inst().ConnectStatusCloseSignal += FileMonitorView_ConnectStatusClose;
            // A connection change either reloads the view through FileMonitorView_Load or, on a
            // virtual controller, disposes it.
            ControllerManager.GetActiveController().ConnectedStatusChanged += FileMonitorView_ConnectedStatusChanged;
            FileMonitor.Inst().SwitchOnSignal += FileMonitorView_SwitchOnSignal;
        }

        public void ViewShowRefresh(object @controller, uint refreshType)
        {
        }

        /// <summary>
        /// 界面初始化
        /// </summary>
        /// <param name="param"></param>
        private void InitView(DocumentInfo param)
        {
            // 反射生成View需要的属性，勿动
            this.Name = param.Name;
            this.Text = param.Text;
            //////如果界面需要增加控件通过代码生成，请加在下方
            simpleButton_Close.Enabled = false;
            // The cache path can only be changed through selectPathButton, whose handler fills
            // this editor.
            textEdit_FileRoute.ReadOnly = true;

            // 设置容许超时时长范围
            this.textEdit_Timeout.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            // The designer sets no mask on this editor; this one allows a single digit from 2 to
            // 7, so 8 or 10 cannot be typed.
            this.textEdit_Timeout.Properties.Mask.EditMask = @"[2-7]";

            // 机台名称 设置掩码
            this.textEdit_Info.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            // A letter followed by up to 31 letters, digits or underscores, so at most 32 ASCII
            // characters, each one UTF-8 byte when the ViewSampleConfig getter encodes the name.
            this.textEdit_Info.Properties.Mask.EditMask = @"[a-zA-Z][a-zA-Z0-9_]{0,31}";
            this.textEdit_Info.Properties.Mask.ShowPlaceHolders = false;

            // 设置采样频率可输入范围
            this.textEdit_Freq.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            // Allows 1 through 9, or 10.
            this.textEdit_Freq.Properties.Mask.EditMask = @"[1-9]|[1][0]";
            this.textEdit_Freq.Properties.Mask.ShowPlaceHolders = false;

            // 缓存容量可输入范围
            this.textEdit_FileCapa.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            // Allows 10 to 2200: 10–99, 100–999, 1000–1999, 2000–2199 or exactly 2200; a single
            // digit such as 5 does not match.
            this.textEdit_FileCapa.Properties.Mask.EditMask = @"[1-9][0-9]|[1-9][0-9][0-9]|[1][0-9][0-9][0-9]|[2][0-1][0-9][0-9]|[2][2][0][0]";
            this.textEdit_FileCapa.Properties.Mask.ShowPlaceHolders = false;

            // 设置休眠周期可输入范围
            this.textEdit_Dormacy.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            // Allows 1 to 2880: 1–999, 1000–1999, 2000–2799, 2800–2879 or exactly 2880.
            this.textEdit_Dormacy.Properties.Mask.EditMask = @"[1-9]|[1-9][0-9]|[1-9][0-9][0-9]|[1][0-9][0-9][0-9]|[2][0-7][0-9][0-9]|[2][8][0-7][0-9]|[2][8][8][0]";
            this.textEdit_Dormacy.Properties.Mask.ShowPlaceHolders = false;

            // 设置缓存文件A可输入范围
            this.textEdit_ACapa.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            // Allows 1 to 10, though the ViewSampleConfig getter sets ACapa to 5 without reading
            // this editor.
            this.textEdit_ACapa.Properties.Mask.EditMask = @"[1-9]|[1][0]";
            this.textEdit_ACapa.Properties.Mask.ShowPlaceHolders = false;

            // 设置缓冲文件B可输入范围
            this.textEdit_BCapa.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            // Allows 10 to 150: 10–99, 100–149 or exactly 150.
            this.textEdit_BCapa.Properties.Mask.EditMask = @"[1-9][0-9]|[1][0-4][0-9]|[1][5][0]";
            this.textEdit_BCapa.Properties.Mask.ShowPlaceHolders = false;

            // 帧提取
            this.textEdit_FrameExtract.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            // Single digit 1 to 9; listenButton_Click converts this text with Convert.ToUInt16.
            this.textEdit_FrameExtract.Properties.Mask.EditMask = @"[1-9]";

            // Hides the frequency group and the frame-extract and manual attachment controls;
            // labelControl_Decrypt_Click can show the last two again.
            labelControl5.Visible = false;
            textEdit_Freq.Visible = false;
            labelControl12.Visible = false;
            simpleButton_ManualDecrypt.Visible = false;
            labelControl_FrameExtract.Visible = false;
            textEdit_FrameExtract.Visible = false;

            var sampleConfig = new MSampleConfig();
            // Goes through the ViewSampleConfig setter, which fills the editors from the new
            // config's values and caches it in _sampleConfig.
            this.ViewSampleConfig = sampleConfig;
        }


        #region FileMonitorView Events
        private void FileMonitorView_Load(object sender, EventArgs e)
        {
            // The presenter does its load work first, then the connection buttons and monitor
            // widgets are refreshed; FileMonitorView_ConnectedStatusChanged calls this again after
            // a reconnect.
            this._presenter.OnViewLoad();
            WidgetSrategy_ETH();
            WidgetSrategy_Monitor();
        }

        private void FileMonitorView_ConnectStatusClose(object sender, EventArgs e)
        {
            /* 等待切换到UI线程执行 */
            SyncContext.Post(state => {
                WidgetSrategy_ETH();
                WidgetSrategy_Monitor();
            }, null);

        }

        private void FileMonitorView_ConnectedStatusChanged(object sender, EventArgs e)
        {
            /* 等待切换到UI线程执行 */
            SyncContext.Post(state => {
                // On a virtual controller the view disposes itself, which also runs the
                // unsubscription handler; otherwise it reloads only once the active controller
                // reports connected.
                if (RobotController.IsVritualController == true)
                {
                    this.Dispose();
                }
                else
                {
                    if (!ControllerManager.GetActiveController().IsConnected()) return;
                    this.FileMonitorView_Load(null, null);
                }
            }, null);
        }

        private void FileMonitorView_SwitchOnSignal(object sender, EventArgs e)
        {
            /* 等待切换到UI线程执行 */
            SyncContext.Post(state => {
                // Refreshes the monitor widgets and then reads the sampling config from the
                // controller into the editors.
                WidgetSrategy_Monitor();
                WidgetSrategy_SampleConfig();
            }, null);
        }

        #endregion


        #region widgets strategy
        private void WidgetSrategy_ETH()
        {
            // Exactly one of Connect and Close is enabled, matching the active controller's
            // connection state.
            if (!ControllerManager.GetActiveController().IsConnected())
            {
                simpleButton_Connect.Enabled = true;
                simpleButton_Close.Enabled = false;
            }
            else
            {
                simpleButton_Connect.Enabled = false;
                simpleButton_Close.Enabled = true;
            }
        }

        private void WidgetSrategy_Monitor()
        {
            // Reloads path, capacity and attachment settings from the FileMonitor singleton,
            // replacing any unsaved edits in those editors.
            textEdit_FileRoute.Text = FileMonitor.Inst().LocalDest;
            textEdit_FileRoute.ToolTip = FileMonitor.Inst().LocalDest;
            textEdit_FileCapa.Text = FileMonitor.Inst().CacheCapa.ToString();

            var listenSwitch = FileMonitor.Inst().FileMonitorFlag;
            listenButton.Text = listenSwitch == true ? DTOTools.GTR("停止监听") : DTOTools.GTR("数据监听");
            // While listening, saving the config, changing path or capacity, the attachment
            // checkbox and the whole sample-config panel are disabled in this view.
            simpleButton_SetDataSampleConfig.Enabled = !listenSwitch;
            selectPathButton.Enabled = !listenSwitch;
            textEdit_FileCapa.Enabled = !listenSwitch;

            // 数据检测 附件生成
            checkEdit_DecryptFile.Checked = FileMonitor.Inst().AttachFile;
            textEdit_FrameExtract.Text = FileMonitor.Inst().FrameExtract.ToString();
            checkEdit_DecryptFile.Enabled = !listenSwitch;

            panelControl_SampleConfig.Enabled = !listenSwitch;
        }

        private void WidgetSrategy_SampleConfig()
        {
            MSampleConfig sampleConfig = new MSampleConfig();
            // The editors are only refreshed when the read succeeds.
            int result = DataSerManage.Inst().MGet_SampleConfig(ref sampleConfig);
            if (result.CheckResult_NotOpSucceeded(DTOTools.GTR("查询数据采集配置")))
                return;

            this.ViewSampleConfig = sampleConfig;
        }

        #endregion


        #region public Properties
        public string Ip
        {
            get { return this.textEdit_IP.Text; }
            set { this.textEdit_IP.Text = value; }
        }
        public int Port
        {
            // Convert.ToInt32 throws FormatException on empty or non-numeric text, so the getter
            // needs a number in the editor.
            get { return Convert.ToInt32(this.textEdit_Port.Text); }
            set { this.textEdit_Port.Text = string.Format("{0}", value); }
        }
        public int Timeout
        {
            get { return Convert.ToInt32(this.textEdit_Timeout.Text); }
            set { this.textEdit_Timeout.Text = string.Format("{0}", value); }
        }

        /// <summary>
        /// The getter builds a new config from the editors on each read and caches it; SampleFreq
        /// and ACapa are set to 1 and 5 instead of being read from their editors.
        /// </summary>
        public MSampleConfig ViewSampleConfig
        {
            get {
                MSampleConfig sampleConfig = new MSampleConfig();

                // 先全部置零
                byte[] bytes = Enumerable.Repeat((byte)0, sampleConfig.MachineName.Length).ToArray();
                // Zeroing first leaves the unused tail of the name buffer at 0 after the shorter
                // name is copied, which the setter trims off again.
                Array.Copy(bytes, sampleConfig.MachineName, Math.Min(bytes.Length, sampleConfig.MachineName.Length));

                // 配置机台信息
                byte[] tmp = Encoding.UTF8.GetBytes(this.textEdit_Info.Text);
                // Copies at most MachineName.Length bytes, so a longer UTF-8 name is cut; a
                // 5-character name fills the first 5 bytes and the rest stay 0.
                Array.Copy(tmp, sampleConfig.MachineName, Math.Min(tmp.Length, sampleConfig.MachineName.Length));

                // 配置其他
                sampleConfig.SampleFreq = 1;
                // Convert.ToUInt32 and Convert.ToUInt16 throw on an empty editor; the masks only
                // limit which characters can be typed.
                sampleConfig.Dormacy = Convert.ToUInt32(this.textEdit_Dormacy.Text);
                sampleConfig.FollowProject = this.checkEdit_FollowProject.Checked == true ? (ushort)1 : (ushort)0;
                sampleConfig.ACapa = 5;
                sampleConfig.BCapa = Convert.ToUInt16(this.textEdit_BCapa.Text);

                _sampleConfig = sampleConfig;
                return sampleConfig;
            }
            // The setter decodes the name buffer without its zero padding and copies each field into
            // its editor, then keeps the same instance as the cached config.
            set {
                this.textEdit_Info.Text = Encoding.UTF8.GetString(value.MachineName).TrimEnd('\0');
                this.textEdit_Freq.Text = value.SampleFreq.ToString();
                this.textEdit_Dormacy.Text = value.Dormacy.ToString();
                // Any FollowProject value other than 1 leaves the box unchecked.
                this.checkEdit_FollowProject.Checked = value.FollowProject == 1 ? true : false;
                this.textEdit_ACapa.Text = value.ACapa.ToString();
                this.textEdit_BCapa.Text = value.BCapa.ToString();
                _sampleConfig = value;
            }
        }

        public uint DataSampleMode
        {
            get { return dataSampleMode;}
            set { dataSampleMode = value; }
        }
        #endregion


        #region widgets action
        private void simpleButton_Connect_Click(object sender, EventArgs e)
        {
            // On a non-zero result the handler returns without touching the widgets; on success
            // the config is fetched through the presenter before the buttons refresh.
            int result = _presenter.Connect();

            //这里不必处理checkResult 连接后续有连续动作
            if (result != 0) return;
            _presenter.GetDataSampleConfig(false, true);
            WidgetSrategy_ETH();
        }

        private void simpleButton_Close_Click(object sender, EventArgs e)
        {
            int result = _presenter.Disconnect();

            // Widgets are refreshed and the disconnect is logged with the IP editor's text only
            // when Disconnect returns 0.
            if (result != 0) return;
            WidgetSrategy_ETH();
            WidgetSrategy_Monitor();
            Logger.PrintMessage(DTOTools.GTR("数据采集客户端 断开：")+ Ip);
        }

        private void simpleButton_SampleDutyOn_Click(object sender, EventArgs e)
        {
            if (!OperateCheck())
                return;

            // Reads the current duty mode first: if the read fails, no write is attempted and the
            // failed read's result drives the message below; if the mode is already 1 it logs and
            // returns; otherwise it writes 1.
            uint runMode = 0xFF;
            //获取当前运行模式
            int result = DataSerManage.Inst().MGet_SampleDuty(ref runMode);
            if (result.CheckResult_NotOpSucceeded(DTOTools.GTR("查询数据采集常开模式")))
            {                
            }
            else
            {                
                if (runMode == 0x01)
                {
                    Logger.PrintMessage(DTOTools.GTR("已经处于数据采集模式"));
                    return;
                }

                result = DataSerManage.Inst().MSet_SampleDuty(0x01);                
            }

            // result holds either the failed read or the write's code, so one pair of messages
            // covers both paths.
            if (result != (int)BLL.Core.ErrorCode.NO_ERROR)
                Logger.PrintError(DTOTools.GTR("启动数据采集模式失败"));
            else
                Logger.PrintMessage(DTOTools.GTR("启动数据采集模式成功"));
        }

        private void simpleButton_SampleDutyOff_Click(object sender, EventArgs e)
        {
            if (!OperateCheck())
                return;

            // Mirrors the start handler with 0 as the target mode: a failed read skips the write,
            // mode 0 logs and returns, anything else writes 0.
            uint runMode = 0xFF;
            //获取当前运行模式
            int result = DataSerManage.Inst().MGet_SampleDuty(ref runMode);
            if (result.CheckResult_NotOpSucceeded(DTOTools.GTR("查询数据采集常开模式")))
            {
            }
            else
            {
                if (runMode == 0)
                {
                    Logger.PrintMessage(DTOTools.GTR("数据采集模式已关闭"));
                    return;
                }                    

                result = DataSerManage.Inst().MSet_SampleDuty(0x00);
            }

            if (result != (int)BLL.Core.ErrorCode.NO_ERROR)
                Logger.PrintError(DTOTools.GTR("关闭数据采集模式失败"));
            else
                Logger.PrintMessage(DTOTools.GTR("关闭数据采集模式成功"));
        }

        private void simpleButton_GetDataSampleConfig_Click(object sender, EventArgs e)
        {
            if (!OperateCheck())
                return;

            // Requires a connection, then has the presenter read the controller's config.
            _presenter.GetDataSampleConfig(true, true);
        }

        private void simpleButton_SetDataSampleConfig_Click(object sender, EventArgs e)
        {
            if (!OperateCheck())
                return;

            if (string.IsNullOrWhiteSpace(this.textEdit_Info.Text))
            {
                Logger.PrintWarning(DTOTools.GTR("机台名称不可设置为空"));
                return;
            }
                

            // Reached only when connected and the machine name is not blank.
            _presenter.SetDataSampleConfig(true, true);
        }

        private void selectPathButton_Click(object sender, EventArgs e)
        {
            // Only a string result updates the editor and its tooltip; any other result leaves the
            // current path.
            if (_presenter.OnSelectCachePath() is string file)
            {
                this.textEdit_FileRoute.Text = file;
                this.textEdit_FileRoute.ToolTip = file;
            }
        }

        private void listenButton_Click(object sender, EventArgs e)
        {
            // Turning listening off needs no connection or validation: the flag is cleared and the
            // handler returns.
            bool reverseSwitch = !FileMonitor.Inst().FileMonitorFlag;
            if (!reverseSwitch)
            {
                FileMonitor.Inst().FileMonitorFlag = reverseSwitch;
                return;
            }

            if (!OperateCheck())
                return;

            // Every check below returns before the flag is set, so a failure at any step leaves
            // listening off.
            if (!Directory.Exists(this.textEdit_FileRoute.Text))
            {
                Logger.PrintError(DTOTools.GTR("设置文件路径失败"));
                return;
            }

            // The address reported by the active controller is handed to the monitor before
            // listening starts. Listening does not start unless the call succeeds with a string.
            object ip = null;
            int result = Command.GetData(ControllerManager.GetActiveController().PathCode, 16u, ref ip, null);
            if (result.CheckResult_NotOpSucceeded(DTOTools.GTR("查询控制器地址")) || !(ip is string ftpIp))
                return;
            FileMonitor.Inst().SetFtpIP(ftpIp);

            FileMonitor.Inst().LocalDest = this.textEdit_FileRoute.Text;
            // The mask already limits the text to 10–2200, which fits a ushort; TryParse still
            // rejects an empty editor.
            if (!ushort.TryParse(this.textEdit_FileCapa.Text, out ushort cacheCapa))
            {
                Logger.PrintError(DTOTools.GTR("设置缓存容量失败"));
                return;
            }
            FileMonitor.Inst().CacheCapa = cacheCapa;
            FileMonitor.Inst().AttachFile = this.checkEdit_DecryptFile.Checked;
            // Convert.ToUInt16 throws if the frame-extract editor is empty.
            FileMonitor.Inst().FrameExtract = Convert.ToUInt16(this.textEdit_FrameExtract.Text);

            // Setting the flag last puts the address, path, capacity and attachment settings in
            // place before listening turns on.
            FileMonitor.Inst().FileMonitorFlag = reverseSwitch;                
        }

        private bool OperateCheck()
        {
            // Shows a message box and returns false when the active controller is not connected;
            // callers stop on false.
            if (ControllerManager.GetActiveController().IsConnected() == false)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(DTOTools.GTR("未建立连接，不能进行该操作"));
                return false;
            }
            return true;
        }

        private void simpleButton_ManualDecrypt_Click(object sender, EventArgs e)
        {
            // FrameExtract is set to 1 for the manual run and put back to its previous value on
            // both the cancel and the completion path.
            ushort currentFE = FileMonitor.Inst().FrameExtract;
            FileMonitor.Inst().FrameExtract = 1;

            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Multiselect = true;
            if (openFileDialog.ShowDialog() != DialogResult.OK)
            {
                FileMonitor.Inst().FrameExtract = currentFE;
                return;
            }

            // Each selected file is passed to DecryptDataFile in the order the dialog returns
            // them.
            foreach (var @file in openFileDialog.FileNames)
            {
                FileMonitor.Inst().DecryptDataFile(@file);
            }

            Logger.PrintMessage(DTOTools.GTR("生成数据附件"));

            FileMonitor.Inst().FrameExtract = currentFE;
        }

        private void labelControl_Decrypt_Click(object sender, EventArgs e)
        {
            #region click to hide feature
            // The first click opens a window. A click more than 10 seconds after the window start
            // resets the count to 0 and falls through to hiding the controls.
            if (clickCount == 0)
                clickStartTime = DateTime.Now;

            if (DateTime.Now.Ticks > clickStartTime.AddSeconds(10).Ticks)
            {   // 超过10秒重新统计
                clickCount = 0;
                clickStartTime = DateTime.Now;
            }
            else
            {
                // The first click in a window makes the count 1, so the ninth click and every
                // later one in the window can show the controls, but only while the cache capacity
                // editor holds exactly the text compared below; any other click hides them.
                ++clickCount;
                if (clickCount >= (10 - 1))
                {
                    if (this.textEdit_FileCapa.Text == "312")
                    {
                        this.simpleButton_ManualDecrypt.Visible = true;

                        this.labelControl_FrameExtract.Visible = true;
                        this.textEdit_FrameExtract.Visible = true;

                        Logger.PrintMessage("Bingo.");
                        return;
                    }
                }
            }

            this.simpleButton_ManualDecrypt.Visible = false;
            this.labelControl_FrameExtract.Visible = false;
            this.textEdit_FrameExtract.Visible = false;
            #endregion
        }

        private void simpleButton1_Click(object sender, EventArgs e)
        {
            // Opens a multi-select dialog and passes each chosen file to DecryptAndExtract;
            // nothing happens on cancel.
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Multiselect = true;
            if (openFileDialog.ShowDialog() != DialogResult.OK)
                return;

            foreach (var @file in openFileDialog.FileNames)
            {
                FileMonitor.Inst().DecryptAndExtract(@file);
            }
        }

        private void simpleButton2_Click(object sender, EventArgs e)
        {
            // Takes 1 to 2000 JSON files, sorts them by last write time, oldest first, and passes
            // the ordered list to the monitor's test entry point.
            var files = this.ThoseFiles(true, "JSON Files (*.json)|*.json");
            if (files == null) return;

            const int boundedMin = 1;
            const int boundedMax = 2000;
            if (files.Count < boundedMin || files.Count > boundedMax)
                XtraMessageBox.Show(string.Format(DTOTools.GTR("检测集数量限制[{0}, {1}], 请重新选择"), boundedMin, boundedMax));
            else
            {
                // Each file's last write time is read once and paired with its name, so the sort
                // uses those values and the list keeps only the names.
                var files2 = files.Select(fileName => new { FileName = fileName, LastWriteTime = System.IO.File.GetLastWriteTime(fileName) })
                              .OrderBy(file => file.LastWriteTime)
                              .Select(file => file.FileName)
                              .ToList();

                FileMonitor.Inst().FileMonitor_SignalReducerDataReadyChanged_Test(files2, null);
            }
        }

        private List<string> ThoseFiles(bool multiSelect, string filter)
        {
            // Returns null on cancel, otherwise the chosen paths as a list.
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Multiselect = multiSelect;
            openFileDialog.Filter = filter;
            if (openFileDialog.ShowDialog() != DialogResult.OK)
                return null;
            else
                return openFileDialog.FileNames.ToList();
        }
        #endregion

    }
}
