using System.Collections.Generic;

namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    /// <summary>
    /// 工程数据
    /// </summary>
    public class RcProjectData
    {
        public readonly string FileType = "RobotProjectConfigFile";
        public readonly string Company = "Braneza";
        /// <summary>
        /// New projects start at V2.1, which is newer than any converter target here.
        /// </summary>
        public int MajorVersion = 2;
        public int MinorVersion = 1;
        /// <summary>
        /// 是否支持主任务
        /// </summary>
        public bool IsMainActive = true;
        /// <summary>
        /// 多任务个数，不包括主任务
        /// </summary>
        public int MultiTaskCount = 0;
        /// <summary>
        /// 多任务列表
        /// </summary>
        public IList<MultiTaskInfo> MultiTaskInfos = new List<MultiTaskInfo>();
        /// <summary>
        /// 项目程序文件数量
        /// </summary>
        public int ProgramFilesCount = 0;
        /// <summary>
        /// 项目程序文件列表
        /// </summary>
        public IList<string> ProgramFiles = new List<string>();
        /// <summary>
        /// 项目点位文件数量
        /// </summary>
        public int RobPointFilesCount = 0;
        /// <summary>
        /// 项目点位文件列表
        /// </summary>
        public IList<string> RobPointFiles = new List<string>();

        /// <summary>
        /// 初始化默认数据
        /// </summary>
        public void InitZero()
        {
            // InitZero must match the field initialisers so a reset project looks like a newly
            // created one.
            MajorVersion = 2;
            MinorVersion = 1;
            IsMainActive = true;
            MultiTaskCount = 0;
            MultiTaskInfos.Clear();
            ProgramFilesCount = 0;
            ProgramFiles.Clear();
            RobPointFilesCount = 0;
            RobPointFiles.Clear();
        }
    }
    /// <summary>
    /// One entry per extra task; the main task is controlled only by IsMainActive.
    /// </summary>
    public class MultiTaskInfo
    {
        /// <summary>
        /// 多任务TaskId, WfExec("x") <= 0: TaskId="x"
        /// </summary>
        public int TaskId = 0;
        /// <summary>
        /// 任务入口程序文件名,如 RobotSuedTask.pro
        /// </summary>
        public string EnterProgramFile = "";
        /// <summary>
        /// 任务类型, 0:系统任务 ，1:用户任务
        /// </summary>
        public uint TaskType = 1;
        /// <summary>
        /// 是否激活任务
        /// </summary>
        public bool IsActive = true;
    }
}
