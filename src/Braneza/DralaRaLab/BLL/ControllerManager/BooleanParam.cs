using System;
using Braneza.DralaRaLab.DTO.Core;

namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    /// <summary>
    /// 开关参数: on or off.
    /// </summary>
    public class BooleanParam : Parameter
    {
        public override CellEditorType EditorType => CellEditorType.Boolean;

        public new bool Value
        {
            get { return base.Value != null && Convert.ToBoolean(base.Value); }
            set { base.Value = value; }
        }

        public override bool IsValueValid(object value)
        {
            return value is bool || bool.TryParse(Convert.ToString(value), out _);
        }
    }
}
