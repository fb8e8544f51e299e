using System;
using System.Windows.Forms;
using System.ComponentModel;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.ControllerManager;
using DevExpress.Utils.MVVM;
using System.Linq;
using System.Drawing;
using SyvaTia.Business;

namespace Braneza.DralaRaLab.UI.View
{
    public class RobotJointSettingView : UserControl, IRobotJointSettingView
    {
        #region 字段/构造/属性
        private MVVMContext _mvvmContext;
        /// <summary>
        /// 相关委托
        /// </summary>
        public EventHandler RadioCheckedChange;

        RobotJointSettingPresenter _presenter;
        Action _actTimer;
        Action _actRadioChecked;
        object _selecedSender;

        System.Windows.Forms.Timer _timer = null;
        public RobotJointSettingView(DocumentInfo param)
        {
            InitializeComponent();

            InitMvvmContext();
            ViewParam(param);
            DoDataBind();
            GetJointType();
            InitTime();
            labelStateTip.Text = string.Empty;

            SetSimpleButtonAppearance(btnSwitch);

            //注册窗口销毁事件
            DoAfterDisposed();

        }
        public Controller Controller { get; set; }
        public string StrLabelStateTip
        {
            get
            {
                return labelStateTip.Text;
            }
            set
            {
                labelStateTip.Text = value;
            }
        }

        public string RobotName
        {
            set
            {
                labelRobotName.Text = value;
            }
        }
        public int SelectedItem
        {
            get
            {
                if (radioFourthAxis.Checked)
                {
                    return 4;
                }
                else if (radioSixAxis.Checked)
                {
                    return 6;
                }

                return 4;
            }
            set
            {
                if (value == 4)
                {
                    radioFourthAxis.Checked = true;
                    radioFourthAxis.Tag = value;
                }
                if (value == 6)
                {
                    radioSixAxis.Checked = true;
                    radioSixAxis.Tag = value;
                }

                //设置显示当前状态
                labelCurent.Text = RobotJointSettingPresenter.JointDict.FirstOrDefault(t => (int)t.Value == value).Key;
            }
        }
        /// <summary>
        /// 是否已选
        /// </summary>
        public bool IsSelected
        {
            get;
            set;
        }

        private void SetSimpleButtonAppearance(DevExpress.XtraEditors.SimpleButton button)
        {
            button.Appearance.BackColor = Color.FromArgb(255, 255, 255);
            button.Appearance.BackColor2 = Color.FromArgb(228, 234, 240);
            button.Appearance.BorderColor = Color.FromArgb(160, 183, 207);
            button.Appearance.ForeColor = Color.FromArgb(0, 140, 207);
            button.Appearance.Options.UseBackColor = true;
            button.Appearance.Options.UseBorderColor = true;
            button.Appearance.Options.UseForeColor = true;
            button.Appearance.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;

            button.AppearancePressed.BackColor = Color.FromArgb(230, 239, 248);
            button.AppearancePressed.BackColor2 = Color.FromArgb(211, 218, 226);
            button.AppearancePressed.BorderColor = Color.FromArgb(146, 165, 184);
            button.AppearancePressed.ForeColor = Color.FromArgb(0, 100, 150);
            button.AppearancePressed.Options.UseBackColor = true;
            button.AppearancePressed.Options.UseBorderColor = true;
            button.AppearancePressed.Options.UseForeColor = true;
            button.AppearancePressed.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            button.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            button.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            button.AllowFocus = false;
        }

        /// <summary>
        /// 根据传入参数初始化布局
        /// </summary>
        /// <param name="param"></param>
        void ViewParam(DocumentInfo param)
        {
            Name = param.Name;
            Text = param.Text;
            Controller = param.Tag as Controller;
        }
        public IPresenter<IView> Presenter
        {
            get
            {
                return _presenter;
            }
        }


        public void InitMvvmContext()
        {
            _mvvmContext = new MVVMContext()
            {
                ViewModelConstructorParameter = this,
                ViewModelType = typeof(RobotJointSettingPresenter)
            };
        }
        public void DoDataBind()
        {
            _presenter = _mvvmContext.GetViewModel<RobotJointSettingPresenter>();
            RadioCheckedChange += _presenter.OnRadioCheckedChange;
            _actTimer = _presenter.ActTimer;
            _actRadioChecked = _presenter.GetRadioChecked;
        }

        /// <summary>
        /// 对控件进行刷新
        /// </summary>
        public void ViewShowRefresh(object controller, uint refreshType)
        {

        }
        /// <summary>
        /// 销毁后的一些操作
        /// </summary>
        public void DoAfterDisposed()
        {
            this.HandleDestroyed += (sender, args) =>
            {
                _timer.Stop();
            };
            //注册窗口销毁事件
            this.Disposed += (sender, args) =>
            {
                if (_mvvmContext != null)
                    _mvvmContext.Dispose();
                _mvvmContext = null;
            };
        }
        #endregion

