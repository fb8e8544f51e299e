/*
 * Declares a plugin view tied to a read-only Controller. The presenter pushes lists of
 * PluginParamsItem in and reads or sets the selected ones.
 */
using System.Collections.Generic;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.PluginManager;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public interface IPluginManagerView : IView
    {
        Controller Controller { get; }

        void UpdateViewBy(List<PluginParamsItem> data);

        List<PluginParamsItem> SelectePlugins { get; set; }

        bool IsSelectePlugin { get; set; }
    }
}
