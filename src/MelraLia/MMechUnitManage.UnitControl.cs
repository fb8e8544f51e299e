namespace MelraLia
{
    public partial class MMechUnitManage
    {
        /// <summary>
        /// 机械单元所在的控制器
        /// </summary>
        public MController _controller
        {
            get { return MController.GetInstance(); }
        }

        /// <summary>
        /// 独立轴复位：mask按实轴号，每轴的复位方式(0：不复位，1：复位)
        /// </summary>
        public int MWriteIndAxisReset(byte[] mask)
        {
            return DataSerManage.Store("IndAxisReset", mask);
        }
    }
}

namespace MelraLia
{
    public unsafe partial class MController
    {
        /// <summary>
        /// 激活指定名称的机构单元(点动、位置随之切换)
        /// </summary>
        public bool MechUnitActive(string name)
        {
            return _controller->MechUnitActive(name);
        }
    }

    public partial class MCooperate
    {
        /// <summary>
        /// 机器人协同是否就绪(有可协同的外部机构单元)
        /// </summary>
        public unsafe bool GetMechUnitCooperateIsReady()
        {
            return _cooperate->GetMechUnitCooperateIsReady();
        }

        /// <summary>
        /// 机器人与指定名称的机构单元协同(空名称：关闭协同)
        /// </summary>
        public unsafe bool RobotCooperateMechUnit(string name)
        {
            return _cooperate->RobotCooperateMechUnit(name);
        }
    }

    public partial class MMotion
    {
        /// <summary>
        /// 开始各关节回零
        /// </summary>
        public unsafe bool JointMoveToZeroStart()
        {
            return _motion->JointMoveToZeroStart();
        }

        /// <summary>
        /// 停止回零运动
        /// </summary>
        public unsafe bool JointMoveToZeroStop()
        {
            return _motion->MoveToPointStop();
        }
    }
}
