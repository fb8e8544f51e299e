namespace Braneza.DralaRaLab.BLL.Interpreter
{
    /// <summary>
    /// 工程文件信息类
    /// </summary>
    public class ProFileInfo
    {
        /// <summary>
        /// 用户自定义版本号
        /// </summary>
        public string Version;

        /// <summary>
        /// 修改时间
        /// </summary>
        public string ModifyTime;

        /// <summary>
        /// 机器人名称
        /// </summary>
        public string RobotName;

        public ProFileInfo()
        {
            // Fields start as empty strings rather than null so that readers of a check result can
            // compare or display them without null checks.
            Version = "";
            ModifyTime = "";
            RobotName = "";
        }
    }

    /// <summary>
    /// 工程文件信息检查结果类
    /// </summary>
    public class ProFileInfoCheckResult
    {
        /// <summary>
        /// 信息
        /// </summary>
        public ProFileInfo ProFileInfo;

        /// <summary>
        /// 是否检测通过
        /// </summary>
        public bool Result;

        public ProFileInfoCheckResult()
        {
            // A new result always carries a non-null info object and starts as passed;
            // OnAddProFileInfo replaces both fields with what the interpreter reports.
            ProFileInfo = new ProFileInfo();
            Result = true;
        }
    }
}
