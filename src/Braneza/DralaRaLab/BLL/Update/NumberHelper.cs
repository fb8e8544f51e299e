using System;

namespace Braneza.DralaRaLab.BLL.Update
{
    /// <summary>
    /// Clamping and tolerance comparison helpers for doubles.
    /// </summary>
    public class NumberHelper
    {
        /// <summary>
        /// 16进制
        /// </summary>
        public const int Hex = 16;
        /// <summary>
        /// 10进制
        /// </summary>
        public const int Dec = 10;
        /// <summary>
        /// Two doubles whose difference is below 1e-7 count as equal; for example 0.1 + 0.2
        /// compares equal to 0.3.
        /// </summary>
        private const double _doublePrecision = 0.0000001;

        /// <summary>
        /// 正负双向限幅
        /// </summary>
        /// <param name="inData">输入数据</param>
        /// <param name="limit">限定值</param>
        /// <returns>正负限幅后的数据</returns>
        public static double LimitResult(double inData, double limit)
        {
            // Clamps to [-limit, limit]; a negative limit makes max lower than min, and then every
            // input returns -limit... actually max is checked first, so any input above limit
            // returns limit.
            return MaxMinLimit(inData, limit, -limit);
        }

        /// <summary>
        /// 正向限幅
        /// </summary>
        /// <param name="inData">输入数据</param>
        /// <param name="limit">正值限幅</param>
        /// <returns>正限幅后的数据</returns>
        public static double PositiveLimitResult(double inData, double limit)
        {
            // Clamps to [0, limit], so negative input returns 0.
            return MaxMinLimit(inData, limit, 0);
        }

        /// <summary>
        /// 负向限幅
        /// </summary>
        /// <param name="inData">输入数据</param>
        /// <param name="limit">负值限幅</param>
        /// <returns>负限幅后的数据</returns>
        public static double NegtiveLimitResult(double inData, double limit)
        {
            // Clamps to [limit, 0] for a negative limit, so positive input returns 0.
            return MaxMinLimit(inData, 0, limit);
        }

        /// <summary>
        /// 上下限幅
        /// </summary>
        /// <param name="inData">输入数据</param>
        /// <param name="max">限幅最大值</param>
        /// <param name="min">限幅最小值</param>
        /// <returns>限幅后的数据</returns>
        public static double MaxMinLimit(double inData, double max, double min)
        {
            // Max is tested first, so when max < min any input above max yields max even though it
            // is also below min.
            if (inData > max)
                return max;
            else if (inData < min)
                return min;
            else
                return inData;
        }

        /// <summary>
        /// 双精度double浮点型比较
        /// </summary>
        /// <param name="var0">double数据1</param>
        /// <param name="var1">double数据2</param>
        /// <returns>TRUE相等，FALSE不相等</returns>
        public static bool IsDoubleEqualWithPrecision(double var0, double var1)
        {
            // Strict less-than: a difference of exactly 1e-7 is not equal.
            return Math.Abs(var0 - var1) < _doublePrecision;
        }
    }
}
