using System.Collections.Generic;
using Braneza.DralaRaLab.DTO.Core.InterpreterSyntax;

namespace Braneza.DralaRaLab.DTO.Core
{
    /// <summary>
    /// 语法信息: a word of the robot language, its tool tips and the snippets the editor offers for it.
    /// </summary>
    public class SyntaxInfo
    {
        public StrInfo Keyword { get; set; }

        public IList<TipInfo> TipInfo { get; set; }

        public IList<string> Snippets { get; set; }
    }

    /// <summary>
    /// 提示信息: the syntax shown in a tool tip and its annotation.
    /// </summary>
    public class TipInfo
    {
        public string SyntaxTip { get; set; }

        public string Annotation { get; set; }
    }
}
