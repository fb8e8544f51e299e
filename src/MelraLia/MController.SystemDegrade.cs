namespace MelraLia
{
    public unsafe partial class MController
    {
        /// <summary>
        /// 系统降级：下发降级请求（控制器以SystemDegradeProgressRefreshed报告进度）
        /// </summary>
        public bool SystemDegrade()
        {
            return DataSerManage.Store("SystemDegrade", 1) == 0;
        }

        /// <summary>
        /// 读取系统降级进度（状态、进度，控制器写在SystemDegradeProgress下）；读取失败为null
        /// </summary>
        public M_SysMaintenanceInfo GetSystemDegradeProgress()
        {
            short status = 0, progress = 0;
            if (DataSerManage.Load("SystemDegradeProgress", 0, ref status) != 0) return null;
            if (DataSerManage.Load("SystemDegradeProgress", 1, ref progress) != 0) return null;
            return new M_SysMaintenanceInfo { Status = status, Progress = progress };
        }
    }
}
