/*
 * Holds a byte count and 50 vision entries and converts them to and from a packed unmanaged block.
 * Each entry occupies 50 bytes and is converted by its own FromUm and ToUm.
 */
using MMicroSoftDataService;

namespace MelraLia
{
    public class M_VisionOTMDetectVisionData
    {
        public byte i8WorkPieceNum; //物体编号	
        public M_VisionOTMVisionData[] visionData;  

        public M_VisionOTMDetectVisionData()
        {
            visionData = new M_VisionOTMVisionData[50];
            for(int i=0;i<50;i++)
            {
                visionData[i] = new M_VisionOTMVisionData();
            }
        }

        public void Initialize()
        {
            i8WorkPieceNum = 0;
            for(int i=0;i<50;i++)
            {
                visionData[i].Initialize();
            }
        }

        /// <summary>
        /// Entry i starts at 1 + 50i, so entry 49 begins at 2451 and the block spans 2501 bytes.
        /// All 50 entries are copied whatever i8WorkPieceNum holds, and the sbyte cast keeps the
        /// bit pattern.
        /// </summary>
        public unsafe void FromUm(_VISION_ONETOMORE_DETECT_VISIONDATA_* um)
        {
            i8WorkPieceNum = (byte)*(sbyte*)um;
            for(int i=0;i<50;i++)
            {
                visionData[i].FromUm((_VISION_ONETOMORE_VISIONDATA_*)((byte*)um+1+i*50));
            }
        }

        public unsafe void ToUm(_VISION_ONETOMORE_DETECT_VISIONDATA_* um)
        {
            *(sbyte*)um = (sbyte)i8WorkPieceNum;
            for (int i = 0; i < 50; i++)
            {
                visionData[i].ToUm((_VISION_ONETOMORE_VISIONDATA_*)((byte*)um + 1 + i * 50));
            }
        }
    }
}
