namespace MelraLia
{
    public partial class MMotion
    {
        /// <summary>关节运动到指定点(开始)；未连接或未上伺服时返回false</summary>
        public unsafe bool MovjToPointStart(M_RobPos pos, ushort tool, M_ReferObj wobj)
        {
            return RobPosMoveToPointStart(0, pos, tool, wobj, 0, 0, 0);
        }

        /// <summary>直线运动到指定点(开始)</summary>
        public unsafe bool MovlToPointStart(M_RobPos pos, ushort tool, M_ReferObj wobj)
        {
            return RobPosMoveToPointStart(1, pos, tool, wobj, 0, 0, 0);
        }

        /// <summary>门型(Jump)关节运动到指定点(开始)：抬升、最高、下降高度</summary>
        public unsafe bool JumpToPointStart(M_RobPos pos, ushort tool, M_ReferObj wobj, double lh, double mh, double rh)
        {
            return RobPosMoveToPointStart(2, pos, tool, wobj, lh, mh, rh);
        }

        /// <summary>门型(Jump)直线运动到指定点(开始)：抬升、最高、下降高度</summary>
        public unsafe bool JumplToPointStart(M_RobPos pos, ushort tool, M_ReferObj wobj, double lh, double mh, double rh)
        {
            return RobPosMoveToPointStart(3, pos, tool, wobj, lh, mh, rh);
        }

        private unsafe bool RobPosMoveToPointStart(int moveType, M_RobPos pos, ushort tool, M_ReferObj wobj, double lh, double mh, double rh)
        {
            byte* um = stackalloc byte[112];
            pos.ToUm(um);
            return _motion->RobPosMoveToPointStart(moveType, um, tool, (int)wobj, lh, mh, rh);
        }
    }
}
