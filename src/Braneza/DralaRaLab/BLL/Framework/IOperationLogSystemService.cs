namespace Braneza.DralaRaLab.BLL.Framework
{
    /// <summary>
    /// 系统操作日志接口
    /// </summary>
    public interface IOperationLogSystemService:IService
    {
        /// <summary>
        /// 从文件添加系统操作日志
        /// </summary>
        /// <param name="fileName">系统日志的文件名称</param>
        void AddOperationLogFromFile(string fileName);

        /// <summary>
        /// 清除系统操作日志
        /// </summary>
        void ClearOperationLogDataList();

        /// <summary>
        /// 显示系统操作日志卡片
        /// </summary>
        /// <param name="sender">调用显示的模块status</param>
        void ShowCalendarView(object sender);
    }
}
