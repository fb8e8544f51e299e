using FennoRex;

namespace MelraLia
{
    public partial class MTool
    {
        /// <summary>
        /// 工具标定是否在进行中(0：标定过程中)
        /// </summary>
        public unsafe int GetRunningFlag()
        {
            return _tool->GetRunningFlag();
        }

        /// <summary>
        /// 从控制器重新读取工具数据
        /// </summary>
        public unsafe void Refresh()
        {
            _tool->Refresh();
        }

        /// <summary>
        /// 工具号对应的名称，如 tool0
        /// </summary>
        public string ToolIdNameSearch(MToolId id)
        {
            return "tool" + (int)id;
        }
    }

    public partial class MWobj
    {
        public unsafe void Refresh()
        {
            _wobj->Refresh();
        }
    }

    public partial class MLoad
    {
        public unsafe int GetRunningFlag()
        {
            return _load->GetRunningFlag();
        }

        public unsafe void Refresh()
        {
            _load->Refresh();
        }

        /// <summary>负载质量下限(kg)</summary>
        public unsafe double GetMinMass() { return _load->GetLimit(0); }
        /// <summary>负载质量上限(kg)</summary>
        public unsafe double GetMaxMass() { return _load->GetLimit(1); }
        /// <summary>质心坐标下限(mm)</summary>
        public unsafe double GetMinCentroid() { return _load->GetLimit(2); }
        /// <summary>质心坐标上限(mm)</summary>
        public unsafe double GetMaxCentroid() { return _load->GetLimit(3); }
        /// <summary>惯量下限</summary>
        public unsafe double GetMinInertia() { return _load->GetLimit(4); }
        /// <summary>惯量上限</summary>
        public unsafe double GetMaxInertia() { return _load->GetLimit(5); }
    }

    public partial class MMoveStep
    {
        /// <summary>
        /// 读取步进距离(关节、位置、姿态)
        /// </summary>
        public unsafe bool GetSizePara(ref M_MoveStepSizePara para)
        {
            double* size = stackalloc double[3];
            if (!_moveStep->GetSizePara(size))
                return false;
            para.JointSize = size[0];
            para.PositionSize = size[1];
            para.PoseSize = size[2];
            return true;
        }

        /// <summary>
        /// 设置步进距离；每项须大于0
        /// </summary>
        public unsafe bool SetSizePara(M_MoveStepSizePara para)
        {
            double* size = stackalloc double[3];
            size[0] = para.JointSize;
            size[1] = para.PositionSize;
            size[2] = para.PoseSize;
            return _moveStep->SetSizePara(size);
        }
    }

    public partial class MZeroPointCalibrate
    {
        private bool _isDowelChecking;

        /// <summary>
        /// 是否正在进行定位销检查(由界面设置)
        /// </summary>
        public bool GetIsDowelChecking()
        {
            return _isDowelChecking;
        }

        public void SetIsDowelChecking(bool checking)
        {
            _isDowelChecking = checking;
        }

        /// <summary>
        /// 读零点标定方式
        /// </summary>
        public unsafe int ReadCalibrateMode(ref int calibrateMode)
        {
            int mode = 0;
            int nErr = _zeroPoint->ReadCalibrateMode(&mode);
            calibrateMode = mode;
            return nErr;
        }
    }

    public partial class MCooperate
    {
        /// <summary>
        /// 机器人协同的机构单元名称
        /// </summary>
        public unsafe string GetRobotCooperateMechUnitName()
        {
            return _cooperate->GetRobotCooperateMechUnitName();
        }
    }

    public partial class MEtherCAT
    {
        /// <summary>
        /// 读电气箱类型
        /// </summary>
        public unsafe int GetElectrixBoxType(ref ushort type)
        {
            ushort value = 0;
            int nErr = _etherCat->GetElectrixBoxType(&value);
            type = value;
            return nErr;
        }
    }

    public partial class MMotion
    {
        /// <summary>
        /// 是否正在视觉标定
        /// </summary>
        public unsafe bool GetIsVisionCalibrating()
        {
            return _motion->GetIsVisionCalibrating();
        }
    }
}

namespace MelraLia
{
    public partial class MWarmUpMachine
    {
        /// <summary>
        /// 开启/关闭暖机功能
        /// </summary>
        public unsafe bool SetActiveStatus(bool active)
        {
            return _warmUpMachine->SetActiveStatus(active);
        }
    }
}

namespace MelraLia
{
    public partial class MRobotMaintenance
    {
        /// <summary>
        /// 设置维护模块某轴的维护阈值
        /// </summary>
        public unsafe bool SetMaintenanceThreshold(M_MaintenanceModule module, byte axis, double threshold)
        {
            return m_robotMaintenance->SetMaintenanceThreshold((int)module, axis, threshold);
        }

        /// <summary>
        /// 设置维护模块某轴的维护时间
        /// </summary>
        public unsafe bool SetMaintenanceTime(M_MaintenanceModule module, byte axis, M_MaintenanceTime time)
        {
            return m_robotMaintenance->SetMaintenanceTime((int)module, axis, time.Year, time.Month, time.Day, time.Hour, time.Minute, time.Second);
        }
    }
}
