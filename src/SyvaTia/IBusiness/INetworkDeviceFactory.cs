/*
 * Builds network devices, ports and buses. BuildDev takes its inputs either bundled in a
 * BuildDevParamModel or as separate arguments, where a single sProfilePath stands in for the
 * model's separate EDSPath and XMLPath. The port and bus builders return void.
 */
using SyvaTia.Model;
using Point = SyvaTia.Model.ConfigPoint;

namespace SyvaTia.IBusiness
{
    public interface INetworkDeviceFactory
    {
        INetworkDevice BuildDev(BuildDevParamModel buildDevModel);
        void BuildPortDev(Point sPt, int nIndex, DevBusType busType,Face direction);
        void BuildNwBus(Point sPt, Point ePt, DevBusType busType, bool bCpuHorBus,int nPortIndex,int nPortNo);
        void BuildPortDevOnly(Point pt, int nIndex, DevBusType busType, Face direction, INetworkCpu cpu);
        INetworkDevice BuildDev(IHardwareDevice hwDev,string sDevType, DevBusType busType, INetworkCpu nwCpu, DeviceIdentification identification, string sPicName, string sDescription,  IHardwareDevice hwCpu, string sProfilePath,int nPortIndex, int nPortNo);
    }
}
