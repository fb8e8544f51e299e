/*
 * Small contracts for plugin views. They cover a refresh callback, a service that adds a plugin to
 * a view, and reflection helpers that resolve a type, call a method by name, load an assembly from
 * a path and build a view. They also cover a register that exposes the view service and loads and
 * unloads modules.
 */
using System.Windows.Forms;

namespace Braneza.DralaRaLab.BLL.PluginManager
{
    /// <summary>
    /// plugin main control callback interface
    /// </summary>
    public interface IPluginViewRefresh
    {
        /// <summary>
        /// The controller arrives as object, so an implementation must cast it to use its members.
        /// </summary>
        void OnViewShowRefresh(object controller);
    }

    public interface IPluginViewService
    {
        void AddPluginToViewBy(PluginParamsItem pluginParams);
    }

    public interface IReflection
    {
        System.Type GetTypeBy(PluginParamsItem pluginParams);

        void MethodAction(PluginParamsItem plugin, string method);

        void LoadAssembly(PluginParamsItem plugin, string libPath);

        IPluginViewObserver GetPluginViewBy(PluginParamsItem plugin, ViewsItem v);
    }

    public interface IRegister
    {
        IPluginViewService PluginService { get; }
    }

    public interface IRegistPlugin : IRegister
    {
        void LoadPluginModule(PluginParamsItem pluginParams);
        void UnLoadPluginModule(PluginParamsItem pluginParams);
        Control GetMainView();
    }
}
