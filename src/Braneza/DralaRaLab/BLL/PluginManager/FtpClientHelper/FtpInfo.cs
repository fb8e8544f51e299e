/*
 * Connection settings and remote names for one FtpClientHelper call. Ip, Port, LocalStorePath and
 * PluginFileName have no defaults, while the folder names, config file name and '.plugin'
 * extension are fixed and read-only. LocalStorePath is a folder for some operations and a single
 * file for others.
 */
namespace Braneza.DralaRaLab.BLL.PluginManager.FtpClientHelper
{
    public class FtpInfo
    {
        public string Ip { get; set; }

        public int Port { get; set; }

        public string UserName { get; set; } = "robot";
        public string Password { get; set; } = "<ftp-password>";

        public string LocalStorePath { get; set; }

        public string PluginFileName { get; set; }

        public string RemotePluginFolder { get => "Plugins"; }

        public string RemoteTPPluginFolder { get => "TPPlugins"; }

        public string Controller { get => "Controller"; }

        public string PluginConfig { get => "PluginConf.json"; }

        public string PluginPackExtension { get => ".plugin"; }
    }
}
