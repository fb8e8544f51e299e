/*
 * Extends ContextEventArgs with the focused row index, so one event delivers both the context data
 * and which row was selected.
 */
using Braneza.DralaRaLab.DTO.Core;
using System;

namespace Braneza.DralaRaLab.BLL.EventArgs
{
    public class WorkstationContextEventArgs : ContextEventArgs
    {
        /// <summary>
        /// 选中的行号
        /// </summary>
        public int FocusedRowIndex { get; private set; }

        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="contextData">上下文数据</param>
        /// <param name="focusedRowIndex">选中的行号</param>
        public WorkstationContextEventArgs(ContextData contextData, int focusedRowIndex)
            : base(contextData)
        {
            // The base constructor has already stored the context data before this index is
            // assigned.
            FocusedRowIndex = focusedRowIndex;
        }
    }
}
