namespace MelraLia
{
    /// <summary>
    /// Empty class with only a default constructor.
    /// </summary>
    public unsafe class MFieldBusFunIoCfgFile
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public MFieldBusFunIoCfgFile() { }

    }
}
