/*
 * Holds two integers for EIP input and output. The constructor seeds them from
 * MemoryDefaultAssignManager defaults, and From can later overwrite them with another instance's
 * values.
 */
namespace Braneza.DralaRaLab.BLL.ControllerManager
{    
    /// <summary>
    /// EIP读写地址分配配置
    /// </summary>
    public class EipAddrAssignCfgIo
    {
        private int _inputSize;
        private int _outputSize;

        /// <summary>
        /// 输入信号启始地址
        /// </summary>
        public int InputSize { get => _inputSize; set => _inputSize = value; }

        /// <summary>
        /// 输出信号起始地址
        /// </summary>
        public int OutputSize { get => _outputSize; set => _outputSize = value; }

        /// <summary>
        /// The defaults are read once, when the object is built, so later changes to the manager's
        /// values do not reach objects that already exist.
        /// </summary>
        public EipAddrAssignCfgIo()
        {
            _inputSize = MemoryDefaultAssignManager.DefaultInputSize;
            _outputSize = MemoryDefaultAssignManager.DefaultOutputSize;
        }

        /// <summary>
        /// Copies both values field by field. A null argument throws on the first read, before any
        /// field changes.
        /// </summary>
        public void From(EipAddrAssignCfgIo other)
        {
            _inputSize = other.InputSize;
            _outputSize = other.OutputSize;
        }
    }
}
