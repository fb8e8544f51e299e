 using DevExpress.Utils;
using DevExpress.XtraEditors;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Common;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using Newtonsoft.Json;
using System;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;

using DevExpress.Utils.MVVM;
using MelraLia;
using SyvaTia.Business;

namespace Braneza.DralaRaLab.UI.View
{
    /// <inheritdoc cref="IVersionInfoView" />
    public class VersionInfoView : UserControl, IVersionInfoView, IView
    {
        MVVMContext _mvvmContext;
        VersionInfoPresenter _presenter;

        private event EventHandler ViewLoadEvent;

        public SynchronizationContext SyncContext { get; private set; }

        private System.ComponentModel.IContainer components = null;

        public VersionInfoView()
        {
            InitializeComponent();
            InitMvvmContext();
            DoDataBind();

            NeedShowMsg = false;
            NeedShowOtherVers = false;
        }

        public string DralaRaLabVer
        {
            set
            {
                if (string.IsNullOrWhiteSpace(value)) return;
                this.label_DralaRaLabVer.Text = value;
            }
        }

        public string ControllerVer
        {
            get
            {
                return this.labelControllerVer.Text;
            }
            set
            {
                if (string.IsNullOrWhiteSpace(value)) return;
                this.labelControllerVer.Text = value;
            }
        }

        public string RobotParamVer
        {
            get
            {
                return this.labelRobotParamVer.Text;
            }
            set
            {
                if (string.IsNullOrWhiteSpace(value)) return;
                this.labelRobotParamVer.Text = value;
            }
        }

        public string InoRobShopVer
        {
            set
            {
                if (string.IsNullOrWhiteSpace(value)) return;
                this.labelInoRobShopVer.Text = value;
            }
        }
        public string ControllerType
        {
            set
            {
                if (string.IsNullOrWhiteSpace(value)) return;
                if(RobotController.IsVritualController)
                {
                    this.labelControllerType.Text = "Virtual Controller";
                }
                else
                {
                    this.labelControllerType.Text = value;
                }
            }
        }

        public string SystemSoftVer
        {
            set
            {
                if (string.IsNullOrWhiteSpace(value)) return;
                this.labelSysSoftVer.Text = value;
            }
        }

        public string KernelVer
        {
            set
            {
                if (string.IsNullOrWhiteSpace(value)) return;
                this.labelCoreVer.Text = value;

            }
        }
        public string GuideSoftVer
        {
            set
            {
                if (string.IsNullOrWhiteSpace(value)) return;
                this.labelGuideSoftVer.Text = value;
            }
        }
        public string ControlSysFirmwareVer
        {
            set
            {
                if (string.IsNullOrWhiteSpace(value)) return;

                if (RobotController.IsVritualController)
                {
                    this.labelControllerFirmwareVer.Text = "***";
                }
                else
                {
                    this.labelControllerFirmwareVer.Text = value;
                }
            }
        }
        public string RobotType
        {
            set
            {
                if (string.IsNullOrWhiteSpace(value)) return;
                this.labelRobotType.Text = value;
            }
        }

        public string HardWareVer
        {
            set
            {
                if (string.IsNullOrWhiteSpace(value)) return;
                this.labelHardWareVer.Text = value;
            }
        }

        public string PowerOffSave
        {
            set
            {
                if (string.IsNullOrWhiteSpace(value)) return;
                this.labelPowerOffSave.Text = value;
            }
        }

        public bool NeedShowMsg
        {
            set
            {
                this.labelMsg.Visible = value;
            }
        }

        public bool NeedShowOtherVers
        {
            set
            {
                this.groupOtherVers.Visible = value;
            }
        }

        public string RobotParamMatchInfo
        {
            set
            {
                if (string.IsNullOrWhiteSpace(value)) return;
                RobotParamMatchInfo paramMatchInfo = JsonConvert.DeserializeObject<RobotParamMatchInfo>(value);
                if (paramMatchInfo != null)
                {
                    if (!string.IsNullOrWhiteSpace(paramMatchInfo.ControllerParamCompatibilityVersion))
                        this.labelConSoftCompVer.Text = paramMatchInfo.ControllerParamCompatibilityVersion;
                    if (!string.IsNullOrWhiteSpace(paramMatchInfo.MainFPGAHardwareVersion))
                        this.labelConFPGAHardVer.Text = paramMatchInfo.MainFPGAHardwareVersion;
                    if (!string.IsNullOrWhiteSpace(paramMatchInfo.MainFPGASoftwareVersion))
                        this.labelConFPGASoftVer.Text = paramMatchInfo.MainFPGASoftwareVersion;
                    if (!string.IsNullOrWhiteSpace(paramMatchInfo.BodyParamVersion))
                        this.labelBodyParamVer.Text = paramMatchInfo.BodyParamVersion;
                    if (!string.IsNullOrWhiteSpace(paramMatchInfo.BodyParamCompatibilityVersion))
                        this.labelBodyParamCompVer.Text = paramMatchInfo.BodyParamCompatibilityVersion;
                    if (!string.IsNullOrWhiteSpace(paramMatchInfo.BodyHardwareVersion))
                        this.labelBodyHardVer.Text = paramMatchInfo.BodyHardwareVersion;
                    if (!string.IsNullOrWhiteSpace(paramMatchInfo.BodySoftwareVersion))
                        this.labelBodySoftVer.Text = paramMatchInfo.BodySoftwareVersion;
                }
            }
        }

