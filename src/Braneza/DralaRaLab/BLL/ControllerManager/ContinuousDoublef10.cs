using System;
using System.Globalization;
using Braneza.DralaRaLab.DTO.Core;

namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    /// <summary>
    /// 连续参数: a double between Lower and Upper, shown with ten decimals (reduction ratios).
    /// </summary>
    public class ContinuousDoublef10 : Parameter
    {
        public override CellEditorType EditorType => CellEditorType.Doublef10;

        public double Lower { get; set; }

        public double Upper { get; set; }

        public new double Value
        {
            get { return base.Value == null ? 0d : Convert.ToDouble(base.Value, CultureInfo.InvariantCulture); }
            set { base.Value = value; }
        }

        public override bool IsValueValid(object value)
        {
            return double.TryParse(Convert.ToString(value, CultureInfo.InvariantCulture), NumberStyles.Float,
                       CultureInfo.InvariantCulture, out double v) && v >= Lower && v <= Upper;
        }

        public override string GetRange()
        {
            return string.Format(CultureInfo.InvariantCulture, "[{0:F10}, {1:F10}]", Lower, Upper);
        }

        public override string ToString()
        {
            return Value.ToString("F10", CultureInfo.InvariantCulture);
        }
    }
}
