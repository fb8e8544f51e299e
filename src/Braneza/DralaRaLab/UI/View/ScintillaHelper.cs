/*
 * Holds a line-ending length constant and a range check for zero-based line indices of a
 * ScintillaNET editor.
 */
#region using

using Braneza.DralaRaLab.UI.Presenter;
using ScintillaNET;
using System;

#endregion

namespace Braneza.DralaRaLab.UI.View
{
    /// <summary>
    /// Scintilla帮助器
    /// </summary>
    public class ScintillaHelper
    {
        /// <summary>
        /// 行尾符长度
        /// </summary>
        public const int LineEndSize = 2;

        /// <summary>
        /// 检查是否为合法行号
        /// </summary>
        /// <param name="lineNumber"></param>
        /// <param name="editor"></param>
        /// <returns></returns>
        public static bool IsLineNumberValid(int lineNumber, Scintilla editor)
        {
            // A null editor counts as invalid instead of causing an exception.
            if (editor == null)
            {
                return false;
            }

            // Valid indices run from 0 to Lines.Count - 1; an editor with 10 lines accepts 0
            // through 9 and rejects 10.
            if ((lineNumber < 0) || (lineNumber >= editor.Lines.Count))
            {
                return false;
            }

            return true;
        }
    }
}
