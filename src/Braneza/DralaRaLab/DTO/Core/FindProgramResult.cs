/*
 * Search result levels and search scopes both count 1 to 3, so 0 names no member of either enum.
 */
namespace Braneza.DralaRaLab.DTO.Core
{
    /// <summary>
    /// 搜索结果子项级别
    /// </summary>
    public enum SearchResultItemLevel
    {
        File = 1,
        Line,
        Keyword
    }

    /// <summary>
    /// 搜索范围
    /// </summary>
    public enum SearchRange
    {
        ProjectAll = 1,
        CurrentProgram,
        SelectedProgram,

    }
}
