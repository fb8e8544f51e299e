using System;
using System.Globalization;
using Braneza.DralaRaLab.DTO.Core;

namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    /// <summary>
    /// 连续整数参数: an int between Lower and Upper.
    /// </summary>
    public class ContinuousInt : Parameter
    {
        public override CellEditorType EditorType => CellEditorType.Int;

        public int Lower { get; set; }

        public int Upper { get; set; }

        public new int Value
        {
            get { return base.Value == null ? 0 : Convert.ToInt32(base.Value, CultureInfo.InvariantCulture); }
            set { base.Value = value; }
        }

        public override bool IsValueValid(object value)
        {
            return int.TryParse(Convert.ToString(value, CultureInfo.InvariantCulture), out int v) && v >= Lower && v <= Upper;
        }

        public override string GetRange()
        {
            return string.Format(CultureInfo.InvariantCulture, "[{0}, {1}]", Lower, Upper);
        }
    }
}
