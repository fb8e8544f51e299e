using System.Text.RegularExpressions;

namespace Braneza.DralaRaLab.DTO.Core
{
    /// <summary>
    /// 语法错误: an error line of the interpreter and the (1-based) program line it is on.
    /// </summary>
    public class SyntaxError
    {
        public int LineNumber { get; set; }

        /// <summary>
        /// The error text as the interpreter reports it, starting with the line number ("12: ...").
        /// </summary>
        public string ErrorLine { get; set; }

        /// <summary>
        /// Takes LineNumber from the front of ErrorLine; leaves it as it is when there is none.
        /// </summary>
        public void ParseErrorLine()
        {
            Match match = Regex.Match(ErrorLine ?? string.Empty, @"^\s*(\d+)");
            if (match.Success)
            {
                LineNumber = int.Parse(match.Groups[1].Value);
            }
        }
    }
}
