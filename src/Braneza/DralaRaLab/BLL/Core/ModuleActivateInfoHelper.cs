/*
 * Looks up module names and descriptions by id from Config\ModuleActivate.xml under the current
 * directory, always asking for the Chinese text. The file is read and deserialized on the first
 * lookup and cached in a static field. A missing file, a parse exception or a null result leaves
 * the cache empty, so the next lookup tries again, and lookups return an empty string until then.
 * No error flag is kept, and exceptions are swallowed.
 */
using Braneza.DralaRaLab.DTO.Core;
using MelraLia;
using System;
using System.IO;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace Braneza.DralaRaLab.BLL.Core
{
    /// <summary>
    /// 模块激活配置文件辅助类
    /// </summary>
    public class ModuleActivateInfoHelper
    {
        /// <summary>
        /// 模块激活配置文件相对路径
        /// </summary>
        public const string ModuleActivateInfoRelativeFileName = @"Config\ModuleActivate.xml";

        /// <summary>
        /// Null until a load succeeds and never cleared afterwards, so later changes to the file
        /// are not picked up while the process runs.
        /// </summary>
        private static ModuleActivateInfo _moduleActivateInfo;

        /// <summary>
        /// 通过模块激活配置文件编码获取功能模块
        /// </summary>
        /// <param name="id">模块激活配置文件编码</param>
        /// <returns>功能模块</returns>
        public static string GetDescription(string id)
        {
            // An empty string also comes back when the file cannot be loaded, so it cannot be told
            // apart from an empty description.
            if (MakesureHaveReadFile() == false) return "";
            return _moduleActivateInfo.GetModuleDescriptionByID(id, ModuleActivatetInfoLanguage.Chinese);
        }

        /// <summary>
        /// 通过模块激活配置文件编码获取名称
        /// </summary>
        /// <param name="id">模块激活配置文件编码</param>
        /// <returns>名称</returns>
        public static string GetName(string id)
        {
            if (MakesureHaveReadFile() == false) return "";
            return _moduleActivateInfo.GetModuleNameByID(id, ModuleActivatetInfoLanguage.Chinese);
        }

        /// <summary>
        /// 确保有加载模块激活配置文件
        /// </summary>
        /// <returns>是否解析成功</returns>
        private static bool MakesureHaveReadFile()
        {
            if (_moduleActivateInfo != null) return true;

            try
            {
                string filePath = Path.Combine(Environment.CurrentDirectory, ModuleActivateInfoRelativeFileName);
                if (File.Exists(filePath))
                {
                    XDocument doc = XmlSerializeUtil.LoadXml(ModuleActivateInfoRelativeFileName);
                    ModuleActivateInfo moduleActivateInfo =
                        XmlSerializeUtil.Deserialize(typeof(ModuleActivateInfo), doc.ToString()) as ModuleActivateInfo;
                    if (moduleActivateInfo != null)
                    {
                        _moduleActivateInfo = moduleActivateInfo;
                        return true;
                    }
                }
            }
            catch (Exception)
            {

            }

            return false;
        }
    }
}
