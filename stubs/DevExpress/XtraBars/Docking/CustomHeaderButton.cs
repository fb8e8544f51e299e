// Stand-in for DevExpress.XtraBars.Docking.CustomHeaderButton (DevExpress WinForms): a button in a dock panel's header;
// clicking it raises the panel's CustomButtonClick.
using System.Collections.ObjectModel;
using DevExpress.Utils;
using DevExpress.XtraBars.Docking2010;

namespace DevExpress.XtraBars.Docking
{
    public class CustomHeaderButton : IButton
    {
        public CustomHeaderButton() : this("", true, null, ButtonStyle.PushButton, "", -1, true, null, true, false, true, null, null, -1) { }

        public CustomHeaderButton(string caption, bool visible, CustomHeaderButtonImageOptions imageOptions, ButtonStyle style,
            string toolTip, int width, bool enabled, SuperToolTip superTip, bool useCaption, bool isChecked, bool useImage,
            AppearanceObject appearance, object tag, int groupIndex)
        {
            Caption = caption ?? "";
            Visible = visible;
            ImageOptions = imageOptions ?? new CustomHeaderButtonImageOptions();
            Style = style;
            ToolTip = toolTip ?? "";
            Width = width;
            Enabled = enabled;
            SuperTip = superTip;
            UseCaption = useCaption;
            Checked = isChecked;
            UseImage = useImage;
            Appearance = appearance ?? new AppearanceObject();
            Tag = tag;
            GroupIndex = groupIndex;
        }

        public string Caption { get; set; }
        public bool Visible { get; set; }
        public CustomHeaderButtonImageOptions ImageOptions { get; }
        public ButtonStyle Style { get; set; }
        public string ToolTip { get; set; }
        public int Width { get; set; }
        public bool Enabled { get; set; }
        public SuperToolTip SuperTip { get; set; }
        public bool UseCaption { get; set; }
        public bool Checked { get; set; }
        public bool UseImage { get; set; }
        public AppearanceObject Appearance { get; }
        public object Tag { get; set; }
        public int GroupIndex { get; set; }
    }

    /// <summary>Stand-in for DevExpress.XtraBars.Docking.CustomHeaderButtonCollection: a panel's header buttons.</summary>
    public class CustomHeaderButtonCollection : Collection<CustomHeaderButton>
    {
        private readonly System.Action changed;

        internal CustomHeaderButtonCollection(System.Action changed) { this.changed = changed; }

        public void AddRange(CustomHeaderButton[] buttons)
        {
            if (buttons == null) return;
            foreach (CustomHeaderButton b in buttons) Add(b);
        }

        protected override void InsertItem(int index, CustomHeaderButton item) { base.InsertItem(index, item); changed(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); changed(); }
        protected override void ClearItems() { base.ClearItems(); changed(); }
    }
}
