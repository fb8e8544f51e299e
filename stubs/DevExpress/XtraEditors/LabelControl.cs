// Stand-in for DevExpress.XtraEditors.LabelControl (DevExpress WinForms): a label over a WinForms Label. Appearance
// (colours, font, alignment, wrapping) is applied to the label; AutoSizeMode sizes it horizontally (default),
// vertically (wrapping at the current width) or not at all. With AllowHtmlString the text shows without its tags.
using System;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
    public class LabelControl : Label
    {
        private LabelAutoSizeMode autoSizeMode = LabelAutoSizeMode.Default;
        private BorderStyles borderStyle = BorderStyles.Default;
        private bool lineVisible;
        private string toolTip;
        private ToolTip toolTipComponent;
        private bool allowHtmlString;
        private string markup;

        public LabelControl()
        {
            Appearance = new AppearanceObject();
            AppearanceDisabled = new AppearanceObject();
            Appearance.Changed += (s, e) => ApplyAppearance();
            AppearanceDisabled.Changed += (s, e) => ApplyAppearance();
            AutoSize = true;
        }

        public AppearanceObject Appearance { get; }
        public AppearanceObject AppearanceDisabled { get; }

        /// <summary>With it the label shows its text without the markup's tags, each &lt;br&gt; as a line break.</summary>
        public bool AllowHtmlString
        {
            get => allowHtmlString;
            set { allowHtmlString = value; if (markup != null) Text = markup; }
        }

        /// <summary>Keeps the text given, to show again when AllowHtmlString changes; shows it (and reads it back)
        /// without the tags when AllowHtmlString is set.</summary>
        public override string Text
        {
            set
            {
                markup = value;
                base.Text = allowHtmlString && value != null ? Regex.Replace(Regex.Replace(value, @"<br\s*/?>", "\n", RegexOptions.IgnoreCase), "<[^>]*>", "") : value;
            }
        }

        public LabelAutoSizeMode AutoSizeMode
        {
            get => autoSizeMode;
            set
            {
                autoSizeMode = value;
                AutoSize = value == LabelAutoSizeMode.Default || value == LabelAutoSizeMode.Horizontal;
                FitHeight();
            }
        }

        public new BorderStyles BorderStyle
        {
            get => borderStyle;
            set
            {
                borderStyle = value;
                base.BorderStyle = value == BorderStyles.Simple || value == BorderStyles.UltraFlat || value == BorderStyles.HotFlat
                    ? System.Windows.Forms.BorderStyle.FixedSingle
                    : value == BorderStyles.Style3D ? System.Windows.Forms.BorderStyle.Fixed3D
                    : System.Windows.Forms.BorderStyle.None;
            }
        }

        /// <summary>Draws a line beside the text (a separator label).</summary>
        public bool LineVisible
        {
            get => lineVisible;
            set { lineVisible = value; Invalidate(); }
        }

        public string ToolTip
        {
            get => toolTip;
            set
            {
                toolTip = value;
                if (toolTipComponent == null) toolTipComponent = new ToolTip();
                toolTipComponent.SetToolTip(this, value);
            }
        }

        private void ApplyAppearance()
        {
            AppearanceObject a = Enabled ? Appearance : AppearanceDisabled;
            Appearance.ApplyTo(this);
            if (a.Options.UseTextOptions || Appearance.Options.UseTextOptions)
            {
                TextOptions t = a.Options.UseTextOptions ? a.TextOptions : Appearance.TextOptions;
                TextAlign = t.ToContentAlignment();
            }
            FitHeight();
        }

        private void FitHeight()
        {
            if (autoSizeMode != LabelAutoSizeMode.Vertical || Width <= 0) return;
            Size preferred = GetPreferredSize(new Size(Width, 0));
            if (preferred.Height != Height) Height = preferred.Height;
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            FitHeight();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            FitHeight();
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            ApplyAppearance();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (!lineVisible) return;
            Size text = TextRenderer.MeasureText(Text ?? "", Font);
            int y = Height / 2;
            int x = string.IsNullOrEmpty(Text) ? 0 : text.Width + 4;
            if (x < Width) e.Graphics.DrawLine(SystemPens.ControlDark, x, y, Width, y);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) toolTipComponent?.Dispose();
            base.Dispose(disposing);
        }
    }
}
