/*
 * Byte-backed enums for an EtherNet/IP slave: whether it supports changes, whether it is enabled,
 * its communication state, and the result of a request to set its management state.
 */
using System;

namespace DralaRa.EthernetIP
{
    public class EIPSlvStatusManageEnum
    {
        public enum EIPSlaveSupportState : Byte
        {
            ChangedNotsupport = 0,
            ChangedSupport = 1
        }

        public enum EIPSlaveState : Byte
        {
            SlaveDisable = 0,
            SlaveEnable = 1
        }

        public enum EIPSlaveComState : Byte
        {
            SlaveDisconnect = 0,
            SlaveNormal = 1,
            SlaveSeparate = 2
        }

        public enum EIPSetManageStateResult : Byte
        {
            SUCCESS = 0,
            NOAUTHORITY = 1,
            ENABLE = 2
        }
    }
}
