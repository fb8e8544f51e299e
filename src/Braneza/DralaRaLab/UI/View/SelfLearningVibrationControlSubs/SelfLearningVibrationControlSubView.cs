/*
 * A panel of self-learning data actions that forwards every button click and the checkbox change
 * to one parent SelfLearningVibrationControlView, which does the actual work. The flow also runs
 * the other way: the parent pushes state back through SetCheckState, SetEnable and SetVisible. The
 * constructor must store the parent before any handler can run, and the designer-built controls
 * must exist before they are styled.
 */
using DevExpress.Utils.Drawing;
using DevExpress.Utils.Svg;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Braneza.DralaRaLab.UI.View.SelfLearningVibrationControlSubs
{
    public partial class SelfLearningVibrationControlSubView : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Receives every user action from this panel. It is assigned once in the constructor and
        /// never checked for null, so a null parent makes the first click throw.
        /// </summary>
        private SelfLearningVibrationControlView _parentView;
        public SelfLearningVibrationControlSubView(SelfLearningVibrationControlView parentView)
        {
            _parentView = parentView;
            InitializeComponent();
            // The calls come after InitializeComponent because the buttons are only created there.
            SetSimpleButtonAppearance(btnBackup);
            SetSimpleButtonAppearance(btnUpload);
            // Only the upgrade button gets the special styling (orange text), which sets it apart
            // from the other four action buttons.
            SetSimpleButtonAppearance(btnUpgrade, true);
            SetSimpleButtonAppearance(btnRestore);
            SetSimpleButtonAppearance(btnClearCurPos);
        }

        private void checkShowToMenu_CheckedChanged(object sender, EventArgs e)
        {
            // Passes the new checked value straight through, so whether the entry is shown on the
            // menu is decided by the parent view.
            _parentView.SetShowToMenu(checkShowToMenu.Checked);
        }

        private void btnBackup_Click(object sender, System.EventArgs e)
        {
            _parentView.Backup();
        }

        private void btnUpload_Click(object sender, System.EventArgs e)
        {
            _parentView.Upload();
        }

        private void btnRestore_Click(object sender, System.EventArgs e)
        {
            _parentView.Restore();
        }

        private void btnClearCurPos_Click(object sender, System.EventArgs e)
        {
            _parentView.ClearCurPos();
        }
        private void btnUpgrade_Click(object sender, System.EventArgs e)
        {
            _parentView.Upgrade();
        }
        /// <summary>
        /// Both branches use the same gradient and border colours and differ only in text colour:
        /// orange (255,165,0) versus blue (0,140,207). The pressed state darkens each of these.
        /// </summary>
        private void SetSimpleButtonAppearance(SimpleButton button, bool isSpecial = false)
        {
            if (isSpecial)
            {
                button.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
                button.Appearance.BackColor2 = System.Drawing.Color.FromArgb(228, 234, 240);
                button.Appearance.BorderColor = System.Drawing.Color.FromArgb(160, 183, 207);
                button.Appearance.ForeColor = System.Drawing.Color.FromArgb(255, 165, 0);
                button.AppearancePressed.BackColor = System.Drawing.Color.FromArgb(230, 239, 248);
                button.AppearancePressed.BackColor2 = System.Drawing.Color.FromArgb(211, 218, 226);
                button.AppearancePressed.BorderColor = System.Drawing.Color.FromArgb(146, 165, 184);
                button.AppearancePressed.ForeColor = System.Drawing.Color.FromArgb(190, 120, 0);
            }
            else
            {
                button.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
                button.Appearance.BackColor2 = System.Drawing.Color.FromArgb(228, 234, 240);
                button.Appearance.BorderColor = System.Drawing.Color.FromArgb(160, 183, 207);
                button.Appearance.ForeColor = System.Drawing.Color.FromArgb(0, 140, 207);
                button.AppearancePressed.BackColor = System.Drawing.Color.FromArgb(230, 239, 248);
                button.AppearancePressed.BackColor2 = System.Drawing.Color.FromArgb(211, 218, 226);
                button.AppearancePressed.BorderColor = System.Drawing.Color.FromArgb(146, 165, 184);
                button.AppearancePressed.ForeColor = System.Drawing.Color.FromArgb(0, 100, 150);
            }
            // Without these Use* flags the DevExpress appearance would ignore the colours assigned
            // above and keep the skin defaults.
            button.Appearance.Options.UseBackColor = true;
            button.Appearance.Options.UseBorderColor = true;
            button.Appearance.Options.UseForeColor = true;
            button.Appearance.GradientMode = LinearGradientMode.Vertical;
            button.AppearancePressed.Options.UseBackColor = true;
            button.AppearancePressed.Options.UseBorderColor = true;
            button.AppearancePressed.Options.UseForeColor = true;
            button.AppearancePressed.GradientMode = LinearGradientMode.Vertical;
            // Style3D, together with the vertical gradient, gives the raised look; turning off
            // focus keeps the buttons from taking keyboard focus or showing a dotted focus frame.
            button.ButtonStyle = BorderStyles.Style3D;
            button.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            button.AllowFocus = false;
        }
        public void SetCheckState(bool visible)
        {
            // This lets the parent restore the saved menu-visibility setting into the checkbox.
            this.checkShowToMenu.Checked = visible;
        }
        public void SetEnable(bool authority)
        {
            // All five action buttons follow the same flag, but checkShowToMenu stays enabled
            // regardless of authority.
            this.btnBackup.Enabled = authority;
            this.btnClearCurPos.Enabled = authority;
            this.btnRestore.Enabled = authority;
            this.btnUpload.Enabled = authority;
            this.btnUpgrade.Enabled = authority;
        }
        /// <summary>
        /// 设置页面元素显隐
        /// </summary>    
        public void SetVisible(bool visible)
        {
            // The upgrade button and its hint label are shown or hidden together, independently of
            // whether SetEnable has enabled the button.
            this.btnUpgrade.Visible = visible;
            this.labelUpgrade.Visible = visible;
        }
    }
}
