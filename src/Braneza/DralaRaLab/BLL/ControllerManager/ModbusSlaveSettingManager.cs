using Braneza.DralaRaLab.BLL.Core;
using MelraLia;

namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    /// <summary>
    /// Reads and writes the controller's Modbus slave settings under the same config node that the
    /// remote I/O settings use.
    /// </summary>
    public class ModbusSlaveSettingManager
    {
        private Controller _controller;

        public ModbusSlaveSettingManager(Controller controller)
        {
            _controller = controller;
        }

        private string GetConfigPathcode()
        {
            string sysConfigPathCode = Command.GetItemPathCode(_controller.PathCode, (uint)NodeItemType.SYS_CONFIG);
            string robotConfigPathCode = Command.GetItemPathCode(sysConfigPathCode, (uint)NodeItemType.ROBOT_CONFIG);
            string peripheralPathCode = Command.GetItemPathCode(robotConfigPathCode, (uint)NodeItemType.PERIPHERAL);
            return peripheralPathCode;
        }
        /// <summary>
        /// 读取当前Modbus Tcp参数
        /// </summary>
        /// <returns></returns>
        public int GetModbusTcpInfo(ref M_MODBUS_TCP_PARA tcpPara)//暂时只做TCP方案，暂定输出参数为引用
        {
            int error = 0;
            if (!_controller.IsConnected())
            {
                return error = -1;
            }

            object getParam = new object();
            error = Command.GetData(GetConfigPathcode(), asynReadEnum.ID_PERI_MODBUS_TCP_INFO, ref getParam);
            // The result is taken only when GetData filled in the expected type, so a failed read
            // leaves the old value of tcpPara in place.
            if (getParam is M_MODBUS_TCP_PARA)
            {
                tcpPara = (M_MODBUS_TCP_PARA)getParam;
            }
            return error;
        }

        /// <summary>
        /// 读取当前Modbus Rtu参数
        /// </summary>
        /// <returns></returns>
        public int GetModbusRtuInfo(ref M_MODBUS_RTU_PARA rtuPara)//暂时只做TCP方案，暂定输出参数为引用
        {
            int error = 0;
            if (!_controller.IsConnected())
            {
                return error = -1;
            }

            object getParam = new object();
            error = Command.GetData(GetConfigPathcode(), asynReadEnum.ID_PERI_MODBUS_RTU_INFO, ref getParam);
            // As in the TCP read, the result is taken only when it has the expected type.
            if (getParam is M_MODBUS_RTU_PARA)
            {
                rtuPara = (M_MODBUS_RTU_PARA)getParam;
            }
            return error;
        }



        public int SetModbusConfig(M_MODBUS_TCP_PARA tcpPara,M_MODBUS_RTU_PARA rtuPara)
        {
            int error = 0;
            if (!_controller.IsConnected())
            {
                return error = -1;
            }


            // TCP and RTU settings go out together in a single write. To change only one of them,
            // read both first and send the other back unchanged.
            error = Command.SetData(GetConfigPathcode(), asynReadEnum.ID_PERI_MODBUS_COMBO_INFO,
                                        tcpPara, rtuPara);

            return error;
        }



    }

}
