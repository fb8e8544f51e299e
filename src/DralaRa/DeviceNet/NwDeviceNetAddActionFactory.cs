/*
 * Factory for the add-slave configuration action: each call wraps the given parameter model in a
 * new NwDeviceNetAddAction, with no caching or validation.
 */
using SyvaTia.IBusiness;

namespace DralaRa.DeviceNet
{
    /// <summary>
    /// DeviceNet添加从站操作工厂
    /// </summary>
    public class NwDeviceNetAddActionFactory : INwDeviceNetAddActionFactory
    {
        /// <summary>
        /// 创建devicenet添加从站操作
        /// </summary>
        /// <param name="networkActionModel"></param>
        /// <returns></returns>
        public IConfigAction CreateDeviceNetAddAction(NetworkActionParamModel networkActionModel)
        {
            return new NwDeviceNetAddAction(networkActionModel);
        }
    }
}
