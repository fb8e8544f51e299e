using System;
using FennoRex;

// Members of the controller sub-object wrappers (the native object is handed in by MController;
// its listener slots are registered with this wrapper's events block, and unset again by the
// dispose_* methods in each class's own file).
namespace MelraLia
{
    public partial class MTool
    {
        public unsafe MTool(FennoRex.ITool* tool)
        {
            _tool = tool;
            _events = MToolEvents.Create(OnNativeEvent);
            NativeMethods.SetListener((byte*)_tool + 4, _events);
            NativeMethods.SetListener((byte*)_tool + 20, _events);
            NativeMethods.SetListener((byte*)_tool + 36, _events);
            NativeMethods.SetListener((byte*)_tool + 52, _events);
            NativeMethods.SetListener((byte*)_tool + 68, _events);
        }

        private void OnNativeEvent(string name, object value)
        {
            switch (name)
            {
                case "CurrentIdChanged": OnCurrentIdChange((ushort)value); break;
                case "ToolDataChanged": OnToolDataChange((ushort)value); break;
                case "IdentifyStatusChanged": OnIdentifyStatusChange((int)value); break;
                case "ToolCalibErr":
                    if (value is MToolCalibErrorInfo) OnToolCalibErrInfo((MToolCalibErrorInfo)value);
                    else OnToolCalibErr((MToolCalibError)value);
                    break;
            }
        }

        /// <summary>
        /// 获取当前工具号
        /// </summary>
        public unsafe ushort GetCurrentId()
        {
            return _tool->GetCurrentId();
        }

        /// <summary>
        /// 设置当前工具号；未连接或工具号超出范围时返回false
        /// </summary>
        public unsafe bool SetCurrentId(ushort id)
        {
            return _tool->SetCurrentId(id);
        }

        /// <summary>
        /// 工具数量
        /// </summary>
        public unsafe ushort GetCount()
        {
            return _tool->GetCount();
        }

        /// <summary>
        /// 读取工具参数
        /// </summary>
        public unsafe bool GetToolParam(ushort id, ref M_ToolData data)
        {
            _ToolData_ um;
            if (!_tool->GetToolData(id, &um, sizeof(_ToolData_)))
                return false;
            data.FromUm(&um);
            return true;
        }

        /// <summary>
        /// 写工具参数；成功后控制器发出ToolDataChanged
        /// </summary>
        public unsafe bool SetToolParam(ushort id, M_ToolData data)
        {
            _ToolData_ um;
            data.ToUm(&um);
            return _tool->SetToolData(id, &um, sizeof(_ToolData_));
        }
    }

    public partial class MWobj
    {
        public unsafe MWobj(FennoRex.IWobj* wobj)
        {
            _wobj = wobj;
            _events = MWobjEvents.Create(OnNativeEvent);
            NativeMethods.SetListener((byte*)_wobj + 4, _events);
            NativeMethods.SetListener((byte*)_wobj + 20, _events);
        }

        private void OnNativeEvent(string name, object value)
        {
            switch (name)
            {
                case "CurrentIdChanged": OnCurrentIdChange((ushort)value); break;
                case "WobjDataChanged": OnWobjDataChange((ushort)value); break;
            }
        }

        public unsafe ushort GetCurrentId()
        {
            return _wobj->GetCurrentId();
        }

        public unsafe bool SetCurrentId(ushort id)
        {
            return _wobj->SetCurrentId(id);
        }

        public unsafe ushort GetCount()
        {
            return _wobj->GetCount();
        }

        /// <summary>
        /// 读取工件参数
        /// </summary>
        public unsafe bool GetWobjParam(ushort id, ref M_WobjData data)
        {
            _WobjData_ um;
            if (!_wobj->GetWobjData(id, &um, sizeof(_WobjData_)))
                return false;
            data.FromUm(&um);
            return true;
        }

        /// <summary>
        /// 写工件参数
        /// </summary>
        public unsafe bool SetWobjParam(ushort id, M_WobjData data)
        {
            _WobjData_ um;
            data.ToUm(&um);
            return _wobj->SetWobjData(id, &um, sizeof(_WobjData_));
        }
    }

