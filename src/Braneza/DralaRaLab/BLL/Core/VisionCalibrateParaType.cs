/*
 * Vision and calibration parameter codes, all set explicitly, so reordering members changes no
 * value. Values run from 0x00 to 0x09 and then continue from 0x10 (16) to 0x17, leaving 10 to 15
 * unused.
 */
using System;

namespace Braneza.DralaRaLab.BLL.Core
{
    public enum VisionCalibrateParaType : UInt32
    {
        VisualCorrd = 0,
        VisionName = 0x01,
        VisionError = 0x02,
        VisionIp = 0x03,
        VisionTriggerPara = 0x04,
        VisionConectFlag = 0x05,
        VisionTestData = 0x06,
        VisionIoData = 0x07,
        VisionForceIoData = 0x08,
        VisionDataSavedFlag = 0x09,
        AxisRange = 0x10,
        MotionParam = 0x11,
        InMotion = 0x12,
        DspMotionState = 0x13,
        CalVision = 0x14,
        UserParameter = 0x15,
        ErrorParaMeter = 0x16,
        VisionCfgFile = 0x17,
    }
}
