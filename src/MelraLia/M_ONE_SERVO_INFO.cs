/*
 * Holds one servo's axis number, a 19-byte address buffer and a 16-bit port, all starting at zero.
 */
using System;

namespace MelraLia
{
    public class M_ONE_SERVO_INFO
    {
        public byte nAxisNum;
        public sbyte[] sAddress;
        public UInt16 nPort;

        public M_ONE_SERVO_INFO()
        {
            sAddress = new sbyte[19];
            nPort = 0;
            nAxisNum = 0;
        }
    };
}
