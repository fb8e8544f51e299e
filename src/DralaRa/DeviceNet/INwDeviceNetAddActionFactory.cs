/*
 * Factory contract that turns a NetworkActionParamModel into an IConfigAction for a DeviceNet add.
 */
using SyvaTia.IBusiness;

namespace DralaRa.DeviceNet
{
    /// <summary>
    /// DeviceNet添加操作工厂
    /// </summary>
    public interface INwDeviceNetAddActionFactory
    {
        IConfigAction CreateDeviceNetAddAction(NetworkActionParamModel networkActionModel);
    }
}
