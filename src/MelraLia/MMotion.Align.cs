namespace MelraLia
{
    public partial class MMotion
    {
        /// <summary>
        /// 开始姿态对准：工具轴向对准所选坐标系
        /// </summary>
        public unsafe bool AlignStart(MCoordType coordType)
        {
            return _motion->AlignStart((int)coordType);
        }

        /// <summary>
        /// 停止姿态对准
        /// </summary>
        public unsafe bool AlignStop()
        {
            return _motion->AlignStop();
        }
    }
}
