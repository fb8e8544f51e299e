/*
 * Defines two constant path strings: a slash-separated operation log folder and a backslash-joined
 * local temp folder.
 */
namespace Braneza.DralaRaLab.UI.Presenter
{
    public class OperationLogDefine
    {
        public static readonly string LogDiagnoseUSBPath = @"/MonitorLog/RobLogicInfo/OperationLog/";
        public static readonly string LocalLogTempPath = "Log" + @"\" + "temp";
    }
}
