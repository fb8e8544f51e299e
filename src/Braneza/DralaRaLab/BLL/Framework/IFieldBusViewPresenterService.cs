using Braneza.DralaRaLab.DTO.Core;

namespace Braneza.DralaRaLab.BLL.Framework
{
    /// <summary>
    /// 函数库监测服务
    /// </summary>
    public interface IFieldBusViewPresenterService : IService
    {
        /// <summary>
        /// 打印文本
        /// </summary>
        /// <param name="level">插入日志类型</param>
        /// <param name="msg">消息内容</param>
        void PrintText(InoLogLevel level, string msg);
    }
}
