/*
 * Creates an IConfigAction for adding a device from separate arguments, unlike the CANopen
 * factory, which takes a NetworkActionParamModel holding the same kinds of values.
 */
using SyvaTia.Model;

namespace SyvaTia.IBusiness
{
    public interface INwModubsAddActionFactory
    {
        IConfigAction CreateModubsAddAction(string sProductName, DeviceIdentification di, string sPicName, string sDescription, int nPortIndex,int nPortNo, IHardwareConfigProj hwPorj, INetworkConfigProj nwProj);
    }
}
