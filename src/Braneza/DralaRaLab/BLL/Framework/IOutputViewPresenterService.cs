using System.Collections.Generic;
using Braneza.DralaRaLab.DTO.Core;
namespace Braneza.DralaRaLab.BLL.Framework
{
    /// <summary>
    /// 输出监测服务
    /// </summary>
    public interface IOutputViewPresenterService:IService
    {
        /// <summary>
        /// 打印集合文本 
        /// </summary>
        /// <param name="level">输出日志级别</param>
        /// <param name="msgs">输出内容</param>
        void PrintTexts(InoLogLevel level, IList<string> msgs);

        /// <summary>
        /// 打印文本
        /// </summary>
        /// <param name="level">插入日志类型</param>
        /// <param name="msg">消息内容</param>
        void PrintText(InoLogLevel level, string msg);
    }
}
