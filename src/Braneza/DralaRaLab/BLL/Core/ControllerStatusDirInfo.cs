/*
 * Holds a controller directory path, a file update time kept as text, and an untyped
 * diagnose-folder value.
 */
namespace Braneza.DralaRaLab.BLL.Core
{
    public class ControllerStatusDirInfo
    {
        public ControllerStatusDirInfo()
        {
        }

        public string DirPath { get; set; }

        public string FileUpdateTime { get; set; }

        public object SystemDiagnoseFileFolder { get; set; }
    }
}
