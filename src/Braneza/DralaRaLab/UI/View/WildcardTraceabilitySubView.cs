/*
 * A DevExpress user control with an on/off switch and a button, wired to a presenter by BindData.
 * Button clicks and GeneralOpenSwitchChanged go straight to the presenter's handlers. A user
 * flipping the switch raises that event, but code setting GeneralOpenSwitchSts does not. The
 * isChangedByUI flag is the shared state that separates these two paths. GetListControl reads
 * Controller, so GetController should run first or the strategy gets null.
 */
using DevExpress.XtraEditors.ViewInfo;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.UI.Presenter;
using System;
using System.Windows.Forms;


namespace Braneza.DralaRaLab.UI.View
{
    public partial class WildcardTraceabilitySubView : DevExpress.XtraEditors.XtraUserControl
    {
        public event EventHandler GeneralOpenSwitchChanged;
        public ControlItemShowStrategy ControlItemShowStrategyObj { get; set; }
        public Controller Controller { get; set; }
        /// <summary>
        /// True while toggles should be treated as user actions. The setter and the handler clear
        /// it while they run, so their own changes to the switch don't raise
        /// GeneralOpenSwitchChanged again.
        /// </summary>
        bool isChangedByUI = true;
        //停止 暂停状态下的控件数组
        public System.Collections.Generic.List<ControlItemShowStrategy> ListControlItem = new System.Collections.Generic.List<ControlItemShowStrategy>();
        public WildcardTraceabilitySubView()
        {
            InitializeComponent();
            // 设置按钮样式
            SetSimpleButtonAppearance(btnWildcardTraceabilityInfo);
        }
        public void GetController(Controller Control)
        {
            Controller = Control;
        }
        /// <summary>
        /// 暂停界面的获取
        /// </summary>
        public void GetListControl()
        {
            // Each call appends another entry for the button, built with whatever Controller holds
            // at that moment.
            ListControlItem.Add(new ControlItemShowStrategy(btnWildcardTraceabilityInfo, Controller, ControlItemShowStrategy.Type.Enble)
            {
                UserMode = MelraLia.M_EUSER_MODE.USER_FACTORY,//权限等级
                CtrlAuthority = true,
                Debugging = false,
                RepeatMode = false,
            });
        }
        private void SetSimpleButtonAppearance(DevExpress.XtraEditors.SimpleButton button)
        {
            // 设置按钮外观
            button.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);  // 按钮背景颜色（白色）
            // BackColor and BackColor2 with the vertical gradient mode give a top-to-bottom
            // white-to-gray fill.
            button.Appearance.BackColor2 = System.Drawing.Color.FromArgb(228, 234, 240); // 按钮渐变背景颜色（浅灰色）
            button.Appearance.BorderColor = System.Drawing.Color.FromArgb(160, 183, 207); // 按钮边框颜色（灰蓝色）
            button.Appearance.ForeColor = System.Drawing.Color.FromArgb(0, 140, 207);    // 按钮文本颜色（蓝色）
            // The Use* options must be true for these colours to take effect on the button.
            button.Appearance.Options.UseBackColor = true;
            button.Appearance.Options.UseBorderColor = true;
            button.Appearance.Options.UseForeColor = true;
            button.Appearance.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;

            // 按钮按下时的外观
            button.AppearancePressed.BackColor = System.Drawing.Color.FromArgb(230, 239, 248); // 按钮按下时的背景颜色（浅蓝色）
            button.AppearancePressed.BackColor2 = System.Drawing.Color.FromArgb(211, 218, 226); // 按钮按下时的渐变背景颜色（灰蓝色）
            button.AppearancePressed.BorderColor = System.Drawing.Color.FromArgb(146, 165, 184); // 按钮按下时的边框颜色（深灰蓝色）
            button.AppearancePressed.ForeColor = System.Drawing.Color.FromArgb(0, 100, 150);   // 按钮按下时的文本颜色（深蓝色）
            button.AppearancePressed.Options.UseBackColor = true;
            button.AppearancePressed.Options.UseBorderColor = true;
            button.AppearancePressed.Options.UseForeColor = true;
            button.AppearancePressed.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;

            // 设置按钮的边框样式
            button.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
            button.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            button.AllowFocus = false;
        }
        /// <summary>
        /// 绑定相关事件
        /// </summary>
        /// <param name="presenter"></param>
        public void BindData(WildcardTraceabilityPresenter presenter)
        {
            // Handlers are added with +=, so each extra BindData call makes every click or toggle
            // run the presenter handler once more.
            btnWildcardTraceabilityInfo.Click += presenter.OnWildcardTraceabilityClick;
            this.GeneralOpenSwitchChanged += presenter.OnGeneralOpenToggled;
        }
        public bool GeneralOpenSwitchSts
        {
            get
            {
                return openMatchSwitch.IsOn;
            }
            set
            {
                // Skipping an unchanged value means no Toggled event fires at all.
                if (openMatchSwitch.IsOn != value)
                {
                    // Restores the prior flag rather than forcing true. A set made from inside the
                    // handler, where the flag is already false, leaves it false until the handler
                    // resets it.
                    bool prevChangedByUI = isChangedByUI;
                    isChangedByUI = false;
                    openMatchSwitch.IsOn = value;
                    isChangedByUI = prevChangedByUI;
                }
            }
        }
        private void openMatchSwtichToggled(object sender, EventArgs e)
        {
            if (!isChangedByUI)
                return;
            // Cleared before raising the event, so a presenter that writes GeneralOpenSwitchSts
            // back during the call does not re-enter here.
            isChangedByUI = false;
            try
            {
                labelControl2.Focus();
                EventTrigger.TriggerEvent(this.GeneralOpenSwitchChanged, sender, e);              
            }
            catch (Exception ex)
            {
                // Any exception from the presenter handlers is shown to the user instead of
                // propagating. Control then still reaches the flag reset below.
                MessageBox.Show(ex.Message);
            }
            isChangedByUI = true;
        }
    }
}
