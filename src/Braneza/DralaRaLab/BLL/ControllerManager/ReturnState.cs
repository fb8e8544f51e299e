namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    /// <summary>
    /// 返回状态值定义，包含SMEMORY库及其它返回相关状态值
    /// </summary>
    public class ReturnState
    {
        /// <summary>
        /// 成功
        /// </summary>
        public const int Success = 0;

        /// <summary>
        /// 内存占用
        /// </summary>
        public const int OutOccupy = 0xEEEE;

        /// <summary>
        /// 数据超范围
        /// </summary>
        public const int DataOutRange = 0xFFFF;
    }
}
