/*
 * Shows a panel with the no-load calibration status, its trajectory points and a recalibrate
 * button.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Braneza.DralaRaLab.UI.View
{
    public partial class LoadIDTrajectoryInfoView : DevExpress.XtraEditors.XtraUserControl
    {
        public LoadIDTrajectoryInfoView()
        {
            InitializeComponent();

            // Set after InitializeComponent so this multi-line hint replaces the designer's
            // placeholder text.
            labelPage1BtnTips.Text = UITools.GTR("※以下情况需进行空载校准：\r\n 1、机器未进行过空载校准;\r\n 2、安装当前负载后，已校准的轨迹不可达;\r\n 3、因其他目的（如提高辨识精度等），需要重新设置校准轨迹");

        }
    }
}
