/*
 * Pairs a bus type with a port number, the same two values as IHardwareConfigProj's
 * CurrentBusTopologyDisp and CurrentPortNo.
 */
using SyvaTia.Model;

namespace SyvaTia.IBusiness
{
    public interface IConfigurationTopologySwitchKey
    {
        DevBusType DeviceBusType { get; set; }
        int PortNo { get; set; }
    }
}
