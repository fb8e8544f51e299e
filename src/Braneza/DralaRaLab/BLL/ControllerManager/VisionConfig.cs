/*
 * Holds fixed vision sizes and counts as constants, plus the list of vision setup pages.
 */
namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    /// <summary>
    /// These are const, so their values are copied into calling code at build time, and every
    /// project that reads one must be rebuilt after it changes.
    /// </summary>
    public static class VisionDefine
    {
        public const int UserCoordCount   = 16;
        public const int CaliPointNum    = 9;
        public const int BasePointNum    = 3;
        public const int MaxDofInCamera  = 2;
        public const int MaxDofInRobot   = 8;
        public const int CaliMatrixSize  = 9;
        public const int CaliErrorNum    = 9;
        public const int UserParaNum     = 6;
        public const int CameraNameLength = 20;
        public const int ReceiceDataLength  = 3;

    };

    /// <summary>
    /// Pages are unnumbered, so they run from MainViewPage 0 to ParameterBuild 9, and inserting one
    /// shifts every later number.
    /// </summary>
    public enum VisitionPage
    {
        MainViewPage,//主界面视野展示界面
        BasicParaMeterPage,//基础参数设置界面
        InstallWayPage,//安装方式设置界面
        CalibrationWayPage,//标定方式设置界面
        BasicPointTeachPage,//基础点位示教界面
        ManualNinePointTeachPage,//手动9点标定示教界面
        SemiAutoNinePointTeachPage,//半自动9点标定示教界面
        AutoNinePointTeachPage,//全自动9点标定示教界面
        CoordinateInfo,//标定内容展示信息界面
        ParameterBuild //视觉参数界面
    }

}
