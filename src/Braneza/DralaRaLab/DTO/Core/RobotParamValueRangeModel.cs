using System;

namespace Braneza.DralaRaLab.DTO.Core
{
    /// <summary>
    /// Two ranges are equal when Value's text and both bound strings are equal.
    /// </summary>
    public class RobotParamValueRangeModel : IEquatable<RobotParamValueRangeModel>
    {
        public object Value { get; set; }

        public string MinValue { get; set; }

        public string MaxValue { get; set; }

        /// <summary>
        /// 比较方法
        /// </summary>
        public bool Equals(RobotParamValueRangeModel other)
        {
            if (other == null) return false;
            // Value is compared by its ToString text, so a boxed 5 and the string "5" count as
            // equal.
            return (this.Value.ToString() == other.Value.ToString() && this.MinValue == other.MinValue && this.MaxValue == other.MaxValue);
        }


        public override bool Equals(object obj)
        {
            if (obj is RobotParamValueRangeModel)
            {
                RobotParamValueRangeModel me = (RobotParamValueRangeModel)obj;
                return (this.Value.ToString() == me.Value.ToString()) && (this.MinValue == me.MinValue) && (this.MaxValue == me.MaxValue);
            }
            return false;
        }



        /// <summary>
        /// The sum of the hashes of Value's text and both bounds, with null counting as 0. It wraps on overflow in the default unchecked context.
        /// </summary>
        public override int GetHashCode()
        {
            return (this.Value?.ToString()?.GetHashCode() ?? 0) + (this.MinValue?.GetHashCode() ?? 0) + (this.MaxValue?.GetHashCode() ?? 0);
        }

    }

}
