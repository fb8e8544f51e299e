namespace Braneza.DralaRaLab.BLL.Framework
{
    /// <summary>
    /// ribbon元素类型
    /// </summary>
    public enum RibbonItemType
    {
        /// <summary>
        /// 按钮或单行可编辑文本框
        /// </summary>
        ButtonOrEditor = 0x00,
        /// <summary>
        /// 组
        /// </summary>
        Group = 0x01,
        /// <summary>
        /// 页面
        /// </summary>
        Page = 0x02,

    }
}
