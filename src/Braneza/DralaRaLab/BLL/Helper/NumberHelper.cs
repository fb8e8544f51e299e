using System;

namespace Braneza.DralaRaLab.BLL.Helper
{
    public class NumberHelper
    {
        public const int Hex = 16;
        public const int Dec = 10;
        private const double _doublePrecision = 0.0000001;//精度范围
        /// <summary>
        /// 限定数据范围
        /// </summary>
        /// <param name="inData">输入数据</param>
        /// <param name="limit">限定值</param>
        /// <returns></returns>
        public static double LimitResult(double inData, double limit)
        {
            // Clamps symmetrically to [-limit, limit]; a negative limit makes max below min, and
            // then every input returns the limit.
            return MaxMinLimit(inData, limit, -limit);
        }

        /// <summary>
        /// 限定数据范围
        /// </summary>
        /// <param name="inData">输入数据</param>
        /// <param name="limit">最大值</param>
        /// <returns></returns>
        public static double PositiveLimitResult(double inData, double limit)
        {
            return MaxMinLimit(inData, limit, 0);
        }

        /// <summary>
        /// 限定数据范围
        /// </summary>
        /// <param name="inData">输入数据</param>
        /// <param name="limit">最小值</param>
        /// <returns></returns>
        public static double NegtiveLimitResult(double inData, double limit)
        {
            // Here limit is the lower bound and 0 the upper, so limit is expected to be negative.
            return MaxMinLimit(inData, 0, limit);
        }
        /// <summary>
        /// 限定数据范围，返回限定后数据
        /// </summary>
        /// <param name="inData">输入数据</param>
        /// <param name="max">最大值</param>
        /// <param name="min">最小值</param>
        /// <returns></returns>
        public static double MaxMinLimit(double inData, double max, double min)
        {
            // The max check runs first, so when max is below min the result is max.
            if (inData > max)
                return max;
            else if (inData < min)
                return min;
            else
                return inData;
        }

        /// <summary>
        /// 比较两个double的大小是否在精度范围内
        /// </summary>
        /// <param name="var0"></param>
        /// <param name="var1"></param>
        /// <returns></returns>
        public static Boolean IsDoubleEqualWithPrecision(double var0, double var1)
        {
            // Absolute tolerance of 1e-7, so very large values almost never compare equal and tiny
            // distinct values always do.
            return (Math.Abs(var0 - var1) < _doublePrecision);
        }
    }
}
