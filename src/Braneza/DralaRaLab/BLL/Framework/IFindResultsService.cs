namespace Braneza.DralaRaLab.BLL.Framework
{
    /// <summary>
    /// 查找结果接口
    /// </summary>
    public interface IFindResultsService : IService
    {
        /// <summary>
        /// 更新查找结果
        /// </summary>
        /// <param name="searchResult">查找结果</param>
        void UpdateSearchResults(object searchResult);
    }
}
