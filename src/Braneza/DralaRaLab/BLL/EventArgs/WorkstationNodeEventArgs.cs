/*
 * Event data carrying only a focused row index, set once by the constructor; unlike
 * WorkstationContextEventArgs it holds no context data.
 */
using Braneza.DralaRaLab.DTO.Core;
using System;

namespace Braneza.DralaRaLab.BLL.EventArgs
{
    public class WorkstationNodeEventArgs : System.EventArgs
    {
        /// <summary>
        /// 选中的行号
        /// </summary>
        public int FocusedRowIndex { get; private set; }

        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="focusedRowIndex">选中的行号</param>
        public WorkstationNodeEventArgs(int focusedRowIndex)
        {
            FocusedRowIndex = focusedRowIndex;
        }
    }
}
