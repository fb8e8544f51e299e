/*
 * User control whose constructor builds the designer layout, then replaces the button tip label's
 * text with a multi-line message.
 */
namespace Braneza.DralaRaLab.UI.View
{
    using DevExpress.XtraEditors;
    using System.Windows.Forms;

    public partial class IDTrajectoryInfoView : XtraUserControl
    {
        public IDTrajectoryInfoView()
        {
            InitializeComponent();
            // Must follow InitializeComponent, which would otherwise overwrite this text with its
            // placeholder.
            this.labelPage1BtnTips.Text = UITools.GTR("※以下情况需进行空载校准：\r\n" +
                                                      " 1、机器未进行过空载校准;\r\n" +
                                                      " 2、安装当前负载后，已校准的轨迹不可达;\r\n" +
                                                      " 3、因其他目的（如提高辨识精度等），需要重新设置校准轨迹");
        }
    }
}
