namespace MelraLia
{
    public partial class MEthernetIP
    {
        /// <summary>
        /// 读各EtherNet/IP从站连接的状态(实例号、IP、是否连接、是否配置)；控制器未报告的连接为未连接、未配置
        /// </summary>
        public int EthernetIPReadConnState(ref M_EipSlaveConnsState connsState)
        {
            for (int i = 0; i < connsState.connsState.Length; i++)
            {
                M_EipSlaveConnState state = connsState.connsState[i];
                int nErr = DataSerManage.Load(DataSerManage.Key("EIPConnState", i), 0, ref state);
                if (nErr != 0)
                    return nErr;
                connsState.connsState[i] = state ?? new M_EipSlaveConnState();
            }
            return 0;
        }
    }
}
