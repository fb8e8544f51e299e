namespace Braneza.DralaRaLab.BLL.Framework
{
    /// <summary>
    /// 保养服务
    /// </summary>
    public interface IMaintenanceService : IService
    {
        /// <summary>
        /// 刷新数据
        /// </summary>
        void RefreshData();
    }
}
