// Stand-in for DevExpress.Utils.TextOptions (DevExpress WinForms): text alignment and wrapping of an appearance.
using System.Drawing;

namespace DevExpress.Utils
{
    public class TextOptions
    {
        private readonly AppearanceObject owner;
        private HorzAlignment hAlignment;
        private VertAlignment vAlignment;
        private WordWrap wordWrap;

        public TextOptions(AppearanceObject owner) { this.owner = owner; }

        public HorzAlignment HAlignment { get => hAlignment; set { hAlignment = value; owner?.OnChanged(); } }
        public VertAlignment VAlignment { get => vAlignment; set { vAlignment = value; owner?.OnChanged(); } }
        public WordWrap WordWrap { get => wordWrap; set { wordWrap = value; owner?.OnChanged(); } }

        /// <summary>The alignment as a WinForms ContentAlignment.</summary>
        public ContentAlignment ToContentAlignment()
        {
            int h = hAlignment == HorzAlignment.Center ? 1 : hAlignment == HorzAlignment.Far ? 2 : 0;
            int v = vAlignment == VertAlignment.Top ? 0 : vAlignment == VertAlignment.Bottom ? 2 : 1;
            return (ContentAlignment)(1 << (v * 4 + h));
        }

        internal void Assign(TextOptions o) { hAlignment = o.hAlignment; vAlignment = o.vAlignment; wordWrap = o.wordWrap; }
    }
}
