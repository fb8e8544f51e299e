/*
 * Holds three nested enums: view pages, output states and other parameters. A member with no
 * explicit value is one more than the member before it, so PDO is 2 and OVERRUN_FLAG is 3.
 */
namespace DralaRa.EtherCAT
{
    public class EtherCATAnalogIOType
    {
        public enum Page
        {
            GENERAL = 0,
            SDO,
            PDO,
            IOMAPPING,
            INFO,
        }
        public enum OutputState
        {
            TO_ZERO = 0,
            MAINTAIN,
            PRESETS,
        }
        public enum OtherParam
        {
            BROKEN_FLAG = 0,
            PEAK_HOLD = 1,
            RESERVE,
            OVERRUN_FLAG,
        }
    }
}
