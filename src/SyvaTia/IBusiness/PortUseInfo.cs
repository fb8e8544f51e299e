/*
 * Records what occupies one CPU port: its index, number, type and up to two bus descriptions.
 * ICpuModule exposes these as PortUseInfoArray.
 */
using SyvaTia.Model;

namespace SyvaTia.IBusiness
{
    public class PortUseInfo
    {
        public int _nIndex;
        public BusDescriptioin _currentBusDes;
        public BusDescriptioin _secondBusDes;
        public int _nPortNo;
        public CommunicationPortType _portType;

        public PortUseInfo()
        {
        }

        /// <summary>
        /// Sets only the first bus description, so _secondBusDes stays null after either
        /// constructor.
        /// </summary>
        public PortUseInfo(int index, bool used, BusDescriptioin bd, int nPortNo, CommunicationPortType portType)
        {
            _nIndex = index;
            _currentBusDes = bd;
            _nPortNo = nPortNo;
            _portType = portType;
        }
    }
}
