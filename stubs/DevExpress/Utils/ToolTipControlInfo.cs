// Stand-in for DevExpress.Utils.ToolTipControlInfo (DevExpress WinForms): what a ToolTipController shows for the
// object under the mouse: the object (to tell when it changes) and the text.
namespace DevExpress.Utils
{
    public class ToolTipControlInfo
    {
        public ToolTipControlInfo() { }

        public ToolTipControlInfo(object obj, string text)
        {
            Object = obj;
            Text = text;
        }

        public object Object { get; set; }
        public string Text { get; set; }
        public string Title { get; set; }
    }
}
