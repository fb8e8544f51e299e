/*
 * Registers and unregisters a command keyword for a plugin ID.
 */
namespace Braneza.DralaRaLab.BLL.PluginManager.Framework
{
    public interface ICmdRegister
    {
        void CmdRegist(string keyWords, string pluginID);
        void CmdUnRegist(string keyWords, string pluginID);
    }
}
