/*
 * Plain record of a validity flag plus integer status and error codes.
 */
namespace Braneza.DralaRaLab.DTO.Core
{
    public class RobotParamUpdateStatus
    {
        public bool isvalid;
        public int ServoStatus;
        public int BodyStatus;
        public int error;
        public int ControllerStatus;
    }
}
