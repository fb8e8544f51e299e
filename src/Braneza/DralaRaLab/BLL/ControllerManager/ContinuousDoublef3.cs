using System;
using System.Globalization;
using Braneza.DralaRaLab.DTO.Core;

namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    /// <summary>
    /// 连续参数: a double between Lower and Upper, shown with three decimals. It can group other
    /// parameters below it (a coordinate and its values).
    /// </summary>
    public class ContinuousDoublef3 : Parameter
    {
        public override CellEditorType EditorType => CellEditorType.Doublef3;

        public double Lower { get; set; }

        public double Upper { get; set; }

        public new double Value
        {
            get { return base.Value == null ? 0d : Convert.ToDouble(base.Value, CultureInfo.InvariantCulture); }
            set { base.Value = value; }
        }

        public void Add(Parameter child)
        {
            Children.Add(child);
        }

        public override bool IsValueValid(object value)
        {
            return double.TryParse(Convert.ToString(value, CultureInfo.InvariantCulture), NumberStyles.Float,
                       CultureInfo.InvariantCulture, out double v) && v >= Lower && v <= Upper;
        }

        public override string GetRange()
        {
            return string.Format(CultureInfo.InvariantCulture, "[{0:F3}, {1:F3}]", Lower, Upper);
        }

        public override string ToString()
        {
            return Value.ToString("F3", CultureInfo.InvariantCulture);
        }
    }
}