        public void SetDialogSize(int width, int height)
        {
            try
            {
                if (this.ParentForm == null)
                    return;
                this.ParentForm.Width = width;
                this.ParentForm.Height = height;

                this.Refresh();

            }
            catch (Exception)
            {
            }
        }

        public VersionInfoView(DocumentInfo docInfo)
        {
            InitializeComponent();
            InitMvvmContext();
            DoDataBind();
            InitParam(docInfo);
            MController.GetInstance().GetConnection().ConnectionStatusChanged += VersionInfoView_ConnectionStatusChanged;
            DoAfterDisposed();
        }

        private void InitParam(DocumentInfo docInfo)
        {
            this.Name = docInfo.Name;
            this.Text = docInfo.Text;
        }

        public IPresenter<IView> Presenter { get; private set; }

        public void InitMvvmContext()
        {
            _mvvmContext = new DevExpress.Utils.MVVM.MVVMContext
            {
                ViewModelConstructorParameter = this,// pass parameter to ViewModel constructor
                ViewModelType = typeof(VersionInfoPresenter)
            };
        }

        public void DoDataBind()
        {
            _presenter = _mvvmContext.GetViewModel<VersionInfoPresenter>();
            ViewLoadEvent += _presenter.OnViewLoad;
            if (EnvironmentInitializer.IsDesignMode) return;
            RobotController.IsVirtualControllerDelegate += VirtualControllerShowStrategy;
            SyncContext = SynchronizationContext.Current;
        }

        ~VersionInfoView()
        {
            MController.GetInstance().GetConnection().ConnectionStatusChanged -= VersionInfoView_ConnectionStatusChanged;
        }

        private void VersionInfoView_ConnectionStatusChanged(object sender, EventArgs e)
        {
            if (MController.GetInstance().GetConnection().GetConnectionStatus() == MControllerConnectionStatus.CONTROLLER_CONNECTION_STATUS_CLOSED)
            {
                SyncContext.Post((state) =>
                {
                    if (this.ParentForm != null) this.ParentForm.Close();
                }, null);
            }
        }
        public void VirtualControllerShowStrategy(bool val)
        {
            val = RobotController.IsVritualController;
            if (val) // 虚拟控制器
            {
                ControlSysFirmwareVer = "***";
                KernelVer = "***";
                GuideSoftVer = "***";
                HardWareVer = "***";

                KernelVer = "***";
                GuideSoftVer = "***";
                HardWareVer = "***";

                ControllerType = DTOTools.GTR("虚拟控制器");
            }
        }

        public void ViewShowRefresh(object controller, uint refreshType)
        {

        }

        public void DoAfterDisposed()
        {
            this.Disposed += (sender, args) =>
            {
                RobotController.IsVirtualControllerDelegate -= VirtualControllerShowStrategy;
                MController.GetInstance().GetConnection().ConnectionStatusChanged -= VersionInfoView_ConnectionStatusChanged;

                if (_mvvmContext != null) _mvvmContext.Dispose();
                _mvvmContext = null;
            };
        }

        private void VersionInfoView_Load(object sender, EventArgs e)
        {
            EventTrigger.TriggerEvent(ViewLoadEvent, null, EventArgs.Empty);
        }

        string IView.Name
        {
            get { return this.Name; }
            set { this.Name = value; }
        }

        #region 组件事件

