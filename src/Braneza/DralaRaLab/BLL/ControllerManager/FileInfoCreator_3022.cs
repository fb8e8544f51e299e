/*
 * Builds the header through ProgramInfoData.ToString, so it also carries VRC. Version and VRC come
 * from fileInfo when one is given; otherwise both come from the controller's Version. The robot
 * name falls back to IdeConfig when fileInfo is null or its name is "unknow".
 */
using Braneza.DralaRaLab.BLL.Config;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.BLL.Core;

namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    public class FileInfoCreator_3022 : IFileInfoCreator
    {
        public string Create(DTO.Core.ProgramInfoData fileInfo=null)
        {
            string time = System.DateTime.Now.ToLocalTime().ToString();
            string robot = IdeConfig.Data.RobotName;
            if (fileInfo != null && fileInfo.RobotName != "unknow") robot = fileInfo.RobotName;
            string version = fileInfo != null ? fileInfo.Version : RobotController.Version;
            string vrc = fileInfo != null ? fileInfo.VRC: RobotController.Version;
            var fi = new ProgramInfoData
            {
                Version = version,
                VRC = vrc,
                Time = time,
                RobotName = robot
            };
            return fi.ToString();
        }
    }
}
