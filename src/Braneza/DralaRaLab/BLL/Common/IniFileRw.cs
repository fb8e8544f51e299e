/*
 * Reads and writes single key values in INI files through the Win32 profile-string functions in
 * kernel32.
 */
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace Braneza.DralaRaLab.BLL.Common
{
    public class IniFileRw
    {
        [DllImport("kernel32")]
        private static extern int WritePrivateProfileString(string section, string key, string val, string filePath);//写配置文件

        [DllImport("kernel32")]
        private static extern long GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);//读配置文件

        /// <summary>
        /// 从配置文件读取数据
        /// </summary>
        /// <param name="section">根节点</param>
        /// <param name="key">键</param>
        /// <param name="filePath">文件全路径</param>
        /// <returns>读取到的文本</returns>
        public static string ReadIniData(string section, string key, string filePath)
        {
            if (!File.Exists(filePath))
            {
                return string.Empty;
            }

            // Values longer than the 1024-character buffer come back cut short. A missing file,
            // section or key gives an empty string, either from the early return or from the empty
            // default.
            var temp = new StringBuilder(1024);
            GetPrivateProfileString(section, key, "", temp, 1024, filePath);
            return temp.ToString();
        }

        /// <summary>
        /// 写入配置文件
        /// </summary>
        /// <param name="section">根节点</param>
        /// <param name="key">键</param>
        /// <param name="value">值</param>
        /// <param name="filePath">文件全路径</param>
        /// <returns></returns>
        public static bool WriteIniData(string section, string key, string value, string filePath)
        {
            // An empty file is created first when none exists; the result is true when the Win32
            // write call returns nonzero.
            if (!File.Exists(filePath))
            {
                using (File.Create(filePath))
                {

                }
            }

            return (WritePrivateProfileString(section, key, value, filePath) != 0);
        }

     }
}
