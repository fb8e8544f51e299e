/*
 * Defines two constant folder names: a remote relative path and a default local folder.
 */
namespace Braneza.DralaRaLab.UI.Presenter
{
    public class SysDigDefine
    {
        public static readonly string RemoteFolderName = "./MonitorLogToTP/";
        public static readonly string DefaultLocalFolderName = "MonitorLog";
    }
}
