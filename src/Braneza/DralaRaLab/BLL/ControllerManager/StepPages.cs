/*
 * Numbers the step pages explicitly from 0 to 13 with no gaps, so casts between int and page keep
 * working even if members are reordered.
 */
namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    public enum StepPages
    {
        Main = 0,
        BaseParam = 1,
        EncoderResolutionSetting = 2,
        ObjHeightCalib = 3,
        BoundarySettingForLine = 4,
        BoundarySettingForCircle = 5,
        DetectSettingCameraBase = 6,
        DetectSettingGetVisionPoints = 7,
        DetectSettingGetTeachPoins = 8,
        DetectSettingSensor = 9,
        DetectSettingCameraAndSensor = 10,
        EncoderResolutionVerification = 11,
        TiltBoundarySettingForLine = 12,
        DetectSettingVisionCommunication = 13,
    }
}
