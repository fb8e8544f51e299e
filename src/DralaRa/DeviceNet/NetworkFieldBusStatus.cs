using SyvaTia.IBusiness;
using System.Windows.Forms;
namespace DralaRa.DeviceNet
{
    /// <summary>
    /// DeviceNet网络状态
    /// </summary>
    public enum NetworkFieldBusStatus
    {
        /// <summary>
        /// 关闭状态
        /// </summary>
        CLOSE,

        /// <summary>
        /// 运行状态
        /// </summary>
        OPEN,
    }
}
