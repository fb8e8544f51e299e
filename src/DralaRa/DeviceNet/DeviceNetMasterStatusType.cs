namespace DralaRa.DeviceNet
{
    /// <summary>
    /// 网络主站状态变量
    /// </summary>
    public enum DeviceNetMasterStatusType
    {
        /// <summary>
        /// 未知状态
        /// </summary>
        UNKNOWN,

        /// <summary>
        /// 运行状态
        /// </summary>
        RUNNING,

        /// <summary>
        /// 空闲状态
        /// </summary>
        IDLE,

        /// <summary>
        /// 初始化状态
        /// </summary>
        INIT,

        /// <summary>
        /// 关闭状态
        /// </summary>
        CLOSE
    }
}
