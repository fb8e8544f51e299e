namespace Braneza.DralaRaLab.DTO.Core.InterpreterSyntax
{
    /// <summary>
    /// The robot-language interpreter facade.
    /// </summary>
    public interface IRcInterpreter
    {
    }
}
