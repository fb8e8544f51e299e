/*
 * Records one kind of CPU communication port and how many there are. ObjectClone returns a new
 * instance with both fields copied, so reassigning the clone's fields leaves this one unchanged.
 */
using SyvaTia.Model;

namespace SyvaTia.IBusiness
{
    public class ElectricInterface
    {
        public CommunicationPortType interfaceType;
        public int nTotalInterfaceNum;

        public ElectricInterface()
        {
        }

        public ElectricInterface ObjectClone()
        {
          return  new ElectricInterface()
            {
                interfaceType = this.interfaceType,
                nTotalInterfaceNum = this.nTotalInterfaceNum
            } ;
        }
    }
}
