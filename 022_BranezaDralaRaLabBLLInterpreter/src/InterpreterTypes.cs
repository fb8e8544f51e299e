using System.Collections.Generic;

namespace Braneza.DralaRaLab.DTO.Core
{
    /// <summary>
    /// A function or member function the interpreter knows: its name and the tips and code
    /// snippets the editor offers for it.
    /// </summary>
    public class SyntaxInfo
    {
        public StrInfo Keyword { get; set; }
        public IList<TipInfo> TipInfo { get; set; }
        public IList<string> Snippets { get; set; }
    }

    /// <summary>
    /// One tool tip line: the syntax and its annotation.
    /// </summary>
    public class TipInfo
    {
        public string SyntaxTip { get; set; }
        public string Annotation { get; set; }
    }
}

namespace Braneza.DralaRaLab.DTO.Core.InterpreterSyntax
{
    /// <summary>
    /// The robot-language interpreter facade.
    /// </summary>
    public interface IRcInterpreter
    {
    }

    /// <summary>
    /// Kind of a message the interpreter outputs (BuildErrorInfo.InfoKind): 0 a plain message,
    /// 1 a build result, 2 a line to mark only.
    /// </summary>
    public enum M_LabInfoKind
    {
        Message = 0,
        BuildResult = 1,
        MarkLine = 2,
    }

    /// <summary>
    /// The name tables the interpreter fills through the add-a-string callback.
    /// </summary>
    public enum M_TableName
    {
        CmdTable = 0,
        VarNameTable = 1,
        FunTable = 2,
        MebTable = 3,
        MebFunTable = 4,
    }
}
