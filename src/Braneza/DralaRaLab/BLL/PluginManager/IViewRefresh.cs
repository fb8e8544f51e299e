/*
 * Keeps a list of IPluginViewRefresh views that can be added, removed, listed, or refreshed one at
 * a time with an object.
 */
using System.Collections.Generic;

namespace Braneza.DralaRaLab.BLL.PluginManager
{
    public interface IViewRefresh
    {
        void AddViewShowRefresh(IPluginViewRefresh view);

        void RemoveViewShowRefresh(IPluginViewRefresh view);

        void ViewShowRefresh(object obj, IPluginViewRefresh view);

        List<IPluginViewRefresh> GetAllView();
    }
}
