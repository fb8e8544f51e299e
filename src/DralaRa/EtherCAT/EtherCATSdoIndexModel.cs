/*
 * Holds the SDO object index constants for the GR10_1616ETNE slave, as integers.
 */
namespace DralaRa.EtherCAT
{
    public class EtherCATSdoIndexModel
    {
        //GR10_1616ETNE
        public const int GR10_1616ETNE_ERROR_MODE_OUTPUT_INDEX = 0x6206;//通道0-7错误模式 UINT8
        public const int GR10_1616ETNE_ERR_STATE_OUTPUT_VALUE_INDEX = 0x6207;//通道0-7错误声明值 UINT8
    }
}
