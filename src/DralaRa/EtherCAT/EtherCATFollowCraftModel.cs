namespace DralaRa.EtherCAT
{
    /// <summary>
    /// Summary of a follow-up configuration: the slave count, whether the master/slave state is
    /// valid, and a device type code.
    /// </summary>
    public class EtherCATFollowCraftModel
    {
        /// <summary>
        /// Ethercat从站个数
        /// </summary>
        public int SlaveNum;
        /// <summary>
        /// 主从状态
        /// </summary>
        public bool MasterSlaveIsValid;

        public int DeviceType;
    }
}
