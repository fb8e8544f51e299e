/*
 * Resolves the header writer for a format version by reflection. It falls back to
 * InvalidFileInfoCreator when the FileInfoCreator_ type is missing or its creation throws. The
 * file also decides whether a program file version can be opened and builds a default header for
 * new files.
 */
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.BLL.Config;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.BLL.Core;

namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    public class FileInfoCreatorFactory
    {
        public static IFileInfoCreator Create(string versionDescription)
        {
            var tyep = GetType(versionDescription);
            try
            {
                return System.Activator.CreateInstance(tyep) as IFileInfoCreator; 
            }
            catch(System.Exception ex)
            {
                Logger.LogException(ex);
            }
            return new InvalidFileInfoCreator();
        }
        private static System.Type GetType(string versionDescription)
        {
            var typeName = $"Braneza.DralaRaLab.BLL.ControllerManager.FileInfoCreator_{versionDescription}, Braneza.DralaRaLab.BLL.ControllerManager";

            var type = System.Type.GetType(typeName);

            if (type == null)
            {
                return typeof(InvalidFileInfoCreator);
            }

            return type;
        }

        /// <summary>
        /// Passes when the number equals a parsed compatible version of the controller found for
        /// pathCode, or is at least the parsed ProgramFileVersion. So newer files are accepted, and
        /// older ones only when listed.
        /// </summary>
        public static bool VersionCheck(int versinNum,string pathCode)
        {
            RobotController controller = RobotController.GetControllerItemOnPath(pathCode);
            var versions = controller.GetCompatibleVersions();
            foreach (var item in versions)
            {
                int ver = ProgramFile.ParseVersion(item);
                if (ver == versinNum)
                {
                    return true;
                }
            }
            int _ProgramFileVersion = ProgramFile.ParseVersion(RobotController.ProgramFileVersion);
            return versinNum >= _ProgramFileVersion;
        }
        /// <summary>
        /// Uses the controller's Version for both Version and VRC, with the current local time and
        /// the configured robot name.
        /// </summary>
        public static string Create()
        {

            var now = System.DateTime.Now;
            now = now.ToLocalTime();
            var time = now.ToString();
            var robot = IdeConfig.Data.RobotName;

            var fileInfo = new ProgramInfoData
            {
                Version = RobotController.Version,
                VRC = RobotController.Version,
                Time = time,
                RobotName = robot
            };

            return fileInfo.ToString();
        }
    }
}
