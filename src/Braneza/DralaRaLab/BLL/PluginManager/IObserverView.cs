namespace Braneza.DralaRaLab.BLL.PluginManager
{
    /// <summary>
    /// Adds a cache of runtime plugin parameters to the observer registry.
    /// </summary>
    public interface IObserverView:INotityObserver
    {
        /// <summary>
        /// 发送通知
        /// </summary>
        /// <param name="plugin"></param>
        /// <param name="isAdd"></param>
        void NotifyView(PluginParamsItem plugin, bool isAdd);

        /// <summary>
        /// 注册插件视图
        /// </summary>
        /// <param name="observer"></param>
        void RegisterPluginView(PluginParamsItem plugin, bool isAdd);

        /// <summary>
        /// 注册插件运行信息
        /// </summary>
        /// <param name="plugin"></param>
        void RegisterPluginParamsItem( PluginParamsItem plugin);


        /// <summary>
        /// 取消已注册插件运行信息
        /// </summary>
        /// <param name="plugin"></param>
        void UnRegisterPluginParamsItem(PluginParamsItem plugin);

        /// <summary>
        /// 获取已缓存的插件运行时参数信息
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        PluginParamsItem GetPluginParamsItemBy(string key);
    }
}
