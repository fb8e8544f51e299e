/*
 * Applies fixed DevExpress SimpleButton looks for the normal and pressed states. One overload
 * takes its colours from the caller; the other uses a built-in palette with vertical gradients and
 * borders.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Braneza.DralaRaLab.BLL.PluginManager.Framework
{
    public static class ViewStyles
    {
        /// <summary>
        /// 设置SimpleButton的样式
        /// </summary>
        /// <param name="button"></param>
        /// <param name="appearancebackcolor">背景色</param>
        /// <param name="appearanceforecolor">前景色</param>
        /// <param name="appearancepressedbackcolor">按下背景色</param>
        /// <param name="appearancepressedforecolor">按下前景色</param>
        public static void SetSimpleButtonAppearance(SimpleButton button, Color appearancebackcolor, Color appearanceforecolor, Color appearancepressedbackcolor, Color appearancepressedforecolor)
        {
            //普通状态
            button.Appearance.BackColor = appearancebackcolor;
            // Setting BackColor2 to the same colour as BackColor leaves no gradient, so the button
            // fills with one flat colour.
            button.Appearance.BackColor2 = appearancebackcolor;
            button.Appearance.ForeColor = appearanceforecolor;
            button.Appearance.Options.UseBackColor = true;
            // Only the pressed state turns UseForeColor on; in the normal state the text colour
            // stored above is not applied.
            button.Appearance.Options.UseForeColor = false;
            //按下状态
            button.AppearancePressed.BackColor = appearancepressedbackcolor;
            button.AppearancePressed.BackColor2 = appearancepressedbackcolor;
            button.AppearancePressed.ForeColor = appearancepressedforecolor;
            button.AppearancePressed.Options.UseBackColor = true;
            button.AppearancePressed.Options.UseForeColor = true;
            // Hiding the focus rectangle stops the dotted focus outline from drawing over the
            // custom colours.
            button.ButtonStyle = BorderStyles.UltraFlat;
            button.ShowFocusRectangle = DefaultBoolean.False;
        }

        public static void SetSimpleButtonAppearance(SimpleButton button)
        {
            //普通状态
            button.Appearance.BackColor = Color.FromArgb(255, 255, 255);
            // BackColor and BackColor2 differ here, so with the vertical GradientMode set below,
            // the fill shades from top to bottom.
            button.Appearance.BackColor2 = Color.FromArgb(228, 234, 240);
            button.Appearance.BorderColor = Color.FromArgb(160, 183, 207);
            button.Appearance.ForeColor = Color.FromArgb(0, 140, 207);
            button.Appearance.Options.UseBackColor = true;
            // Each Use option must be true for its matching colour to override the skin default,
            // which is why all three are set.
            button.Appearance.Options.UseBorderColor = true;
            button.Appearance.Options.UseForeColor = true;
            button.Appearance.GradientMode = LinearGradientMode.Vertical;
            //按下状态
            button.AppearancePressed.BackColor = Color.FromArgb(230, 239, 248);
            button.AppearancePressed.BackColor2 = Color.FromArgb(211, 218, 226);
            button.AppearancePressed.BorderColor = Color.FromArgb(146, 165, 184);
            button.AppearancePressed.ForeColor = Color.FromArgb(0, 100, 150);
            button.AppearancePressed.Options.UseBackColor = true;
            button.AppearancePressed.Options.UseBorderColor = true;
            button.AppearancePressed.Options.UseForeColor = true;
            button.AppearancePressed.GradientMode = LinearGradientMode.Vertical;

            // With AllowFocus off the button cannot take keyboard focus, so clicking it leaves
            // focus on the previous control.
            button.ButtonStyle = BorderStyles.Office2003;
            button.ShowFocusRectangle = DefaultBoolean.False;
            button.AllowFocus = false;
        }
    }
}
