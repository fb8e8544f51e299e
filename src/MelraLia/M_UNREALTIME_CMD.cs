/*
 * Carries a 16-bit command id, a state byte, a second 16-bit value nAssitCmd and a 128-byte
 * payload. FromUm and ToUm copy these to and from unmanaged memory at fixed offsets. CopyTo
 * duplicates them into another instance, and Init zeroes every field.
 */
using System;

namespace MelraLia
{
    public class M_UNREALTIME_CMD
    {
        public UInt16 nId;
        public byte nState;
        public UInt16 nAssitCmd;

        public byte[] nContent;

        public M_UNREALTIME_CMD()
        {
            // The payload is created before Init runs, because Init clears it element by element.
            nContent = new byte[128];
            Init();
        }

        public void Init()
        {
            nId = 0;
            nState = 0;
            nAssitCmd = 0;
            for (int i = 0; i < nContent.Length; i++)
            {
                nContent[i] = 0;
            }
        }

        /// <summary>
        /// The layout is the id at offset 0, the state at 2, nAssitCmd at 4 with byte 3 skipped,
        /// and payload bytes at 6 through 133, a 134-byte block. ToUm writes the same offsets.
        /// </summary>
        public unsafe void FromUm(tagUnRealTimeCmd* um)
        {
            nId = *(UInt16*)um;
            nState = *(byte*)((byte*)um + 2);
            nAssitCmd = *(UInt16*)((byte*)um + 4);
            for (int i = 0; i < nContent.Length; i++)
            {
                nContent[i] = *(byte*)((byte*)um + 6 + i);
            }
        }

        public unsafe void ToUm(tagUnRealTimeCmd* um)
        {
            *(UInt16*)um = nId;
            *(byte*)((byte*)um + 2) = nState;
            *(UInt16*)((byte*)um + 4) = nAssitCmd;
            for (int i = 0; i < nContent.Length; i++)
            {
                *(byte*)((byte*)um + 6 + i) = nContent[i];
            }
        }

        /// <summary>
        /// Writes into other's existing payload, which must hold at least 128 bytes.
        /// </summary>
        public void CopyTo(ref M_UNREALTIME_CMD other)
        {
            other.nId = nId;
            other.nState = nState;
            other.nAssitCmd = nAssitCmd;
            for (int i = 0; i < nContent.Length; i++)
            {
                other.nContent[i] = nContent[i];
            }
        }
    }
}
