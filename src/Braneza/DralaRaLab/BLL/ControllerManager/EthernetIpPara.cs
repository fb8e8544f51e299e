/*
 * Carries one ActiveCmd byte, which FieldBusSwitchCfgIo's EthernetIPPara setter copies field by
 * field.
 */
using TelveRia;
using MelraLia;

namespace Braneza.DralaRaLab.BLL.ControllerManager
{
   public class EthernetIpPara
    {
        public byte ActiveCmd;
    }
}
