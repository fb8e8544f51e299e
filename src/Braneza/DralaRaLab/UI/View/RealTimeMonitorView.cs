using DevExpress.XtraEditors;
using Braneza.DralaRaLab.DTO.Core;

namespace Braneza.DralaRaLab.UI.View
{
    /// <summary>
    /// 故障诊断（PHM实时监控）页面，由主界面按名称打开
    /// </summary>
    public class RealTimeMonitorView : XtraUserControl
    {
        public RealTimeMonitorView(DocumentInfo param)
        {
            Name = param.Name;
            Text = param.Text;
        }
    }
}
