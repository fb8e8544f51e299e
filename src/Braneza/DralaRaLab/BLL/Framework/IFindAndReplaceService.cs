namespace Braneza.DralaRaLab.BLL.Framework
{
    /// <summary>
    /// 查找和替换服务
    /// </summary>
    public interface IFindAndReplaceService : IService
    {
        /// <summary>
        /// 激活选中tab页
        /// </summary>
        /// <param name="isActiveReplace"> true:激活替换页，false:激活查找页</param>
        void TabActive(bool isActiveReplace);
    }
}
