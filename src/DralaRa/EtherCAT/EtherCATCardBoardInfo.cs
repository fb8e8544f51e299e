using SyvaTia.Model;


namespace DralaRa.EtherCAT
{
    /// <summary>
    /// EtherCAT卡板信息
    /// </summary>
    public class EtherCATCardBoardInfo
    {
        /// <summary>
        /// 从站槽位号
        /// </summary>
        public int SlotNum { get; set; }

        /// <summary>
        /// 从站信息
        /// </summary>
        public EtherCATSlaveInfo CardInfo { get; set; }
    }
}
