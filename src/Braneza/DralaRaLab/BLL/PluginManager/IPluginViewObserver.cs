/*
 * A view with a settable ID and a WinForms Control, updated when a plugin is added or removed.
 */
using System.Windows.Forms;

namespace Braneza.DralaRaLab.BLL.PluginManager
{
    public interface IPluginViewObserver
    {
        string ViewId { get; set; }

        Control GetView();

        void UpdateView(string pluginId, IPluginViewObserver view, PluginParamsItem plugin, bool isAdd);
    }
}
