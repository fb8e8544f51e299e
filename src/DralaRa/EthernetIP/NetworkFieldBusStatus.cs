namespace DralaRa.EthernetIP
{
    /// <summary>
    /// 网络设备状态
    /// </summary>
    public enum NetworkFieldBusStatus
    {
        /// <summary>
        /// 关
        /// </summary>
        CLOSE,
        /// <summary>
        /// 开
        /// </summary>
        OPEN
    }
}
