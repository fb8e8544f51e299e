/*
 * Converts vision detection results between managed objects and a packed unmanaged block.
 * M_MasterDetectData holds a byte count and 50 M_MasterDetectObj entries. Its FromUm and ToUm walk
 * all 50 entries at a fixed 26-byte stride and pass each slice to that entry's own FromUm or ToUm.
 * Each entry is a short type followed by six floats, with no padding between them.
 */
using MMicroSoftDataService;
using System.Security.Cryptography;

namespace MelraLia
{
    public class M_MasterDetectObj
    {
        public short i16WorkPieceType;   //视觉工作类型
        public float[] f32VisionData;      //视觉数据

        public M_MasterDetectObj()
        {
            f32VisionData = new float[6];
        }

        public void Initialize()
        {
            i16WorkPieceType = 0;
            for (int i = 0; i < 6; i++)
            {
                f32VisionData[i] = 0;
            }
        }

        /// <summary>
        /// Reads the short at offset 0 and the floats at offsets 2, 6, 10, 14, 18 and 22, so one
        /// entry spans 2 + 6×4 = 26 bytes.
        /// </summary>
        public unsafe void FromUm(_VISION_DETECT_MASTER_DATA_* um)
        {
            i16WorkPieceType = *(short*)um;
            for(int i=0;i<6;i++)
            {
                f32VisionData[i] = *(float*)((byte*)um+2+i*4);
            }
        }

        public unsafe void ToUm(_VISION_DETECT_MASTER_DATA_* um)
        {
            *(short*)um = i16WorkPieceType;
            for(int i=0;i<6;i++)
            {
                *(float*)((byte*)um+2+i*4) = f32VisionData[i];
            }
        }
    }

    public class M_MasterDetectData
    {
        public byte i8WorkPieceNum;   //工件个数
        public M_MasterDetectObj[] masterDetectObj;   //工件数据

        public M_MasterDetectData()
        {
            masterDetectObj = new M_MasterDetectObj[50];
            for(int i=0;i<50;i++)
            {
                masterDetectObj[i] = new M_MasterDetectObj();
            }
        }

        public void Initialize()
        {
            i8WorkPieceNum = 0;
            for(int i=0;i<50;i++)
            {
                masterDetectObj[i].Initialize();
            }
        }

        /// <summary>
        /// The count byte sits at offset 0 and entry i at 1 + 26i, so entry 49 starts at 1275 and
        /// the block ends at 1301. All 50 entries are copied whatever i8WorkPieceNum says. The
        /// sbyte-to-byte cast keeps the bit pattern, so a raw -1 reads as 255.
        /// </summary>
        public unsafe void FromUm(_VISION_DETECT_DATA_* um)
        {
            i8WorkPieceNum = (byte)(*(sbyte*)um);
            for(int i=0;i<50;i++)
            {
                masterDetectObj[i].FromUm((_VISION_DETECT_MASTER_DATA_*)((byte*)um+1+i*26));
            }
        }

        public unsafe void ToUm(_VISION_DETECT_DATA_* um)
        {
            *(sbyte*)um = (sbyte)i8WorkPieceNum;
            for(int i=0;i<50;i++)
            {
                masterDetectObj[i].ToUm((_VISION_DETECT_MASTER_DATA_*)((byte*)um+1+i*26));
            }
        }
    }
}
