namespace Braneza.DralaRaLab.DTO.Core.InterpreterSyntax
{
    /// <summary>
    /// 解释执行语法成就
    /// </summary>
    public enum Accomplish
    {
        //成功
        Success = 0,

        //未知的错误
        UnknownError = 1,
    }
}
