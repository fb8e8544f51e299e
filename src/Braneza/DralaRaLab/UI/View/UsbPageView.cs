/*
 * Implements a wizard page for making a robot controller SD card. The user picks a removable
 * drive, chooses install or test mode, and sets per-channel firmware options. The page raises two
 * private events, both handled by UsbPagePresenter. PageActivated fires after the channel
 * configuration reloads. CreatBootUsb fires when the create button is clicked, inside an
 * OperationEnter/OperationExit bracket. The drive, mode and channel values are exposed through
 * IUsbPageView properties, card window messages are forwarded to BurnCardHelper, and PageCompleted
 * marks the page done and notifies the wizard manager.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Update;
using Braneza.DralaRaLab.UI.Presenter;
using SyvaTia.Business;

namespace Braneza.DralaRaLab.UI.View
{
    public class UsbPageView : BaseWizardPage, IUsbPageView, IWizardPage
    {
        /// <summary>
        /// Created in the constructor around this view, so its handlers can be attached to the
        /// page's events there.
        /// </summary>
        private UsbPagePresenter _presenter;
        private WizardNode _curNode;

        private WizardNode _prevNode;
        private WizardNode _nextNode;
        private bool _isInstallFinished;

        /// <summary>
        /// Window message id that WndProc compares against before forwarding a message to
        /// BurnCardHelper.
        /// </summary>
        private const int CARD_Message = 0x7e8;

        private System.ComponentModel.IContainer components = null;
        private InoComboBoxEdit usbListCb;
        private InoSimpleButton browseUsbBtn;
        private RobotTypeCfgView robotTypeCfgView1;
        private InoSimpleButton generateBootUsbBtn;
        private InoGroupControl groupControl1;
        private InoRadioButton recoveryRadio;
        private InoRadioButton updateRadio;
        private InoRadioButton installRadio;
        private InoSimpleButton refreshUsbBtn;
        private InoRadioButton testRadio;
        private InoTableLayoutPanel inoTableLayoutPanel1;
        private InoLabelControl inoLabelControl1;
        private InoLabelControl inoLabelControl2;
        private InoLabelControl inoLabelControl3;
        private InoLabelControl inoLabelControl4;
        private InoTableLayoutPanel inoTableLayoutPanel2;
        private InoLabelControl inoLabelControl5;
        private Panel panel1;

        public UsbPageView(WizardNode node)
        {
            InitializeComponent();
            // InitializeComponent must run first, because the radio buttons touched below are
            // created there.
            _presenter = new UsbPagePresenter(this);
            PageActivated += _presenter.OnPageActivated;
            CreatBootUsb += _presenter.OnCreatBootUsb;
            // Update and recovery radios are hidden, so only install and test can be chosen; their
            // getter branches stay reachable only through code that checks them directly.
            installRadio.Checked = true;
            updateRadio.Visible = false;
            recoveryRadio.Visible = false;
            _curNode = node;
            _isInstallFinished = false;
        }

        /// <summary>
        /// Both events are raised with a null sender and null arguments, so handlers cannot rely on
        /// either.
        /// </summary>
        private event EventHandler PageActivated;
        private event EventHandler CreatBootUsb;

        /// <summary>
        /// The page counts as complete only after PageCompleted has run; the setter ignores
        /// assigned values, so callers cannot mark it complete.
        /// </summary>
        public bool IsComplete
        {
            get
            {
                return _isInstallFinished;
            }
            set { }
        }

        /// <summary>
        /// Going back is allowed at any time, without checking creation or completion state.
        /// </summary>
        public bool CanReturn
        {
            get
            {
                return true;
            }
        }

        public WizardNode Node
        {
            get
            {
                return _curNode;
            }
        }

        /// <summary>
        /// This accessor and NextNode only store whatever the wizard assigns; nothing else in this
        /// class reads either field.
        /// </summary>
        public WizardNode PrevNode
        {
            set
            {
                _prevNode = value;
            }
            get { return _prevNode; }
        }
        
        public WizardNode NextNode
        {
            set
            {
                _nextNode = value;
            }
            get { return _nextNode; }
        }

        /// <summary>
        /// Reads the base page's WizardManager; PageCompleted also copes with a missing manager
        /// through its null-conditional call.
        /// </summary>
        public bool ManagerExist
        {
            get
            {
                return WizardManager != null;
            }
        }

        public override void OnActivated()
        {
            // The channel configuration is reloaded before the presenter is told of activation, so
            // the presenter reads current Ch0/Ch1 values.
            robotTypeCfgView1.RefreshConfig();
            PageActivated?.Invoke(null, null);
        }

        public List<string> UsbDiskList
        {
            get
            {
                List<string> retValue = new List<string>();
                retValue.Clear();
                // Each read builds a new list of item texts, so callers editing it leave the combo
                // box unchanged.
                foreach (var item in usbListCb.Properties.Items)
                {
                    retValue.Add(item.ToString());
                }
                return retValue;
            }
            // Rebuilding the list keeps the previously selected drive selected when its text is
            // still present; otherwise index 0 is selected. With an empty list the selection is
            // cleared to -1 so the drive-letter getter reports no drive.
            set
            {
                // The selected text has to be captured before Items.Clear, since clearing removes
                // the item the selection refers to. Example: with "F:\" selected and a new list
                // ["E:\", "F:\"], index 1 is reselected. If "F:\" is gone, index 0 is selected.
                string autoSelectUsbDiskStr = string.Empty;
                if (this.usbListCb.SelectedIndex >= 0)
                {
                    autoSelectUsbDiskStr = this.usbListCb.SelectedItem.ToString();
                }

                //获取自动选择索引
                int autoSelectIndex = 0;

                this.usbListCb.Properties.Items.Clear();
                for (int i = 0; i < value.Count; i++)
                {
                    this.usbListCb.Properties.Items.Add(value[i]);
                    // On duplicate entries the last matching index wins.
                    if (value[i] == autoSelectUsbDiskStr)
                    {
                        autoSelectIndex = i;
                    }
                }

                if (this.usbListCb.Properties.Items.Count > 0)
                {
                    this.usbListCb.SelectedIndex = autoSelectIndex;
                }
                else
                {
                    this.usbListCb.SelectedIndex = -1;
                }
            }
        }

        /// <summary>
        /// Used by browseUsbBtn_Click to build the Explorer root path.
        /// </summary>
        public char UsbDiskName
        {
            get
            {
                if (this.usbListCb.SelectedIndex < 0)
                {
                    // '0' stands in for "no drive selected"; it is never a valid drive letter.
                    return '0';
                }
                // The drive letter is taken as the first character of the item text, e.g. an item
                // "E:\ (SD)" gives 'E'. An empty item string would throw here.
                return this.usbListCb.SelectedItem.ToString().ToCharArray()[0];
            }
        }

        /// <summary>
        /// Checks run in a fixed order, so if several radios were somehow checked, the earliest one
        /// tested wins.
        /// </summary>
        public RobotControllerInstallType InstallType
        {
            get
            {
                if (installRadio.Checked)
                {
                    return RobotControllerInstallType.Install;
                }
                else if (updateRadio.Checked)
                {
                    return RobotControllerInstallType.Update;
                }
                else if (recoveryRadio.Checked)
                {
                    return RobotControllerInstallType.Recovery;
                }
                else if (testRadio.Checked)
                {
                    return RobotControllerInstallType.TEST;
                }

                // Reached when no radio is checked; the constructor checks installRadio, so this
                // matches the initial state.
                return RobotControllerInstallType.Install;
            }
        }

        /// <summary>
        /// The Ch0 and Ch1 properties pass straight through to robotTypeCfgView1 without caching,
        /// so they reflect the control at the time of the call. InitializeComponent starts Ch0
        /// disabled and Ch1 enabled, with Ch1Fw and Ch1Pf set to "CLOSE".
        /// </summary>
        public bool Ch0Enable
        {
            get
            {
                return this.robotTypeCfgView1.Ch0Enable;
            }
        }

        public string Ch0Fw
        {
            get
            {
                return this.robotTypeCfgView1.Ch0Fw;
            }

        }

        public string Ch0Pf
        {
            get
            {
                return this.robotTypeCfgView1.Ch0Pf;
            }

        }

        public bool Ch1Enable
        {
            get
            {
                return this.robotTypeCfgView1.Ch1Enable;
            }
        }

        public string Ch1Fw
        {
            get
            {
                return this.robotTypeCfgView1.Ch1Fw;
            }

        }

        public string Ch1Pf
        {
            get
            {
                return this.robotTypeCfgView1.Ch1Pf;
            }

        }

        public IntPtr ViewHandle
        {
            get
            {
                // Exposes the window handle so the card writer can post CARD_Message back to this
                // control; reading it creates the handle if not yet created.
                return this.Handle;
            }
        }

        /// <summary>
        /// Nothing in this class resets _isInstallFinished to false after the constructor, so
        /// IsComplete stays true once this runs.
        /// </summary>
        public void PageCompleted()
        {
            _isInstallFinished = true;
            // The flag is set before notifying the manager, so IsComplete already reads true if
            // the manager queries it during the call. With no manager the flag is still set.
            WizardManager?.PageCompleted();
        }

        /// <summary>
        /// If the presenter reports no valid drive, a message box is shown and Explorer is not
        /// started.
        /// </summary>
        void browseUsbBtn_Click(object sender, EventArgs e)
        {
            //启动资源管理器 根路径
            if (!this._presenter.IsUsbDiskExisted())
            {
                DevMessageboxHelper.Show(UITools.GTR("请选择有效的USB"));
                return;
            }
            // The letter is formatted into a root path, e.g. 'E' gives "E:\".
            Process.Start("Explorer.exe", string.Format(@"{0}:\", this.UsbDiskName));
        }

        void generateBootUsbBtn_Click(object sender, EventArgs e)
        {
            // The presenter is never entered when another operation is in progress or a card is
            // already being created. OperationExit runs only on the path where OperationEnter
            // succeeded, so an early return leaves nothing to release.
            if (!DralaRaLabBllCore.OperationEnter(300) || this._presenter.IsCreating)
            {
                return;
            }

            //制作升级USB主卡
            CreatBootUsb?.Invoke(null, null);

            // Runs right after the event returns, so this bracket covers only the synchronous part
            // of the creation handler.
            DralaRaLabBllCore.OperationExit();
        }

        /// <summary>
        /// Only messages with the CARD_Message id are forwarded. Everything else goes through the
        /// base handler alone.
        /// </summary>
        protected override void WndProc(ref System.Windows.Forms.Message msg)
        {
            base.WndProc(ref msg);
            //接收msg消息

            if (msg.Msg == CARD_Message)
            {
                // Forwards only messages with id CARD_Message; the base handler runs first, so the
                // control processes every message normally before the card writer sees it. WParam
                // is narrowed to 32 bits with unchecked so a 64-bit value never throws on the
                // cast.
                BurnCardHelper.MessageCallBack(msg.HWnd, unchecked((uint)msg.WParam.ToInt64()), msg.LParam.ToInt64());

            }

        }

        /// <summary>
        /// Assigning UsbDiskList applies the keep-selection rule. A refresh therefore keeps the
        /// current drive selected if UsbHelper still reports its exact text.
        /// </summary>
        void refreshUsbBtn_Click(object sender, EventArgs e)
        {
            UsbDiskList = UsbHelper.GetUsbDisk();
        }
        /// <summary>
        /// Disposes the designer container only when disposing managed resources and the container
        /// exists, then lets the base class release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the page as an 11-row by 6-column table. Column 0 holds an orange panel spanning
        /// all rows, the title sits at row 0, and the inputs start in column 2 from row 2. The mode
        /// radios sit in a three-column table inside the group box, where the two 50% side columns
        /// centre the middle column. Install is at row 0, test at row 1, update at row 2 and
        /// recovery at row 4. Layout is suspended while controls are added and resumed, then
        /// performed, at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.refreshUsbBtn = new InoSimpleButton();
            this.generateBootUsbBtn = new InoSimpleButton();
            this.robotTypeCfgView1 = new RobotTypeCfgView();
            this.usbListCb = new InoComboBoxEdit();
            this.browseUsbBtn = new InoSimpleButton();
            this.groupControl1 = new InoGroupControl();
            this.inoTableLayoutPanel1 = new InoTableLayoutPanel();
            this.recoveryRadio = new InoRadioButton();
            this.testRadio = new InoRadioButton();
            this.updateRadio = new InoRadioButton();
            this.installRadio = new InoRadioButton();
            this.inoLabelControl1 = new InoLabelControl();
            this.inoLabelControl2 = new InoLabelControl();
            this.inoLabelControl3 = new InoLabelControl();
            this.inoLabelControl4 = new InoLabelControl();
            this.inoLabelControl5 = new InoLabelControl();
            this.inoTableLayoutPanel2 = new InoTableLayoutPanel();
            this.panel1 = new Panel();
            ((System.ComponentModel.ISupportInitialize)(this.usbListCb.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            this.inoTableLayoutPanel1.SuspendLayout();
            this.inoTableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // refreshUsbBtn
            // 
            this.refreshUsbBtn.Anchor = AnchorStyles.Left;
            this.refreshUsbBtn.AutoSize = true;
            this.refreshUsbBtn.Location = new Point(240, 126);
            this.refreshUsbBtn.Margin = new Padding(5);
            this.refreshUsbBtn.MinimumSize = new Size(80, 25);
            this.refreshUsbBtn.Name = "refreshUsbBtn";
            this.refreshUsbBtn.Padding = new Padding(9, 0, 9, 0);
            this.refreshUsbBtn.Size = new Size(80, 25);
            this.refreshUsbBtn.TabIndex = 9;
            this.refreshUsbBtn.Text = UITools.GTR("刷新");
            this.refreshUsbBtn.Click += new EventHandler(this.refreshUsbBtn_Click);
            // 
            // generateBootUsbBtn
            // 
            this.generateBootUsbBtn.Anchor = AnchorStyles.Left;
            this.generateBootUsbBtn.AutoSize = true;
            this.generateBootUsbBtn.Location = new Point(450, 346);
            this.generateBootUsbBtn.Margin = new Padding(5);
            this.generateBootUsbBtn.MinimumSize = new Size(80, 25);
            this.generateBootUsbBtn.Name = "generateBootUsbBtn";
            this.generateBootUsbBtn.Padding = new Padding(9, 0, 9, 0);
            this.generateBootUsbBtn.Size = new Size(80, 25);
            this.generateBootUsbBtn.TabIndex = 1;
            this.generateBootUsbBtn.Text = UITools.GTR("制作");
            this.generateBootUsbBtn.Click += new EventHandler(this.generateBootUsbBtn_Click);
            // 
            // robotTypeCfgView1
            // 
            this.robotTypeCfgView1.AutoSize = true;
            this.robotTypeCfgView1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.robotTypeCfgView1.Ch0Enable = false;
            this.robotTypeCfgView1.Ch1Enable = true;
            this.robotTypeCfgView1.Ch1Fw = "CLOSE";
            this.robotTypeCfgView1.Ch1Pf = "CLOSE";
            this.inoTableLayoutPanel2.SetColumnSpan(this.robotTypeCfgView1, 3);
            this.robotTypeCfgView1.Location = new Point(238, 183);
            this.robotTypeCfgView1.Name = "robotTypeCfgView1";
            this.robotTypeCfgView1.Size = new Size(627, 70);
            this.robotTypeCfgView1.TabIndex = 7;
            // 
            // usbListCb
            // 
            this.usbListCb.Anchor = AnchorStyles.Left;
            this.inoTableLayoutPanel2.SetColumnSpan(this.usbListCb, 3);
            this.usbListCb.Location = new Point(240, 96);
            this.usbListCb.Margin = new Padding(5);
            this.usbListCb.Name = "usbListCb";
            this.usbListCb.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.usbListCb.Properties.TextEditStyle = TextEditStyles.HideTextEditor;
            this.usbListCb.Size = new Size(625, 20);
            this.usbListCb.TabIndex = 4;
            // 
            // browseUsbBtn
            // 
            this.browseUsbBtn.Anchor = AnchorStyles.Left;
            this.browseUsbBtn.AutoSize = true;
            this.browseUsbBtn.Location = new Point(330, 126);
            this.browseUsbBtn.Margin = new Padding(5);
            this.browseUsbBtn.MinimumSize = new Size(80, 25);
            this.browseUsbBtn.Name = "browseUsbBtn";
            this.browseUsbBtn.Padding = new Padding(9, 0, 9, 0);
            this.browseUsbBtn.Size = new Size(80, 25);
            this.browseUsbBtn.TabIndex = 5;
            this.browseUsbBtn.Text = UITools.GTR("查看");
            this.browseUsbBtn.Click += new EventHandler(this.browseUsbBtn_Click);
            // 
            // groupControl1
            // 
            this.groupControl1.AutoSize = true;
            this.inoTableLayoutPanel2.SetColumnSpan(this.groupControl1, 2);
            this.groupControl1.Controls.Add(this.inoTableLayoutPanel1);
            this.groupControl1.Location = new Point(240, 285);
            this.groupControl1.Margin = new Padding(5);
            this.groupControl1.MinimumSize = new Size(200, 0);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Padding = new Padding(5);
            this.groupControl1.Size = new Size(200, 147);
            this.groupControl1.TabIndex = 0;
            this.groupControl1.Text = UITools.GTR("更新方式");
            // 
            // inoTableLayoutPanel1
            // 
            this.inoTableLayoutPanel1.AutoSize = true;
            this.inoTableLayoutPanel1.ColumnCount = 3;
            this.inoTableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.inoTableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.inoTableLayoutPanel1.Controls.Add(this.recoveryRadio, 1, 4);
            this.inoTableLayoutPanel1.Controls.Add(this.testRadio, 1, 1);
            this.inoTableLayoutPanel1.Controls.Add(this.updateRadio, 1, 2);
            this.inoTableLayoutPanel1.Controls.Add(this.installRadio, 1, 0);
            this.inoTableLayoutPanel1.Dock = DockStyle.Fill;
            this.inoTableLayoutPanel1.Location = new Point(7, 28);
            this.inoTableLayoutPanel1.Margin = new Padding(0);
            this.inoTableLayoutPanel1.Name = "inoTableLayoutPanel1";
            this.inoTableLayoutPanel1.RowCount = 6;
            this.inoTableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.inoTableLayoutPanel1.Size = new Size(186, 112);
            this.inoTableLayoutPanel1.TabIndex = 1;
            // 
            // recoveryRadio
            // 
            this.recoveryRadio.Anchor = AnchorStyles.Left;
            this.recoveryRadio.AutoSize = true;
            this.recoveryRadio.Location = new Point(68, 89);
            this.recoveryRadio.Margin = new Padding(5);
            this.recoveryRadio.Name = "recoveryRadio";
            this.recoveryRadio.Size = new Size(49, 18);
            this.recoveryRadio.TabIndex = 2;
            this.recoveryRadio.TabStop = true;
            this.recoveryRadio.Text = UITools.GTR("恢复");
            this.recoveryRadio.UseVisualStyleBackColor = true;
            // 
            // testRadio
            // 
            this.testRadio.Anchor = AnchorStyles.Left;
            this.testRadio.AutoSize = true;
            this.testRadio.Location = new Point(68, 33);
            this.testRadio.Margin = new Padding(5);
            this.testRadio.Name = "testRadio";
            this.testRadio.Size = new Size(49, 18);
            this.testRadio.TabIndex = 3;
            this.testRadio.TabStop = true;
            this.testRadio.Text = UITools.GTR("工装");
            this.testRadio.UseVisualStyleBackColor = true;
            // 
            // updateRadio
            // 
            this.updateRadio.Anchor = AnchorStyles.Left;
            this.updateRadio.AutoSize = true;
            this.updateRadio.Location = new Point(68, 61);
            this.updateRadio.Margin = new Padding(5);
            this.updateRadio.Name = "updateRadio";
            this.updateRadio.Size = new Size(49, 18);
            this.updateRadio.TabIndex = 1;
            this.updateRadio.TabStop = true;
            this.updateRadio.Text = UITools.GTR("升级");
            this.updateRadio.UseVisualStyleBackColor = true;
            // 
            // installRadio
            // 
            this.installRadio.Anchor = AnchorStyles.Left;
            this.installRadio.AutoSize = true;
            this.installRadio.Location = new Point(68, 5);
            this.installRadio.Margin = new Padding(5);
            this.installRadio.Name = "installRadio";
            this.installRadio.Size = new Size(49, 18);
            this.installRadio.TabIndex = 0;
            this.installRadio.TabStop = true;
            this.installRadio.Text = UITools.GTR("刷机");
            this.installRadio.UseVisualStyleBackColor = true;
            // 
            // inoLabelControl1
            // 
            this.inoLabelControl1.Anchor = AnchorStyles.Left;
            this.inoLabelControl1.Location = new Point(240, 72);
            this.inoLabelControl1.Margin = new Padding(5);
            this.inoLabelControl1.Name = "inoLabelControl1";
            this.inoLabelControl1.Size = new Size(60, 14);
            this.inoLabelControl1.TabIndex = 8;
            this.inoLabelControl1.Text = UITools.GTR("可移动磁盘");
            // 
            // inoLabelControl2
            // 
            this.inoLabelControl2.Anchor = AnchorStyles.Left;
            this.inoTableLayoutPanel2.SetColumnSpan(this.inoLabelControl2, 3);
            this.inoLabelControl2.Location = new Point(240, 486);
            this.inoLabelControl2.Margin = new Padding(5);
            this.inoLabelControl2.Name = "inoLabelControl2";
            this.inoLabelControl2.Size = new Size(267, 14);
            this.inoLabelControl2.TabIndex = 9;
            this.inoLabelControl2.Text = UITools.GTR("完成机器人控制器更新SD卡的制作以便进入下一步");
            // 
            // inoLabelControl3
            // 
            this.inoLabelControl3.Anchor = AnchorStyles.Left;
            this.inoLabelControl3.Location = new Point(240, 261);
            this.inoLabelControl3.Margin = new Padding(5);
            this.inoLabelControl3.Name = "inoLabelControl3";
            this.inoLabelControl3.Size = new Size(24, 14);
            this.inoLabelControl3.TabIndex = 10;
            this.inoLabelControl3.Text = UITools.GTR("制作");
            // 
            // inoLabelControl4
            // 
            this.inoLabelControl4.Anchor = AnchorStyles.Left;
            this.inoLabelControl4.Location = new Point(240, 161);
            this.inoLabelControl4.Margin = new Padding(5);
            this.inoLabelControl4.Name = "inoLabelControl4";
            this.inoLabelControl4.Size = new Size(60, 14);
            this.inoLabelControl4.TabIndex = 11;
            this.inoLabelControl4.Text = UITools.GTR("机器人型号");
            // 
            // inoLabelControl5
            // 
            this.inoLabelControl5.Anchor = AnchorStyles.Left;
            this.inoLabelControl5.Appearance.Font = new Font("Tahoma", 16F, FontStyle.Bold);
            this.inoLabelControl5.Appearance.Options.UseFont = true;
            this.inoTableLayoutPanel2.SetColumnSpan(this.inoLabelControl5, 4);
            this.inoLabelControl5.Location = new Point(210, 5);
            this.inoLabelControl5.Margin = new Padding(5);
            this.inoLabelControl5.Name = "inoLabelControl5";
            this.inoLabelControl5.Size = new Size(108, 27);
            this.inoLabelControl5.TabIndex = 15;
            this.inoLabelControl5.Text = UITools.GTR("制作SD卡:");
            // 
            // inoTableLayoutPanel2
            // 
            this.inoTableLayoutPanel2.AutoSize = true;
            this.inoTableLayoutPanel2.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.inoTableLayoutPanel2.ColumnCount = 6;
            this.inoTableLayoutPanel2.ColumnStyles.Add(new ColumnStyle());
            this.inoTableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 30F));
            this.inoTableLayoutPanel2.ColumnStyles.Add(new ColumnStyle());
            this.inoTableLayoutPanel2.ColumnStyles.Add(new ColumnStyle());
            this.inoTableLayoutPanel2.ColumnStyles.Add(new ColumnStyle());
            this.inoTableLayoutPanel2.ColumnStyles.Add(new ColumnStyle());
            this.inoTableLayoutPanel2.Controls.Add(this.inoLabelControl2, 2, 10);
            this.inoTableLayoutPanel2.Controls.Add(this.inoLabelControl5, 1, 0);
            this.inoTableLayoutPanel2.Controls.Add(this.groupControl1, 2, 8);
            this.inoTableLayoutPanel2.Controls.Add(this.inoLabelControl1, 2, 2);
            this.inoTableLayoutPanel2.Controls.Add(this.usbListCb, 2, 3);
            this.inoTableLayoutPanel2.Controls.Add(this.refreshUsbBtn, 2, 4);
            this.inoTableLayoutPanel2.Controls.Add(this.robotTypeCfgView1, 2, 6);
            this.inoTableLayoutPanel2.Controls.Add(this.browseUsbBtn, 3, 4);
            this.inoTableLayoutPanel2.Controls.Add(this.inoLabelControl4, 2, 5);
            this.inoTableLayoutPanel2.Controls.Add(this.inoLabelControl3, 2, 7);
            this.inoTableLayoutPanel2.Controls.Add(this.generateBootUsbBtn, 4, 8);
            this.inoTableLayoutPanel2.Controls.Add(this.panel1, 0, 0);
            this.inoTableLayoutPanel2.Dock = DockStyle.Fill;
            this.inoTableLayoutPanel2.Location = new Point(5, 5);
            this.inoTableLayoutPanel2.Margin = new Padding(0);
            this.inoTableLayoutPanel2.Name = "inoTableLayoutPanel2";
            this.inoTableLayoutPanel2.RowCount = 11;
            this.inoTableLayoutPanel2.RowStyles.Add(new RowStyle());
            this.inoTableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.inoTableLayoutPanel2.RowStyles.Add(new RowStyle());
            this.inoTableLayoutPanel2.RowStyles.Add(new RowStyle());
            this.inoTableLayoutPanel2.RowStyles.Add(new RowStyle());
            this.inoTableLayoutPanel2.RowStyles.Add(new RowStyle());
            this.inoTableLayoutPanel2.RowStyles.Add(new RowStyle());
            this.inoTableLayoutPanel2.RowStyles.Add(new RowStyle());
            this.inoTableLayoutPanel2.RowStyles.Add(new RowStyle());
            this.inoTableLayoutPanel2.RowStyles.Add(new RowStyle());
            this.inoTableLayoutPanel2.RowStyles.Add(new RowStyle());
            this.inoTableLayoutPanel2.Size = new Size(870, 505);
            this.inoTableLayoutPanel2.TabIndex = 16;
            // 
            // panel1
            // 
            this.panel1.BackColor = Color.FromArgb(246, 146, 30);
            this.panel1.Location = new Point(3, 3);
            this.panel1.MinimumSize = new Size(199, 499);
            this.panel1.Name = "panel1";
            this.inoTableLayoutPanel2.SetRowSpan(this.panel1, 11);
            this.panel1.Size = new Size(199, 499);
            this.panel1.TabIndex = 17;
            // 
            // UsbPageView
            // 
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.inoTableLayoutPanel2);
            this.DoubleBuffered = true;
            this.Name = "UsbPageView";
            this.Padding = new Padding(5);
            this.Size = new Size(880, 515);
            ((System.ComponentModel.ISupportInitialize)(this.usbListCb.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            this.inoTableLayoutPanel1.ResumeLayout(false);
            this.inoTableLayoutPanel1.PerformLayout();
            this.inoTableLayoutPanel2.ResumeLayout(false);
            this.inoTableLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
