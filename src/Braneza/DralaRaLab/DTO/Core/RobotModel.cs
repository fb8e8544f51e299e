/*
 * Holds a robot's id, owner and model, and derives its name by joining owner and model with a
 * backslash: owner Lab and model M1 give Lab\M1, and a null owner gives \M1.
 */
namespace Braneza.DralaRaLab.DTO.Core
{
    public class RobotModel
    {
        public RobotModel()
        {
            RobotId = 0;
        }
        public static string GetRobotName(string ownerName, string modelName)
        {
            return ownerName + "\\" + modelName;
        }
        public int RobotId { get; set; }
        public string ModelName { get; set; }
        public string OwnerName { get; set; }

        public string RobotName
        {
            get
            {
                return GetRobotName(OwnerName,ModelName);
            }
        }

    }
}
