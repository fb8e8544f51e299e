namespace Braneza.DralaRaLab.BLL.Interpreter
{
    /// <summary>
    /// 作用范围类型
    /// </summary>
    public enum VarScopeTypes
    {
        /// <summary>
        /// 未知Scope类型的变量
        /// </summary>
        Unknow = -1,

        /// <summary>
        /// 全局变量
        /// </summary>
        GlobalVar = 0,

        /// <summary>
        /// 模块变量
        /// </summary>
        ModualVar = 1,

        /// <summary>
        /// 函数内变量
        /// </summary>
        FunctionVar = 2
    }
};
