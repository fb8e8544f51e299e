using System;

namespace Braneza.DralaRaLab.BLL.PluginManager
{
    /// <summary>
    /// Loads plugin assemblies and resolves their views and types, keyed so they can later be
    /// removed.
    /// </summary>
    public interface IAssembly
    {
        /// <summary>
        /// 加载
        /// </summary>
        /// <param name="plugin"></param>
        /// <param name="libPath"></param>
        void Load(PluginParamsItem plugin, string libPath);

        /// <summary>
        /// 执行方法
        /// </summary>
        /// <param name="plugin"></param>
        /// <param name="methodName"></param>
        void MethodAction(PluginParamsItem plugin, string methodName);

        /// <summary>
        /// 获取视图
        /// </summary>
        /// <param name="pluginId"></param>
        /// <param name="libName"></param>
        /// <param name="methodName"></param>
        /// <param name="viewName"></param>
        /// <returns></returns>
        object GetView(string pluginId, string libName, string methodName, string viewName);

        /// <summary>
        /// Returns the main view of a plugin from the named library and method.
        /// </summary>
        object GetMainView(PluginParamsItem plugin, string libName, string methodName);

        /// <summary>
        /// 获取程序集
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        System.Reflection.Assembly GetAssembly(string key);

        /// <summary>
        /// 获取插件实现类
        /// </summary>
        /// <param name="plugin"></param>
        /// <returns></returns>
        Type GetType(PluginParamsItem plugin);

        /// <summary>
        /// 移除程序集
        /// </summary>
        /// <param name="key"></param>
        void RemoveAssembly(string key);
    }
}
