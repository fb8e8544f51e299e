// Stand-in for DevExpress.XtraEditors.SimpleButton (DevExpress WinForms): a push button over a WinForms Button.
// Appearance applies colours and font; AppearanceHovered / AppearancePressed apply while the mouse is over / down;
// ImageOptions places the image; ButtonStyle NoBorder gives a flat borderless button. A click that validates (as
// the focus taken from an editor does) does nothing while an editor's text stands refused.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
    public class SimpleButton : Button
    {
        private BorderStyles buttonStyle = BorderStyles.Default;
        private bool allowFocus = true;
        private string toolTip, toolTipTitle;
        private ToolTip toolTipComponent;
        private bool hovered, pressed, appearanceBack;

        public SimpleButton()
        {
            Appearance = new AppearanceObject();
            AppearanceHovered = new AppearanceObject();
            AppearancePressed = new AppearanceObject();
            ImageOptions = new SimpleButtonImageOptions(this);
            Appearance.Changed += (s, e) => ApplyAppearance();
            UseVisualStyleBackColor = true;
        }

        public AppearanceObject Appearance { get; }
        public AppearanceObject AppearanceHovered { get; }
        public AppearanceObject AppearancePressed { get; }
        public SimpleButtonImageOptions ImageOptions { get; }
        public PaintStyles PaintStyle { get; set; }
        public DefaultBoolean ShowFocusRectangle { get; set; }
        public bool AutoWidthInLayoutControl { get; set; }

        public BorderStyles ButtonStyle
        {
            get => buttonStyle;
            set
            {
                buttonStyle = value;
                if (value == BorderStyles.NoBorder || value == BorderStyles.UltraFlat || value == BorderStyles.Simple)
                {
                    FlatStyle = FlatStyle.Flat;
                    FlatAppearance.BorderSize = value == BorderStyles.NoBorder ? 0 : 1;
                }
                else FlatStyle = FlatStyle.Standard;
            }
        }

        public BorderStyles BorderStyle
        {
            get => ButtonStyle;
            set => ButtonStyle = value;
        }

        public bool AllowFocus
        {
            get => allowFocus;
            set
            {
                allowFocus = value;
                SetStyle(ControlStyles.Selectable, value);
            }
        }

        /// <summary>Clicks the button as DevExpress does: also when it takes no focus (AllowFocus false).</summary>
        public new void PerformClick()
        {
            if (Enabled && Visible) OnClick(EventArgs.Empty);
        }

        protected override void OnClick(EventArgs e)
        {
            if (CausesValidation && allowFocus && !BaseEdit.ValidateForClick(FindForm())) return;
            base.OnClick(e);
        }

        public string ToolTip
        {
            get => toolTip;
            set { toolTip = value; UpdateToolTip(); }
        }

        public string ToolTipTitle
        {
            get => toolTipTitle;
            set { toolTipTitle = value; UpdateToolTip(); }
        }

        protected override bool ShowFocusCues => ShowFocusRectangle != DefaultBoolean.False && base.ShowFocusCues;

        private void UpdateToolTip()
        {
            if (toolTipComponent == null) toolTipComponent = new ToolTip();
            toolTipComponent.ToolTipTitle = toolTipTitle ?? "";
            toolTipComponent.SetToolTip(this, toolTip);
        }

        private void ApplyAppearance()
        {
            AppearanceObject back = pressed && AppearancePressed.Options.UseBackColor ? AppearancePressed
                : hovered && AppearanceHovered.Options.UseBackColor ? AppearanceHovered : Appearance;
            if (back.Options.UseBackColor && !back.BackColor.IsEmpty)
            {
                UseVisualStyleBackColor = false;
                BackColor = back.BackColor;
                appearanceBack = true;
            }
            else if (appearanceBack)
            {
                // Back to the plain colour once no appearance colour is in force.
                ResetBackColor();
                UseVisualStyleBackColor = true;
                appearanceBack = false;
            }
            AppearanceObject fore = pressed && AppearancePressed.Options.UseForeColor ? AppearancePressed : Appearance;
            if (fore.Options.UseForeColor && !fore.ForeColor.IsEmpty) ForeColor = fore.ForeColor;
            if (Appearance.Options.UseFont && Appearance.Font != null) Font = Appearance.Font;
            if (Appearance.Options.UseBorderColor && FlatStyle == FlatStyle.Flat) FlatAppearance.BorderColor = Appearance.BorderColor;
            if (Appearance.Options.UseTextOptions) TextAlign = Appearance.TextOptions.ToContentAlignment();
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            hovered = true;
            ApplyAppearance();
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            hovered = pressed = false;
            ApplyAppearance();
            base.OnMouseLeave(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            pressed = true;
            ApplyAppearance();
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            pressed = false;
            ApplyAppearance();
            base.OnMouseUp(e);
        }

        /// <summary>Mono's button draws no caption whose line is taller than its inner area (the button less 10 px: an
        /// 11 pt caption on a 23 px button stayed blank); such a caption is drawn centred over the whole button.</summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (Text.Length > 0 && Font.Height > ClientSize.Height - 10)
                TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, Enabled ? ForeColor : SystemColors.GrayText,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) toolTipComponent?.Dispose();
            base.Dispose(disposing);
        }
    }

    /// <summary>Stand-in for DevExpress.XtraEditors.SimpleButtonImageOptions: the image of a button and where it sits.</summary>
    public class SimpleButtonImageOptions
    {
        private readonly Button owner;
        private ImageLocation location;

        public SimpleButtonImageOptions(Button owner) { this.owner = owner; }

        public Image Image
        {
            get => owner.Image;
            set => owner.Image = value;
        }

        public ImageLocation Location
        {
            get => location;
            set
            {
                location = value;
                if (value == ImageLocation.MiddleCenter)
                {
                    owner.ImageAlign = ContentAlignment.MiddleCenter;
                    owner.TextImageRelation = TextImageRelation.Overlay;
                }
                else
                {
                    owner.ImageAlign = ContentAlignment.MiddleLeft;
                    owner.TextImageRelation = TextImageRelation.ImageBeforeText;
                }
            }
        }
    }
}
