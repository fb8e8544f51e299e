/*
 * Holds machine warm-up settings and warm-up status as managed objects, and moves them to and from
 * raw unmanaged memory blocks at fixed byte offsets. In both classes FromUm fills the fields from
 * a pointed-to block, ToUm writes them back to one, and Copy builds a separate instance. Callers
 * must pass a valid pointer to a block that spans every offset used: 26 bytes for the settings and
 * 4 for the status.
 */
using EvbefenRobotNetInterface;

namespace MelraLia 
{
    /// <summary>
    /// 系统预热参数
    /// </summary>
    public class M_WarmUpMachineParam
    {
        public short mode;
        public short[] axisEnableArr;
        public short threshold;
        public short time;
        public short initSpeed;
        public short intervalTime;
        public M_WarmUpMachineParam()
        {
            mode = (short)WARMUP_MODE.WARMUP_EXIT;
            // Eight slots, all zero; FromUm and Copy write into this array in place and need these
            // eight entries.
            axisEnableArr = new short[8];
            for (int i = 0; i < 8; ++i)
                axisEnableArr[i] = 0;
            threshold = 10;
            time = 10;
            initSpeed = 75;
            intervalTime = 20;
        }

        public unsafe void FromUm(void* umObj)
        {
            _WarmUpMachineParam_* umPara = (_WarmUpMachineParam_*)umObj;
            mode = *(short*)umPara;
            for (int i = 0; i < 8; ++i)
                axisEnableArr[i] = *(short*)((nint)umPara + 2 + i * 2);
            threshold = *(short*)((nint)umPara + 18);
            time = *(short*)((nint)umPara + 20);
            initSpeed = *(short*)((nint)umPara + 22);
            intervalTime = *(short*)((nint)umPara + 24);
        }
        public unsafe void ToUm(void* umObj)
        {
            _WarmUpMachineParam_* umPara = (_WarmUpMachineParam_*)umObj;
            *(short*)umPara = mode;
            for (int i = 0; i < 8;++i)
                *(short*)((nint)umPara + 2 + i * 2) = axisEnableArr[i];
            *(short*)((nint)umPara + 18) = threshold;
            *(short*)((nint)umPara + 20) = time;
            *(short*)((nint)umPara + 22) = initSpeed;
            *(short*)((nint)umPara + 24) = intervalTime;
        }

        public M_WarmUpMachineParam Copy()
        {
            M_WarmUpMachineParam copyObj = null;
            copyObj = new M_WarmUpMachineParam();
            copyObj.mode = mode;
            // Copies element by element into the new object's own array, so changes to the copy do
            // not reach this instance.
            for (int i = 0; i < 8; ++i)
                copyObj.axisEnableArr[i] = axisEnableArr[i];
            copyObj.threshold = threshold;
            copyObj.time = time;
            copyObj.initSpeed = initSpeed;
            copyObj.intervalTime = intervalTime;
            return copyObj;
        }
    }
    /// <summary>
    /// 系统预热信息
    /// </summary>
    public class M_WarmUpMachineInfo
    {
        public short state;
        public short curSpeed;
        public M_WarmUpMachineInfo()
        {
            state = 0;
            curSpeed = 0;
        }

        public unsafe void FromUm(void* umObj)
        {
            _WarmUpMachineInfo_* umPara = (_WarmUpMachineInfo_*)umObj;
            state = *(short*)umPara;
            // curSpeed follows the two-byte state, so it starts at byte 2.
            curSpeed = *(short*)((nint)umPara + 2);
        }
        public unsafe void ToUm(void* umObj)
        {
            _WarmUpMachineInfo_* umPara = (_WarmUpMachineInfo_*)umObj;
            *(short*)umPara = state;
            *(short*)((nint)umPara + 2) = curSpeed;
        }

        public M_WarmUpMachineInfo Copy()
        {
            M_WarmUpMachineInfo copyObj = null;
            copyObj = new M_WarmUpMachineInfo();
            copyObj.state = state;
            copyObj.curSpeed = curSpeed;
            return copyObj;
        }
    }
}
