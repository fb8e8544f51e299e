/*
 * Runs two IFileConvert steps in order on the same project and file, for program files and points
 * files alike. The object in _other_0_3018 handles the file first, and the object in
 * _other_3020_3022 runs only if that first step returns true. The result of the second step
 * becomes the result of the call.
 */
using System;
namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    public class FileConvert_0_3022 : IFileConvert
    {
        private IFileConvert _other_0_3018;
        private IFileConvert _other_3020_3022;
        //--------------------------------
        public FileConvert_0_3022()
        {
            _other_0_3018 = new FileConvert_0_3018();
            _other_3020_3022 = new FileConvert_3020_3022();
        }
        //--------------------------------
        public Boolean ProgramFile(RcProject project, String fullFileName)
        {
            Boolean ret1 = _other_0_3018.ProgramFile(project, fullFileName);
            // A false from the first step ends the chain here, so the second converter never sees
            // a file the first one rejected.
            if (!ret1) return ret1;
            return _other_3020_3022.ProgramFile(project, fullFileName);
        }
        //--------------------------------
        public Boolean PointsFile(RcProject project, String fullFileName)
        {
            Boolean ret1 = _other_0_3018.PointsFile(project, fullFileName);
            if (!ret1) return ret1;
            return _other_3020_3022.PointsFile(project, fullFileName);
        }
    }
}
