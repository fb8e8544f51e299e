/*
 * Holds three public double step sizes, each starting at zero and freely writable.
 */
namespace MelraLia
{
    public class M_MoveStepSizePara
    {
        public M_MoveStepSizePara()
        {
            JointSize = 0;
            PositionSize = 0.0;
            PoseSize = 0.0;
        }

        public double JointSize;
        public double PositionSize;
        public double PoseSize;
    }
}
