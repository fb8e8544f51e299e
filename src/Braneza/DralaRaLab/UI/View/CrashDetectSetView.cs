/*
 * Hosts a one-row toolbar for collision-detection settings and turns each user action into a
 * public event for the owning view. The designer wires the clicks and the toggle to the handlers
 * here. Each handler raises its matching event through EventTrigger.TriggerEvent, passing on the
 * original sender and arguments. Setup waits for the Load event, where InitialControls styles the
 * four buttons, ties the two recommended-value buttons to the switch state, and shows or hides the
 * open-all and close-all buttons from a controller version check. The switch itself is the only
 * store of the show-recommended state.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Braneza.DralaRaLab.UI.View
{
    public partial class CrashDetectSetView : UserControl
    {
        /// <summary>
        /// Raised after the switch toggles, once the two recommended-value buttons already match
        /// the new state.
        /// </summary>
        public event EventHandler ShowChangedEvent;
        /// <summary>
        /// Raised by the open-all button; like the other button events, it carries the clicked
        /// button as sender.
        /// </summary>
        public event EventHandler OpenAllEvent;
        public event EventHandler CloseAllEvent;
        public event EventHandler ApplyRecomEvent;
        public event EventHandler ResetRecomEvent;

        public CrashDetectSetView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 初始化
        /// </summary>
        private void InitialControls()
        {
            // Runs from Load rather than the constructor, so a value given to IsShowRecom after
            // construction but before Load sets the first button visibility below.
            SetSimpleButtonAppearance(openAllBtn);
            SetSimpleButtonAppearance(closeAllBtn);
            SetSimpleButtonAppearance(applyRecomBtn);
            SetSimpleButtonAppearance(resetRecomBtn);

            // Recommended-value buttons follow the switch, so they stay hidden while it is off.
            applyRecomBtn.Visible = showRecomSwitch.IsOn;
            resetRecomBtn.Visible = showRecomSwitch.IsOn;

            // The version string comes from two helper calls, the second reworking the first one's
            // result. When CheckVRCVersion on it with 4024 and 4 returns true, bResetIni becomes
            // false and both open-all and close-all are hidden; otherwise they stay visible.
            string controllerVersion = BLL.Helper.FileHelper.GetControllerVersion("");
            controllerVersion = BLL.Helper.FileHelper.GetVRCVersion(controllerVersion, true);
            bool bResetIni = true;
            if (BLL.Helper.FileHelper.CheckVRCVersion(controllerVersion, 4024, 4))
            {
                bResetIni = false;
            }
            openAllBtn.Visible = bResetIni;
            closeAllBtn.Visible = bResetIni;
        }

        /// <summary>
        /// Gives a button a vertical gradient from BackColor to BackColor2 with its own border and
        /// text colour, plus a darker set for the pressed state. Each Use option is set so that
        /// these colours take effect instead of the skin defaults.
        /// </summary>
        private void SetSimpleButtonAppearance(DevExpress.XtraEditors.SimpleButton button)
        {
            //简单按钮样式
            button.Appearance.BackColor = Color.FromArgb(255, 255, 255);
            button.Appearance.BackColor2 = Color.FromArgb(228, 234, 240);
            button.Appearance.BorderColor = Color.FromArgb(160, 183, 207);
            button.Appearance.ForeColor = Color.FromArgb(0, 140, 207);
            button.Appearance.Options.UseBackColor = true;
            button.Appearance.Options.UseBorderColor = true;
            button.Appearance.Options.UseForeColor = true;
            button.Appearance.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;


            //按钮被按下后样式
            button.AppearancePressed.BackColor = Color.FromArgb(230, 239, 248);
            button.AppearancePressed.BackColor2 = Color.FromArgb(211, 218, 226);
            button.AppearancePressed.BorderColor = Color.FromArgb(146, 165, 184);
            button.AppearancePressed.ForeColor = Color.FromArgb(0, 100, 150);
            button.AppearancePressed.Options.UseBackColor = true;
            button.AppearancePressed.Options.UseBorderColor = true;
            button.AppearancePressed.Options.UseForeColor = true;
            button.AppearancePressed.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;

            button.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003; //设置按键按下时的样式，设置这句不然按下按键时会弹起时有一个虚线框

            button.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            button.AllowFocus = false; //设置没有焦点效果
        }

        /// <summary>
        /// 加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CrashDetectSetView_Load(object sender, EventArgs e)
        {
            InitialControls();
        }

        /// <summary>
        /// 是否显示推荐值 标记
        /// </summary>
        public bool IsShowRecom
        {
            // There is no backing field: the getter and setter go straight to the switch, so the
            // property and the switch cannot disagree.
            get { return showRecomSwitch.IsOn; }
            set { showRecomSwitch.IsOn = value; }
        }

        /// <summary>
        /// 是否显示推荐值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void showRecomSwitch_Toggled(object sender, EventArgs e)
        {
            // Visibility is updated before the event is raised, so a subscriber that reads
            // IsShowRecom sees the new state with the buttons already shown or hidden.
            applyRecomBtn.Visible = showRecomSwitch.IsOn;
            resetRecomBtn.Visible = showRecomSwitch.IsOn;

            EventTrigger.TriggerEvent(ShowChangedEvent, sender, e);
        }

        /// <summary>
        /// 全部打开碰撞检测按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void openAllBtn_Click(object sender, EventArgs e)
        {
            // The designer wires this handler to openAllBtn, so the cast yields that button; the
            // same pattern repeats in the three handlers below.
            DevExpress.XtraEditors.SimpleButton btn = sender as DevExpress.XtraEditors.SimpleButton;
            btn.Focus();

            EventTrigger.TriggerEvent(OpenAllEvent, sender, e);
        }

        /// <summary>
        /// 全部关闭碰撞检测按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void closeAllBtn_Click(object sender, EventArgs e)
        {
            DevExpress.XtraEditors.SimpleButton btn = sender as DevExpress.XtraEditors.SimpleButton;
            btn.Focus();

            EventTrigger.TriggerEvent(CloseAllEvent, sender, e);
        }

        /// <summary>
        /// 应用推荐值按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void applyRecomBtn_Click(object sender, EventArgs e)
        {
            DevExpress.XtraEditors.SimpleButton btn = sender as DevExpress.XtraEditors.SimpleButton;
            btn.Focus();

            EventTrigger.TriggerEvent(ApplyRecomEvent, sender, e);
        }

        /// <summary>
        /// 重置推荐值按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void resetRecomBtn_Click(object sender, EventArgs e)
        {
            DevExpress.XtraEditors.SimpleButton btn = sender as DevExpress.XtraEditors.SimpleButton;
            btn.Focus();

            EventTrigger.TriggerEvent(ResetRecomEvent, sender, e);
        }

    }
}
