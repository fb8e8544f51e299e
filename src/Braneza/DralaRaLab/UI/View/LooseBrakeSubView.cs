/*
 * Hosts a single brake-release button with its note label, styles the button, and turns the button
 * into a permission-driven show strategy. DataBind must supply the presenter before GetListControl
 * runs, because the strategy for btnBrake reads Presenter.Controller. On click, a BrakeSubView
 * dialog opens only when the controller reports cabinet type HS580 and the emergency safety state;
 * otherwise a translated message is logged. On load, the button and label become visible only if a
 * presenter with a controller is already bound.
 */
using DevExpress.XtraEditors;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.UI.Presenter;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Braneza.DralaRaLab.UI.View
{
    public partial class LooseBrakeSubView : UserControl
    {
        #region Fields

        /// <summary>
        /// 启用或停用控件列表，此功能和操作方式，权限有关
        /// </summary>
        public List<Control> ListControlButton = new List<Control>();
        /// <summary>
        /// Filled by GetListControl and walked by the owning view on each refresh, which calls
        /// RefreshShow on every entry.
        /// </summary>
        public List<ControlItemShowStrategy> ListControlItem = new List<ControlItemShowStrategy>();
        #endregion

        #region .ctor

        public LooseBrakeSubView()
        {
            InitializeComponent();
            // Styling must follow InitializeComponent, because btnBrake only exists after it.
            SetSimpleButtonAppearance(btnBrake);
        }

        public void GetListControl()
        {
            // Neither list is cleared here, so calling this twice adds a second btnBrake entry to
            // both lists.
            GetListControlButton(this);
            foreach (Control value in ListControlButton)
            {
                // Only a control named btnBrake gets a strategy; any other collected button is
                // left out of ListControlItem.
                switch (value.Name)
                {
                    case "btnBrake":
                        // Presenter.Controller is read here, so a Presenter still null because
                        // DataBind has not run throws NullReferenceException.
                        ListControlItem.Add(new ControlItemShowStrategy(value, Presenter.Controller,
                                    ControlItemShowStrategy.Type.Enble)
                        {
                            UserMode = MelraLia.M_EUSER_MODE.USER_FACTORY,
                            CtrlAuthority = true,
                            Debugging = false,
                            RepeatMode = false
                        }
                        );
                        break;

                }
            }
        }
        /// <summary>
        /// Walks the control tree depth-first and collects every SimpleButton, recursing into any
        /// child that has children of its own.
        /// </summary>
        public void GetListControlButton(Control control)
        {
            foreach (Control var_control in control.Controls)
            {
                if (var_control is SimpleButton)
                {
                    this.ListControlButton.Add(var_control);
                }
                if (var_control.Controls.Count > 0)
                    this.GetListControlButton(var_control);
            }
        }

        /// <summary>
        /// Gives the button a vertical light gradient with blue text and a darker gradient while
        /// pressed. It also keeps the button from taking focus, so no focus rectangle is drawn.
        /// </summary>
        private void SetSimpleButtonAppearance(SimpleButton button)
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
            button.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            button.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            button.AllowFocus = false;
        }

        #endregion .ctor

        public LooseBrakePresenter Presenter { get; set; }

        /// <summary>
        /// 绑定数据
        /// </summary>
        /// <param name="_presenter"></param>
        public void DataBind(LooseBrakePresenter _presenter)
        {
            this.Presenter = _presenter;
        }

        private void btnBrake_Click(object sender, EventArgs e)
        {

            // The two checks run in this order, and either one failing logs a message and returns
            // without opening the dialog.
            if (Presenter.Controller.ElectricControlCabinetType != (int)RobotElectricControlCabinetTypeEnum.HS580)
            {
                Braneza.DralaRaLab.BLL.Log.Logger.PrintTranslatedMessage($"当前电柜类型不支持松抱闸功能");
                return;
            }

            if (Presenter.Controller.GetEmergenceState() != (int)SafetyModuleState.Emergency)
            {
                Braneza.DralaRaLab.BLL.Log.Logger.PrintTranslatedMessage($"松抱闸功能需要在急停模式下使用");
                return;
            }

            // The dialog is modal and is disposed by the using block once it closes.
            using (BrakeSubView viewForm = new BrakeSubView(Presenter.Controller))
            {
                viewForm.ShowDialog();
            }
        }

        /// <summary>
        /// Wired to this control's Load event in the designer; the result depends on whether
        /// DataBind supplied a presenter with a controller before the control loaded.
        /// </summary>
        private void ClearPlcSubView_Load(object sender, EventArgs e)
        {
            if (this.Presenter != null && this.Presenter.Controller != null)
            {
                this.btnBrake.Visible = true;
                this.labelBrake.Visible = true;
            }
            else
            {
                this.btnBrake.Visible = false;
                this.labelBrake.Visible = false;
            }
        }
    }
}
