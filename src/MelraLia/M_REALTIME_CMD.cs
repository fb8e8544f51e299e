/*
 * Carries a 16-bit command id and a 64-bit state, which can be copied to and from unmanaged memory
 * or into another instance.
 */
using MMicroSoftDataService;
using System;

namespace MelraLia
{
    public class M_REALTIME_CMD
    {
        public ushort nId;
        public ulong nState;

        public M_REALTIME_CMD()
        {
            Init();
        }

        public void Init()
        {
            nId = 0;
            nState = 0;
        }

        /// <summary>
        /// The id sits at offset 0 and the state at offset 8, so bytes 2–7 are not read. The signed
        /// read is cast to ulong, which keeps all 64 bits in an unchecked context.
        /// </summary>
        public unsafe void FromUm(tagRealTimeCmd* um)
        {
            nId = *(UInt16*)um;
            nState = (UInt64)(*(Int64*)((byte*)um + 8));
        }

        public unsafe void ToUm(tagRealTimeCmd* um)
        {
            *(UInt16*)um = nId;
            *(Int64*)((byte*)um + 8) = (Int64)nState;
        }

        /// <summary>
        /// Copies both fields into an existing instance.
        /// </summary>
        public void CopyTo(ref M_REALTIME_CMD other)
        {
            other.nId = nId;
            other.nState = nState;
        }
    }
}
