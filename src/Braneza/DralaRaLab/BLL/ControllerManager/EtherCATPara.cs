/*
 * Holds EtherCAT settings as public fields; FieldBusSwitchCfgIo copies ActiveCmd, SiteAlias and
 * MaxFramLossTimes from it.
 */
using MelraLia;
using TelveRia;
using System;

namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    public class EtherCATPara
    {
        public byte ActiveCmd;
        public UInt16 SiteAlias;
        public UInt16 MaxFramLossTimes;
        public UInt16 ARMSetLinkEnhanSwitch;
        public UInt16 EtherCATXMLReset;
    }
}
