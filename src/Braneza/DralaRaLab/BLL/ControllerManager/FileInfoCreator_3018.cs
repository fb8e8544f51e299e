/*
 * Builds the five-line ProgramInfo header for S03.18 with the current local time. The robot name
 * comes from fileInfo, or from IdeConfig when fileInfo is null or its name is "unknow".
 */
using Braneza.DralaRaLab.BLL.Config;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.BLL.Core;

namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    public class FileInfoCreator_3018 : IFileInfoCreator
    {
        private const string ProgramFileInfoFormatStr = "ProgramInfo\r\n    Version = \"{0}\"\r\n    Time = \"{1}\"\r\n    RobotName = \"{2}\"\r\nEndProgramInfo\r\n";
        public string Create(DTO.Core.ProgramInfoData fileInfo = null)
        {
            string time = System.DateTime.Now.ToLocalTime().ToString();
            string robot= IdeConfig.Data.RobotName;
            if (fileInfo != null && fileInfo.RobotName!="unknow") robot = fileInfo.RobotName;
            return string.Format(ProgramFileInfoFormatStr, "S03.18", time, robot);
        }
    }
}
