namespace DralaRa.DeviceNet
{
    /// <summary>
    /// Limits used to validate a DeviceNet setup; node IDs and the slave count are checked against
    /// these before saving or downloading.
    /// </summary>
    public class ConstantDN
    {
        /// <summary>
        /// 现场总线协议名
        /// </summary>
        public const string TREE_NODE_DEVICENET_PROT = "DeviceNet";
        /// <summary>
        /// 总线控制节点
        /// </summary>
        public const string MASTER_DEVICENET_NODE_NAME = "DeviceNet(Master)";


        /// <summary>
        /// 节点ID最小值
        /// </summary>
        public const int NodeIdMin = 1;
        /// <summary>
        /// 节点ID最大值
        /// </summary>
        public const int NodeIdMax = 63;
        /// <summary>
        /// 最大从站数量
        /// </summary>
        public const int MaxSlaveCount = 8;
    }
}
