/*
 * A singleton that passes a plugin descriptor to the IPluginService resolved from the
 * ServiceLocator.
 */
using Braneza.DralaRaLab.BLL.Framework;

namespace Braneza.DralaRaLab.BLL.PluginManager
{
    public class PluginViewService : IPluginViewService
    {

        public static readonly PluginViewService Singleton = new PluginViewService();

        /// <summary>
        /// Resolved on every access rather than cached, so it uses whatever service is registered
        /// at call time.
        /// </summary>
        public IPluginService PluginService
        {
            get
            {
                return ServiceLocator.Instance().GetService<IPluginService>();
            }
        }

        public static PluginViewService GetInstance()
        {
            return Singleton;
        }

        public void AddPluginToViewBy(PluginParamsItem pluginParams)
        {
            PluginService.AddPluginToViewBy(pluginParams);
        }
    }
}
