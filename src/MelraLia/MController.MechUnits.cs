using System.Collections.Generic;
using FennoRex;

namespace MelraLia
{
    /// <summary>
    /// 机构单元：名称、类型、轴数
    /// </summary>
    public partial class MMechUnit
    {
        public string Name;
        public MMechUnitType Type;
        public byte AxisNum;

        public MMechUnit()
        {
            Name = "";
        }
    }

    public unsafe partial class MController
    {
        /// <summary>
        /// 读取初始化数据；成功后发出InitDataRefreshed
        /// </summary>
        public bool InitDataRead()
        {
            return _controller->InitDataRead();
        }

        /// <summary>
        /// 机构单元列表
        /// </summary>
        public List<MMechUnit> GetMechUnitList()
        {
            var list = new List<MMechUnit>();
            int count = _controller->GetMechUnitCount();
            for (int i = 0; i < count; i++)
                list.Add(ReadMechUnit(i));
            return list;
        }

        /// <summary>
        /// 当前激活的机构单元
        /// </summary>
        public MMechUnit GetActiveMechUnit()
        {
            return ReadMechUnit(_controller->GetActiveMechUnitIndex());
        }

        private MMechUnit ReadMechUnit(int index)
        {
            string name;
            int type, axisNum;
            var unit = new MMechUnit();
            if (_controller->GetMechUnit(index, out name, out type, out axisNum))
            {
                unit.Name = name;
                unit.Type = (MMechUnitType)type;
                unit.AxisNum = (byte)axisNum;
                unit.Status = index == _controller->GetActiveMechUnitIndex() ? MMechUnitStatus.MECH_UNIT_STATUS_ACTIVE : MMechUnitStatus.MECH_UNIT_STATUS_NORMAL;
            }
            return unit;
        }

        /// <summary>
        /// 机器人本体(第一个机器人类型的机构单元)的轴数
        /// </summary>
        public byte GetRobotMechUnitAxisNum()
        {
            foreach (MMechUnit unit in GetMechUnitList())
            {
                if (unit.Type == MMechUnitType.MECH_UNIT_ROBOT)
                    return unit.AxisNum;
            }
            return 0;
        }

        /// <summary>
        /// 当前激活机构单元的轴数
        /// </summary>
        public byte GetActiveMechUnitAxisNum()
        {
            return GetActiveMechUnit().AxisNum;
        }

        public M_ToolWobjMatchStatus GetToolWobjMatchStatus()
        {
            return (M_ToolWobjMatchStatus)_controller->GetToolWobjMatchStatus();
        }

        /// <summary>
        /// 电气柜类型
        /// </summary>
        public MElectricControlCabinetType GetElectricControlCabinetType()
        {
            return (MElectricControlCabinetType)_controller->GetElectricControlCabinetType();
        }

        /// <summary>
        /// 是否处于负载辨识中
        /// </summary>
        public bool GetIdentifyState()
        {
            return _controller->GetIdentifyState();
        }

        /// <summary>
        /// 远程IO停止使能状态(1：使能)
        /// </summary>
        public int GetRmtIoStopEnableState()
        {
            return _controller->GetRmtIoStopEnableState();
        }

        /// <summary>
        /// 远程IO子模式(MRmtIoSubMode)
        /// </summary>
        public byte GetRmtIoSubMode()
        {
            return (byte)_controller->GetRmtIoSubMode();
        }

        /// <summary>
        /// 各模块的通讯状态
        /// </summary>
        public ushort[] GetModuleCommState()
        {
            ushort* states = stackalloc ushort[64];
            int count = _controller->GetModuleCommState(states, 64);
            ushort[] result = new ushort[count];
            for (int i = 0; i < count; i++)
                result[i] = states[i];
            return result;
        }

        public string GetRobotName()
        {
            return _controller->GetRobotName();
        }
    }

    public partial class MIndAxisStatus
    {
        /// <summary>
        /// 是否有独立轴在运动(非0：有)
        /// </summary>
        public unsafe int IsAnyIndAxisOnMoving()
        {
            return _indAxisStatus->IsAnyIndAxisOnMoving();
        }
    }

    public partial class MMotion
    {
        /// <summary>
        /// 关节运动到指定点(开始)；未连接或未上伺服时返回false
        /// </summary>
        public unsafe bool JointMoveToPointStart(M_JPos jPos)
        {
            tagJPos um;
            jPos.ToUm(&um);
            return _motion->JointMoveToPointStart((double*)&um, 14);
        }

        /// <summary>
        /// 停止运动到点
        /// </summary>
        public unsafe bool MoveToPointStop()
        {
            return _motion->MoveToPointStop();
        }

        /// <summary>
        /// 单轴点动：按下开始，松开停止
        /// </summary>
        public unsafe bool AxisMove(int axisId, M_ROTATE_DIR dir, M_PRESS_STATE pressState)
        {
            return _motion->AxisMove(axisId, (int)dir, (int)pressState);
        }
    }

    public unsafe partial class DataSerManage
    {
        /// <summary>
        /// 控制器是否在线
        /// </summary>
        public bool MIsDevOnline()
        {
            return s_pDataSrv->IsDevOnline();
        }

        /// <summary>
        /// 设置运行模式
        /// </summary>
        public int MSetMode(M_MODE_TYPE mode)
        {
            return s_pDataSrv->SetMode((int)mode);
        }

        /// <summary>
        /// 读控制器的测试模式
        /// </summary>
        public int MReadTestMode_RC(ref int mode)
        {
            int value = 0;
            int nErr = s_pDataSrv->ReadTestMode(&value);
            mode = value;
            return nErr;
        }

        /// <summary>
        /// 写运动参数(模式标志、点动距离、关节位置)
        /// </summary>
        public int MWriteMotionParam(M_MOTION_PARAM param)
        {
            double* joints = stackalloc double[8];
            for (int i = 0; i < 8; i++)
                joints[i] = i < param.dbJointPos.Length ? param.dbJointPos[i] : 0;
            return s_pDataSrv->WriteMotionParam(param.uModeFlag, param.dbJogDistan, joints);
        }
    }
}
