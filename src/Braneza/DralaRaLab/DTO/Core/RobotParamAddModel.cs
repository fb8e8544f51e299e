/*
 * Wraps a single RobotParamDataType value in a settable property.
 */
namespace Braneza.DralaRaLab.DTO.Core
{
    public class RobotParamAddModel
    {
        public RobotParamDataType RobotParamDataType { get; set; }
    }
}
