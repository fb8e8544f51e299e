/*
 * Numbers memory zone kinds 0 to 5, and the default value 0 is Unknow.
 */
namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    public enum MemoryZoneType
    {
        Unknow = 0,
        DigitalIo = 1,
        FieldBusIo = 2,
        MemoryIo = 3,
        SystemIo = 4,
        FieldBusMasterIO = 5,
    }
}
