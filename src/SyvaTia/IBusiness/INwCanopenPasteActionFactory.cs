/*
 * Creates an IConfigAction for pasting from both projects, the hardware device list, the source
 * network device and a MemoryStream of device object data.
 */
using System.Collections.Generic;
using System.IO;

namespace SyvaTia.IBusiness
{
    public interface INwCanopenPasteActionFactory
    {
        IConfigAction CreateCanopenPasteAction(IHardwareConfigProj hwProj,INetworkConfigProj nwProj,List<IHardwareDevice> hwDevList,INetworkDevice srcDevice ,MemoryStream devObjStream);
    }
}