    public partial class MLoad
    {
        public unsafe MLoad(FennoRex.ILoad* load)
        {
            _load = load;
            _events = MLoadEvents.Create(OnNativeEvent);
            NativeMethods.SetListener((byte*)_load + 4, _events);
            NativeMethods.SetListener((byte*)_load + 36, _events);
        }

        private void OnNativeEvent(string name, object value)
        {
            switch (name)
            {
                case "CurrentIdChanged": OnCurrentIdChange((ushort)value); break;
                case "LoadDataChanged": OnLoadDataChange((byte)(ushort)value); break;
            }
        }

        public unsafe ushort GetCurrentId()
        {
            return _load->GetCurrentId();
        }

        public unsafe bool SetCurrentId(ushort id)
        {
            return _load->SetCurrentId(id);
        }

        public unsafe ushort GetCount()
        {
            return _load->GetCount();
        }

        /// <summary>
        /// 读取负载参数
        /// </summary>
        public unsafe bool GetLoadParam(ushort id, out MLoadData data)
        {
            data = new MLoadData();
            _Load_Para um;
            if (!_load->GetLoadData(id, &um))
                return false;
            data.FromUm(&um);
            return true;
        }

        /// <summary>
        /// 写负载参数
        /// </summary>
        public unsafe bool SetLoadParam(ushort id, MLoadData data)
        {
            _Load_Para um;
            data.ToUm(&um);
            return _load->SetLoadData(id, &um);
        }
    }

    public partial class MRunMode
    {
        public unsafe MRunMode(FennoRex.IRunMode* runMode)
        {
            _runMode = runMode;
            _events = MRunModeEvents.Create((name, value) => OnModeChange((M_RunMode)(int)value));
            NativeMethods.SetListener((byte*)_runMode + 4, _events);
        }

        /// <summary>
        /// 当前运行模式
        /// </summary>
        public unsafe M_RunMode GetMode()
        {
            return (M_RunMode)_runMode->GetMode();
        }
    }

    public partial class MSpeed
    {
        public unsafe MSpeed(FennoRex.ISpeed* speed)
        {
            _speed = speed;
            _events = MSpeedEvents.Create((name, value) => OnValueChange((ushort)value));
            NativeMethods.SetListener((byte*)_speed + 4, _events);
        }

        /// <summary>
        /// 速度百分比
        /// </summary>
        public unsafe ushort GetValue()
        {
            return _speed->GetValue();
        }

        /// <summary>
        /// 设置速度百分比(0-100)；未连接或超出范围时返回false
        /// </summary>
        public unsafe bool SetValue(ushort value)
        {
            return _speed->SetValue(value);
        }
    }

    public partial class MPosition
    {
        public unsafe MPosition(FennoRex.IPosition* position)
        {
            _position = position;
            _events = MPositionEvents.Create(OnNativeEvent);
            NativeMethods.SetListener((byte*)_position + 4, _events);
            NativeMethods.SetListener((byte*)_position + 20, _events);
        }

        private void OnNativeEvent(string name, object value)
        {
            switch (name)
            {
                case "PosFormatChanged": OnPosFormatChange((MPosFormat)(int)value); break;
                case "CurrentPositionChanged": OnCurrentPositionChange(true); break;
            }
        }

        public unsafe MPosFormat GetPosFormat()
        {
            return (MPosFormat)_position->GetPosFormat();
        }

        public unsafe bool SetPosFormat(MPosFormat format)
        {
            return _position->SetPosFormat((int)format);
        }

        /// <summary>
        /// 当前关节位置(8个关节值和6个外部轴值)
        /// </summary>
        public unsafe bool GetCurJPos(ref M_JPos jPos)
        {
            tagJPos um;
            bool ok = _position->GetCurJPos((double*)&um, 14);
            jPos.FromUm(&um);
            return ok;
        }

