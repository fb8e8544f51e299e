using System;
using System.Collections.Generic;

namespace Braneza.DralaRaLab.DTO.Core
{
    /// <summary>
    /// 离散参数: an int value chosen from OptionalValue, shown as the OptionalString at the same
    /// index.
    /// </summary>
    public class DiscreteStringNumber : Parameter
    {
        public override CellEditorType EditorType => CellEditorType.Discrete;

        public List<object> OptionalValue { get; set; } = new List<object>();

        public List<object> OptionalString { get; set; } = new List<object>();

        /// <summary>
        /// When set, GetRange shows CustomRange instead of the option list.
        /// </summary>
        public bool IsCustomRange { get; set; }

        public string CustomRange { get; set; }

        public new int Value
        {
            get { return base.Value == null ? 0 : Convert.ToInt32(base.Value); }
            set { base.Value = value; }
        }

        /// <summary>
        /// An option, given as value or as its text, is held as its value's int.
        /// </summary>
        protected override object Accepted(object value)
        {
            int index = IndexOf(value);
            return index >= 0 ? Convert.ToInt32(OptionalValue[index]) : value;
        }

        public override string GetRange()
        {
            if (IsCustomRange)
            {
                return CustomRange;
            }
            return string.Join(", ", OptionalString);
        }

        /// <summary>
        /// A value is valid when it is one of the options, given as value or as its text.
        /// </summary>
        public override bool IsValueValid(object value)
        {
            return IndexOf(value) >= 0;
        }

        public override string ToString()
        {
            int index = IndexOf(Value);
            return index >= 0 && index < OptionalString.Count ? Convert.ToString(OptionalString[index]) : Value.ToString();
        }

        private int IndexOf(object value)
        {
            string text = Convert.ToString(value);
            for (int i = 0; i < OptionalValue.Count; i++)
            {
                if (Convert.ToString(OptionalValue[i]) == text || (i < OptionalString.Count && Convert.ToString(OptionalString[i]) == text))
                {
                    return i;
                }
            }
            return -1;
        }
    }
}
