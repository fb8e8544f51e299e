using Braneza.DralaRaLab.BLL.Config;

namespace Braneza.DralaRaLab.DTO.Core
{
    /// <summary>
    /// Names of the coordinate systems as the jog panel and the status bar show them, and whether
    /// the IDE runs under automated test (the automation message server is on).
    /// </summary>
    public static class ConstantData
    {
        public static string Joint { get { return DTOTools.GTR("关节"); } }
        public static string JointCoordinate { get { return DTOTools.GTR("关节坐标"); } }
        public static string WorldCoordinate { get { return DTOTools.GTR("世界坐标"); } }
        public static string BaseCoordinate { get { return DTOTools.GTR("基坐标"); } }
        public static string ToolCoordinate { get { return DTOTools.GTR("工具坐标"); } }
        public static string WobjCoordinate { get { return DTOTools.GTR("工件坐标"); } }
        public static string FlangleCoordinate { get { return DTOTools.GTR("法兰坐标"); } }

        public static bool IsAutoTest { get { return IdeConfig.Data.MsgServerActive; } }
    }
}
