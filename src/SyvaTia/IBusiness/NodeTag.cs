/*
 * Public-field tag holding a device type, description, picture name, port number and type, and a
 * station id that defaults to -1.
 */
using SyvaTia.Model;
namespace SyvaTia.IBusiness
{
    public class NodeTag
    {
        public HwDevType _devType;
        public string _sDevDescription;
        public string _sPicName;
        public int _nPortNo;
        public CommunicationPortType _protType;
        public int _stationId = -1;

        public NodeTag()
        {
        }
    }
}
