/*
 * Extension method that returns the text of an enum member's DescriptionAttribute, falling back to
 * the member's ToString() name.
 */
using System;
using System.ComponentModel;

namespace Braneza.DralaRaLab.BLL.Helper
{
    /// <summary>
    /// 枚举帮助类
    /// </summary>
    public static class EnumHelper
    {
        /// <summary>
        /// 获取枚举描述
        /// </summary>
        /// <param name="en">枚举</param>
        /// <returns>描述信息</returns>
        public static string GetDescription(this Enum en)
        {
            var type = en.GetType();

            // GetMember looks the member up by its ToString() text. A combined flags value such as
            // "A, B", or an undefined numeric value, finds no member, so that text itself is
            // returned.
            var memInfo = type.GetMember(en.ToString());

            if (memInfo != null && memInfo.Length != 0)
            {
                var attrs = memInfo[0].GetCustomAttributes(typeof(DescriptionAttribute), false) as DescriptionAttribute[];

                if (attrs != null && attrs.Length != 0)
                {
                    return attrs[0].Description;
                }
            }

            return en.ToString();
        }
    }
}
