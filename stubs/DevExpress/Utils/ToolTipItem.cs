// Stand-in for DevExpress.Utils.ToolTipItem (DevExpress WinForms): a text line of a SuperToolTip.
namespace DevExpress.Utils
{
    public class ToolTipItem
    {
        public string Text { get; set; }
    }
}
