/*
 * Wraps the designer's clear-PLC button. The constructor styles it, and GetListControl registers
 * it with a ControlItemShowStrategy tied to the presenter's Controller. A click asks for
 * confirmation and hands the work to the presenter. DataBind has to be called before
 * GetListControl and before any click, since both read Presenter. The click handler stops with a
 * logged message when the controller is not connected, and only an OK in the dialog reaches the
 * presenter.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Braneza.DralaRaLab.UI.Presenter;
using MelraLia;
using DevExpress.XtraEditors;
using Braneza.DralaRaLab.BLL.Log;

namespace Braneza.DralaRaLab.UI.View
{
    public partial class ClearPlcSubView : UserControl
    {
        /// <summary>
        /// Filled by GetListControlButton and never cleared, so each GetListControl call appends
        /// the same buttons and strategies again.
        /// </summary>
        public List<Control> ListControlButton = new List<Control>();

        public List<ControlItemShowStrategy> ListControlItem = new List<ControlItemShowStrategy>();

        public ClearPlcSubView()
        {
            InitializeComponent();

            SetSimpleButtonAppearance(btnClearPlcConfig);
        }

        /// <summary>
        /// 获取界面里的所有的按钮控件，用作后续适配
        /// </summary>
        public void GetListControl()
        {
            GetListControlButton(this);
            foreach (Control c in ListControlButton)
            {
                switch (c.Name)
                {
                    // Matched by the control's Name, so this case depends on the designer name
                    // btnClearPlcConfig; other buttons get no strategy entry.
                    case "btnClearPlcConfig":
                        // 清空PLC配置
                        ListControlItem.Add(new ControlItemShowStrategy(c, this.Presenter.Controller, ControlItemShowStrategy.Type.Enble)
                        {
                            UserMode = M_EUSER_MODE.USER_FACTORY,
                            CtrlAuthority = true,
                            Debugging = false,
                            RepeatMode = false
                        });
                        break;
                }
            }
        }

        /// <summary>
        /// 递归获取按钮控件
        /// </summary>
        public void GetListControlButton(System.Windows.Forms.Control control)
        {
            foreach (Control c in control.Controls)
            {
                // Checked before recursing, so a button is added and its own child controls are
                // still searched.
                if (c is DevExpress.XtraEditors.SimpleButton)
                {
                    ListControlButton.Add(c);
                }

                if (c.Controls.Count > 0)
                {
                    GetListControlButton(c);
                }
            }
        }

        /// <summary>
        /// 设置按钮控件的外观
        /// </summary>
        private void SetSimpleButtonAppearance(DevExpress.XtraEditors.SimpleButton button)
        {
            // 正常状态
            button.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            // With GradientMode Vertical the fill runs from BackColor at the top to BackColor2 at
            // the bottom. The Use options below are what make these values take effect.
            button.Appearance.BackColor2 = System.Drawing.Color.FromArgb(228, 234, 240);
            button.Appearance.BorderColor = System.Drawing.Color.FromArgb(160, 183, 207);
            button.Appearance.ForeColor = System.Drawing.Color.FromArgb(0, 140, 207);
            button.Appearance.Options.UseBackColor = true;
            button.Appearance.Options.UseBorderColor = true;
            button.Appearance.Options.UseForeColor = true;
            button.Appearance.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;

            // 激活状态
            button.AppearancePressed.BackColor = System.Drawing.Color.FromArgb(230, 239, 248);
            button.AppearancePressed.BackColor2 = System.Drawing.Color.FromArgb(211, 218, 226);
            button.AppearancePressed.BorderColor = System.Drawing.Color.FromArgb(146, 165, 184);
            button.AppearancePressed.ForeColor = System.Drawing.Color.FromArgb(0, 100, 150);
            button.AppearancePressed.Options.UseBackColor = true;
            button.AppearancePressed.Options.UseBorderColor = true;
            button.AppearancePressed.Options.UseForeColor = true;
            button.AppearancePressed.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;

            button.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            button.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            // The button does not take focus when clicked, so focus stays on the previously
            // focused control.
            button.AllowFocus = false;
        }

        public ClearPlcPresenter Presenter { get; set; }

        public void DataBind(ClearPlcPresenter _presenter)
        {
            this.Presenter = _presenter;
            
            // Each DataBind call adds another handler, so binding twice shows the confirmation
            // twice per click.
            this.btnClearPlcConfig.Click += new System.EventHandler(this.btnClearPlcConfig_Click);
        }

        // 清除PLC
        private void btnClearPlcConfig_Click(object sender, EventArgs e)
        {
            // Presenter must have been set by DataBind, or this line throws.
            if (!this.Presenter.Controller.IsConnected())
            {
                Logger.PrintTranslatedMessage("请先连接控制器");
                return;
            }

            // Button2 (Cancel) is the default, so pressing Enter cancels.
            DialogResult result = MessageBox.Show(
            UITools.GTR("确定要清除 PLC 配置？"),
            UITools.GTR("PLC 清除"),
            MessageBoxButtons.OKCancel,
            MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);

            if (result == DialogResult.OK)
            {
                // The presenter's method is passed to EventTrigger with null for the remaining
                // arguments rather than being called directly.
                EventTrigger.TriggerEvent(new Action(this.Presenter.btnClearPlcConfigClick), null, null);
            }
        }

        /// <summary>
        /// Wired to Load in the designer; it does nothing.
        /// </summary>
        private void ClearPlcSubView_Load(object sender, EventArgs e)
        {
            
        }
    }
}
