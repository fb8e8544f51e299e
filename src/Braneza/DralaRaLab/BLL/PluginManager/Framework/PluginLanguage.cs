/*
 * Process-wide translation lookup for plugins. Each plugin id gets at most one parsed language
 * package, chosen from the host's current language code at load time, and PluginGTR searches all
 * loaded packages for a key. The host language object is fetched from MelraLia.MController once,
 * when the singleton is built; if the controller was null, loading returns false and the current
 * language falls back to Chinese.
 */
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;

namespace Braneza.DralaRaLab.BLL.PluginManager.Framework
{
    public class PluginLanguage : IPluginLanguage
    {
        private readonly MelraLia.MController controller;
        //多语言部分
        private readonly MelraLia.MLanguage language = null;
        private ConcurrentDictionary<string, MelraLia.MLanguagePackage> LanguageDic { get; set; }
        /// <summary>
        /// Maps the host's language codes to the enum; a code missing here makes TryGetValue leave
        /// the enum at its default value.
        /// </summary>
        private readonly ConcurrentDictionary<string, Language> CurrentLanguage = new ConcurrentDictionary<string, Language>()
        {
            ["ZH-CN"] = Language.Chinese,
            ["EN"] = Language.English
        };

        private PluginLanguage()
        {
            controller = MelraLia.MController.GetInstance();
            if (controller != null)
            {
                language = controller.GetLanguage();
            }
            LanguageDic = new ConcurrentDictionary<string, MelraLia.MLanguagePackage>();
        }

        //单例模式
        private static readonly PluginLanguage Sigleton = new PluginLanguage();
        public static PluginLanguage GetInstance()=> Sigleton;

        /// <summary>
        /// 根据插件的关键字进行翻译
        /// </summary>
        /// <param name="key">对应插件的关键字</param>
        /// <returns></returns>
        public string PluginGTR(string key)
        {
            if (LanguageDic.Count > 0)
            {
                // Packages are scanned in the dictionary's enumeration order and the first entry
                // with a matching key wins; no match, or a null value, returns the key itself.
                return LanguageDic.Values.SelectMany(item => item.entries).Where(k => k.Key == key).Select(k => k.Value).FirstOrDefault() ?? key;
            }
            else
                return key;
        }

        /// <summary>
        /// 加载插件包
        /// </summary>
        /// <param name="pluginId"></param>
        /// <param name="path"></param>
        /// <returns></returns>
        public bool LoadPluginPackage(string pluginId, string path)
        {
            if (language != null)
            {
                // A plugin id that is already present is left alone, so its package stays in the
                // language it was loaded in until RemovePluginPackage is called, and true is still
                // returned.
                if (!LanguageDic.ContainsKey(pluginId))
                {
                    CurrentLanguage.TryGetValue(language.GetLanguage().Current.Code, out Language currentLanguage);
                    // For example, path plugins\A with code EN becomes
                    // plugins\A\Language\EN\EN.lang.
                    switch (currentLanguage)
                    {
                        case Language.Chinese:
                            path += @"\Language\ZH-CN\ZH-CN.lang";
                            break;
                        case Language.English:
                            path += @"\Language\EN\EN.lang";
                            break;
                        default:
                            path += @"\Language\ZH-CN\ZH-CN.lang";
                            break;
                    }
                    // A missing file adds nothing but still returns true, so a later call for the
                    // same id tries again.
                    if (System.IO.File.Exists(path))
                        LanguageDic.TryAdd(pluginId, language.LanguagePackageParse(path));
                }
                return true;
            }
            else
                return false;
        }

        public void RemovePluginPackage(string pluginId)
        {
            if (LanguageDic.Count == 0)
                return;
            if (LanguageDic.ContainsKey(pluginId))
            {
                LanguageDic.TryRemove(pluginId, out MelraLia.MLanguagePackage item);
            }
        }

        public Language GetCurrentLanguage()
        {
            if (language != null)
            {
                CurrentLanguage.TryGetValue(language.GetLanguage().Current.Code, out Language currentLanguage);
                return currentLanguage;
            }
            else
                return Language.Chinese;
        }
    }
}
