using System.Collections.Generic;
using Braneza.DralaRaLab.DTO.Core.InterpreterSyntax;

namespace Braneza.DralaRaLab.DTO.Core
{
    /// <summary>
    /// 单行语法分析结果: the indentation degrees of the line and the next one, the error count,
    /// and the keywords found on the line.
    /// </summary>
    public class SyntaxAnalyseResult
    {
        public int CurrentIndentation { get; set; }

        public int NextIndentation { get; set; }

        public uint SyntaxErrorNum { get; set; }

        public IList<StrInfo> Keywords { get; set; }
    }
}
