using System.Collections.Generic;

namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    /// <summary>
    /// 参数项创建器
    /// </summary>
    public abstract class ParamItemsCreator
    {
        /// <summary>
        /// 创建参数项
        /// </summary>
        /// <returns>参数项列表</returns>
        public abstract Dictionary<int, ParamItem> Creator();

    }
}
