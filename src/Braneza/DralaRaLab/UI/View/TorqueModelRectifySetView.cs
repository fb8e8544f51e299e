/*
 * Shows two buttons for torque-model correction, automatic learning and applying the learned
 * result, and passes each click to the owning view as a public event. The designer wires each
 * button's Click to a handler here. That handler raises AutoLearnEvent or ApplyLearnResultEvent
 * through EventTrigger.TriggerEvent, with the clicked button as sender. Styling happens on Load
 * through InitialControls, not in the constructor.
 */
using System;
using System.Windows.Forms;

namespace Braneza.DralaRaLab.UI.View
{
    /// <summary>
    /// 力矩修正系数设置界面
    /// </summary>
    public partial class TorqueModelRectifySetView : UserControl
    {
        public event EventHandler AutoLearnEvent;
        public event EventHandler ApplyLearnResultEvent;
        public TorqueModelRectifySetView()
        {
            InitializeComponent();
        }

        private void TorqueModelRectifySetView_Load(object sender, EventArgs e)
        {
            InitialControls();
        }

        /// <summary>
        /// 初始化
        /// </summary>
        private void InitialControls()
        {
            // Both buttons get the same colours and pressed style as the buttons in
            // CrashDetectSetView, from a separate identical copy of SetSimpleButtonAppearance; a
            // change to one copy does not reach the other.
            SetSimpleButtonAppearance(autoLearnBtn);
            SetSimpleButtonAppearance(applyLearnResultBtn);
        }

        private void SetSimpleButtonAppearance(DevExpress.XtraEditors.SimpleButton button)
        {
            //简单按钮样式
            button.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            button.Appearance.BackColor2 = System.Drawing.Color.FromArgb(228, 234, 240);
            button.Appearance.BorderColor = System.Drawing.Color.FromArgb(160, 183, 207);
            button.Appearance.ForeColor = System.Drawing.Color.FromArgb(0, 140, 207);
            button.Appearance.Options.UseBackColor = true;
            button.Appearance.Options.UseBorderColor = true;
            button.Appearance.Options.UseForeColor = true;
            button.Appearance.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;


            //按钮被按下后样式
            button.AppearancePressed.BackColor = System.Drawing.Color.FromArgb(230, 239, 248);
            button.AppearancePressed.BackColor2 = System.Drawing.Color.FromArgb(211, 218, 226);
            button.AppearancePressed.BorderColor = System.Drawing.Color.FromArgb(146, 165, 184);
            button.AppearancePressed.ForeColor = System.Drawing.Color.FromArgb(0, 100, 150);
            button.AppearancePressed.Options.UseBackColor = true;
            button.AppearancePressed.Options.UseBorderColor = true;
            button.AppearancePressed.Options.UseForeColor = true;
            button.AppearancePressed.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;

            button.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003; //设置按键按下时的样式，设置这句不然按下按键时会弹起时有一个虚线框

            button.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            button.AllowFocus = false; //设置没有焦点效果
        }

        /// <summary>
        /// Raises AutoLearnEvent with the clicked button and its event arguments passed on
        /// unchanged.
        /// </summary>
        private void autoLearnBtn_Click(object sender, EventArgs e)
        {
            DevExpress.XtraEditors.SimpleButton btn = sender as DevExpress.XtraEditors.SimpleButton;
            btn.Focus();
            EventTrigger.TriggerEvent(AutoLearnEvent, sender, e);
        }

        /// <summary>
        /// The designer attaches this handler to applyLearnResultBtn, so the cast yields that
        /// button and the event sent is ApplyLearnResultEvent.
        /// </summary>
        private void aplyLearnResultBtn_Click(object sender, EventArgs e)
        {
            DevExpress.XtraEditors.SimpleButton btn = sender as DevExpress.XtraEditors.SimpleButton;
            btn.Focus();
            EventTrigger.TriggerEvent(ApplyLearnResultEvent, sender, e);
        }
    }
}
