/*
 * Declares a contract for adding a CPU device, building or refreshing the network topology, and
 * adding or removing per-port buses, station numbers and device object ids.
 */
using SyvaTia.Model;

namespace SyvaTia.IBusiness
{
    public interface IProjectMediator
    {
        void AddCpuDev();
        void CreateNetWorkTopology(bool bFromFile);
        void RefreshNwTopology();
        void AddSpeccialDevBus(int nPortNo, CommunicationPortType portType);

        void RemoveSpecialBus(int nPortIndex);

        void RemoveStationNo(int attachPortIndex, int stationNo);
        void RemoveDeviceObjectId(int attachPortIndex, int deviceObjectId);
    }
}
