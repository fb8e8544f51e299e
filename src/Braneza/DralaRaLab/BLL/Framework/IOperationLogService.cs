using System;

namespace Braneza.DralaRaLab.BLL.Framework
{
    /// <summary>
    /// 操作日志
    /// </summary>
    public interface IOperationLogService : IService
    {
        /// <summary>
        /// 添加日志数据
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="data"></param>
        void AddOperationLog(DateTime dt, string data);

        /// <summary>
        /// 从文件添加日志数据
        /// </summary>
        /// <param name="fileName"></param>
        void AddOperationLogFromFile(string fileName);

        /// <summary>
        /// 清除日志
        /// </summary>
        void ClearOperationLogDataList();

        /// <summary>
        /// 显示日历视图
        /// </summary>
        /// <param name="sender"></param>
        void ShowCalendarView(object sender);
    }
}
