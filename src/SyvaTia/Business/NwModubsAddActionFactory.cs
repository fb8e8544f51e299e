/*
 * Creates NwModubsAddAction commands and passes every argument through unchanged, so callers
 * obtain the Modbus add action through the INwModubsAddActionFactory interface.
 */
using SyvaTia.IBusiness;
using SyvaTia.Model;

namespace SyvaTia.Business
{
    public class NwModubsAddActionFactory : INwModubsAddActionFactory
    {
        public IConfigAction CreateModubsAddAction(string sProductName, DeviceIdentification di, string sPicName, string sDescription, int nPortIndex, int nPortNo, IHardwareConfigProj hwPorj, INetworkConfigProj nwProj)
        {
            return new NwModubsAddAction(sProductName, di, sPicName, sDescription, nPortIndex, nPortNo, hwPorj, nwProj);
        }
    }
}
