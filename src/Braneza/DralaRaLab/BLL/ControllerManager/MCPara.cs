/*
 * Holds an MC ActiveCmd byte and one connection setting per remote device, sized by
 * FieldBusSwitchManager.MCRemoteDevicesNum.
 */
using TelveRia;
using MelraLia;

namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    public class MCPara
    {
        public byte ActiveCmd;
        public M_MC_CONNECT_PARA[] para;
        public MCPara()
        {
            this.ActiveCmd = 0;
            this.para = new M_MC_CONNECT_PARA[FieldBusSwitchManager.MCRemoteDevicesNum];
             // Each slot gets its own object, so no array element is null after construction.
             for(int i=0;i<FieldBusSwitchManager.MCRemoteDevicesNum;i++)
             {
                 para[i] = new M_MC_CONNECT_PARA();
             }
     }
    }
}
