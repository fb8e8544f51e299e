using Braneza.DralaRaLab.BLL.Core;
using MelraLia;

namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    /// <summary>
    /// The IO counts and states of the controller that the monitor and label presenters read.
    /// </summary>
    public partial class Controller
    {
        /// <summary>总线配置(地址分配、协议激活)改变后触发</summary>
        public event System.EventHandler FieldBusCfgChanged;

        /// <summary>数字输入点数</summary>
        public int DiCount => MController.GetInstance().GetInputNum();

        /// <summary>数字输出点数</summary>
        public int DoCount => MController.GetInstance().GetOutputNum();

        /// <summary>模拟输入点数</summary>
        public int AdCount => MController.GetInstance().GetAdNum();

        /// <summary>模拟输出点数</summary>
        public int DaCount => MController.GetInstance().GetDaNum();

        /// <summary>各模拟输出的受控状态(非0：受AIO控制)</summary>
        public int[] AoCtrlState => ReadValue<int[]>(RobotControllerParaType.AO_STATES);
    }
}
