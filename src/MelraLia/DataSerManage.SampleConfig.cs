namespace MelraLia
{
    public unsafe partial class DataSerManage
    {
        /// <summary>写 SampleConfig (由 MGet_SampleConfig 读回)</summary>
        public int MSet_SampleConfig(MSampleConfig sampleConfig)
        {
            int nErr = Store("SampleConfig", sampleConfig);
            return nErr;
        }
    }
}
