using System.Collections.Generic;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.DTO.Core;

namespace Braneza.DralaRaLab.BLL.Framework
{

    /// <summary>
    /// 标签页控件显示服务
    /// </summary>
    public interface ITabbedControlViewPresenterService : IService
    {
        /// <summary>
        /// 设置文档只读
        /// </summary>
        /// <param name="rule"></param>
        /// <param name="readOnly"></param>
        void SetDocumentsReadOnly(string rule, bool readOnly);

        /// <summary>
        /// 设置文档开始角色
        /// </summary>
        /// <param name="name"></param>
        void SetDocumentActivate(string name);

        /// <summary>
        /// 增加文档
        /// </summary>
        /// <param name="document">视图</param>
        /// <param name="isViewFloat">是否浮动</param>
        /// <param name="isActive">是否当前激活页</param>
        void AddDocument(object document, bool isViewFloat = false, bool isActive = true);

        /// <summary>
        /// 是否有指定的文档，文档标识名
        /// </summary>
        /// <param name="name">文档标识名</param>
        /// <returns>如果打开 返回true，否则返回false</returns>
        bool HasName(string name);
        /// <summary>
        /// 设置断点标志
        /// </summary>
        /// <param name="enable">标志</param>
        void SetBreakpointFlag(bool enable);

        /// <summary>
        /// 删除程序设置的所有断点
        /// </summary>
        void ClearBreakPoints();

        /// <summary>
        /// 文档名是否被开启
        /// </summary>
        /// <param name="name">文件名</param>
        /// <returns>如果激活返回true，否则返回false</returns>
        bool IsActivate(string name);

        /// <summary>
        /// 文档名是否是显示
        /// </summary>
        /// <param name="name">标签名</param>
        /// <returns>是否显示</returns>
        bool IsVisible(string name);

        /// <summary>
        /// 是否有含有指定文件名的文档,文档的扩展名可不同
        /// </summary>
        /// <param name="name">文件名</param>
        /// <returns>如果打开返回true，否则返回false</returns>
        bool HasNameWithOutExtension(string name);

        /// <summary>
        /// 获得视图的呈现管理对象
        /// </summary>
        /// <param name="name">视图标识名</param>
        /// <returns>返回呈现管理对象</returns>
        object GetPresenterOf(string name);

        /// <summary>
        /// 获得含有指定文件名的文档列表,文档的扩展名可不同
        /// </summary>
        /// <param name="name">文件名</param>
        /// <returns>含有指定文件名的文档列表</returns>
        IList<object> GetPresentersWithOutExtensionOf(string name);

        /// <summary>
        /// 获得目前激活的文档
        /// </summary>
        /// <returns>目前激活的文档</returns>
        object GetCurrentDocument();

        /// <summary>
        /// 当变量名字被改变的时候需要变更编辑区
        /// </summary>
        void RenameDocument(Rename rename);

        /// <summary>
        /// 关闭某个文档
        /// </summary>
        /// <param name="name">文档标识名称</param>
        void CloseDocument(string name);

        /// <summary>
        /// 关闭工程文档
        /// </summary>
        /// <param name="name">文档标识名称</param>
        void ClosePluginDocument(string name);
        /// <summary>
        /// 关闭符合某类型的文档
        /// </summary>
        /// <param name="rule">匹配规则</param>
        void CloseDocumentsThatMatch(string rule);

        /// <summary>
        /// 关闭当前所有的文件
        /// </summary>
        void CloseAllDocumnets();

        /// <summary>
        /// 当前激活编辑窗口
        /// </summary>
        IDocument CurrentDocument { get; }

        /// <summary>
        /// 设置轴组文档当前行号和括号中的行号
        /// </summary>
        /// <param name="fileName">文件名</param>
        /// <param name="lineNum">行号(从0开始)</param>
        void SetProgramDocLineNumber(string fileName, int lineNum);

        /// <summary>
        /// Presenters come back as plain objects, so each caller must cast them to the presenter
        /// type it expects.
        /// </summary>
        object[] GetAllDocumentPresenters();

        /// <summary>
        /// 多线程信号
        /// </summary>
        System.Threading.SynchronizationContext SynContext { get; }
    }
}
