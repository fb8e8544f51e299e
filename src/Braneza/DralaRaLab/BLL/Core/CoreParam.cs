namespace Braneza.DralaRaLab.BLL.Core
{
    /// <summary>Nodes under a controller node.</summary>
    public static class CoreParam
    {
        /// <summary>The robot's configuration (the system configuration node).</summary>
        public const uint RobotPath = (uint)NodeItemType.SYS_CONFIG;
    }
}
