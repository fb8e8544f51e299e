using System;

namespace Braneza.DralaRaLab.DTO.Core
{
    /// <summary>
    /// Holds three version strings for parameters: the effective version, the base version and the
    /// compatible version.
    /// </summary>
    public class RobotParamVersionModel
    {
        /// <summary>
        /// 生效版本
        /// </summary>
        public string Version { get; set; }
        /// <summary>
        /// 原始版本
        /// </summary>
        public string BaseVersion { get; set; }
        /// <summary>
        /// 兼容版本
        /// </summary>
        public string CompatibleVersion { get; set; }
    }
}
