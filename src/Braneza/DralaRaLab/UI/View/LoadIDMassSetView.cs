/*
 * Control for choosing the tool and workpiece numbers that hold the load and for entering the load
 * mass; the constructor builds the controls, then sets the tip text.
 */
using DevExpress.XtraEditors;
using Braneza.DralaRaLab.UI.Presenter;

namespace Braneza.DralaRaLab.UI.View
{
    public partial class LoadIDMassSetView : XtraUserControl
    {
        public LoadIDMassSetView()
        {
            InitializeComponent();
            // Must follow InitializeComponent, which sets a shorter tip and would otherwise
            // overwrite this one.
            labelPage5Tips.Text = UITools.GTR("提示：\r\n1、请确保所选工具/工件号的所有参数准确，包括工具/工件坐标系和工具/工件负载。如不确定，\r\n请先进行工具/工件坐标系标定和工具/工件负载辨识！")
                + UITools.GTR("\r\n2、此处若选择Tool0/Wobj0，则表示负载直接安装在机器人末端。");
        }
    }
}
