using Braneza.DralaRaLab.DTO.Core;
namespace Braneza.DralaRaLab.BLL.Framework
{
    /// <summary>
    /// 台式机显示服务
    /// </summary>
    public interface IRealTimeMonitorRecord:IService
    {
        /// <summary>
        /// 打印文本
        /// </summary>
        /// <param name="level">插入日志类型</param>
        /// <param name="msg">消息内容</param>
        void PrintText(InoLogLevel level, string msg);
    }
}
