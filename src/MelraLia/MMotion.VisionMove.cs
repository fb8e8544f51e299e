namespace MelraLia
{
    public partial class MMotion
    {
        /// <summary>
        /// 视觉标定中关节运动到指定点(开始)：标记视觉标定运动后下发
        /// </summary>
        public unsafe bool JointMoveToPointStartWithVision(M_JPos jPos)
        {
            _motion->SetIsVisionCalibrating(true);
            return JointMoveToPointStart(jPos);
        }

        /// <summary>
        /// 停止视觉标定中的运动到点
        /// </summary>
        public unsafe bool MoveToPointStopWithVision()
        {
            bool ok = _motion->MoveToPointStop();
            _motion->SetIsVisionCalibrating(false);
            return ok;
        }
    }
}
