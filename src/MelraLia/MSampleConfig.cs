namespace MelraLia
{
    /// <summary>
    /// 数据采样(文件监控)配置：机台名、采样频率、休眠时间、是否跟随工程、A/B缓存容量
    /// </summary>
    public class MSampleConfig
    {
        /// <summary>机台名(UTF-8, 最多32字节, 不足补0)</summary>
        public byte[] MachineName = new byte[32];

        public ushort SampleFreq;

        public uint Dormacy;

        /// <summary>1：跟随工程</summary>
        public ushort FollowProject;

        public ushort ACapa;

        public ushort BCapa;
    }
}
