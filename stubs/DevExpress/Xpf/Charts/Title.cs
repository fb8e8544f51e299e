// Stand-in for DevExpress.Xpf.Charts.Title (DevExpress WPF): a chart title, a WPF ContentControl (Content, FontFamily,
// HorizontalAlignment come from it).
using System.Windows.Controls;

namespace DevExpress.Xpf.Charts
{
    public class Title : ContentControl
    {
    }
}
