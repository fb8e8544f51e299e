/*
 * Holds one vision entry: an index, a type, a pose, pixel data, a trigger pulse count and a robot
 * index. Its conversions lay these out in a 50-byte packed block and pass the pose and pixel parts
 * to their own FromUm and ToUm.
 */
using MMicroSoftDataService;

namespace MelraLia
{
    public class M_VisionOTMVisionData
    {
        public short i16ObjIndex; //物体识别的序号
        public short i16ObjType;
        public M_VisionOTMTeulerPos tarPos;   //以相机为基础坐标的欧拉角坐标
        public M_VisionOTMTPixelData tarPixel;
        public long i64TriggerPulse;
        public short i16RobotIndex;

        /// <summary>
        /// Only the nested objects are created here; the numeric fields keep their default value of
        /// 0.
        /// </summary>
        public M_VisionOTMVisionData()
        {
            tarPos = new M_VisionOTMTeulerPos();
            tarPixel = new M_VisionOTMTPixelData();
        }

        public void Initialize()
        {
            i16ObjIndex = 0;
            i16ObjType = 0;
            tarPos.Initialize();
            tarPixel.Initialize();
            i64TriggerPulse = 0;
            i16RobotIndex = 0;
        }

        /// <summary>
        /// The shorts sit at offsets 0 and 2, the pose at 4, the pixel data at 28, the long at 40
        /// and the robot index at 48. That leaves 24 bytes for the pose and 12 for the pixel part,
        /// and the block ends at byte 50. ToUm mirrors these offsets.
        /// </summary>
        public unsafe void FromUm(_VISION_ONETOMORE_VISIONDATA_* um)
        {
            i16ObjIndex = *(short*)um;
            i16ObjType = *(short*)((byte*)um+2);
            tarPos.FromUm((_VISION_ONETOMORE_TEULERPOS_*)((byte*)um+4));
            tarPixel.FromUm((_VISION_ONETOMORE_TPIXELDATA_*)((byte*)um+28));
            i64TriggerPulse = *(long*)((byte*)um+40);
            i16RobotIndex = *(short*)((byte*)um+48);
        }

        public unsafe void ToUm(_VISION_ONETOMORE_VISIONDATA_* um)
        {
            *(short*)um = i16ObjIndex;
            *(short*)((byte*)um+2) = i16ObjType;
            tarPos.ToUm((_VISION_ONETOMORE_TEULERPOS_*)((byte*)um+4));
            tarPixel.ToUm((_VISION_ONETOMORE_TPIXELDATA_*)((byte*)um+28));
            *(long*)((byte*)um+40) = i64TriggerPulse;
            *(short*)((byte*)um+48) = i16RobotIndex;
        }
    }
}
