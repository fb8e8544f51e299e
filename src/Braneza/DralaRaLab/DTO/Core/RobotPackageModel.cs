namespace Braneza.DralaRaLab.DTO.Core
{
    /// <summary>
    /// Holds a package version string together with the count of robot models it covers.
    /// </summary>
    public class RobotPackageModel
    {
        /// <summary>
        /// 软硬件版本信息
        /// </summary>
        public string Version { get; set; }

        /// <summary>
        /// 该包模型数量
        /// </summary>
        public int RobotNums { get; set; }
    }
}
