namespace MelraLia
{
    public partial class MTool
    {
        /// <summary>
        /// 当前工具是否为手持工具(机器人持有)
        /// </summary>
        public unsafe bool CurrentIsRobotHold(ref bool isRobotHold)
        {
            return _tool->CurrentIsRobotHold(ref isRobotHold);
        }
    }
}
