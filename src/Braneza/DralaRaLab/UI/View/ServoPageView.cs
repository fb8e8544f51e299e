/*
 * Runs a wizard page where the user ticks up to six servo drives, each with an editable network
 * address, and asks a presenter to start or stop an update on them, check the drive connections,
 * or show chip information. Button clicks and page activation go to ServoPagePresenter, which
 * works through this view's members: it reads tick states and addresses, reports progress, appends
 * log lines, asks for the cabinet type and signals completion. The ticked addresses are joined
 * into one semicolon-separated string, in fixed drive order 0 to 5. The order of construction
 * matters: the controls exist before the presenter is created, and the activation handler is
 * attached before the page can be activated. The synchronization context of the creating thread is
 * captured once and exposed to callers.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Mask;
using Braneza.DralaRaLab.BLL.Update;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.UI.Presenter;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using SyvaTia.Business;

namespace Braneza.DralaRaLab.UI.View
{
    /// <summary>
    /// 伺服页面视图类，负责伺服模块的烧录操作和界面展示。
    /// 实现了向导页面接口和伺服页面视图接口。
    /// </summary>
    public class ServoPageView : BaseWizardPage, IServoPageView, IWizardPage
    {
        /// <summary>
        /// 伺服页面的呈现器，处理视图逻辑和业务逻辑之间的交互。
        /// </summary>
        private ServoPagePresenter _presenter;

        /// <summary>
        /// 当前操作节点。
        /// </summary>
        private WizardNode _curNode = WizardNode.Null;

        /// <summary>
        /// 前一个操作节点。
        /// </summary>
        private WizardNode _prevNode = WizardNode.Null;

        /// <summary>
        /// 下一个操作节点。
        /// </summary>
        private WizardNode _nextNode = WizardNode.Null;

        /// <summary>
        /// 标记页面是否已完成操作。
        /// </summary>
        private bool _isCompleted = false;

        /// <summary>
        /// 激活页面事件处理器。
        /// </summary>
        private event EventHandler PageActivated = null;

        /// <summary>
        /// 初始化伺服页面视图类的新实例。
        /// </summary>
        /// <param name="node">当前操作节点。</param>
        public ServoPageView(WizardNode node)
        {
            // The controls must exist before the presenter is built from this view.
            InitializeComponent();
            _presenter = new ServoPagePresenter(this);
            // Subscribed before any activation, so the first OnActivated already reaches the
            // presenter.
            PageActivated += _presenter.OnPageActivated;
            // The node is fixed for the page's lifetime. Only PrevNode and NextNode can be changed
            // afterwards.
            _curNode = node;
            // Captured at construction, so it is the context of the thread that created the page.
            // It is null if that thread had no context installed.
            SyncContext = SynchronizationContext.Current;
            // Only the start button is shown at first.
            BurnStop_button.Visible = false;
        }

        /// <summary>
        /// Assigned only in the constructor. The private setter keeps other code from replacing it.
        /// </summary>
        public SynchronizationContext SyncContext { get; private set; }

        /// <summary>
        /// 启动页面操作
        /// </summary>
        public void Start()
        {
            // Same action as the start button: begins the update for the currently ticked
            // addresses.
            _presenter.OnBurnStart(GetIp());
        }

        /// <summary>
        /// Set from outside the page; the page itself never changes it.
        /// </summary>
        public bool IsComplete
        {
            get => _isCompleted;
            set => _isCompleted = value;
        }
        /// <summary>
        /// This page always lets the wizard go back to the previous step.
        /// </summary>
        public bool CanReturn => true;
        public WizardNode Node => _curNode;
        public WizardNode PrevNode
        {
            get => _prevNode;
            set => _prevNode = value;
        }
        public WizardNode NextNode
        {
            get => _nextNode;
            set => _nextNode = value;
        }
        /// <summary>
        /// False while the page is not attached to a wizard manager. PageCompleted uses the manager
        /// without checking for null.
        /// </summary>
        public bool ManagerExist => WizardManager != null;

        /// <summary>
        /// Resets the progress bar before notifying the presenter, so a revisited page does not
        /// show the last run's value. The event is raised with a null sender and null arguments.
        /// </summary>
        public override void OnActivated()
        {
            // Runs on every activation, not only the first, so each visit starts from an empty
            // progress bar.
            ClearBurnProgress();
            PageActivated?.Invoke(null, null);
        }

        /// <summary>
        /// Each SvNEnable property reads and writes the tick box directly. Setting one changes what
        /// GetIp collects on the next start.
        /// </summary>
        public bool Sv0Enable
        {
            get => _targetIp0_checkBox.Checked;
            set => _targetIp0_checkBox.Checked = value;
        }
        public bool Sv1Enable
        {
            get => _targetIp1_checkBox.Checked;
            set => _targetIp1_checkBox.Checked = value;
        }
        public bool Sv2Enable
        {
            get => _targetIp2_checkBox.Checked;
            set => _targetIp2_checkBox.Checked = value;
        }
        public bool Sv3Enable
        {
            get => _targetIp3_checkBox.Checked;
            set => _targetIp3_checkBox.Checked = value;
        }
        public bool Sv4Enable
        {
            get => _targetIp4_checkBox.Checked;
            set => _targetIp4_checkBox.Checked = value;
        }
        public bool Sv5Enable
        {
            get => _targetIp5_checkBox.Checked;
            set => _targetIp5_checkBox.Checked = value;
        }
        /// <summary>
        /// These return the raw editor text. The mask limits what can be typed but allows blank
        /// input, so a ticked drive can still supply an empty address.
        /// </summary>
        public string Sv0Ip => _targetIp0_textEdit.Text;
        public string Sv1Ip => _targetIp1_textEdit.Text;
        public string Sv2Ip => _targetIp2_textEdit.Text;
        public string Sv3Ip => _targetIp3_textEdit.Text;
        public string Sv4Ip => _targetIp4_textEdit.Text;
        public string Sv5Ip => _targetIp5_textEdit.Text;

        /// <summary>
        /// Only drives 3 to 5 expose their tick box's enabled state. Drives 0 to 2 stay enabled as
        /// far as this page is concerned.
        /// </summary>
        public bool CheckBox3Enable
        {
            get => _targetIp3_checkBox.Enabled;
            set => _targetIp3_checkBox.Enabled = value;
        }
        public bool CheckBox4Enable
        {
            get => _targetIp4_checkBox.Enabled;
            set => _targetIp4_checkBox.Enabled = value;
        }

        public bool CheckBox5Enable
        {
            get => _targetIp5_checkBox.Enabled;
            set => _targetIp5_checkBox.Enabled = value;
        }
        /// <summary>
        /// Example: with drives 1 and 4 ticked the result is "text1;text4". With nothing ticked it
        /// is an empty string. If drive 0 is ticked but blank and drive 1 is ticked, the result is
        /// ";text1", because a blank entry still counts as added.
        /// </summary>
        private string GetIp()
        {
            var ipList = "";
            // True until the first address is appended. From then on, every later address is
            // preceded by a separator.
            var isNotHasIp = true;
            // Drive 0 is checked first, so it is never preceded by a separator.
            if(_targetIp0_checkBox.Checked)
            {
                ipList += _targetIp0_textEdit.Text;
                isNotHasIp = false;
            }
            if (_targetIp1_checkBox.Checked)
            {
                if(!isNotHasIp)
                {
                    ipList += ";";
                }
                ipList += _targetIp1_textEdit.Text;
                isNotHasIp = false;
            }
            if (_targetIp2_checkBox.Checked)
            {
                if (!isNotHasIp)
                {
                    ipList += ";";
                }
                ipList += _targetIp2_textEdit.Text;
                isNotHasIp = false;
            }
            if (_targetIp3_checkBox.Checked)
            {
                if (!isNotHasIp)
                {
                    ipList += ";";
                }
                ipList += _targetIp3_textEdit.Text;
                isNotHasIp = false;
            }
            if (_targetIp4_checkBox.Checked)
            {
                if (!isNotHasIp)
                {
                    ipList += ";";
                }
                ipList += _targetIp4_textEdit.Text;
                isNotHasIp = false;
            }
            if (_targetIp5_checkBox.Checked)
            {
                if (!isNotHasIp)
                {
                    ipList += ";";
                }
                ipList += _targetIp5_textEdit.Text;
                isNotHasIp = false;
            }
            // There is never a trailing separator, because separators only come before an entry.
            return ipList;
        }

        /// <summary>
        /// The value is passed to the progress bar as given. This method does not scale or clamp
        /// it.
        /// </summary>
        public void SetBurnProgress(int process)
        {
            progressBar1.EditValue = process;
        }

        /// <summary>
        /// 清除烧录进度。
        /// </summary>
        public void ClearBurnProgress()
        {
            // Zero is the reset value used by OnActivated.
            progressBar1.EditValue = 0;
        }

        /// <summary>
        /// Appends a message and scrolls the list to it.
        /// </summary>
        public void PrintLog(string strMsg)
        {
            // ListBox is a WinForms control, so this must run on the UI thread. Callers on other
            // threads need to marshal first, for example through SyncContext.
            _logListBox.Items.Add(strMsg);
            // Selecting the last item brings it into view. Clearing the selection right after
            // leaves no row highlighted.
            _logListBox.SelectedIndex = _logListBox.Items.Count - 1;
            _logListBox.SelectedIndex = -1;
        }

        /// <summary>
        /// 页面操作完成处理。
        /// </summary>
        public void PageCompleted()
        {
            // Hands control back to the wizard manager. Callers should check ManagerExist before
            // calling this.
            WizardManager.PageCompleted();
        }

        /// <summary>
        /// 从控制柜获取控制柜类型，同时记录控制器IP和机器人型号
        /// </summary>
        /// <returns>控制柜类型字符串，若取消则返回空字符串。</returns>
        public string GetCabType()
        {
            // The dialog is modal, and it is disposed when the using block ends, after its values
            // have been read.
            using (var frm = new GetRobotTypeFromRcForm())
            {
                frm.ShowDialog();
                // On success, the controller address and robot type are stored on the presenter
                // before the cabinet type is returned. Cancelling leaves both presenter values
                // unchanged.
                if (frm.Result)
                {
                    _presenter.RcIp = frm.RcIp;
                    _presenter.RtType = frm.RobotType;
                    return frm.CabType;
                }
                else
                {
                    return string.Empty;
                }
            }
        }

        private void BurnStart_button_Click(object sender, EventArgs e)
        {
            // Takes the same path as Start. The address string is rebuilt from the current
            // controls on every click.
            _presenter.OnBurnStart(GetIp());
        }

        private void BurnStop_button_Click(object sender, EventArgs e)
        {
            // Only notifies the presenter. This handler changes no controls itself.
            _presenter.OnBurnStop();
        }

        /// <summary>
        /// Shows the chip selection view of the presenter's chip table in a modal window sized to
        /// fit it.
        /// </summary>
        private void ChipSelectBtn_Click(object sender, EventArgs e)
        {
            // A new view is built from the presenter's current chip table on every click.
            var form = new ServoChipSelectView(_presenter.ChipsInfoDt);
            // Extra width and height allow for the window border and title bar around the hosted
            // view.
            int formWidth = form.Width + 15; // 宽度
            int formHeight = form.Height + 40; // 高度
            // The title and name go through UITools.GTR, like every visible text on this page.
            XtraForm frm = new XtraForm
            {
                Size = new Size(formWidth, formHeight),
                Text = UITools.GTR("请勾选每个伺服中要烧录的芯片"),
                Name = UITools.GTR("勾选芯片"),
                StartPosition = FormStartPosition.CenterScreen
            };

            try
            {
                // If adding the view throws, the exception is logged and the window is released
                // without being shown.
                frm.Controls.Add(form);
            }
            catch (Exception ex)
            {
                Braneza.DralaRaLab.BLL.Log.Logger.LogException(ex);
                frm.Dispose();
                frm.Close();
                frm = null;
                return;
            }

            // Fill docking makes the view follow the window size worked out above.
            form.Dock = DockStyle.Fill; // 使视图填满 XtraForm
            form.Margin = new Padding(0, 0, 0, 0); // 移除可能影响显示的边距

            // Blocks until the user closes the window; the window is disposed afterwards.
            frm.ShowDialog();
            frm.Dispose();
            frm.Close();
            frm = null;
        }

        private void CheckServoNetBtn_Click(object sender, EventArgs e)
        {
            // Probing the drives' network connections is left entirely to the presenter.
            _presenter.OnCheckServoNet();
        }

        /// <summary>
        /// 释放所有使用中的资源。
        /// </summary>
        /// <param name="disposing">是否释放托管资源。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Base disposal still runs whether or not components is set. This disposes the child
            // controls held in Controls.
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// Builds a table with 9 columns and 12 rows. Addresses 0 to 2 and their tick boxes sit in
        /// columns 1 and 2, addresses 3 to 5 in columns 3 and 4, and the four buttons in columns 6
        /// and 7. The progress bar and the log list span 8 columns below them. Only drives 0 and 1
        /// start ticked. Each address editor uses a regular-expression mask for four dot-separated
        /// numbers from 0 to 255 and allows blank input.
        /// </summary>
        private void InitializeComponent()
        {
            this.inoTableLayoutPanel1 = new InoTableLayoutPanel();
            this.BurnStop_button = new InoSimpleButton();
            this.progressBar1 = new DevExpress.XtraEditors.ProgressBarControl();
            this.ChipSelectBtn = new InoSimpleButton();
            this.BurnStart_button = new InoSimpleButton();
            this.CheckServoNetBtn = new InoSimpleButton();
            this.inoLabelControl5 = new InoLabelControl();
            this._targetIp1_checkBox = new InoCheckEdit();
            this.inoLabelControl3 = new InoLabelControl();
            this.inoLabelControl4 = new InoLabelControl();
            this._targetIp0_checkBox = new InoCheckEdit();
            this.inoLabelControl2 = new InoLabelControl();
            this.inoLabelControl1 = new InoLabelControl();
            this._targetIp0_textEdit = new InoTextEdit();
            this._targetIp2_checkBox = new InoCheckEdit();
            this._targetIp3_checkBox = new InoCheckEdit();
            this._targetIp2_textEdit = new InoTextEdit();
            this._targetIp1_textEdit = new InoTextEdit();
            this._targetIp4_checkBox = new InoCheckEdit();
            this._targetIp5_checkBox = new InoCheckEdit();
            this._targetIp3_textEdit = new InoTextEdit();
            this._targetIp4_textEdit = new InoTextEdit();
            this._targetIp5_textEdit = new InoTextEdit();
            this._logListBox = new System.Windows.Forms.ListBox();
            this.inoTableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.progressBar1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._targetIp1_checkBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._targetIp0_checkBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._targetIp0_textEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._targetIp2_checkBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._targetIp3_checkBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._targetIp2_textEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._targetIp1_textEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._targetIp4_checkBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._targetIp5_checkBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._targetIp3_textEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._targetIp4_textEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._targetIp5_textEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // inoTableLayoutPanel1
            // 
            this.inoTableLayoutPanel1.AutoSize = true;
            this.inoTableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inoTableLayoutPanel1.ColumnCount = 9;
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.Controls.Add(this.BurnStop_button, 7, 4);
            this.inoTableLayoutPanel1.Controls.Add(this.progressBar1, 1, 7);
            this.inoTableLayoutPanel1.Controls.Add(this.ChipSelectBtn, 7, 3);
            this.inoTableLayoutPanel1.Controls.Add(this.BurnStart_button, 6, 4);
            this.inoTableLayoutPanel1.Controls.Add(this.CheckServoNetBtn, 6, 3);
            this.inoTableLayoutPanel1.Controls.Add(this.inoLabelControl5, 1, 10);
            this.inoTableLayoutPanel1.Controls.Add(this._targetIp1_checkBox, 2, 4);
            this.inoTableLayoutPanel1.Controls.Add(this.inoLabelControl3, 0, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.inoLabelControl4, 1, 8);
            this.inoTableLayoutPanel1.Controls.Add(this._targetIp0_checkBox, 2, 3);
            this.inoTableLayoutPanel1.Controls.Add(this.inoLabelControl2, 1, 6);
            this.inoTableLayoutPanel1.Controls.Add(this.inoLabelControl1, 1, 2);
            this.inoTableLayoutPanel1.Controls.Add(this._targetIp0_textEdit, 1, 3);
            this.inoTableLayoutPanel1.Controls.Add(this._targetIp2_checkBox, 2, 5);
            this.inoTableLayoutPanel1.Controls.Add(this._targetIp3_checkBox, 4, 3);
            this.inoTableLayoutPanel1.Controls.Add(this._targetIp2_textEdit, 1, 5);
            this.inoTableLayoutPanel1.Controls.Add(this._targetIp1_textEdit, 1, 4);
            this.inoTableLayoutPanel1.Controls.Add(this._targetIp4_checkBox, 4, 4);
            this.inoTableLayoutPanel1.Controls.Add(this._targetIp5_checkBox, 4, 5);
            this.inoTableLayoutPanel1.Controls.Add(this._targetIp3_textEdit, 3, 3);
            this.inoTableLayoutPanel1.Controls.Add(this._targetIp4_textEdit, 3, 4);
            this.inoTableLayoutPanel1.Controls.Add(this._targetIp5_textEdit, 3, 5);
            this.inoTableLayoutPanel1.Controls.Add(this._logListBox, 1, 9);
            this.inoTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel1.Location = new System.Drawing.Point(5, 5);
            this.inoTableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel1.Name = "inoTableLayoutPanel1";
            this.inoTableLayoutPanel1.RowCount = 12;
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.Size = new System.Drawing.Size(757, 393);
            this.inoTableLayoutPanel1.TabIndex = 1;
            // 
            // BurnStop_button
            // 
            this.BurnStop_button.Appearance.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.BurnStop_button.Appearance.Options.UseFont = true;
            this.BurnStop_button.AutoSize = true;
            this.BurnStop_button.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BurnStop_button.Location = new System.Drawing.Point(518, 132);
            this.BurnStop_button.Margin = new System.Windows.Forms.Padding(5);
            this.BurnStop_button.MinimumSize = new System.Drawing.Size(80, 25);
            this.BurnStop_button.Name = "BurnStop_button";
            this.BurnStop_button.Size = new System.Drawing.Size(103, 26);
            this.BurnStop_button.TabIndex = 1;
            this.BurnStop_button.Text = UITools.GTR("停止");
            this.BurnStop_button.Click += new System.EventHandler(this.BurnStop_button_Click);
            // 
            // progressBar1
            // 
            this.inoTableLayoutPanel1.SetColumnSpan(this.progressBar1, 8);
            this.progressBar1.Location = new System.Drawing.Point(23, 220);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Properties.ShowTitle = true;
            this.progressBar1.Properties.TextOrientation = DevExpress.Utils.Drawing.TextOrientation.Horizontal;
            this.progressBar1.Size = new System.Drawing.Size(731, 14);
            this.progressBar1.TabIndex = 13;
            // 
            // ChipSelectBtn
            // 
            this.ChipSelectBtn.Appearance.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.ChipSelectBtn.Appearance.Options.UseFont = true;
            this.ChipSelectBtn.AutoSize = true;
            this.ChipSelectBtn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ChipSelectBtn.Location = new System.Drawing.Point(518, 96);
            this.ChipSelectBtn.Margin = new System.Windows.Forms.Padding(5);
            this.ChipSelectBtn.MinimumSize = new System.Drawing.Size(86, 25);
            this.ChipSelectBtn.Name = "ChipSelectBtn";
            this.ChipSelectBtn.Size = new System.Drawing.Size(103, 26);
            this.ChipSelectBtn.TabIndex = 2;
            this.ChipSelectBtn.Text = UITools.GTR("芯片软件信息");
            this.ChipSelectBtn.Click += new System.EventHandler(this.ChipSelectBtn_Click);
            // 
            // BurnStart_button
            // 
            this.BurnStart_button.Appearance.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.BurnStart_button.Appearance.Options.UseFont = true;
            this.BurnStart_button.AutoSize = true;
            this.BurnStart_button.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BurnStart_button.Location = new System.Drawing.Point(405, 132);
            this.BurnStart_button.Margin = new System.Windows.Forms.Padding(5);
            this.BurnStart_button.MinimumSize = new System.Drawing.Size(80, 25);
            this.BurnStart_button.Name = "BurnStart_button";
            this.BurnStart_button.Size = new System.Drawing.Size(103, 26);
            this.BurnStart_button.TabIndex = 0;
            this.BurnStart_button.Text = UITools.GTR("启动");
            this.BurnStart_button.Click += new System.EventHandler(this.BurnStart_button_Click);
            // 
            // CheckServoNetBtn
            // 
            this.CheckServoNetBtn.Appearance.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.CheckServoNetBtn.Appearance.Options.UseFont = true;
            this.CheckServoNetBtn.AutoSize = true;
            this.CheckServoNetBtn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CheckServoNetBtn.Location = new System.Drawing.Point(405, 96);
            this.CheckServoNetBtn.Margin = new System.Windows.Forms.Padding(5);
            this.CheckServoNetBtn.MinimumSize = new System.Drawing.Size(86, 25);
            this.CheckServoNetBtn.Name = "CheckServoNetBtn";
            this.CheckServoNetBtn.Size = new System.Drawing.Size(103, 26);
            this.CheckServoNetBtn.TabIndex = 2;
            this.CheckServoNetBtn.Text = UITools.GTR("伺服连接探测");
            this.CheckServoNetBtn.Click += new System.EventHandler(this.CheckServoNetBtn_Click);
            // 
            // inoLabelControl5
            // 
            this.inoLabelControl5.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.inoTableLayoutPanel1.SetColumnSpan(this.inoLabelControl5, 6);
            this.inoLabelControl5.Location = new System.Drawing.Point(25, 374);
            this.inoLabelControl5.Margin = new System.Windows.Forms.Padding(5);
            this.inoLabelControl5.Name = "inoLabelControl5";
            this.inoLabelControl5.Size = new System.Drawing.Size(192, 14);
            this.inoLabelControl5.TabIndex = 20;
            this.inoLabelControl5.Text = UITools.GTR("完成机器人伺服的更新以进入下一步");
            // 
            // _targetIp1_checkBox
            // 
            this._targetIp1_checkBox.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this._targetIp1_checkBox.EditValue = true;
            this._targetIp1_checkBox.Location = new System.Drawing.Point(169, 135);
            this._targetIp1_checkBox.Margin = new System.Windows.Forms.Padding(5);
            this._targetIp1_checkBox.Name = "_targetIp1_checkBox";
            this._targetIp1_checkBox.Properties.Caption = UITools.GTR("");
            this._targetIp1_checkBox.Size = new System.Drawing.Size(27, 19);
            this._targetIp1_checkBox.TabIndex = 22;
            // 
            // inoLabelControl3
            // 
            this.inoLabelControl3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.inoLabelControl3.Appearance.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Bold);
            this.inoLabelControl3.Appearance.Options.UseFont = true;
            this.inoTableLayoutPanel1.SetColumnSpan(this.inoLabelControl3, 6);
            this.inoLabelControl3.Location = new System.Drawing.Point(5, 5);
            this.inoLabelControl3.Margin = new System.Windows.Forms.Padding(5);
            this.inoLabelControl3.Name = "inoLabelControl3";
            this.inoLabelControl3.Size = new System.Drawing.Size(115, 27);
            this.inoLabelControl3.TabIndex = 16;
            this.inoLabelControl3.Text = UITools.GTR("伺服模块：");
            // 
            // inoLabelControl4
            // 
            this.inoLabelControl4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.inoTableLayoutPanel1.SetColumnSpan(this.inoLabelControl4, 6);
            this.inoLabelControl4.Location = new System.Drawing.Point(25, 242);
            this.inoLabelControl4.Margin = new System.Windows.Forms.Padding(5);
            this.inoLabelControl4.Name = "inoLabelControl4";
            this.inoLabelControl4.Size = new System.Drawing.Size(24, 14);
            this.inoLabelControl4.TabIndex = 19;
            this.inoLabelControl4.Text = UITools.GTR("消息");
            // 
            // _targetIp0_checkBox
            // 
            this._targetIp0_checkBox.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this._targetIp0_checkBox.EditValue = true;
            this._targetIp0_checkBox.Location = new System.Drawing.Point(169, 99);
            this._targetIp0_checkBox.Margin = new System.Windows.Forms.Padding(5);
            this._targetIp0_checkBox.Name = "_targetIp0_checkBox";
            this._targetIp0_checkBox.Properties.Caption = UITools.GTR("");
            this._targetIp0_checkBox.Size = new System.Drawing.Size(27, 19);
            this._targetIp0_checkBox.TabIndex = 21;
            // 
            // inoLabelControl2
            // 
            this.inoLabelControl2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.inoTableLayoutPanel1.SetColumnSpan(this.inoLabelControl2, 6);
            this.inoLabelControl2.Location = new System.Drawing.Point(25, 198);
            this.inoLabelControl2.Margin = new System.Windows.Forms.Padding(5);
            this.inoLabelControl2.Name = "inoLabelControl2";
            this.inoLabelControl2.Size = new System.Drawing.Size(48, 14);
            this.inoLabelControl2.TabIndex = 18;
            this.inoLabelControl2.Text = UITools.GTR("烧录进度");
            // 
            // inoLabelControl1
            // 
            this.inoLabelControl1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.inoTableLayoutPanel1.SetColumnSpan(this.inoLabelControl1, 6);
            this.inoLabelControl1.Location = new System.Drawing.Point(25, 72);
            this.inoLabelControl1.Margin = new System.Windows.Forms.Padding(5);
            this.inoLabelControl1.Name = "inoLabelControl1";
            this.inoLabelControl1.Size = new System.Drawing.Size(35, 14);
            this.inoLabelControl1.TabIndex = 17;
            this.inoLabelControl1.Text = UITools.GTR("IP地址");
            // 
            // _targetIp0_textEdit
            // 
            this._targetIp0_textEdit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this._targetIp0_textEdit.EditValue = "192.168.60.66";
            this._targetIp0_textEdit.Location = new System.Drawing.Point(25, 99);
            this._targetIp0_textEdit.Margin = new System.Windows.Forms.Padding(5);
            this._targetIp0_textEdit.MinimumSize = new System.Drawing.Size(70, 20);
            this._targetIp0_textEdit.Name = "_targetIp0_textEdit";
            this._targetIp0_textEdit.Properties.Appearance.Options.UseTextOptions = true;
            this._targetIp0_textEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this._targetIp0_textEdit.Properties.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this._targetIp0_textEdit.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.RegExpMaskManager));
            this._targetIp0_textEdit.Properties.MaskSettings.Set("allowBlankInput", true);
            this._targetIp0_textEdit.Properties.MaskSettings.Set("mask", "(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)");
            this._targetIp0_textEdit.Properties.MaskSettings.Set("showPlaceholders", false);
            this._targetIp0_textEdit.Size = new System.Drawing.Size(134, 20);
            this._targetIp0_textEdit.TabIndex = 5;
            // 
            // _targetIp2_checkBox
            // 
            this._targetIp2_checkBox.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this._targetIp2_checkBox.Location = new System.Drawing.Point(169, 168);
            this._targetIp2_checkBox.Margin = new System.Windows.Forms.Padding(5);
            this._targetIp2_checkBox.Name = "_targetIp2_checkBox";
            this._targetIp2_checkBox.Properties.Caption = UITools.GTR("");
            this._targetIp2_checkBox.Size = new System.Drawing.Size(27, 19);
            this._targetIp2_checkBox.TabIndex = 23;
            // 
            // _targetIp3_checkBox
            // 
            this._targetIp3_checkBox.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this._targetIp3_checkBox.Location = new System.Drawing.Point(348, 99);
            this._targetIp3_checkBox.Margin = new System.Windows.Forms.Padding(5);
            this._targetIp3_checkBox.Name = "_targetIp3_checkBox";
            this._targetIp3_checkBox.Properties.Caption = UITools.GTR("");
            this._targetIp3_checkBox.Size = new System.Drawing.Size(27, 19);
            this._targetIp3_checkBox.TabIndex = 24;
            // 
            // _targetIp2_textEdit
            // 
            this._targetIp2_textEdit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this._targetIp2_textEdit.EditValue = "192.168.62.66";
            this._targetIp2_textEdit.Location = new System.Drawing.Point(25, 168);
            this._targetIp2_textEdit.Margin = new System.Windows.Forms.Padding(5);
            this._targetIp2_textEdit.MinimumSize = new System.Drawing.Size(70, 20);
            this._targetIp2_textEdit.Name = "_targetIp2_textEdit";
            this._targetIp2_textEdit.Properties.Appearance.Options.UseTextOptions = true;
            this._targetIp2_textEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this._targetIp2_textEdit.Properties.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this._targetIp2_textEdit.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.RegExpMaskManager));
            this._targetIp2_textEdit.Properties.MaskSettings.Set("allowBlankInput", true);
            this._targetIp2_textEdit.Properties.MaskSettings.Set("mask", "(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)");
            this._targetIp2_textEdit.Properties.MaskSettings.Set("showPlaceholders", false);
            this._targetIp2_textEdit.Size = new System.Drawing.Size(131, 20);
            this._targetIp2_textEdit.TabIndex = 7;
            // 
            // _targetIp1_textEdit
            // 
            this._targetIp1_textEdit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this._targetIp1_textEdit.EditValue = "192.168.61.66";
            this._targetIp1_textEdit.Location = new System.Drawing.Point(25, 135);
            this._targetIp1_textEdit.Margin = new System.Windows.Forms.Padding(5);
            this._targetIp1_textEdit.MinimumSize = new System.Drawing.Size(70, 20);
            this._targetIp1_textEdit.Name = "_targetIp1_textEdit";
            this._targetIp1_textEdit.Properties.Appearance.Options.UseTextOptions = true;
            this._targetIp1_textEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this._targetIp1_textEdit.Properties.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this._targetIp1_textEdit.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.RegExpMaskManager));
            this._targetIp1_textEdit.Properties.MaskSettings.Set("allowBlankInput", true);
            this._targetIp1_textEdit.Properties.MaskSettings.Set("mask", "(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)");
            this._targetIp1_textEdit.Properties.MaskSettings.Set("showPlaceholders", false);
            this._targetIp1_textEdit.Size = new System.Drawing.Size(131, 20);
            this._targetIp1_textEdit.TabIndex = 6;
            // 
            // _targetIp4_checkBox
            // 
            this._targetIp4_checkBox.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this._targetIp4_checkBox.Location = new System.Drawing.Point(348, 135);
            this._targetIp4_checkBox.Margin = new System.Windows.Forms.Padding(5);
            this._targetIp4_checkBox.Name = "_targetIp4_checkBox";
            this._targetIp4_checkBox.Properties.Caption = UITools.GTR("");
            this._targetIp4_checkBox.Size = new System.Drawing.Size(27, 19);
            this._targetIp4_checkBox.TabIndex = 25;
            // 
            // _targetIp5_checkBox
            // 
            this._targetIp5_checkBox.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this._targetIp5_checkBox.Location = new System.Drawing.Point(348, 168);
            this._targetIp5_checkBox.Margin = new System.Windows.Forms.Padding(5);
            this._targetIp5_checkBox.Name = "_targetIp5_checkBox";
            this._targetIp5_checkBox.Properties.Caption = UITools.GTR("");
            this._targetIp5_checkBox.Size = new System.Drawing.Size(27, 19);
            this._targetIp5_checkBox.TabIndex = 26;
            // 
            // _targetIp3_textEdit
            // 
            this._targetIp3_textEdit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this._targetIp3_textEdit.EditValue = "192.168.63.3";
            this._targetIp3_textEdit.Location = new System.Drawing.Point(206, 99);
            this._targetIp3_textEdit.Margin = new System.Windows.Forms.Padding(5);
            this._targetIp3_textEdit.MinimumSize = new System.Drawing.Size(70, 20);
            this._targetIp3_textEdit.Name = "_targetIp3_textEdit";
            this._targetIp3_textEdit.Properties.Appearance.Options.UseTextOptions = true;
            this._targetIp3_textEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this._targetIp3_textEdit.Properties.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this._targetIp3_textEdit.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.RegExpMaskManager));
            this._targetIp3_textEdit.Properties.MaskSettings.Set("allowBlankInput", true);
            this._targetIp3_textEdit.Properties.MaskSettings.Set("mask", "(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)");
            this._targetIp3_textEdit.Properties.MaskSettings.Set("showPlaceholders", false);
            this._targetIp3_textEdit.Size = new System.Drawing.Size(132, 20);
            this._targetIp3_textEdit.TabIndex = 5;
            // 
            // _targetIp4_textEdit
            // 
            this._targetIp4_textEdit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this._targetIp4_textEdit.EditValue = "192.168.63.4";
            this._targetIp4_textEdit.Location = new System.Drawing.Point(206, 135);
            this._targetIp4_textEdit.Margin = new System.Windows.Forms.Padding(5);
            this._targetIp4_textEdit.MinimumSize = new System.Drawing.Size(70, 20);
            this._targetIp4_textEdit.Name = "_targetIp4_textEdit";
            this._targetIp4_textEdit.Properties.Appearance.Options.UseTextOptions = true;
            this._targetIp4_textEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this._targetIp4_textEdit.Properties.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this._targetIp4_textEdit.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.RegExpMaskManager));
            this._targetIp4_textEdit.Properties.MaskSettings.Set("allowBlankInput", true);
            this._targetIp4_textEdit.Properties.MaskSettings.Set("mask", "(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)");
            this._targetIp4_textEdit.Properties.MaskSettings.Set("showPlaceholders", false);
            this._targetIp4_textEdit.Size = new System.Drawing.Size(132, 20);
            this._targetIp4_textEdit.TabIndex = 5;
            // 
            // _targetIp5_textEdit
            // 
            this._targetIp5_textEdit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this._targetIp5_textEdit.EditValue = "192.168.63.5";
            this._targetIp5_textEdit.Location = new System.Drawing.Point(206, 168);
            this._targetIp5_textEdit.Margin = new System.Windows.Forms.Padding(5);
            this._targetIp5_textEdit.MinimumSize = new System.Drawing.Size(70, 20);
            this._targetIp5_textEdit.Name = "_targetIp5_textEdit";
            this._targetIp5_textEdit.Properties.Appearance.Options.UseTextOptions = true;
            this._targetIp5_textEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this._targetIp5_textEdit.Properties.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this._targetIp5_textEdit.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.RegExpMaskManager));
            this._targetIp5_textEdit.Properties.MaskSettings.Set("allowBlankInput", true);
            this._targetIp5_textEdit.Properties.MaskSettings.Set("mask", "(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)");
            this._targetIp5_textEdit.Properties.MaskSettings.Set("showPlaceholders", false);
            this._targetIp5_textEdit.Size = new System.Drawing.Size(132, 20);
            this._targetIp5_textEdit.TabIndex = 5;
            // 
            // _logListBox
            // 
            this.inoTableLayoutPanel1.SetColumnSpan(this._logListBox, 8);
            this._logListBox.FormattingEnabled = true;
            this._logListBox.ItemHeight = 14;
            this._logListBox.Location = new System.Drawing.Point(23, 264);
            this._logListBox.Name = "_logListBox";
            this._logListBox.Size = new System.Drawing.Size(730, 102);
            this._logListBox.TabIndex = 21;
            // 
            // ServoPageView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.inoTableLayoutPanel1);
            this.DoubleBuffered = true;
            this.Name = "ServoPageView";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(767, 403);
            this.inoTableLayoutPanel1.ResumeLayout(false);
            this.inoTableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.progressBar1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._targetIp1_checkBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._targetIp0_checkBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._targetIp0_textEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._targetIp2_checkBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._targetIp3_checkBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._targetIp2_textEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._targetIp1_textEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._targetIp4_checkBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._targetIp5_checkBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._targetIp3_textEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._targetIp4_textEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._targetIp5_textEdit.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.ComponentModel.IContainer components = null;
        private InoTextEdit _targetIp2_textEdit;
        private InoTextEdit _targetIp1_textEdit;
        private InoTextEdit _targetIp0_textEdit;
        private InoSimpleButton BurnStop_button;
        private InoSimpleButton BurnStart_button;
        private DevExpress.XtraEditors.ProgressBarControl progressBar1;
        private InoSimpleButton ChipSelectBtn;
        private InoSimpleButton CheckServoNetBtn;
        private InoTextEdit _targetIp4_textEdit;
        private InoTextEdit _targetIp5_textEdit;
        private InoTextEdit _targetIp3_textEdit;
        /// <summary>
        /// Every other control on the page is placed inside this table. That is why its layout is
        /// suspended and resumed around the whole setup.
        /// </summary>
        private InoTableLayoutPanel inoTableLayoutPanel1;
        private InoLabelControl inoLabelControl3;
        private InoCheckEdit _targetIp0_checkBox;
        private InoLabelControl inoLabelControl1;
        private InoLabelControl inoLabelControl2;
        private InoLabelControl inoLabelControl4;
        private InoLabelControl inoLabelControl5;
        private InoCheckEdit _targetIp1_checkBox;
        private InoCheckEdit _targetIp2_checkBox;
        private InoCheckEdit _targetIp3_checkBox;
        private InoCheckEdit _targetIp4_checkBox;
        private InoCheckEdit _targetIp5_checkBox;
        /// <summary>
        /// The log only grows: this page adds entries and never removes them.
        /// </summary>
        private System.Windows.Forms.ListBox _logListBox;
    }
}
