namespace Braneza.DralaRaLab.BLL.Interpreter
{
    /// <summary>
    /// 代码模块菜单类型
    /// </summary>
    public enum EMenuType
    {
        /// <summary>
        /// 变量菜单
        /// </summary>
        Var = 0,
        /// <summary>
        /// 成员菜单
        /// </summary>
        Member = 1,
        /// <summary>
        /// 函数菜单
        /// </summary>
        Fuction = 2,
        /// <summary>
        /// 标签菜单
        /// </summary>
        Label = 3,
        /// <summary>
        /// LP标签菜单
        /// </summary>
        LPLable = 4,
        /// <summary>
        /// 工程程序菜单
        /// </summary>
        ProgramFiles = 5,
        /// <summary>
        /// 机构单元菜单
        /// </summary>
        Mechunit = 6
    }
}