        /// <summary>
        /// 当前位置, 按当前位置格式: 关节格式为8个关节值, 其余为笛卡尔位置(x, y, z, a, b, c)
        /// </summary>
        public unsafe double[] GetCurrentPosition()
        {
            bool joint = GetPosFormat() == MPosFormat.FORMAT_JOINT;
            int count = joint ? 8 : M_Constants.CARTESIAN_DOF;
            double* um = stackalloc double[count];
            if (joint) _position->GetCurJPos(um, count); else _position->GetCurPos(um, count);
            double[] pos = new double[count];
            for (int i = 0; i < pos.Length; i++)
                pos[i] = um[i];
            return pos;
        }
    }

    public partial class MEnable
    {
        public unsafe MEnable(FennoRex.IEnable* enable)
        {
            _enable = enable;
            _events = MEnableEvents.Create((name, value) => OnStatusChange((bool)value));
            NativeMethods.SetListener((byte*)_enable + 4, _events);
        }

        /// <summary>
        /// 伺服使能状态
        /// </summary>
        public unsafe bool GetStatus()
        {
            return _enable->GetStatus();
        }
    }

    public partial class MEmergency
    {
        public unsafe MEmergency(FennoRex.IEmergency* emergency)
        {
            _emergency = emergency;
            _events = MEmergencyEvents.Create((name, value) => OnStatusChange((bool)value));
            NativeMethods.SetListener((byte*)_emergency + 4, _events);
        }

        /// <summary>
        /// 急停状态
        /// </summary>
        public unsafe bool GetStatus()
        {
            return _emergency->GetStatus();
        }
    }

    public partial class MMechLock
    {
        public unsafe MMechLock(FennoRex.IMechLock* mechLock)
        {
            _mechLock = mechLock;
            _events = MMechLockEvents.Create((name, value) => OnStatusChange((bool)value));
            NativeMethods.SetListener((byte*)_mechLock + 4, _events);
        }

        public unsafe bool GetStatus()
        {
            return _mechLock->GetStatus();
        }

        public unsafe bool SetStatus(bool status)
        {
            return _mechLock->SetStatus(status);
        }
    }

    public partial class MDynamicBrake
    {
        public unsafe MDynamicBrake(FennoRex.IDynamicBrake* dynamicBrake)
        {
            _dynamicBrake = dynamicBrake;
            _events = MDynamicBrakeEvents.Create((name, value) => OnStatusChange((bool)value));
            NativeMethods.SetListener((byte*)_dynamicBrake + 4, _events);
        }

        public unsafe bool GetStatus()
        {
            return _dynamicBrake->GetStatus();
        }

        /// <summary>
        /// 切换动态制动状态
        /// </summary>
        public unsafe bool Toggle()
        {
            return _dynamicBrake->Toggle();
        }
    }

    public partial class MMoveStep
    {
        public unsafe MMoveStep(FennoRex.IMoveStep* moveStep)
        {
            _moveStep = moveStep;
            _events = MMoveStepEvents.Create((name, value) => OnGradeChange((M_MoveStepGrade)(int)value));
            NativeMethods.SetListener((byte*)_moveStep + 4, _events);
        }

        public unsafe M_MoveStepGrade GetGrade()
        {
            return (M_MoveStepGrade)_moveStep->GetGrade();
        }

        public unsafe bool SetGrade(M_MoveStepGrade grade)
        {
            return _moveStep->SetGrade((int)grade);
        }
    }

    public partial class MCoord
    {
        public unsafe MCoord(ICoord* coord)
        {
            _coord = coord;
            _events = MCoordEvents.Create((name, value) => OnCurrentCoordTypeChange((MCoordType)(int)value));
            _coord->peComputControlPanelPart.add(_events);
        }

        public unsafe MCoordType GetCurrentCoordType()
        {
            return (MCoordType)_coord->GetCurrentCoordType();
        }

        public unsafe bool SetCurrentCoordType(MCoordType type)
        {
            return _coord->SetCurrentCoordType((int)type);
        }
    }
}
