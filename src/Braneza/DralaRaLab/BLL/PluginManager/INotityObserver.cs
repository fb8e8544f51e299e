using System;

namespace Braneza.DralaRaLab.BLL.PluginManager
{
    /// <summary>
    /// Keeps views per plugin ID and tells them when a plugin is added or removed.
    /// </summary>
    public interface INotityObserver
    {
        /// <summary>
        /// 注册观察者
        /// </summary>
        /// <param name="pluginId"></param>
        /// <param name="observer"></param>
        void RegisterView(String pluginId,IPluginViewObserver observer);

        /// <summary>
        /// 注册插件视图
        /// </summary>
        /// <param name="observer"></param>
        void RegisterPluginView(String pluginId, IPluginViewObserver observer);

        /// <summary>
        /// 移除观察者
        /// </summary>
        /// <param name="pluginId"></param>
        /// <param name="observer"></param>
        void UnRegisterView(String pluginId, IPluginViewObserver observer);

        /// <summary>
        /// 发布通知
        /// </summary>
        /// <param name="pluginId"></param>
        /// <param name="plugin"></param>
        /// <param name="isAdd"></param>
        void NotifyView(String pluginId, PluginParamsItem plugin, bool isAdd);
    }
}
