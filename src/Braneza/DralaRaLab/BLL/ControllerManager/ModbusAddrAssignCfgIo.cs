/*
 * Keeps six integers for Modbus input and output: a size, a coil value and a register value for
 * each direction. The constructor takes all six from MemoryDefaultAssignManager defaults, and From
 * replaces them with another instance's values. This follows the same construct-then-copy pattern
 * as the EIP, EtherCAT and MC configurations in this namespace.
 */
namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    /// <summary>
    /// Modbus读写寄存器地址分配配置
    /// </summary>
    public class ModbusAddrAssignCfgIo
    {
        /// <summary>
        /// The coil and register values are stored apart from the general size. Each has its own
        /// default and its own property.
        /// </summary>
        private int _inputSize;
        private int _modbusInputCoilSize;
        private int _modbusInputRegSize;

        private int _outputSize;
        private int _modbusOutputCoilSize;
        private int _modbusOutputRegSize;

        /// <summary>
        /// 输入信号启始地址
        /// </summary>
        public int InputSize { get => _inputSize; set => _inputSize = value; }
        /// <summary>
        /// Modbus输入信号起始地址
        /// </summary>
        public int ModbusInputCoilSize { get => _modbusInputCoilSize; set => _modbusInputCoilSize = value; }
        /// <summary>
        /// Modbus输入寄存器起始地址
        /// </summary>
        public int ModbusInputRegSize { get => _modbusInputRegSize; set => _modbusInputRegSize = value; }

        /// <summary>
        /// 输出信号起始地址
        /// </summary>
        public int OutputSize { get => _outputSize; set => _outputSize = value; }
        /// <summary>
        /// Modbus输出信号起始地址
        /// </summary>
        public int ModbusOutputCoilSize { get => _modbusOutputCoilSize; set => _modbusOutputCoilSize = value; }
        /// <summary>
        /// Modbus输出寄存器启始地址
        /// </summary>
        public int ModbusOutputRegSize { get => _modbusOutputRegSize; set => _modbusOutputRegSize = value; }

        /// <summary>
        /// Unlike the MC configuration, every value here comes from the general defaults rather
        /// than from MC-specific ones.
        /// </summary>
        public ModbusAddrAssignCfgIo()
        {
            _inputSize = MemoryDefaultAssignManager.DefaultInputSize;
            _modbusInputCoilSize = MemoryDefaultAssignManager.DefaultInputCoilSize;
            _modbusInputRegSize = MemoryDefaultAssignManager.DefaultInputRegSize;

            _outputSize = MemoryDefaultAssignManager.DefaultOutputSize;
            _modbusOutputCoilSize = MemoryDefaultAssignManager.DefaultOutputCoilSize;
            _modbusOutputRegSize = MemoryDefaultAssignManager.DefaultOutputRegSize;
        }

        /// <summary>
        /// All six fields are overwritten, inputs first and then outputs. A null argument throws on
        /// the first read and leaves this object unchanged.
        /// </summary>
        public void From(ModbusAddrAssignCfgIo other)
        {
            _inputSize = other.InputSize;
            _modbusInputCoilSize = other.ModbusInputCoilSize;
            _modbusInputRegSize = other.ModbusInputRegSize;

            _outputSize = other.OutputSize;
            _modbusOutputCoilSize = other.ModbusOutputCoilSize;
            _modbusOutputRegSize = other.ModbusOutputRegSize;
        }
    }
}
