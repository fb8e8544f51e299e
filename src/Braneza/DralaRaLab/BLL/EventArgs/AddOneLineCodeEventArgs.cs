/*
 * Carries the data of an add-one-line-code event: the checked code lines keyed by int, what
 * triggered the silent syntax check, and the line number where code was added. Only LineNumber has
 * a public setter, so handlers can change it.
 */
using Braneza.DralaRaLab.DTO.Core;
using System;
using System.Collections.Generic;

namespace Braneza.DralaRaLab.BLL.EventArgs
{
    /// <summary>
    /// 添加单行代码事件参数
    /// </summary>
    public class AddOneLineCodeEventArgs : System.EventArgs
    {
        /// <summary>
        /// Checked代码行
        /// </summary>
        public IDictionary<int, OneLineCode> CodeLines { get; private set; }

        /// <summary>
        /// 语法检查静默触发类型
        /// </summary>
        public SyntaxCheckTriggerSource TriggerSource { get; private set; }

        /// <summary>
        /// 添加检查代码的行号
        /// </summary>
        public int LineNumber { get; set; }

        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="codeLines">Checked代码行</param>
        /// <param name="triggerSource">语法检查静默触发类型</param>
        /// <param name="lineNumber">添加检查代码的行号</param>
        public AddOneLineCodeEventArgs(IDictionary<int, OneLineCode> codeLines,
            SyntaxCheckTriggerSource triggerSource, int lineNumber)
        {
            // The dictionary is kept as the same reference that was passed, not a copy, so
            // handlers see later changes the sender makes to it; null is stored without a check.
            CodeLines = codeLines;
            TriggerSource = triggerSource;
            LineNumber = lineNumber;
        }
    }
}
