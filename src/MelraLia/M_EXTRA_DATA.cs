/*
 * Mirrors a framed data packet: a type, a frame count, a frame index, a payload length and an
 * 864-byte payload. FromUm and ToUm copy it to and from unmanaged memory at fixed byte offsets,
 * CopyTo duplicates it into another instance, and Init zeroes every field.
 */
using System;

namespace MelraLia
{
    public class M_EXTRA_DATA
    {
        public ushort nType;//数据包类型
        public uint nTotalFrame;//总帧数
        public uint nCurFrameId;//当前帧序号
        public uint nDataLen;//数据真实长度，若不满80字节，以0补齐
        public byte[] nContent;

        public M_EXTRA_DATA() 
        {
            // The buffer has to exist before Init runs, because Init clears it element by element.
            nContent = new byte[864];
            Init();
        }

        public void Init()
        {
            nType = 0;
            nTotalFrame = 0;
            nCurFrameId = 0;
            nDataLen = 0;
            for (int i = 0; i < nContent.Length; i++)
            {
                nContent[i] = 0;
            }
        }

        /// <summary>
        /// Reads a ushort at offset 0, 32-bit values at offsets 4, 8 and 12, and the payload from
        /// offset 16, so the block spans 16 + 864 = 880 bytes and bytes 2–3 are skipped. Each
        /// 32-bit field is read as an int and then cast, which keeps its bit pattern, so -1 becomes
        /// 4294967295 in an unchecked context.
        /// </summary>
        public unsafe void FromUm(tagExtraData* um)
        {
            nType = *(UInt16*)um;
            nTotalFrame = (UInt32)(*(int*)((byte*)um + 4));
            nCurFrameId = (UInt32)(*(int*)((byte*)um + 8));
            nDataLen = (UInt32)(*(int*)((byte*)um + 12));
            for (int i = 0; i < nContent.Length; i++)
            {
                nContent[i] = *(byte*)((byte*)um + 16 + i);
            }
        }

        public unsafe void ToUm(tagExtraData* um)
        {
            *(UInt16*)um = nType;
            *(int*)((byte*)um + 4) = (int)nTotalFrame;
            *(int*)((byte*)um + 8) = (int)nCurFrameId;
            *(int*)((byte*)um + 12) = (int)nDataLen;
            // Writes the same offsets that FromUm reads and leaves bytes 2–3 of the target
            // untouched.
            for (int i = 0; i < nContent.Length; i++)
            {
                *(byte*)((byte*)um + 16 + i) = nContent[i];
            }
        }

        /// <summary>
        /// Copies into other's existing payload array, which must hold at least 864 bytes.
        /// </summary>
        public void CopyTo(ref M_EXTRA_DATA other)
        {
            other.nType = nType;
            other.nTotalFrame = nTotalFrame;
            other.nCurFrameId = nCurFrameId;
            other.nDataLen = nDataLen;
            for (int i = 0; i < nContent.Length; i++)
            {
                other.nContent[i] = nContent[i];
            }
        }
    }
}
