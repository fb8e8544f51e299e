using Braneza.DralaRaLab.DTO.Core;

namespace Braneza.DralaRaLab.BLL.Framework
{
    /// <summary>
    /// 文件创建服务
    /// </summary>
    public interface IDocumentService:IService
    {
        /// <summary>
        /// 创建文件
        /// </summary>
        /// <param name="type"></param>
        /// <param name="param"></param>
        /// <returns></returns>
        object CreateDocumentBy(string type,DocumentInfo param);

        /// <summary>
        /// 添加viewtype
        /// </summary>
        /// <param name="viewName">视图名称</param>
        /// <param name="type">视图类型</param>
        void AddDocumentType(string viewName,System.Type type);

        /// <summary>
        /// 移除viewtype
        /// </summary>
        /// <param name="viewName"></param>
        void RemoveDocumentType(string viewName);

        /// <summary>
        /// 创建插件的视图
        /// </summary>
        /// <param name="type">文件类型</param>
        /// <param name="param">参数</param>
        /// <returns></returns>
        object CreatePluginDocumentBy(string type, object param);
    }
}
