/*
 * Shows a panel for saving and restarting the PHM EasyRestart configuration and for choosing,
 * through a three-item radio group, what happens when DralaRaLab starts. The constructor builds
 * the controls, sets their texts and styles, loads the PHMReStart app setting into the radio group
 * and subscribes to the active controller's connection event, which is removed again on disposal.
 * Both buttons pass a path built from the PHMReStartPath setting to PHMEasyRestart. Each radio
 * change writes its index back to the executable's configuration file.
 */
namespace Braneza.DralaRaLab.UI.View
{
    using System;
    using System.Configuration;
    using System.Threading;
    using System.Threading.Tasks;
    using DevExpress.XtraEditors;
    using System.IO;
    using Braneza.DralaRaLab.BLL.ControllerManager;
    using Braneza.DralaRaLab.BLL.Log;
    using Braneza.DralaRaLab.DTO.Core;
    using Braneza.DralaRaLab.BLL.Core;

    public class PHMManagerView : DevExpress.XtraEditors.XtraUserControl
    {
        public SynchronizationContext SyncContext { get; private set; }
        /// <summary>
        /// The order matters: InitializeComponent creates the controls the later steps use, and
        /// InitWidgets adds the radio items before InitView sets SelectedIndex from the stored
        /// setting.
        /// </summary>
        public PHMManagerView(DocumentInfo param)
        {
            InitializeComponent();
            InitWidgets();
            InitWidgetStyle();
            InitView(param);
            DoAfterDisposed();
        }
        /// <summary>
        /// The handler is removed from whatever controller GetActiveController returns when the
        /// control is disposed.
        /// </summary>
        public void DoAfterDisposed()
        {
            this.Disposed += delegate (object sender, EventArgs args)
            {
                ControllerManager.GetActiveController().ConnectedStatusChanged -= PHMManagerView_ConnectedStatusChanged;
            };
        }

        /// <summary>
        /// 初始化控件中文名称和模板数据
        /// </summary>
        private void InitWidgets()
        {
            labelControl1.Text = DTOTools.GTR("PHM EasyRestart");
            simpleButton_UseCurrentConfig.Text = DTOTools.GTR("保存当前配置");
            simpleButton_Restart.Text = DTOTools.GTR("重启");
            labelControl2.Text = DTOTools.GTR("保存当前正在运行的预测性维护的若干配置");
            labelControl3.Text = DTOTools.GTR("按照保存的配置重启预测性维护功能");
            labelControl4.Text = DTOTools.GTR("启动DralaRaLab时:");
            // Item order fixes the stored index meaning: 0 is RestartNope, 1 is RestartQuery and 2
            // is RestartDirectly, matching the PHMReStart values read and written below.
            radioGroup_Restart.Properties.Items.AddRange(
                new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
                    new DevExpress.XtraEditors.Controls.RadioGroupItem(default(System.Object), DTOTools.GTR("不重启PHM"), true, default(System.Object), "RestartNope"),
                    new DevExpress.XtraEditors.Controls.RadioGroupItem(default(System.Object), DTOTools.GTR("询问"), true, default(System.Object), "RestartQuery"),
                    new DevExpress.XtraEditors.Controls.RadioGroupItem(default(System.Object), DTOTools.GTR("直接重启PHM"), true, default(System.Object), "RestartDirectly")});
        }
        /// <summary>
        /// 初始化控件的样式
        /// </summary>
        private void InitWidgetStyle()
        {
            SetSimpleButtonAppearance(simpleButton_Restart);
            SetSimpleButtonAppearance(simpleButton_UseCurrentConfig);
        }

        /// <summary>
        /// Only the two buttons are toggled; the radio group stays usable while a restart runs.
        /// </summary>
        private void WidgetsEnable(bool enable)
        {
            simpleButton_Restart.Enabled = enable;
            simpleButton_UseCurrentConfig.Enabled = enable;
        }

