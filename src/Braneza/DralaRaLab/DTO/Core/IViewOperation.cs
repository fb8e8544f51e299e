using System;

namespace Braneza.DralaRaLab.DTO.Core
{
    /// <summary>
    /// 视图操作基类
    /// </summary>
    public interface IViewOperation
    {
        /// <summary>
        /// 关闭视图
        /// </summary>
        void OnCloseView(object obj, EventArgs e);

    }
}
