/*
 * Parameter codes for remote IO, IRLink and Modbus peripherals. A member without a value takes the
 * previous value plus one, so REMOT_IO_OUTPUT is 0x11 and IRLINK_MODULE_PARA is 0x27.
 */
namespace Braneza.DralaRaLab.BLL.Core
{
    public enum PeripheralParametersParaType : uint
    {
        SET_BASE_POPUP_DLG_SERVICE = 0x0,

        //IO param
        REMOT_IO_INPUT = 0x10,
        REMOT_IO_OUTPUT,

        IRLINK_RTU_INFO = 0x20,
        IRLINK_SLAVE_NUM_IN_ALL_RTU,
        IRLINK_MODULE_TYPE_FOR_ALL,
        IRLINK_SLAVE_ID,
        IRLINK_MODULE_NUM,
        IRLINK_MODULE_ID,
        IRLINK_MODULE_TYPE,
        IRLINK_MODULE_PARA,

        /// <summary>
        /// 40 is written in decimal and equals 0x28, one below MODBUS_TCP at 0x29.
        /// </summary>
        MODBUS = 40,
        //MODBUS-TCP
        MODBUS_TCP = 0x29,
        //MODBUS-RTU
        MODBUS_RTU = 0x30,
    }
}
