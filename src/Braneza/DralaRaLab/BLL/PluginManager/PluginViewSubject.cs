/*
 * Tracks two lists per plugin id: observers that want to be told about view changes, and the
 * plugin views to be shown. NotifyView pairs them, calling UpdateView once for each observer and
 * each view. Both register methods ignore an entry that is the same object or shares a ViewId, so
 * each id holds at most one entry per ViewId.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Braneza.DralaRaLab.BLL.PluginManager
{
    /// <summary>
    ///  插件视图订阅类
    /// </summary>
    public class PluginViewSubject : INotityObserver
    {
        private Dictionary<string, List<IPluginViewObserver>> observers;
        private Dictionary<string, List<IPluginViewObserver>> pluginView;

        public PluginViewSubject()
        {
            observers = new Dictionary<string, List<IPluginViewObserver>>();
            pluginView = new Dictionary<string, List<IPluginViewObserver>>();
        }

        /// <summary>
        /// 注册插件视图显示订阅
        /// </summary>
        public void RegisterView(string pluginId, IPluginViewObserver observer)
        {
            if (!observers.ContainsKey(pluginId))
                observers[pluginId] = new List<IPluginViewObserver>();

            // The ViewId check also drops a different object that has a ViewId already present.
            if (!observers[pluginId].Contains(observer))
            {
                var pluginObserver = observers[pluginId].FirstOrDefault(v => v.ViewId == observer.ViewId);
                if (pluginObserver == null)
                    observers[pluginId].Add(observer);
            }
        }

        /// <summary>
        /// 用于检测插件视图是否显示,用于控制只能添加一次视图
        /// </summary>
        public void RegisterPluginView(string pluginId, IPluginViewObserver observer)
        {
            if (!pluginView.ContainsKey(pluginId))
                pluginView[pluginId] = new List<IPluginViewObserver>();

            if (!pluginView[pluginId].Contains(observer))
            {
                var pluginObserver = pluginView[pluginId].FirstOrDefault(v => v.ViewId == observer.ViewId);
                if (pluginObserver == null)
                    pluginView[pluginId].Add(observer);
            }
        }

        /// <summary>
        /// 注销插件视图显示订阅
        /// </summary>       
        public void UnRegisterView(string pluginId, IPluginViewObserver observer)
        {
            // Removes the observer with the matching ViewId, but empties the whole view list for
            // the id, not just this observer's view.
            if (observers.ContainsKey(pluginId))
            {
                var pluginObserver = observers[pluginId].FirstOrDefault(v => v.ViewId == observer.ViewId);
                if (pluginObserver != null)
                    observers[pluginId].Remove(pluginObserver);
            }
            if (pluginView.ContainsKey(pluginId))
                pluginView[pluginId].Clear();
        }

        /// <summary>
        /// 提醒订阅插件视图显示的观察者进行插件视图显示动作
        /// </summary>
        public void NotifyView(string pluginId, PluginParamsItem plugin, bool isAdd)
        {
            // With 2 observers and 3 views registered for the id, UpdateView runs 6 times. Nothing
            // runs if either list is missing, and UpdateView must not register or unregister for
            // the same id while the lists are being enumerated.
            if (observers.ContainsKey(pluginId))
                foreach (IPluginViewObserver observer in observers[pluginId])
                {
                    if (pluginView.ContainsKey(pluginId))
                    {
                        foreach (var item in pluginView[pluginId])
                        {
                            observer.UpdateView(pluginId, item, plugin, isAdd);
                        }
                    }
                }
        }
    }
}
