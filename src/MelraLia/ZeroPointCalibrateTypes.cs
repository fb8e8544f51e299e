namespace MelraLia
{
    /// <summary>
    /// 接口返回码
    /// </summary>
    public static class M_IRC
    {
        public const int M_OK = 0;
    }

    /// <summary>
    /// 零点校准运动(平衡)状态
    /// </summary>
    public enum EN_MOTION_BALANCE_STATUS : short
    {
        BF_EXPECTED_ERROR = -3,
        BF_VELOCITY_ERROR = -2,
        BF_ERR_OTHER_THREAD_RUNNING = -1,
        MOTION_STOP = 0,
        MOTION_ROTATING = 1,
        MOTION_SEEKING = 2,
        MOTION_STOPING = 3
    }
}
