/*
 * Shows an export button and an import button side by side and turns their clicks into two outward
 * notifications. Each click handler passes the matching public delegate field to
 * EventTrigger.TriggerEvent with a null sender and null arguments, so subscribers learn only which
 * button was pressed. The constructor builds the designer controls first and then gives both
 * buttons the same styling.
 */
using System;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Braneza.DralaRaLab.DTO.Core;

namespace Braneza.DralaRaLab.UI.View
{
    public partial class BusSwitchOperateButtonView : UserControl
    {
        /// <summary>
        /// These are plain public delegate fields, not events, so outside code can add handlers
        /// with += but can also replace every existing subscriber with a plain assignment.
        /// </summary>
        public EventHandler ExportFileEvent;
        public EventHandler ImportFileEvent;

        public BusSwitchOperateButtonView()
        {
            InitializeComponent();
            // This call must come after InitializeComponent, because the buttons are created
            // there.
            SetSimpleButtonAppearance(ExportFileBtn);
            SetSimpleButtonAppearance(ImportFileBtn);
        }

        private void SetSimpleButtonAppearance(SimpleButton button)
        {
            button.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            button.Appearance.BackColor2 = System.Drawing.Color.FromArgb(228, 234, 240);
            button.Appearance.BorderColor = System.Drawing.Color.FromArgb(160, 183, 207);
            button.Appearance.ForeColor = System.Drawing.Color.FromArgb(0, 140, 207);
            button.Appearance.Options.UseBackColor = true;
            button.Appearance.Options.UseBorderColor = true;
            button.Appearance.Options.UseForeColor = true;
            // The normal state fades vertically from white at the top to a light gray-blue at the
            // bottom, and the pressed state below uses darker shades of the same colors.
            button.Appearance.GradientMode = LinearGradientMode.Vertical;
            
            button.AppearancePressed.BackColor = System.Drawing.Color.FromArgb(230, 239, 248);
            button.AppearancePressed.BackColor2 = System.Drawing.Color.FromArgb(211, 218, 226);
            button.AppearancePressed.BorderColor = System.Drawing.Color.FromArgb(146, 165, 184);
            button.AppearancePressed.ForeColor = System.Drawing.Color.FromArgb(0, 100, 150);
            button.AppearancePressed.Options.UseBackColor = true;
            button.AppearancePressed.Options.UseBorderColor = true;
            button.AppearancePressed.Options.UseForeColor = true;
            button.AppearancePressed.GradientMode = LinearGradientMode.Vertical;

            button.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            button.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            // The buttons cannot take focus, so a click leaves focus on whatever control had it
            // and no focus rectangle is drawn.
            button.AllowFocus = false;
        }

        private void ExportFileBtn_Click(object sender, EventArgs e)
        {
            // The click's own sender and arguments are dropped here.
            EventTrigger.TriggerEvent(ExportFileEvent, null, null);
        }

        private void ImportFileBtn_Click(object sender, EventArgs e)
        {
            EventTrigger.TriggerEvent(ImportFileEvent, null, null);
        }
    }
}
