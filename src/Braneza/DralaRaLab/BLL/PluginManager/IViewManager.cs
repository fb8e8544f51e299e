/*
 * View-binding contracts keyed by view ID. Containers bind Action refresh callbacks and are
 * notified per plugin, and show bindings take an Action that receives the plugin and a bool.
 * IViewManager redeclares IViewShow's members instead of inheriting it. An IViewManager therefore
 * does not convert to IViewShow, and any change to one interface must be copied to the other.
 */
using Braneza.DralaRaLab.BLL.Core;
using System;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Braneza.DralaRaLab.BLL.PluginManager
{
    public interface IViewContainers
    {
        void AddBindingViewContainersRefresh(string viewId, Action func);
        void RemoveBindingViewContainersRefresh(string viewId, Action func);
        void NotifyViewContainerRefresh(PluginParamsItem plugin);
    }

    public interface IViewManager : IViewContainers, IObserverView, IViewShowRefresh
    {
        void AddBindingViewShow(string viewId, Action<PluginParamsItem, bool> func);
        void RemoveBindingAddBindingViewShow(string viewId, Action<PluginParamsItem, bool> func);
        /// <summary>
        /// Hiding is an awaitable Task across all Mrfs plugin views, while showing is synchronous
        /// and affects one plugin.
        /// </summary>
        Task NotifyAllMrfsPluginViewHide();
        void NotifyMrfsPluginViewShowBy(PluginParamsItem plugin);
        bool InitializePluginView(string viewId);

    }

    public interface IViewShow
    {
        void AddBindingViewShow(string viewId, Action<PluginParamsItem, bool> func);
        void RemoveBindingAddBindingViewShow(string viewId, Action<PluginParamsItem, bool> func);
        Task NotifyAllMrfsPluginViewHide();
        void NotifyMrfsPluginViewShowBy(PluginParamsItem plugin);
        bool InitializePluginView(string viewId);
    }
}
