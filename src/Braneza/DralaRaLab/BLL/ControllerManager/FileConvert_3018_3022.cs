/*
 * Implements IFileConvert by passing ProgramFile and PointsFile, with their arguments unchanged,
 * to one FileConvert_3020_3022 instance and returning its result.
 */
using System;
namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    public class FileConvert_3018_3022 : IFileConvert
    {
        private IFileConvert _other_3020_3022;
        //--------------------------------
        public FileConvert_3018_3022()
        {
            // The constructor creates the only delegate, so both methods go through the same
            // instance.
            _other_3020_3022 = new FileConvert_3020_3022();
        }
        //--------------------------------
        public Boolean ProgramFile(RcProject project, String fullFileName)
        {
            return _other_3020_3022.ProgramFile(project, fullFileName);
        }
        //--------------------------------
        public Boolean PointsFile(RcProject project, String fullFileName)
        {
            return _other_3020_3022.PointsFile(project, fullFileName);
        }
        //--------------------------------
    }
}