        private void SetSimpleButtonAppearance(DevExpress.XtraEditors.SimpleButton button)
        {
            button.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            button.Appearance.BackColor2 = System.Drawing.Color.FromArgb(228, 234, 240);
            button.Appearance.BorderColor = System.Drawing.Color.FromArgb(160, 183, 207);
            button.Appearance.ForeColor = System.Drawing.Color.FromArgb(0, 140, 207);
            // The Use flags make the colors set above apply instead of the default look.
            button.Appearance.Options.UseBackColor = true;
            button.Appearance.Options.UseBorderColor = true;
            button.Appearance.Options.UseForeColor = true;
            button.Appearance.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            button.AppearancePressed.BackColor = System.Drawing.Color.FromArgb(230, 239, 248);
            button.AppearancePressed.BackColor2 = System.Drawing.Color.FromArgb(211, 218, 226);
            button.AppearancePressed.BorderColor = System.Drawing.Color.FromArgb(146, 165, 184);
            button.AppearancePressed.ForeColor = System.Drawing.Color.FromArgb(0, 100, 150);
            button.AppearancePressed.Options.UseBackColor = true;
            button.AppearancePressed.Options.UseBorderColor = true;
            button.AppearancePressed.Options.UseForeColor = true;
            button.AppearancePressed.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            button.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            button.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            button.AllowFocus = false;
        }

        private void InitView(DocumentInfo param)
        {
            // Captured once here, so the constructor has to run on the UI thread for the
            // connection handler to reach the control through it.
            SyncContext = SynchronizationContext.Current;
            this.Name = param.Name;
            this.Text = param.Text;
            UpdateRadioButtons();
            simpleButton_UseCurrentConfig.Click += simpleButton_UseCurrentConfig_Click;
            simpleButton_Restart.Click += simpleButton_Restart_Click;
            ControllerManager.GetActiveController().ConnectedStatusChanged += PHMManagerView_ConnectedStatusChanged;
        }

        private void PHMManagerView_ConnectedStatusChanged(object sender, EventArgs e)
        {
            // The event may be raised on another thread, so the check is posted to the captured
            // context and runs later on the UI thread; the panel disposes itself when the
            // controller is virtual.
            SyncContext.Post(new SendOrPostCallback(delegate (object state)
            {
                if (RobotController.IsVritualController)
                {
                    this.Dispose();
                }
            }), null);
        }

