/*
 * Builds the converter type name by appending the version description to RcProjectConvert_ in this
 * namespace and assembly, then creates an instance of it. An unknown description falls back to
 * InvalidRcProjectConvert. So does a constructor that throws; its exception is logged first.
 */
using Braneza.DralaRaLab.BLL.Log;
using System;

namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    /// <summary>
    /// 工程数据转换工厂
    /// </summary>
    public class RcProjectConvertFactory
    {
        /// <summary>
        /// 创建工程数据转换器
        /// </summary>
        /// <param name="versionDescription"></param>
        /// <returns></returns>
        public static IRcProjectConvert Create(string versionDescription)
        {
            Type type = GetType(versionDescription);
            try
            {
                return Activator.CreateInstance(type) as IRcProjectConvert;
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }

            return new InvalidRcProjectConvert();
        }

        private static Type GetType(string versionDescription)
        {
            // Example: "1_0_2_0" resolves to RcProjectConvert_1_0_2_0. A name with no matching
            // type makes Type.GetType return null, and that null is replaced by the invalid
            // converter.
            string typeString = string.Format("Braneza.DralaRaLab.BLL.ControllerManager.RcProjectConvert_{0}, Braneza.DralaRaLab.BLL.ControllerManager", versionDescription);
            Type type = Type.GetType(typeString);
            if (type == null)
            {
                return typeof(InvalidRcProjectConvert);
            }

            return type;
        }
    }
}
