namespace Braneza.DralaRaLab.DTO.Core
{
    /// <summary>
    /// 机器人参数校验模型
    /// </summary>
    public class RobotParamFileModel
    {
        /// <summary>
        /// 机器人参数文件路径
        /// </summary>
        public string RobotParamFilePath { get; set; }

        /// <summary>
        /// 机器人参数UI文件路径
        /// </summary>
        public string RobotParamUIFilePath { get; set; }

        /// <summary>
        /// 机器人参数元数据文件路径
        /// </summary>
        public string MetaDataFilePath { get; set; }
    }
}
