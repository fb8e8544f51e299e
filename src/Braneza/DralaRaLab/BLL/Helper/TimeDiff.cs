/*
 * Returns the absolute gap between two DateTime values in milliseconds by comparing raw ticks, so
 * argument order and DateTimeKind do not affect the result.
 */
using System;

namespace Braneza.DralaRaLab.BLL.Helper
{
    public class TimeDiff
    {
        /// <summary>
        /// 计算两个时间之间相差的毫秒数
        /// </summary>
        /// <param name="startTime"></param>
        /// <param name="endTime"></param>
        /// <returns></returns>
        public static double ByMilliseconds(DateTime startTime, DateTime endTime)
        {
            TimeSpan startTimeSpan = new TimeSpan(startTime.Ticks);
            TimeSpan endTimeSpan = new TimeSpan(endTime.Ticks);
            TimeSpan diff = startTimeSpan.Subtract(endTimeSpan).Duration();
            return Math.Abs(diff.TotalMilliseconds);
        }
    }
}
