/*
 * Enumerates the editor kinds a table cell can use, numbered upward from zero.
 */
using System;

namespace Braneza.DralaRaLab.DTO.Core
{
    /// <summary>
    /// 表格编辑控件类型
    /// </summary>
    public enum CellEditorType
    {
        Doublef3 = 0,
        Doublef6,
        Doublef10,
        Int,
        Boolean,
        Discrete,
        String,
        Check
    }
}
