namespace Braneza.DralaRaLab.BLL.Framework
{
    /// <summary>
    /// 监控日志的写入想文件中去,每5分钟会检测报警日志是否写入文件。如果没有就被写入，还应该把监控的界面
    /// 给更新掉
    /// </summary>
    public interface IWarnLogService:IService
    {
        /// <summary>
        /// 刷新界面
        /// </summary>
        void ViewShowRefresh();

        /// <summary>
        /// 读取ErrorRecord.xml文件中错误日志的条数
        /// </summary>
        /// <returns>错误日志的条数</returns>
        int ReadErrorRecordFile();

        /// <summary>
        /// 清除日志（数据和文件一起被清除）
        /// </summary>
        void ClearLog();
    }
}
