/*
 * Event data carrying the index of the focused workstation row, set only in the constructor; the
 * value is stored unchecked, so any int, negative included, passes through.
 */
using System;

namespace Braneza.DralaRaLab.BLL.EventArgs
{
    public class WorkStationItemEventArgs : System.EventArgs
    {
        /// <summary>
        /// Node行
        /// </summary>
        public int FocusRowIndex { get; private set; }
        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="focusRowIndex">选中行号</param>
        public WorkStationItemEventArgs(int focusRowIndex)
        {
            FocusRowIndex = focusRowIndex;
        }
    }
}
