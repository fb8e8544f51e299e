/*
 * Groups the fixed size and address limits and defaults used when assigning fieldbus memory, with
 * separate MC and Profinet variants. All are static readonly integers. The general input and
 * output defaults equal MaximumSize (256), the MC sizes are 128, and the Profinet defaults equal
 * ProfinetMaximumSize (127).
 */
namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    public class MemoryDefaultAssignManager
    {
        public static readonly int MinimumSize = 1;
        public static readonly int MaximumSize = 256;

        public static readonly int DefaultInputSize = MaximumSize;

        public static readonly int MCDefaultInputSize = 128;

        public static readonly int DefaultInputCoilSize = 26;

        /// <summary>
        /// The coil and register defaults together fill the maximum size: 26 + 230 = 256 for both
        /// input and output.
        /// </summary>
        public static readonly int DefaultInputRegSize = 230;

        public static readonly int DefaultOutputSize = MaximumSize;
        public static readonly int MCDefaultOutputSize = 128;

        public static readonly int DefaultOutputCoilSize = 26;

        public static readonly int DefaultOutputRegSize = 230;

        public static readonly int MCDefaultInputRegSize = 128;

        public static readonly int MCDefaultOutputRegSize = 128;

        public static readonly int MCMaximumSize = 128;

        public static readonly int DefaultInputStartAddress = 0;

        public static readonly int DefaultOutputStartAddress = 1000;

        public static readonly int MinAddress = 0;

        public static readonly int MaxAddress = 40000;

        public static readonly int DefaultInputRegSize1 = 256;
        public static readonly int DefaultOutputRegSize1 = 256;
        public static readonly int DRegMinimumSize = 2;

        public static readonly int ProfinetMinimumSize = 1;
        public static readonly int ProfinetMaximumSize = 127;

        public static readonly int ProfinetDefaultInputSize = ProfinetMaximumSize;
        public static readonly int ProfinetDefaultOutputSize = ProfinetMaximumSize;
    }
}
