// Stand-in for DevExpress.Utils.ToolTipTitleItem (DevExpress WinForms): the title line of a SuperToolTip.
namespace DevExpress.Utils
{
    public class ToolTipTitleItem : ToolTipItem
    {
    }
}
