using System.Collections.Generic;
using Braneza.DralaRaLab.DTO.Core.InterpreterSyntax;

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
}
