// Test data: the smallest plug-in the plug-in manager loads, compiled against the IDE. Its InstallConfig.json
// names this class by FullName (the library is that name up to its last dot, plus "dll"). The loader builds it with
// the Plugin and calls LoadPluginModule, which adds the plug-in to the IDE (its ribbon button and list entry), and
// UnLoadPluginModule on uninstall and upgrade; its button opens it as a document, built with a Plugin whose PluginName
// and PluginText are its tab's name (by which the tab is found and closed) and caption.
using System.Windows.Forms;
using Braneza.DralaRaLab.BLL.PluginManager;

namespace Weld
{
    public class WeldModule : UserControl, IRegistPlugin
    {
        public WeldModule(Plugin plugin)
        {
            Name = plugin.PluginName;
            Text = plugin.PluginText;
            Controls.Add(new Label { Text = plugin.PluginText, AutoSize = true });
        }

        public IPluginViewService PluginService => PluginViewService.GetInstance();

        public void LoadPluginModule(PluginParamsItem plugin)
        {
            PluginService.AddPluginToViewBy(plugin);
            LogHelper.GetInstance.PrintMessage(plugin.Name + " " + plugin.Version + " loaded");
        }

        public void UnLoadPluginModule(PluginParamsItem plugin)
        {
            LogHelper.GetInstance.PrintMessage(plugin.Name + " " + plugin.Version + " unloaded");
        }

        public Control GetMainView() => this;
    }
}
