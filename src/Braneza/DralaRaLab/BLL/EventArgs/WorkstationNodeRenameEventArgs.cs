using System;

namespace Braneza.DralaRaLab.BLL.EventArgs
{
    /// <summary>
    /// Carries a row index together with a value of type object.
    /// </summary>
    public class WorkstationNodeRenameEventArgs : System.EventArgs
    {
        /// <summary>
        /// 选中的行号
        /// </summary>
        public int FocusedRowIndex { get; private set; }

        /// <summary>
        /// 返回值
        /// </summary>
        public object Value { get; private set; }

        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="focusedRowIndex">选中的行号</param>
        /// <param name="value">返回值</param>
        public WorkstationNodeRenameEventArgs(int focusedRowIndex, object value)
        {
            // The row index is stored without range checking.
            FocusedRowIndex = focusedRowIndex;
            // Value is typed object, so handlers must cast it; null is accepted.
            Value = value;
        }
    }
}
