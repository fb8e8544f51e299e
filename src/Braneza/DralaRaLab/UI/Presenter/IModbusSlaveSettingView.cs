/*
 * Settings child view for Modbus slave settings. TCP and RTU parameters are set directly and read
 * back by filling a ref argument.
 */
using MelraLia;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public interface IModbusSlaveSettingView : IParamSettingsChildView, IView
    {
        void SetModbusTcpConfig(M_MODBUS_TCP_PARA tcpPara);

        void SetModbusRtuConfig(M_MODBUS_RTU_PARA rtuPara);

        void GetModbusTcpConfig(ref M_MODBUS_TCP_PARA tcpPara);

        void GetModbusRtuConfig(ref M_MODBUS_RTU_PARA rtuPara);

        void CloseEditors();
    }
}
