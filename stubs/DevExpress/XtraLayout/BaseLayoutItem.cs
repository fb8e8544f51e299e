// Stand-in for DevExpress.XtraLayout.BaseLayoutItem (DevExpress WinForms): a cell of a LayoutControl's layout, placed
// at Location with Size in the layout's design coordinates.
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils;

namespace DevExpress.XtraLayout
{
    public abstract class BaseLayoutItem : Component, ISupportInitialize
    {
        public string Name { get; set; }
        public string Text { get; set; } = "";
        public bool TextVisible { get; set; } = true;
        public Size TextSize { get; set; }
        public Point Location { get; set; }
        public Size Size { get; set; }
        public bool AllowHotTrack { get; set; }
        public string CustomizationFormText { get; set; }
        public Utils.Padding Padding { get; set; } = new Utils.Padding(2);
        public AppearanceObject AppearanceItemCaption { get; } = new AppearanceObject();
        public LayoutControlGroup Parent { get; internal set; }

        public void BeginInit() { }
        public void EndInit() { }
    }
}
