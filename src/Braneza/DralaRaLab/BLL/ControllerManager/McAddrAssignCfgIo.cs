/*
 * Keeps six integers for MC input and output: a size, a start address and a register size for each
 * direction. The constructor fills all six from MemoryDefaultAssignManager. From then overwrites
 * all of them from another instance, so a caller can create defaults first and load an edited or
 * stored configuration over them afterwards.
 */
namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    /// <summary>
    /// MC读写寄存器地址分配配置
    /// </summary>
    public class McAddrAssignCfgIo
    {
        /// <summary>
        /// These are the input-side fields, and each has a matching output field below. The
        /// constructor and From both set them in this same input-then-output order.
        /// </summary>
        private int _inputSize;
        private int _mcInputStartAddress;
        private int _mcInputRegSize;

        private int _outputSize;
        private int _mcOutputStartAddress;
        private int _mcOutputRegSize;

        /// <summary>
        /// 输入信号启始地址
        /// </summary>
        public int InputSize { get => _inputSize; set => _inputSize = value; }

        /// <summary>
        /// 输出信号起始地址
        /// </summary>
        public int OutputSize { get => _outputSize; set => _outputSize = value; }

        /// <summary>
        /// MC的输入信号起始地址
        /// </summary>
        public int McInputStartAddress { get => _mcInputStartAddress; set => _mcInputStartAddress = value; }

        /// <summary>
        /// MC的输出信号起始地址
        /// </summary>
        public int McOutputStartAddress { get => _mcOutputStartAddress; set => _mcOutputStartAddress = value; }

        /// <summary>
        /// MC输入寄存器启始地址
        /// </summary>
        public int McInputRegSize { get => _mcInputRegSize; set => _mcInputRegSize = value; }

        /// <summary>
        /// MC输出寄存器启始地址
        /// </summary>
        public int McOutputRegSize { get => _mcOutputRegSize; set => _mcOutputRegSize = value; }

        /// <summary>
        /// The start addresses are shared defaults, while the sizes and register sizes come from
        /// the MC-specific defaults rather than the Modbus ones.
        /// </summary>
        public McAddrAssignCfgIo()
        {
            _inputSize = MemoryDefaultAssignManager.MCDefaultInputSize;
            // The start addresses have their own properties, separate from InputSize and
            // OutputSize, so the two can hold different values.
            _mcInputStartAddress = MemoryDefaultAssignManager.DefaultInputStartAddress;
            _mcInputRegSize = MemoryDefaultAssignManager.MCDefaultInputRegSize;

            _outputSize = MemoryDefaultAssignManager.MCDefaultOutputSize;
            _mcOutputStartAddress = MemoryDefaultAssignManager.DefaultOutputStartAddress;
            _mcOutputRegSize = MemoryDefaultAssignManager.MCDefaultOutputRegSize;
        }

        /// <summary>
        /// Copies all six values. A null argument throws on the first read, before any field is
        /// written. Because the values are ints, the two objects stay independent afterwards.
        /// </summary>
        public void From(McAddrAssignCfgIo other)
        {
            _inputSize = other.InputSize;
            _mcInputStartAddress = other.McInputStartAddress;
            _mcInputRegSize = other.McInputRegSize;

            _outputSize = other.OutputSize;
            _mcOutputStartAddress = other.McOutputStartAddress;
            _mcOutputRegSize = other.McOutputRegSize;
        }
    }
}