        /// <summary>
        /// 初始化定时器
        /// </summary>
        void InitTime()
        {
            _timer = new System.Windows.Forms.Timer();
            _timer.Interval = 200;
            _timer.Tick += _timer_Tick;
            _timer.Start();
        }
        /// <summary>
        /// 获取机器人连杆类型
        /// </summary>
        void GetJointType()
        {
            EventTrigger.TriggerEvent(_actRadioChecked, this, EventArgs.Empty);
        }
        #region 事件触发
        /// <summary>
        /// Timer事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _timer_Tick(object sender, EventArgs e)
        {
            EventTrigger.TriggerEvent(_actTimer, sender, e);
        }
        /// <summary>
        /// RadioButton点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnRadioAxisChecked(object sender, EventArgs e)
        {
            EventTrigger.TriggerEvent(RadioCheckedChange, _selecedSender, e);
        }
        /// <summary>
        /// RadioButton选择变更事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radio_CheckedChanged(object sender, EventArgs e)
        {
            _selecedSender = sender;
        }
        #endregion

        /// <summary>
        /// 组件窗口的销毁事件
        /// </summary>
        /// <param name="disposing">释放托管资源时为true，否则为false。</param>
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
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;
        /// <summary> 
        /// 设计器支持所需的方法 不能 
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.inoTableLayoutPanel1 = new SyvaTia.Business.InoTableLayoutPanel();
            this.groupControl = new SyvaTia.Business.InoGroupControl();
            this.inoTableLayoutPanel2 = new SyvaTia.Business.InoTableLayoutPanel();
            this.radioSixAxis = new SyvaTia.Business.InoRadioButton();
            this.radioFourthAxis = new SyvaTia.Business.InoRadioButton();
            this.labelControlTip = new SyvaTia.Business.InoLabelControl();
            this.labelStateTip = new SyvaTia.Business.InoLabelControl();
            this.labelRobotName = new SyvaTia.Business.InoLabelControl();
            this.btnSwitch = new SyvaTia.Business.InoSimpleButton();
            this.labelControl1 = new SyvaTia.Business.InoLabelControl();
            this.labelCurent = new SyvaTia.Business.InoLabelControl();
            this.inoTableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl)).BeginInit();
            this.groupControl.SuspendLayout();
            this.inoTableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // inoTableLayoutPanel1
            // 
            this.inoTableLayoutPanel1.AutoSize = true;
            this.inoTableLayoutPanel1.ColumnCount = 4;
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.Controls.Add(this.labelControlTip, 0, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.labelStateTip, 1, 3);
            this.inoTableLayoutPanel1.Controls.Add(this.labelRobotName, 2, 1);
            this.inoTableLayoutPanel1.Controls.Add(this.btnSwitch, 0, 3);
            this.inoTableLayoutPanel1.Controls.Add(this.groupControl, 0, 2);
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl1, 0, 1);
            this.inoTableLayoutPanel1.Controls.Add(this.labelCurent, 1, 1);
            this.inoTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel1.Location = new System.Drawing.Point(10, 10);
            this.inoTableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel1.Name = "inoTableLayoutPanel1";
            this.inoTableLayoutPanel1.RowCount = 5;
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.Size = new System.Drawing.Size(262, 192);
            this.inoTableLayoutPanel1.TabIndex = 15;
            // 
            // groupControl
            // 
            this.groupControl.AutoSize = true;
            this.inoTableLayoutPanel1.SetColumnSpan(this.groupControl, 3);
            this.groupControl.Controls.Add(this.inoTableLayoutPanel2);
            this.groupControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl.Location = new System.Drawing.Point(5, 53);
            this.groupControl.Margin = new System.Windows.Forms.Padding(5);
            this.groupControl.Name = "groupControl";
            this.groupControl.Padding = new System.Windows.Forms.Padding(5);
            this.groupControl.Size = new System.Drawing.Size(252, 99);
            this.groupControl.TabIndex = 8;
            this.groupControl.Text = UITools.GTR("默认轴数");
            // 
            // inoTableLayoutPanel2
            // 
            this.inoTableLayoutPanel2.AutoSize = true;
            this.inoTableLayoutPanel2.ColumnCount = 2;
            this.inoTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel2.Controls.Add(this.radioSixAxis, 0, 1);
            this.inoTableLayoutPanel2.Controls.Add(this.radioFourthAxis, 0, 0);
            this.inoTableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel2.Location = new System.Drawing.Point(12, 31);
            this.inoTableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel2.Name = "inoTableLayoutPanel2";
            this.inoTableLayoutPanel2.RowCount = 3;
            this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel2.Size = new System.Drawing.Size(228, 56);
            this.inoTableLayoutPanel2.TabIndex = 16;
            // 
            // radioSixAxis
            // 
            this.radioSixAxis.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.radioSixAxis.AutoSize = true;
            this.radioSixAxis.Location = new System.Drawing.Point(5, 33);
            this.radioSixAxis.Margin = new System.Windows.Forms.Padding(5);
            this.radioSixAxis.Name = "radioSixAxis";
            this.radioSixAxis.Size = new System.Drawing.Size(48, 18);
            this.radioSixAxis.TabIndex = 1;
            this.radioSixAxis.TabStop = true;
            this.radioSixAxis.Text = UITools.GTR("6 轴");
            this.radioSixAxis.UseVisualStyleBackColor = true;
            this.radioSixAxis.CheckedChanged += new System.EventHandler(this.radio_CheckedChanged);
            // 
            // radioFourthAxis
            // 
            this.radioFourthAxis.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.radioFourthAxis.AutoSize = true;
            this.radioFourthAxis.Location = new System.Drawing.Point(5, 5);
            this.radioFourthAxis.Margin = new System.Windows.Forms.Padding(5);
            this.radioFourthAxis.Name = "radioFourthAxis";
            this.radioFourthAxis.Size = new System.Drawing.Size(48, 18);
            this.radioFourthAxis.TabIndex = 0;
            this.radioFourthAxis.TabStop = true;
            this.radioFourthAxis.Text = UITools.GTR("4 轴");
            this.radioFourthAxis.UseVisualStyleBackColor = true;
            this.radioFourthAxis.CheckedChanged += new System.EventHandler(this.radio_CheckedChanged);
            // 
            // labelControlTip
            // 
            this.labelControlTip.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.inoTableLayoutPanel1.SetColumnSpan(this.labelControlTip, 3);
            this.labelControlTip.Location = new System.Drawing.Point(5, 5);
            this.labelControlTip.Margin = new System.Windows.Forms.Padding(5);
            this.labelControlTip.Name = "labelControlTip";
            this.labelControlTip.Size = new System.Drawing.Size(252, 14);
            this.labelControlTip.TabIndex = 13;
            this.labelControlTip.Text = UITools.GTR("备注：离线模式下配置默认轴数，重启后生效！\r\n");
            // 
            // labelStateTip
            // 
            this.labelStateTip.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelStateTip.Location = new System.Drawing.Point(95, 167);
            this.labelStateTip.Margin = new System.Windows.Forms.Padding(5);
            this.labelStateTip.Name = "labelStateTip";
            this.labelStateTip.Size = new System.Drawing.Size(24, 14);
            this.labelStateTip.TabIndex = 12;
            this.labelStateTip.Text = UITools.GTR("未知");
            // 
            // labelRobotName
            // 
            this.labelRobotName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelRobotName.Location = new System.Drawing.Point(129, 29);
            this.labelRobotName.Margin = new System.Windows.Forms.Padding(5);
            this.labelRobotName.Name = "labelRobotName";
            this.labelRobotName.Size = new System.Drawing.Size(21, 14);
            this.labelRobotName.TabIndex = 14;
            this.labelRobotName.Text = UITools.GTR("***");
            // 
            // btnSwitch
            // 
            this.btnSwitch.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnSwitch.AutoSize = true;
            this.btnSwitch.Location = new System.Drawing.Point(5, 162);
            this.btnSwitch.Margin = new System.Windows.Forms.Padding(5);
            this.btnSwitch.MinimumSize = new System.Drawing.Size(80, 25);
            this.btnSwitch.Name = "btnSwitch";
            this.btnSwitch.Size = new System.Drawing.Size(80, 25);
            this.btnSwitch.TabIndex = 11;
            this.btnSwitch.Text = UITools.GTR("保存");
            this.btnSwitch.Click += new System.EventHandler(this.OnRadioAxisChecked);
            // 
            // labelControl1
            // 
            this.labelControl1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl1.Location = new System.Drawing.Point(5, 29);
            this.labelControl1.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(36, 14);
            this.labelControl1.TabIndex = 9;
            this.labelControl1.Text = UITools.GTR("当前:");
            // 
            // labelCurent
            // 
            this.labelCurent.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelCurent.Location = new System.Drawing.Point(95, 29);
            this.labelCurent.Margin = new System.Windows.Forms.Padding(5);
            this.labelCurent.Name = "labelCurent";
            this.labelCurent.Size = new System.Drawing.Size(24, 14);
            this.labelCurent.TabIndex = 10;
            this.labelCurent.Text = UITools.GTR("未知");
            // 
            // RobotJointSettingView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.inoTableLayoutPanel1);
            this.DoubleBuffered = true;
            this.Name = "RobotJointSettingView";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(282, 212);
            this.inoTableLayoutPanel1.ResumeLayout(false);
            this.inoTableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl)).EndInit();
            this.groupControl.ResumeLayout(false);
            this.groupControl.PerformLayout();
            this.inoTableLayoutPanel2.ResumeLayout(false);
            this.inoTableLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        #region 声明
        private InoLabelControl labelCurent;
        private InoLabelControl labelControl1;
        private InoGroupControl groupControl;
        private InoRadioButton radioSixAxis;
        private InoRadioButton radioFourthAxis;
        private InoSimpleButton btnSwitch;
        private InoLabelControl labelStateTip;
        private InoLabelControl labelControlTip;
        private InoLabelControl labelRobotName;
        private SyvaTia.Business.InoTableLayoutPanel inoTableLayoutPanel2;
        private SyvaTia.Business.InoTableLayoutPanel inoTableLayoutPanel1;
        #endregion
    }
}
