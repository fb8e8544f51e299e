/*
 * Holds camera trigger and TCP settings in fixed-size byte buffers, and op_Assign copies another
 * instance's contents into this one. The copy fills the existing arrays in place instead of
 * replacing them, so references already held to this object's buffers stay valid.
 */
using System;

namespace MelraLia
{
    public class M_CAMERAPARA_T
    {
        public Byte u8TriggerType = 1;
        public Byte u8TriggerIONum = 0;
        public Byte u8IOSignalType = 0;

        public sbyte[] cIPAddr = new sbyte[16];
        public sbyte[] u8Separator= new sbyte[8];
        public sbyte[] u8Terminator = new sbyte[8];

        public int     iPortNum = 0;
        public sbyte[] cTriggerFlag = new sbyte[16];
        public sbyte[] Headtcp = new sbyte[8];

        public int      iVisualSendRcvFlag = 0;
        public int      tcpState = 0;
        public sbyte[] u8DataBuffer = new sbyte[256];

        /// <summary>
        /// Copies exactly 16, 8 and 256 elements per buffer, so other's arrays must be at least
        /// that long. It returns this, so the call can be used as an expression, for example
        /// a.op_Assign(b).iPortNum.
        /// </summary>
        public M_CAMERAPARA_T op_Assign(M_CAMERAPARA_T other)
        {

            u8TriggerType = other.u8TriggerType;
            u8TriggerIONum = other.u8TriggerIONum;
            u8IOSignalType = other.u8IOSignalType;
            for (int i = 0; i < 16; i++)
            {
                cIPAddr[i] = other.cIPAddr[i];
                cTriggerFlag[i] = other.cTriggerFlag[i];
            }

            for (int i = 0; i < 8; i++)
            {
                u8Separator[i] = other.u8Separator[i];
                u8Terminator[i] = other.u8Terminator[i];
                Headtcp[i] = other.Headtcp[i];
            }

            for (int i = 0; i < 256; i++)
            {
                u8DataBuffer[i] = other.u8DataBuffer[i];
            }

            iPortNum = other.iPortNum;
            iVisualSendRcvFlag = other.iVisualSendRcvFlag;
            tcpState = other.tcpState;

            return this;
        }
    }
}
