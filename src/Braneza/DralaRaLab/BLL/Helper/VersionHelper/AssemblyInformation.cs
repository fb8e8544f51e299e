/*
 * Reads descriptive metadata from the RobotLab.exe executable in the application's base directory,
 * not from the calling assembly, and exposes each item as a static read-only property. The
 * assembly is loaded once into a static field when the class is first touched, and every getter
 * queries that shared object. The attribute getters return the first matching assembly attribute,
 * or an empty string when there is none. The two version getters instead read the file version
 * resource at the assembly's location on disk.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;

namespace Braneza.DralaRaLab.BLL.Helper.VersionHelper
{
    public class AssemblyInformation
    {
        /// <summary>
        /// Set by the static initializer, so if RobotLab.exe is missing or cannot be loaded, the
        /// first access to any property throws TypeInitializationException. The class then stays
        /// unusable for the rest of the process.
        /// </summary>
        static Assembly m_assembly = Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "RobotLab.exe"));

        /// <summary>
        /// 程序集名称
        /// </summary>
        public static string AssemblyTitle
        {
            get
            {
                // inherit is false, so only attributes declared on the assembly itself count. A
                // title attribute whose title is empty is treated the same as no attribute.
                var attributes = m_assembly.GetCustomAttributes(typeof(AssemblyTitleAttribute), false);
                if (attributes.Length > 0)
                {
                    var titleAttribute = (AssemblyTitleAttribute)attributes[0];
                    if (!string.IsNullOrEmpty(titleAttribute.Title))
                    {
                        return titleAttribute.Title;
                    }
                }
                // Falls back to the bare file name of the assembly's code base; for example, a
                // code base ending in RobotLab.exe gives RobotLab.
                return Path.GetFileNameWithoutExtension(m_assembly.CodeBase);
            }
        }

        /// <summary>
        /// 程序集版本号
        /// </summary>
        public static string AssemblyVersion
        {
            get
            {
                string assemblyLocation = m_assembly.Location;
                // ProductVersion comes from the file's version resource rather than from
                // AssemblyVersionAttribute, so it can differ from the number the runtime uses to
                // bind the assembly.
                return FileVersionInfo.GetVersionInfo(assemblyLocation).ProductVersion;
            }
        }

        /// <summary>
        /// 文件版本号
        /// </summary>
        public static string AssemblyFileVersion
        {
            get
            {
                string assemblyLocation = (m_assembly.Location);
                // Reads the same on-disk resource as AssemblyVersion but takes its file-version
                // field, so the two properties can report different strings for the same
                // executable.
                return FileVersionInfo.GetVersionInfo(assemblyLocation).FileVersion.ToString();
            }
        }

        /// <summary>
        /// 程序集描述
        /// </summary>
        public static string AssemblyDescription
        {
            get
            {
                // Like the remaining getters, this uses only the first attribute found. An absent
                // attribute yields an empty string rather than null, so callers can format the
                // result without a null check.
                var attributes = m_assembly.GetCustomAttributes(typeof(AssemblyDescriptionAttribute), false);
                if (attributes.Length == 0)
                {
                    return string.Empty;
                }
                return ((AssemblyDescriptionAttribute)attributes[0]).Description;
            }
        }

        /// <summary>
        /// 产品名称
        /// </summary>
        public static string AssemblyProduct
        {
            get
            {
                var attributes = m_assembly.GetCustomAttributes(typeof(AssemblyProductAttribute), false);
                if (attributes.Length == 0)
                {
                    return string.Empty;
                }
                return ((AssemblyProductAttribute)attributes[0]).Product;
            }
        }


        /// <summary>
        /// 版权
        /// </summary>
        public static string AssemblyCopyright
        {
            get
            {
                var attributes = m_assembly.GetCustomAttributes(typeof(AssemblyCopyrightAttribute), false);
                if (attributes.Length == 0)
                {
                    return string.Empty;
                }
                return ((AssemblyCopyrightAttribute)attributes[0]).Copyright;
            }
        }

        /// <summary>
        /// 公司
        /// </summary>
        public static string AssemblyCompany
        {
            get
            {
                var attributes = m_assembly.GetCustomAttributes(typeof(AssemblyCompanyAttribute), false);
                if (attributes.Length == 0)
                {
                    return string.Empty;
                }
                return ((AssemblyCompanyAttribute)attributes[0]).Company;
            }
        }

        /// <summary>
        /// 配置
        /// </summary>
        public static string AssemblyConfiguration
        {
            get
            {
                var attributes = m_assembly.GetCustomAttributes(typeof(AssemblyConfigurationAttribute), false);
                if (attributes.Length == 0)
                {
                    return string.Empty;
                }
                return ((AssemblyConfigurationAttribute)attributes[0]).Configuration;
            }
        }

        /// <summary>
        /// 商标
        /// </summary>
        public static string AssemblyTrademark
        {
            get
            {
                var attributes = m_assembly.GetCustomAttributes(typeof(AssemblyTrademarkAttribute), false);
                if (attributes.Length == 0)
                {
                    return string.Empty;
                }
                return ((AssemblyTrademarkAttribute)attributes[0]).Trademark;
            }
        }

        /// <summary>
        /// 文化
        /// </summary>
        public static string AssemblyCulture
        {
            get
            {
                var attributes = m_assembly.GetCustomAttributes(typeof(AssemblyCultureAttribute), false);
                if (attributes.Length == 0)
                {
                    return string.Empty;
                }
                return ((AssemblyCultureAttribute)attributes[0]).Culture;
            }
        }
    }
}
