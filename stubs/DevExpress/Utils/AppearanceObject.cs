// Stand-in for DevExpress.Utils.AppearanceObject (DevExpress WinForms): the colours, font and text options
// of a control part. Holds the values; owners listen to Changed and apply them to their WinForms control.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace DevExpress.Utils
{
    public class AppearanceObject
    {
        private Color backColor = Color.Empty, backColor2 = Color.Empty, foreColor = Color.Empty, borderColor = Color.Empty;
        private Font font;
        private FontStyle fontStyleDelta;
        private LinearGradientMode gradientMode;
        private Image image;

        public AppearanceObject()
        {
            Options = new AppearanceOptions(this);
            TextOptions = new TextOptions(this);
        }

        /// <summary>Raised when a value or a Use flag changes.</summary>
        public event EventHandler Changed;

        public AppearanceOptions Options { get; }
        public TextOptions TextOptions { get; }

        public Color BackColor { get => backColor; set { backColor = value; Options.UseBackColor = true; } }
        public Color BackColor2 { get => backColor2; set { backColor2 = value; OnChanged(); } }
        public Color ForeColor { get => foreColor; set { foreColor = value; Options.UseForeColor = true; } }
        public Color BorderColor { get => borderColor; set { borderColor = value; Options.UseBorderColor = true; } }
        /// <summary>The own font; the default control font until one is set.</summary>
        public Font Font { get => font ?? System.Windows.Forms.Control.DefaultFont; set { font = value; Options.UseFont = true; } }
        public FontStyle FontStyleDelta { get => fontStyleDelta; set { fontStyleDelta = value; OnChanged(); } }
        public LinearGradientMode GradientMode { get => gradientMode; set { gradientMode = value; OnChanged(); } }
        public Image Image { get => image; set { image = value; Options.UseImage = true; } }

        /// <summary>The font to draw with: the own font (when used) with FontStyleDelta added, else the given default.</summary>
        public Font GetFont(Font defaultFont)
        {
            Font f = Options.UseFont && font != null ? font : defaultFont;
            if (f != null && fontStyleDelta != FontStyle.Regular && (f.Style & fontStyleDelta) != fontStyleDelta)
                f = new Font(f, f.Style | fontStyleDelta);
            return f;
        }

        /// <summary>Copies the used values onto a WinForms control.</summary>
        public void ApplyTo(System.Windows.Forms.Control control)
        {
            if (control == null) return;
            if (Options.UseBackColor && !backColor.IsEmpty) control.BackColor = backColor;
            if (Options.UseForeColor && !foreColor.IsEmpty) control.ForeColor = foreColor;
            if ((Options.UseFont && font != null) || fontStyleDelta != FontStyle.Regular) control.Font = GetFont(control.Font);
        }

        public void Assign(AppearanceObject source)
        {
            if (source == null) return;
            backColor = source.backColor; backColor2 = source.backColor2; foreColor = source.foreColor;
            borderColor = source.borderColor; font = source.font; fontStyleDelta = source.fontStyleDelta;
            gradientMode = source.gradientMode; image = source.image;
            Options.Assign(source.Options);
            TextOptions.Assign(source.TextOptions);
            OnChanged();
        }

        public void Reset()
        {
            backColor = backColor2 = foreColor = borderColor = Color.Empty;
            font = null; fontStyleDelta = FontStyle.Regular; image = null;
            Options.Assign(new AppearanceOptions(null));
            OnChanged();
        }

        internal void OnChanged() => Changed?.Invoke(this, EventArgs.Empty);
    }

    /// <summary>Stand-in for DevExpress.Utils.AppearanceOptions: which values of the appearance are in force.</summary>
    public class AppearanceOptions
    {
        private readonly AppearanceObject owner;
        private bool useBackColor, useForeColor, useFont, useBorderColor, useTextOptions, useImage;

        public AppearanceOptions(AppearanceObject owner) { this.owner = owner; }

        public bool UseBackColor { get => useBackColor; set { useBackColor = value; owner?.OnChanged(); } }
        public bool UseForeColor { get => useForeColor; set { useForeColor = value; owner?.OnChanged(); } }
        public bool UseFont { get => useFont; set { useFont = value; owner?.OnChanged(); } }
        public bool UseBorderColor { get => useBorderColor; set { useBorderColor = value; owner?.OnChanged(); } }
        public bool UseTextOptions { get => useTextOptions; set { useTextOptions = value; owner?.OnChanged(); } }
        public bool UseImage { get => useImage; set { useImage = value; owner?.OnChanged(); } }

        internal void Assign(AppearanceOptions o)
        {
            useBackColor = o.useBackColor; useForeColor = o.useForeColor; useFont = o.useFont;
            useBorderColor = o.useBorderColor; useTextOptions = o.useTextOptions; useImage = o.useImage;
        }
    }
}
