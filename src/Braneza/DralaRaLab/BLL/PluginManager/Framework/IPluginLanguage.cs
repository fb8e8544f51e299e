/*
 * Loads and removes a language package for each plugin ID, looks up text by key, and reports the
 * current Language.
 */
namespace Braneza.DralaRaLab.BLL.PluginManager.Framework
{
    public enum Language
    {
        Chinese = 0,
        English = 1
    }

    public interface IPluginLanguage
    {
        bool LoadPluginPackage(string pluginId, string path);

        void RemovePluginPackage(string pluginId);

        string PluginGTR(string key);

        Language GetCurrentLanguage();
    }
}
