/*
 * Holds an input integer and an output integer for EtherCAT. Both start from the shared
 * MemoryDefaultAssignManager defaults and can be replaced together through From.
 */
namespace Braneza.DralaRaLab.BLL.ControllerManager
{    
    /// <summary>
    /// EtherCAT读写地址分配配置
    /// </summary>
    public class EtherCATAddrAssignCfgIo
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
         /// The defaults are the same ones the EIP configuration uses, so until From or a setter
         /// runs, the two types hold equal values.
         /// </summary>
         public EtherCATAddrAssignCfgIo()
        {
            _inputSize = MemoryDefaultAssignManager.DefaultInputSize;
            _outputSize = MemoryDefaultAssignManager.DefaultOutputSize;
        }

        /// <summary>
        /// Both values are ints, so after the copy, changes to either object do not affect the
        /// other.
        /// </summary>
        public void From(EtherCATAddrAssignCfgIo other)
        {
            _inputSize = other.InputSize;
            _outputSize = other.OutputSize;
        }
    }
}
