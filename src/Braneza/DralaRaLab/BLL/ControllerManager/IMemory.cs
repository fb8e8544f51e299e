namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    public interface IMemory
    {
        /// <summary>
        /// 判断是否需要向下寻找
        /// </summary>
        bool HasChild { get; set; }

        /// <summary>
        /// 子项的个数
        /// </summary>
        int ChildNum { get; set; }

        /// <summary>
        /// 控制器中的偏移地址
        /// </summary>
        int Addr { get; set; }

        /// <summary>
        /// 是否可用
        /// </summary>
        bool Available { get; set; }
    }

    /// <summary>
    /// 界面IO类型
    /// </summary>
    public enum IOSigalType
    {
        Up = 0,
        Down = 1,
    }
}
