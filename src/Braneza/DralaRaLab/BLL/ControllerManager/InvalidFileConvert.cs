/*
 * Fallback from FileConvetFactory when a converter type is missing or fails to create. Both
 * conversions return false without touching the file.
 */
namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    public class InvalidFileConvert : IFileConvert
    {
        public string FileInfoContent { get; private set; }

        public bool ProgramFile(RcProject project, string fullFileName)
        {
            return false;
        }

        public bool PointsFile(RcProject project, string fullFileName)
        {
            return false;
        }
    }
}
