/*
 * Plain record of version, robot name, timestamps and check code, all strings.
 */
namespace Braneza.DralaRaLab.DTO.Core
{
    public class MetaDataModel
    {
        public string Version;
        public string RobotName;
        public string CreateTime;
        public string ModifyTime;
        public string CheckCode;
    }
}
