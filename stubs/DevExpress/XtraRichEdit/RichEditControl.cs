// Stand-in for DevExpress.XtraRichEdit.RichEditControl (DevExpress WinForms): a text document editor, here a WinForms
// RichTextBox. Text background (Appearance.Text, Views.SimpleView) and scroll bar visibility are applied.
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraRichEdit
{
    public class RichEditControl : RichTextBox
    {
        public RichEditControl()
        {
            Appearance = new RichEditAppearance();
            Appearance.Text.Changed += (s, e) => { if (Appearance.Text.Options.UseBackColor) BackColor = Appearance.Text.BackColor; };
            Views = new RichEditViewRepository(this);
            Options = new RichEditControlOptions(UpdateScrollBars);
        }

        public RichEditAppearance Appearance { get; }
        public RichEditViewRepository Views { get; }
        public RichEditControlOptions Options { get; }
        public RichEditViewType ActiveViewType { get; set; }
        public DocumentLayoutUnit LayoutUnit { get; set; }

        private void UpdateScrollBars()
        {
            bool h = Options.HorizontalScrollbar.Visibility != RichEditScrollbarVisibility.Hidden;
            bool v = Options.VerticalScrollbar.Visibility != RichEditScrollbarVisibility.Hidden;
            ScrollBars = h && v ? RichTextBoxScrollBars.Both : h ? RichTextBoxScrollBars.Horizontal : v ? RichTextBoxScrollBars.Vertical : RichTextBoxScrollBars.None;
        }
    }

    /// <summary>Stand-in for DevExpress.XtraRichEdit.RichEditAppearance: the appearance of the document text.</summary>
    public class RichEditAppearance
    {
        public AppearanceObject Text { get; } = new AppearanceObject();
    }

    /// <summary>Stand-in for DevExpress.XtraRichEdit.RichEditViewRepository: the views of the control.</summary>
    public class RichEditViewRepository
    {
        internal RichEditViewRepository(RichEditControl owner) { SimpleView = new SimpleView(owner); }

        public SimpleView SimpleView { get; }
    }

    /// <summary>Stand-in for DevExpress.XtraRichEdit.SimpleView: the plain view; its BackColor is the control's.</summary>
    public class SimpleView
    {
        private readonly RichEditControl owner;

        internal SimpleView(RichEditControl owner) { this.owner = owner; }

        public Color BackColor { get => owner.BackColor; set => owner.BackColor = value; }
    }

    /// <summary>Stand-in for DevExpress.XtraRichEdit.RichEditControlOptions: rulers and scroll bars.</summary>
    public class RichEditControlOptions
    {
        internal RichEditControlOptions(System.Action changed)
        {
            HorizontalScrollbar = new ScrollbarOptions(changed);
            VerticalScrollbar = new ScrollbarOptions(changed);
        }

        public RulerOptions HorizontalRuler { get; } = new RulerOptions();
        public RulerOptions VerticalRuler { get; } = new RulerOptions();
        public ScrollbarOptions HorizontalScrollbar { get; }
        public ScrollbarOptions VerticalScrollbar { get; }
    }

    /// <summary>Stand-in for the ruler options (the stand-in draws no rulers).</summary>
    public class RulerOptions
    {
        public RichEditRulerVisibility Visibility { get; set; }
    }

    /// <summary>Stand-in for the scroll bar options.</summary>
    public class ScrollbarOptions
    {
        private readonly System.Action changed;
        private RichEditScrollbarVisibility visibility;

        internal ScrollbarOptions(System.Action changed) { this.changed = changed; }

        public RichEditScrollbarVisibility Visibility { get => visibility; set { visibility = value; changed(); } }
    }
}
