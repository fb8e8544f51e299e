namespace MelraLia
{
    public partial class MRobotMaintenance
    {
        /// <summary>
        /// 清除所有维保数据(各模块各轴的已使用量)
        /// </summary>
        public bool MaintenanceDataClear()
        {
            return DataSerManage.Store("MaintenanceDataClear", 1) == 0;
        }
    }
}
