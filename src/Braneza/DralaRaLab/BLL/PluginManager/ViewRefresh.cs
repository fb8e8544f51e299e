/*
 * A singleton registry of views that can be refreshed. Adding ignores a view that is already
 * present, and removing ignores one that is absent.
 */
using System.Collections.Generic;

namespace Braneza.DralaRaLab.BLL.PluginManager
{
    public class ViewRefresh : IViewRefresh
    {
        private static readonly ViewRefresh Sigleton = new ViewRefresh();
        public static ViewRefresh GetInstance()
        {
            return Sigleton;
        }

        private readonly List<IPluginViewRefresh> views = new List<IPluginViewRefresh>();
        public void AddViewShowRefresh(IPluginViewRefresh view)
        {
            if (!views.Contains(view))
            {
                views.Add(view);
            }
        }

        public void RemoveViewShowRefresh(IPluginViewRefresh view)
        {
            if (views.Contains(view))
            {
                views.Remove(view);
            }
        }

        /// <summary>
        /// Calls the given view directly, whether or not it is registered.
        /// </summary>
        public void ViewShowRefresh(object obj, IPluginViewRefresh view)
        {
            view.OnViewShowRefresh(obj);
        }

        /// <summary>
        /// Returns the live list, not a copy, so changes a caller makes alter the registry.
        /// </summary>
        public List<IPluginViewRefresh> GetAllView()
        {
            return views;
        }
    }
}