        private void label_DralaRaLabVerName_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                _presenter.SelectDebugInfo();
            }
            else this._presenter.SetDeveloperMode();
        }

        /// <summary>
        /// 通讯测试
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void label_CopyRight_Click(object sender, EventArgs e)
        {
            if (false == DralaRaLabBllCore.DeveloperMode) return;
            using (TestCommForm form = new TestCommForm())
            {
                form.ShowDialog();
            }
        }
        #endregion

        #region 组件设计代码

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.inoTableLayoutPanel2 = new InoTableLayoutPanel();
            this.label_CopyRight = new InoLabelControl();
            this.groupOtherVers = new InoGroupControl();
            this.inoTableLayoutPanel1 = new InoTableLayoutPanel();
            this.labelConSoftCompVer = new InoLabelControl();
            this.labelControl4 = new InoLabelControl();
            this.labelControl3 = new InoLabelControl();
            this.labelControllerType = new InoLabelControl();
            this.labelBodyHardVer = new InoLabelControl();
            this.labelBodySoftVer = new InoLabelControl();
            this.labelControl22 = new InoLabelControl();
            this.labelHardWareVer = new InoLabelControl();
            this.labelBodyParamVer = new InoLabelControl();
            this.labelControl20 = new InoLabelControl();
            this.labelControl18 = new InoLabelControl();
            this.labelControl8 = new InoLabelControl();
            this.labelConFPGAHardVer = new InoLabelControl();
            this.labelControl15 = new InoLabelControl();
            this.labelControl14 = new InoLabelControl();
            this.labelControllerFirmwareVer = new InoLabelControl();
            this.labelGuideSoftVer = new InoLabelControl();
            this.labelBodyParamCompVer = new InoLabelControl();
            this.labelControl7 = new InoLabelControl();
            this.labelControl9 = new InoLabelControl();
            this.labelCoreVer = new InoLabelControl();
            this.labelControl16 = new InoLabelControl();
            this.labelControl6 = new InoLabelControl();
            this.labelRobotType = new InoLabelControl();
            this.labelSysSoftVer = new InoLabelControl();
            this.labelControl11 = new InoLabelControl();
            this.labelControl5 = new InoLabelControl();
            this.labelPowerOffSave = new InoLabelControl();
            this.labelConFPGASoftVer = new InoLabelControl();
            this.labelControl12 = new InoLabelControl();
            this.labelControl1 = new InoLabelControl();
            this.labelRobotParamVer = new InoLabelControl();
            this.labelMsg = new InoLabelControl();
            this.label_DralaRaLabVerName = new InoLabelControl();
            this.labelInoRobShopVer = new InoLabelControl();
            this.labelControl13 = new InoLabelControl();
            this.labelControl2 = new InoLabelControl();
            this.label_DralaRaLabVer = new InoLabelControl();
            this.labelControllerVer = new InoLabelControl();
            this.inoTableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupOtherVers)).BeginInit();
            this.groupOtherVers.SuspendLayout();
            this.inoTableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // inoTableLayoutPanel2
            // 
            this.inoTableLayoutPanel2.AutoSize = true;
            this.inoTableLayoutPanel2.ColumnCount = 3;
            this.inoTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel2.Controls.Add(this.label_CopyRight, 0, 0);
            this.inoTableLayoutPanel2.Controls.Add(this.groupOtherVers, 0, 6);
            this.inoTableLayoutPanel2.Controls.Add(this.labelControl1, 0, 2);
            this.inoTableLayoutPanel2.Controls.Add(this.labelRobotParamVer, 1, 3);
            this.inoTableLayoutPanel2.Controls.Add(this.labelMsg, 0, 5);
            this.inoTableLayoutPanel2.Controls.Add(this.label_DralaRaLabVerName, 0, 1);
            this.inoTableLayoutPanel2.Controls.Add(this.labelInoRobShopVer, 1, 4);
            this.inoTableLayoutPanel2.Controls.Add(this.labelControl13, 0, 3);
            this.inoTableLayoutPanel2.Controls.Add(this.labelControl2, 0, 4);
            this.inoTableLayoutPanel2.Controls.Add(this.label_DralaRaLabVer, 1, 1);
            this.inoTableLayoutPanel2.Controls.Add(this.labelControllerVer, 1, 2);
            this.inoTableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel2.Location = new System.Drawing.Point(10, 10);
            this.inoTableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel2.Name = "inoTableLayoutPanel2";
            this.inoTableLayoutPanel2.RowCount = 8;
            this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel2.Size = new System.Drawing.Size(510, 389);
            this.inoTableLayoutPanel2.TabIndex = 19;
            // 
            // label_CopyRight
            // 
            this.label_CopyRight.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.inoTableLayoutPanel2.SetColumnSpan(this.label_CopyRight, 2);
            this.label_CopyRight.Location = new System.Drawing.Point(5, 5);
            this.label_CopyRight.Margin = new System.Windows.Forms.Padding(5);
            this.label_CopyRight.Name = "label_CopyRight";
            this.label_CopyRight.Size = new System.Drawing.Size(238, 14);
            this.label_CopyRight.TabIndex = 9;
            this.label_CopyRight.Text = UITools.GTR("Copyright © 2021 by Braneza Technology");
            this.label_CopyRight.Click += new System.EventHandler(this.label_CopyRight_Click);
            // 
            // groupOtherVers
            // 
            this.groupOtherVers.AutoSize = true;
            this.inoTableLayoutPanel2.SetColumnSpan(this.groupOtherVers, 2);
            this.groupOtherVers.Controls.Add(this.inoTableLayoutPanel1);
            this.groupOtherVers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupOtherVers.Location = new System.Drawing.Point(5, 149);
            this.groupOtherVers.Margin = new System.Windows.Forms.Padding(5);
            this.groupOtherVers.MinimumSize = new System.Drawing.Size(500, 0);
            this.groupOtherVers.Name = "groupOtherVers";
            this.groupOtherVers.Padding = new System.Windows.Forms.Padding(5);
            this.groupOtherVers.Size = new System.Drawing.Size(500, 235);
            this.groupOtherVers.TabIndex = 15;
            this.groupOtherVers.Text = UITools.GTR("其他信息");
            // 
            // inoTableLayoutPanel1
            // 
            this.inoTableLayoutPanel1.AutoSize = true;
            this.inoTableLayoutPanel1.ColumnCount = 6;
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 88F));
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.Controls.Add(this.labelConSoftCompVer, 1, 7);
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl4, 0, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl3, 0, 7);
            this.inoTableLayoutPanel1.Controls.Add(this.labelControllerType, 1, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.labelBodyHardVer, 1, 6);
            this.inoTableLayoutPanel1.Controls.Add(this.labelBodySoftVer, 4, 6);
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl22, 0, 6);
            this.inoTableLayoutPanel1.Controls.Add(this.labelHardWareVer, 4, 3);
            this.inoTableLayoutPanel1.Controls.Add(this.labelBodyParamVer, 1, 5);
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl20, 3, 6);
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl18, 0, 5);
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl8, 3, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.labelConFPGAHardVer, 1, 4);
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl15, 3, 3);
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl14, 0, 4);
            this.inoTableLayoutPanel1.Controls.Add(this.labelControllerFirmwareVer, 4, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.labelGuideSoftVer, 1, 3);
            this.inoTableLayoutPanel1.Controls.Add(this.labelBodyParamCompVer, 4, 5);
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl7, 0, 3);
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl9, 3, 1);
            this.inoTableLayoutPanel1.Controls.Add(this.labelCoreVer, 1, 2);
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl16, 3, 5);
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl6, 0, 2);
            this.inoTableLayoutPanel1.Controls.Add(this.labelRobotType, 4, 1);
            this.inoTableLayoutPanel1.Controls.Add(this.labelSysSoftVer, 1, 1);
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl11, 3, 2);
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl5, 0, 1);
            this.inoTableLayoutPanel1.Controls.Add(this.labelPowerOffSave, 4, 2);
            this.inoTableLayoutPanel1.Controls.Add(this.labelConFPGASoftVer, 4, 4);
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl12, 3, 4);
            this.inoTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel1.Location = new System.Drawing.Point(12, 31);
            this.inoTableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel1.Name = "inoTableLayoutPanel1";
            this.inoTableLayoutPanel1.RowCount = 9;
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.Size = new System.Drawing.Size(476, 192);
            this.inoTableLayoutPanel1.TabIndex = 18;
            // 
            // labelConSoftCompVer
            // 
            this.labelConSoftCompVer.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelConSoftCompVer.Location = new System.Drawing.Point(140, 173);
            this.labelConSoftCompVer.Margin = new System.Windows.Forms.Padding(5);
            this.labelConSoftCompVer.Name = "labelConSoftCompVer";
            this.labelConSoftCompVer.Size = new System.Drawing.Size(21, 14);
            this.labelConSoftCompVer.TabIndex = 48;
            this.labelConSoftCompVer.Text = UITools.GTR("***");
            // 
            // labelControl4
            // 
            this.labelControl4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl4.Location = new System.Drawing.Point(5, 5);
            this.labelControl4.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(72, 14);
            this.labelControl4.TabIndex = 16;
            this.labelControl4.Text = UITools.GTR("控制器类型：");
            // 
            // labelControl3
            // 
            this.labelControl3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl3.Location = new System.Drawing.Point(5, 173);
            this.labelControl3.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(120, 14);
            this.labelControl3.TabIndex = 47;
            this.labelControl3.Text = UITools.GTR("控制器软件兼容版本：");
            // 
            // labelControllerType
            // 
            this.labelControllerType.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControllerType.Location = new System.Drawing.Point(140, 5);
            this.labelControllerType.Margin = new System.Windows.Forms.Padding(5);
            this.labelControllerType.Name = "labelControllerType";
            this.labelControllerType.Size = new System.Drawing.Size(21, 14);
            this.labelControllerType.TabIndex = 16;
            this.labelControllerType.Text = UITools.GTR("***");
            // 
            // labelBodyHardVer
            // 
            this.labelBodyHardVer.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelBodyHardVer.Location = new System.Drawing.Point(140, 149);
            this.labelBodyHardVer.Margin = new System.Windows.Forms.Padding(5);
            this.labelBodyHardVer.Name = "labelBodyHardVer";
            this.labelBodyHardVer.Size = new System.Drawing.Size(21, 14);
            this.labelBodyHardVer.TabIndex = 40;
            this.labelBodyHardVer.Text = UITools.GTR("***");
            // 
            // labelBodySoftVer
            // 
            this.labelBodySoftVer.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelBodySoftVer.Location = new System.Drawing.Point(394, 149);
            this.labelBodySoftVer.Margin = new System.Windows.Forms.Padding(5);
            this.labelBodySoftVer.Name = "labelBodySoftVer";
            this.labelBodySoftVer.Size = new System.Drawing.Size(21, 14);
            this.labelBodySoftVer.TabIndex = 42;
            this.labelBodySoftVer.Text = UITools.GTR("***");
            // 
            // labelControl22
            // 
            this.labelControl22.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl22.Location = new System.Drawing.Point(5, 149);
            this.labelControl22.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl22.Name = "labelControl22";
            this.labelControl22.Size = new System.Drawing.Size(120, 14);
            this.labelControl22.TabIndex = 39;
            this.labelControl22.Text = UITools.GTR("本体存储器硬件版本：");
            // 
            // labelHardWareVer
            // 
            this.labelHardWareVer.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelHardWareVer.Location = new System.Drawing.Point(394, 77);
            this.labelHardWareVer.Margin = new System.Windows.Forms.Padding(5);
            this.labelHardWareVer.Name = "labelHardWareVer";
            this.labelHardWareVer.Size = new System.Drawing.Size(21, 14);
            this.labelHardWareVer.TabIndex = 46;
            this.labelHardWareVer.Text = UITools.GTR("***");
            // 
            // labelBodyParamVer
            // 
            this.labelBodyParamVer.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelBodyParamVer.Location = new System.Drawing.Point(140, 125);
            this.labelBodyParamVer.Margin = new System.Windows.Forms.Padding(5);
            this.labelBodyParamVer.Name = "labelBodyParamVer";
            this.labelBodyParamVer.Size = new System.Drawing.Size(21, 14);
            this.labelBodyParamVer.TabIndex = 36;
            this.labelBodyParamVer.Text = UITools.GTR("***");
            // 
            // labelControl20
            // 
            this.labelControl20.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl20.Location = new System.Drawing.Point(259, 149);
            this.labelControl20.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl20.Name = "labelControl20";
            this.labelControl20.Size = new System.Drawing.Size(120, 14);
            this.labelControl20.TabIndex = 41;
            this.labelControl20.Text = UITools.GTR("本体存储器软件版本：");
            // 
            // labelControl18
            // 
            this.labelControl18.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl18.Location = new System.Drawing.Point(5, 125);
            this.labelControl18.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl18.Name = "labelControl18";
            this.labelControl18.Size = new System.Drawing.Size(84, 14);
            this.labelControl18.TabIndex = 35;
            this.labelControl18.Text = UITools.GTR("本体参数版本：");
            // 
            // labelControl8
            // 
            this.labelControl8.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl8.Location = new System.Drawing.Point(259, 5);
            this.labelControl8.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(120, 14);
            this.labelControl8.TabIndex = 23;
            this.labelControl8.Text = UITools.GTR("控制器系统固件版本：");
            // 
            // labelConFPGAHardVer
            // 
            this.labelConFPGAHardVer.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelConFPGAHardVer.Location = new System.Drawing.Point(140, 101);
            this.labelConFPGAHardVer.Margin = new System.Windows.Forms.Padding(5);
            this.labelConFPGAHardVer.Name = "labelConFPGAHardVer";
            this.labelConFPGAHardVer.Size = new System.Drawing.Size(21, 14);
            this.labelConFPGAHardVer.TabIndex = 32;
            this.labelConFPGAHardVer.Text = UITools.GTR("***");
            // 
            // labelControl15
            // 
            this.labelControl15.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl15.Location = new System.Drawing.Point(259, 77);
            this.labelControl15.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl15.Name = "labelControl15";
            this.labelControl15.Size = new System.Drawing.Size(96, 14);
            this.labelControl15.TabIndex = 45;
            this.labelControl15.Text = UITools.GTR("控制器硬件版本：");
            // 
            // labelControl14
            // 
            this.labelControl14.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl14.Location = new System.Drawing.Point(5, 101);
            this.labelControl14.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl14.Name = "labelControl14";
            this.labelControl14.Size = new System.Drawing.Size(125, 14);
            this.labelControl14.TabIndex = 31;
            this.labelControl14.Text = UITools.GTR("核心板FPGA硬件版本：");
            // 
            // labelControllerFirmwareVer
            // 
            this.labelControllerFirmwareVer.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControllerFirmwareVer.Location = new System.Drawing.Point(394, 5);
            this.labelControllerFirmwareVer.Margin = new System.Windows.Forms.Padding(5);
            this.labelControllerFirmwareVer.Name = "labelControllerFirmwareVer";
            this.labelControllerFirmwareVer.Size = new System.Drawing.Size(21, 14);
            this.labelControllerFirmwareVer.TabIndex = 24;
            this.labelControllerFirmwareVer.Text = UITools.GTR("***");
            // 
            // labelGuideSoftVer
            // 
            this.labelGuideSoftVer.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelGuideSoftVer.Location = new System.Drawing.Point(140, 77);
            this.labelGuideSoftVer.Margin = new System.Windows.Forms.Padding(5);
            this.labelGuideSoftVer.Name = "labelGuideSoftVer";
            this.labelGuideSoftVer.Size = new System.Drawing.Size(21, 14);
            this.labelGuideSoftVer.TabIndex = 22;
            this.labelGuideSoftVer.Text = UITools.GTR("***");
            // 
            // labelBodyParamCompVer
            // 
            this.labelBodyParamCompVer.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelBodyParamCompVer.Location = new System.Drawing.Point(394, 125);
            this.labelBodyParamCompVer.Margin = new System.Windows.Forms.Padding(5);
            this.labelBodyParamCompVer.Name = "labelBodyParamCompVer";
            this.labelBodyParamCompVer.Size = new System.Drawing.Size(21, 14);
            this.labelBodyParamCompVer.TabIndex = 38;
            this.labelBodyParamCompVer.Text = UITools.GTR("***");
            // 
            // labelControl7
            // 
            this.labelControl7.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl7.Location = new System.Drawing.Point(5, 77);
            this.labelControl7.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(84, 14);
            this.labelControl7.TabIndex = 21;
            this.labelControl7.Text = UITools.GTR("引导软件版本：");
            // 
            // labelControl9
            // 
            this.labelControl9.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl9.Location = new System.Drawing.Point(259, 29);
            this.labelControl9.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(72, 14);
            this.labelControl9.TabIndex = 25;
            this.labelControl9.Text = UITools.GTR("机器人型号：");
            // 
            // labelCoreVer
            // 
            this.labelCoreVer.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelCoreVer.Location = new System.Drawing.Point(140, 53);
            this.labelCoreVer.Margin = new System.Windows.Forms.Padding(5);
            this.labelCoreVer.Name = "labelCoreVer";
            this.labelCoreVer.Size = new System.Drawing.Size(21, 14);
            this.labelCoreVer.TabIndex = 20;
            this.labelCoreVer.Text = UITools.GTR("***");
            // 
            // labelControl16
            // 
            this.labelControl16.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl16.Location = new System.Drawing.Point(259, 125);
            this.labelControl16.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl16.Name = "labelControl16";
            this.labelControl16.Size = new System.Drawing.Size(108, 14);
            this.labelControl16.TabIndex = 37;
            this.labelControl16.Text = UITools.GTR("本体参数兼容版本：");
            // 
            // labelControl6
            // 
            this.labelControl6.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl6.Location = new System.Drawing.Point(5, 53);
            this.labelControl6.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(60, 14);
            this.labelControl6.TabIndex = 19;
            this.labelControl6.Text = UITools.GTR("内核版本：");
            // 
            // labelRobotType
            // 
            this.labelRobotType.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelRobotType.Location = new System.Drawing.Point(394, 29);
            this.labelRobotType.Margin = new System.Windows.Forms.Padding(5);
            this.labelRobotType.Name = "labelRobotType";
            this.labelRobotType.Size = new System.Drawing.Size(21, 14);
            this.labelRobotType.TabIndex = 26;
            this.labelRobotType.Text = UITools.GTR("***");
            // 
            // labelSysSoftVer
            // 
            this.labelSysSoftVer.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelSysSoftVer.Location = new System.Drawing.Point(140, 29);
            this.labelSysSoftVer.Margin = new System.Windows.Forms.Padding(5);
            this.labelSysSoftVer.Name = "labelSysSoftVer";
            this.labelSysSoftVer.Size = new System.Drawing.Size(21, 14);
            this.labelSysSoftVer.TabIndex = 18;
            this.labelSysSoftVer.Text = UITools.GTR("***");
            // 
            // labelControl11
            // 
            this.labelControl11.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl11.Location = new System.Drawing.Point(259, 53);
            this.labelControl11.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new System.Drawing.Size(84, 14);
            this.labelControl11.TabIndex = 27;
            this.labelControl11.Text = UITools.GTR("软件掉电保存：");
            // 
            // labelControl5
            // 
            this.labelControl5.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl5.Location = new System.Drawing.Point(5, 29);
            this.labelControl5.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(84, 14);
            this.labelControl5.TabIndex = 17;
            this.labelControl5.Text = UITools.GTR("系统软件版本：");
            // 
            // labelPowerOffSave
            // 
            this.labelPowerOffSave.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelPowerOffSave.Location = new System.Drawing.Point(394, 53);
            this.labelPowerOffSave.Margin = new System.Windows.Forms.Padding(5);
            this.labelPowerOffSave.Name = "labelPowerOffSave";
            this.labelPowerOffSave.Size = new System.Drawing.Size(21, 14);
            this.labelPowerOffSave.TabIndex = 28;
            this.labelPowerOffSave.Text = UITools.GTR("***");
            // 
            // labelConFPGASoftVer
            // 
            this.labelConFPGASoftVer.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelConFPGASoftVer.Location = new System.Drawing.Point(394, 101);
            this.labelConFPGASoftVer.Margin = new System.Windows.Forms.Padding(5);
            this.labelConFPGASoftVer.Name = "labelConFPGASoftVer";
            this.labelConFPGASoftVer.Size = new System.Drawing.Size(21, 14);
            this.labelConFPGASoftVer.TabIndex = 34;
            this.labelConFPGASoftVer.Text = UITools.GTR("***");
            // 
            // labelControl12
            // 
            this.labelControl12.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl12.Location = new System.Drawing.Point(259, 101);
            this.labelControl12.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Size = new System.Drawing.Size(125, 14);
            this.labelControl12.TabIndex = 33;
            this.labelControl12.Text = UITools.GTR("核心板FPGA软件版本：");
            // 
            // labelControl1
            // 
            this.labelControl1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl1.Location = new System.Drawing.Point(5, 53);
            this.labelControl1.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(76, 14);
            this.labelControl1.TabIndex = 10;
            this.labelControl1.Text = UITools.GTR("控制器版本：");
            // 
            // labelRobotParamVer
            // 
            this.labelRobotParamVer.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelRobotParamVer.Location = new System.Drawing.Point(125, 77);
            this.labelRobotParamVer.Margin = new System.Windows.Forms.Padding(5);
            this.labelRobotParamVer.Name = "labelRobotParamVer";
            this.labelRobotParamVer.Size = new System.Drawing.Size(21, 14);
            this.labelRobotParamVer.TabIndex = 17;
            this.labelRobotParamVer.Text = UITools.GTR("***");
            // 
            // labelMsg
            // 
            this.labelMsg.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelMsg.Appearance.ForeColor = System.Drawing.Color.Red;
            this.labelMsg.Appearance.Options.UseForeColor = true;
            this.inoTableLayoutPanel2.SetColumnSpan(this.labelMsg, 2);
            this.labelMsg.Location = new System.Drawing.Point(5, 125);
            this.labelMsg.Margin = new System.Windows.Forms.Padding(5);
            this.labelMsg.Name = "labelMsg";
            this.labelMsg.Size = new System.Drawing.Size(286, 14);
            this.labelMsg.TabIndex = 14;
            this.labelMsg.Text = UITools.GTR("SydaDex与控制器版本不匹配，请注意同步更新！");
            // 
            // label_SydaDexVerName
            // 
            this.label_DralaRaLabVerName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_DralaRaLabVerName.Location = new System.Drawing.Point(5, 29);
            this.label_DralaRaLabVerName.Margin = new System.Windows.Forms.Padding(5);
            this.label_DralaRaLabVerName.Name = "label_SydaDexVerName";
            this.label_DralaRaLabVerName.Size = new System.Drawing.Size(110, 14);
            this.label_DralaRaLabVerName.TabIndex = 5;
            this.label_DralaRaLabVerName.Text = UITools.GTR("SydaDex 版本：");
            this.label_DralaRaLabVerName.MouseUp += new System.Windows.Forms.MouseEventHandler(this.label_DralaRaLabVerName_MouseUp);
            // 
            // labelInoRobShopVer
            // 
            this.labelInoRobShopVer.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelInoRobShopVer.Location = new System.Drawing.Point(125, 101);
            this.labelInoRobShopVer.Margin = new System.Windows.Forms.Padding(5);
            this.labelInoRobShopVer.Name = "labelInoRobShopVer";
            this.labelInoRobShopVer.Size = new System.Drawing.Size(21, 14);
            this.labelInoRobShopVer.TabIndex = 13;
            this.labelInoRobShopVer.Text = UITools.GTR("***");
            // 
            // labelControl13
            // 
            this.labelControl13.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl13.Location = new System.Drawing.Point(5, 77);
            this.labelControl13.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl13.Name = "labelControl13";
            this.labelControl13.Size = new System.Drawing.Size(88, 14);
            this.labelControl13.TabIndex = 16;
            this.labelControl13.Text = UITools.GTR("机型参数版本：");
            // 
            // labelControl2
            // 
            this.labelControl2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl2.Location = new System.Drawing.Point(5, 101);
            this.labelControl2.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(107, 14);
            this.labelControl2.TabIndex = 12;
            this.labelControl2.Text = UITools.GTR("InoRobShop 版本：");
            // 
            // label_SydaDexVer
            // 
            this.label_DralaRaLabVer.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_DralaRaLabVer.Location = new System.Drawing.Point(125, 29);
            this.label_DralaRaLabVer.Margin = new System.Windows.Forms.Padding(5);
            this.label_DralaRaLabVer.Name = "label_SydaDexVer";
            this.label_DralaRaLabVer.Size = new System.Drawing.Size(21, 14);
            this.label_DralaRaLabVer.TabIndex = 6;
            this.label_DralaRaLabVer.Text = UITools.GTR("***");
            // 
            // labelControllerVer
            // 
            this.labelControllerVer.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControllerVer.Location = new System.Drawing.Point(125, 53);
            this.labelControllerVer.Margin = new System.Windows.Forms.Padding(5);
            this.labelControllerVer.Name = "labelControllerVer";
            this.labelControllerVer.Size = new System.Drawing.Size(21, 14);
            this.labelControllerVer.TabIndex = 11;
            this.labelControllerVer.Text = UITools.GTR("***");
            // 
            // VersionInfoView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.inoTableLayoutPanel2);
            this.DoubleBuffered = true;
            this.Name = "VersionInfoView";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(530, 409);
            this.Load += new System.EventHandler(this.VersionInfoView_Load);
            this.inoTableLayoutPanel2.ResumeLayout(false);
            this.inoTableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupOtherVers)).EndInit();
            this.groupOtherVers.ResumeLayout(false);
            this.groupOtherVers.PerformLayout();
            this.inoTableLayoutPanel1.ResumeLayout(false);
            this.inoTableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private InoLabelControl label_CopyRight;
        private InoLabelControl label_DralaRaLabVer;
        private InoLabelControl label_DralaRaLabVerName;
        private InoLabelControl labelControl1;
        private InoLabelControl labelControllerVer;
        private InoLabelControl labelControl2;
        private InoLabelControl labelInoRobShopVer;
        private InoLabelControl labelMsg;
        private InoGroupControl groupOtherVers;
        private InoLabelControl labelPowerOffSave;
        private InoLabelControl labelControl11;
        private InoLabelControl labelRobotType;
        private InoLabelControl labelControl9;
        private InoLabelControl labelControllerFirmwareVer;
        private InoLabelControl labelControl8;
        private InoLabelControl labelGuideSoftVer;
        private InoLabelControl labelControl7;
        private InoLabelControl labelCoreVer;
        private InoLabelControl labelControl6;
        private InoLabelControl labelSysSoftVer;
        private InoLabelControl labelControl5;
        private InoLabelControl labelControllerType;
        private InoLabelControl labelControl4;
        private InoLabelControl labelBodySoftVer;
        private InoLabelControl labelControl20;
        private InoLabelControl labelBodyHardVer;
        private InoLabelControl labelControl22;
        private InoLabelControl labelBodyParamCompVer;
        private InoLabelControl labelControl16;
        private InoLabelControl labelBodyParamVer;
        private InoLabelControl labelControl18;
        private InoLabelControl labelConFPGASoftVer;
        private InoLabelControl labelControl12;
        private InoLabelControl labelConFPGAHardVer;
        private InoLabelControl labelControl14;
        private InoLabelControl labelRobotParamVer;
        private InoLabelControl labelControl13;
        private InoLabelControl labelConSoftCompVer;
        private InoLabelControl labelControl3;
        private InoLabelControl labelHardWareVer;
        private InoLabelControl labelControl15;
        private InoTableLayoutPanel inoTableLayoutPanel2;
        private InoTableLayoutPanel inoTableLayoutPanel1;

        #endregion
    }
}
