/*
 * Converts program and points files from the earliest format by passing both calls unchanged to a
 * FileConvert_0_3018 instance created in the constructor, and returns whatever it returns.
 */
namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    public class FileConvert_0_3020 : IFileConvert
    {
        IFileConvert _other;

        public FileConvert_0_3020()
        {
            _other = new FileConvert_0_3018();
        }
        public bool ProgramFile(RcProject project, string fullFileName)
        {
            return _other.ProgramFile(project,fullFileName);
        }

        public bool PointsFile(RcProject project, string fullFileName)
        {
            return _other.PointsFile(project,fullFileName);
        }
    }
}
