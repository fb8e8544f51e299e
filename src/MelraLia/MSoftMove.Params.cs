namespace MelraLia
{
    public partial class MSoftMove
    {
        /// <summary>
        /// 读指定编号的软浮动参数(WriteSoftMoveParm写入的值)与三个动作限值
        /// </summary>
        public unsafe int ReadSoftMoveParam(short paraIndex, ref M_SoftMovePara param, float[] actionLimt)
        {
            _SoftMovePara_ um = default(_SoftMovePara_);
            param.ToUm(&um);
            int nErr = DataSerManage.Load(DataSerManage.Key("SoftMovePara", paraIndex), 0, ref um);
            if (nErr != 0) return nErr;
            param.FromUm(&um);
            float[] limits = null;
            DataSerManage.Load("SoftMoveActionLimit", 0, ref limits);
            if (limits != null && actionLimt != null)
            {
                System.Array.Copy(limits, actionLimt, System.Math.Min(limits.Length, actionLimt.Length));
            }
            return 0;
        }

        /// <summary>
        /// 写指定编号的软浮动参数
        /// </summary>
        public unsafe int WriteSoftMoveParm(short paraIndex, ref M_SoftMovePara param)
        {
            _SoftMovePara_ um = default(_SoftMovePara_);
            param.ToUm(&um);
            return DataSerManage.Store(DataSerManage.Key("SoftMovePara", paraIndex), um);
        }
    }

    public partial class MTrajectoryRecovery
    {
        /// <summary>
        /// 读轨迹恢复阈值参数(WriteTrajRecoveryParam写入的值)
        /// </summary>
        public unsafe int ReadTrajRecoveryParam(ref M_TrajRecoveryParam param)
        {
            TrajRecoveryParam um = default(TrajRecoveryParam);
            param.ToUm(&um);
            int nErr = DataSerManage.Load("TrajRecoveryParam", 0, ref um);
            if (nErr == 0) param.FromUm(&um);
            return nErr;
        }

        /// <summary>
        /// 写轨迹恢复阈值参数
        /// </summary>
        public unsafe int WriteTrajRecoveryParam(ref M_TrajRecoveryParam param)
        {
            TrajRecoveryParam um = default(TrajRecoveryParam);
            param.ToUm(&um);
            return DataSerManage.Store("TrajRecoveryParam", um);
        }
    }
}