        private void UpdateRadioButtons()
        {
            // Setting SelectedIndex below would otherwise raise the change handler, which saves
            // the file and calls back into this method. Removing a handler that is not attached,
            // as on the first call, does nothing.
            radioGroup_Restart.SelectedIndexChanged -= new System.EventHandler(RadioGroup_Restart_SelectedIndexChanged);
            // A missing key yields 0 through Convert.ToInt32(null), and a non-numeric value
            // throws. Values outside 0..2 fall back to index 0, which is "RestartNope".
            // Read from the configuration file itself: Mono's RefreshSection keeps the appSettings it cached.
            int val = System.Convert.ToInt32(ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).AppSettings.Settings["PHMReStart"]?.Value);
            if (val >= 0 && val <= 2)
                radioGroup_Restart.SelectedIndex = val;
            else
                radioGroup_Restart.SelectedIndex = 0;
            // Reattached only after the index is set, so later changes come from the user.
            radioGroup_Restart.SelectedIndexChanged += new System.EventHandler(RadioGroup_Restart_SelectedIndexChanged);
        }

        private void simpleButton_UseCurrentConfig_Click(object sender, EventArgs e)
        {
            // 获取用户自定义的在app.config里要执行的操作
            string route = System.Convert.ToString(ConfigurationManager.AppSettings["PHMReStartPath"]);
            // A relative setting such as cfg\phm.txt under D:\app becomes D:\app\cfg\phm.txt, and
            // an absolute one is returned unchanged. A missing key gives null, and Path.Combine
            // throws.
            route = Path.Combine(System.Environment.CurrentDirectory, route);
            int retval = PHMEasyRestart.Inst().WriteRestartConfig(route);
        }

        /// <summary>
        /// The buttons stay disabled for the whole awaited restart, so a second click cannot start
        /// another restart. The await resumes on the UI context before they are enabled again.
        /// </summary>
        private async void simpleButton_Restart_Click(object sender, EventArgs e)
        {
            // 界面元素变灰
            WidgetsEnable(false);
            // 获取用户自定义的在app.config里要执行的操作
            string route = System.Convert.ToString(ConfigurationManager.AppSettings["PHMReStartPath"]);
            route = Path.Combine(System.Environment.CurrentDirectory, route);
            Task<int> task = PHMEasyRestart.Inst().Restart(route);
            int retval = await task;
            // 恢复界面元素
            WidgetsEnable(true);
        }

        // 界面选择select的值变动事件响应
        private void RadioGroup_Restart_SelectedIndexChanged(object sender, EventArgs e)
        {
            System.Configuration.Configuration config = ConfigurationManager.OpenExeConfiguration(
                                                        userLevel: ConfigurationUserLevel.None);

            int val = radioGroup_Restart.SelectedIndex;
            // Choosing the second item writes "1", which UpdateRadioButtons later reads back as
            // index 1.
            config.AppSettings.Settings["PHMReStart"].Value = val.ToString();
            config.Save(ConfigurationSaveMode.Modified);
            // Refreshing makes later ConfigurationManager.AppSettings reads reload the section.
            // UpdateRadioButtons then reads the file itself and sets the group from what was
            // saved.
            ConfigurationManager.RefreshSection("appSettings");

            Logger.PrintMessage(DTOTools.GTR("配置生效"));
            UpdateRadioButtons();
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer container, if one exists, before the base control releases its
        /// child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Places every control at a fixed position. BeginInit and EndInit bracket the radio
        /// group's property setup, and layout stays suspended until all controls are added.
        /// </summary>
        private void InitializeComponent()
        {
            this.simpleButton_UseCurrentConfig = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Restart = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.radioGroup_Restart = new DevExpress.XtraEditors.RadioGroup();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Restart.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // simpleButton_UseCurrentConfig
            // 
            this.simpleButton_UseCurrentConfig.Location = new System.Drawing.Point(67, 72);
            this.simpleButton_UseCurrentConfig.Name = "simpleButton_UseCurrentConfig";
            this.simpleButton_UseCurrentConfig.Size = new System.Drawing.Size(130, 45);
            this.simpleButton_UseCurrentConfig.TabIndex = 0;
            // 
            // simpleButton_Restart
            // 
            this.simpleButton_Restart.Location = new System.Drawing.Point(67, 132);
            this.simpleButton_Restart.Name = "simpleButton_Restart";
            this.simpleButton_Restart.Size = new System.Drawing.Size(130, 45);
            this.simpleButton_Restart.TabIndex = 1;
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 15F, System.Drawing.FontStyle.Bold);
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Location = new System.Drawing.Point(29, 26);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(231, 24);
            this.labelControl1.TabIndex = 3;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(275, 87);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(228, 14);
            this.labelControl2.TabIndex = 4;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(275, 147);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(192, 14);
            this.labelControl3.TabIndex = 5;
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(67, 206);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(114, 14);
            this.labelControl4.TabIndex = 9;
            // 
            // radioGroup_Restart
            // 
            this.radioGroup_Restart.Location = new System.Drawing.Point(425, 197);
            this.radioGroup_Restart.Name = "radioGroup_Restart";
            this.radioGroup_Restart.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(254, 254, 254);
            this.radioGroup_Restart.Properties.Appearance.Options.UseBackColor = true;
            this.radioGroup_Restart.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.radioGroup_Restart.Size = new System.Drawing.Size(260, 81);
            this.radioGroup_Restart.TabIndex = 10;
            // 
            // PHMManagerView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.radioGroup_Restart);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.simpleButton_Restart);
            this.Controls.Add(this.simpleButton_UseCurrentConfig);
            this.Name = "PHMManagerView";
            this.Size = new System.Drawing.Size(990, 445);
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Restart.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Null until InitializeComponent runs, which is why the constructor calls it first.
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton simpleButton_UseCurrentConfig;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Restart;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.RadioGroup radioGroup_Restart;
    }
}
