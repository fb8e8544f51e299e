using System;
using System.Collections.Generic;
using FennoRex;
using TalreTorRunTime;

namespace MelraLia
{
    public unsafe partial class MController
    {
        /// <summary>
        /// 控制器的机械单元管理接口
        /// </summary>
        internal IMechUnitManage* MechUnitManagePtr
        {
            get { return _controller->GetMechUnitManage(); }
        }
    }

    public unsafe partial class MMechUnitManage
    {
        private IMechUnitManage* Native
        {
            get { return _mechUnitManage != null ? _mechUnitManage : (_mechUnitManage = MController.GetInstance().MechUnitManagePtr); }
        }

        /// <summary>
        /// 新建机械单元(名称不可为空、不可重名)；单元数据保存在控制器中
        /// </summary>
        public bool CreateMechUnit(string name, MMechUnitType type, M_MechUnit unit)
        {
            if (!Native->AddMechUnit(name, (int)type, unit.AxisCount))
                return false;
            SaveMechUnit(name, unit);
            OnMechUnitDataChange(true);
            return true;
        }

        /// <summary>
        /// 删除机械单元
        /// </summary>
        public bool DeleteMechUnit(string name)
        {
            if (!Native->DeleteMechUnit(name))
                return false;
            DataSerManage.Store(DataSerManage.Key("MechUnit", name), null, null);
            OnMechUnitDataChange(true);
            return true;
        }

        /// <summary>
        /// 机械单元重命名
        /// </summary>
        public bool RenameMechUnit(string oldName, string newName)
        {
            if (!Native->RenameMechUnit(oldName, newName))
                return false;
            M_MechUnit unit = null;
            M_MechUnitsCalibDataItem calib = null;
            ReadMechUnit(oldName, ref unit, ref calib);
            DataSerManage.Store(DataSerManage.Key("MechUnit", oldName), null, null);
            SaveMechUnit(newName, unit, calib);
            OnMechUnitDataChange(true);
            return true;
        }

        /// <summary>
        /// 写入机械单元数据(参数、变换、标定数据)
        /// </summary>
        public bool SaveMechUnit(string name, M_MechUnit unit, M_MechUnitsCalibDataItem calib = null)
        {
            return DataSerManage.Store(DataSerManage.Key("MechUnit", name), unit, calib) == 0;
        }

        /// <summary>
        /// 读回机械单元数据；控制器中没有时保持传入的值
        /// </summary>
        public void ReadMechUnit(string name, ref M_MechUnit unit, ref M_MechUnitsCalibDataItem calib)
        {
            DataSerManage.Load(DataSerManage.Key("MechUnit", name), 0, ref unit);
            DataSerManage.Load(DataSerManage.Key("MechUnit", name), 1, ref calib);
        }

        /// <summary>
        /// 写入机械单元一轴的外部轴参数(记录中的单元名称、轴号指定哪一轴)
        /// </summary>
        public bool WriteExtAxisParam(M_ExtAxisParamItem item)
        {
            _EXT_AXIS_PARAM_ITEM_ um;
            item.ToUm(&um);
            return Native->WriteExtAxisParamItem(&um);
        }

        /// <summary>
        /// 读回记录中的单元名称、轴号所指一轴的外部轴参数；控制器中没有时各参数为0
        /// </summary>
        public bool ReadExtAxisParam(M_ExtAxisParamItem item)
        {
            _EXT_AXIS_PARAM_ITEM_ um;
            item.ToUm(&um);
            if (!Native->ReadExtAxisParamItem(&um))
                return false;
            item.FromUm(&um);
            return true;
        }

        /// <summary>
        /// 控制器中的机械单元(名称、类型、轴数)
        /// </summary>
        public List<MMechUnit> GetMechUnitList()
        {
            return MController.GetInstance().GetMechUnitList();
        }

        /// <summary>
        /// 机械单元数据是否有未保存的修改：与控制器中保存的单元数据不同时为真
        /// </summary>
        public bool CheckMechUnitDataModified(string name)
        {
            return _modifiedUnits.Contains(name);
        }

        /// <summary>
        /// 记下/清除机械单元的未保存修改
        /// </summary>
        public void SetMechUnitDataModified(string name, bool modified)
        {
            if (modified) _modifiedUnits.Add(name); else _modifiedUnits.Remove(name);
        }

        private readonly HashSet<string> _modifiedUnits = new HashSet<string>();

        /// <summary>
        /// 平台(出厂)字段的修改权限：机器人本体单元的出厂字段不可修改
        /// </summary>
        public bool CheckPlatformModifAuthority(string name, bool productField)
        {
            name = (name ?? "").TrimEnd('\0');
            foreach (MMechUnit unit in GetMechUnitList())
            {
                if (unit.Name == name)
                    return !(productField && unit.Type == MMechUnitType.MECH_UNIT_ROBOT);
            }
            return false;
        }

        public string MechUnitTypeNameSearch(MMechUnitType type)
        {
            switch (type)
            {
                case MMechUnitType.MECH_UNIT_ROBOT: return "机器人本体";
                case MMechUnitType.MECH_UNIT_X_AXIS_TRACK: return "X轴滑动变位机";
                case MMechUnitType.MECH_UNIT_ROT_DEVICE_1_AXIS: return "单轴旋转变位机";
                case MMechUnitType.MECH_UNIT_ROT_DEVICE_2_AXIS: return "双轴旋转变位机";
                case MMechUnitType.MECH_UNIT_XYZ_AXIS_TRACK: return "XYZ三轴滑动变位机";
                case MMechUnitType.MECH_UNIT_XZ_AXIS_TRACK: return "XZ双轴滑动变位机";
                case MMechUnitType.MECH_UNIT_YZ_AXIS_TRACK: return "YZ双轴滑动变位机";
                case MMechUnitType.MECH_UNIT_NO_MODEL_1_AXIS: return "独立轴1";
                case MMechUnitType.MECH_UNIT_NO_MODEL_2_AXIS: return "独立轴2";
                case MMechUnitType.MECH_UNIT_NO_MODEL_3_AXIS: return "独立轴3";
                case MMechUnitType.AxisRefPoint: return "轴参考点";
                default: return type.ToString();
            }
        }

        public string CalibMethodNameSearch(MMechUnitCalibMethod method)
        {
            switch (method)
            {
                case MMechUnitCalibMethod.THREE_POINT: return "三点法";
                case MMechUnitCalibMethod.THREE_POINT_ROTATE: return "绕Z轴旋转三点法";
                case MMechUnitCalibMethod.KNOWN_ONE_POINT_ZX: return "已知一边法";
                case MMechUnitCalibMethod.UNKNOWN_THREE_POINT_ZX: return "未知边三点法";
                case MMechUnitCalibMethod.SIX_POINT: return "六点法";
                case MMechUnitCalibMethod.NINE_POINT: return "九点法";
                default: return method.ToString();
            }
        }

        /// <summary>
        /// 机械单元类型可用的标定方法名称
        /// </summary>
        public List<string> MechUnitCalibMethodSearch(MMechUnitType type)
        {
            var list = new List<string>();
            foreach (MMechUnitCalibMethod method in Enum.GetValues(typeof(MMechUnitCalibMethod)))
                list.Add(CalibMethodNameSearch(method));
            return list;
        }

        public string ExecuteMoveTypeNameSearch(MMoveType type)
        {
            return type.ToString();
        }

        public string ExternalAxisMoveTypeNameSearch(MExternalAxisMoveType type)
        {
            switch (type)
            {
                case MExternalAxisMoveType.ROTATE_TO_ROTATE: return "旋转-旋转";
                case MExternalAxisMoveType.ROTATE_TO_LINEAR: return "旋转-直线";
                case MExternalAxisMoveType.LINEAR_TO_ROTATE: return "直线-旋转";
                default: return "直线-直线";
            }
        }

        public string ExternalAxisNumNameSearch(MExternalAxisNum num)
        {
            return num == MExternalAxisNum.Null ? "无" : num.ToString();
        }

        public string ExternalAxisDeviceTypeNameSearch(MExternalAxisDeviceType type)
        {
            switch (type)
            {
                case MExternalAxisDeviceType.DEVICE_SV620N: return "620N";
                case MExternalAxisDeviceType.DEVICE_SV660N: return "660N";
                case MExternalAxisDeviceType.DEVICE_SV680N: return "680N";
                case MExternalAxisDeviceType.DEVICE_SV680LN: return "680LN";
                default: return "660N(点焊)";
            }
        }

        public string ExternalAxisTypeNameSearch(MExternalAxisType type)
        {
            return type == MExternalAxisType.ROTATE_AXIS ? "旋转轴" : "直线轴";
        }

        public string ExternalAxisServoControlTypeNameSearch(MExternalAxisServoControlType type)
        {
            switch (type)
            {
                case MExternalAxisServoControlType.LOCATION_TYPE: return "位置模式";
                case MExternalAxisServoControlType.SPEED_TYPE: return "速度模式";
                default: return "力矩模式";
            }
        }

        public string IndependantAxisSupportFlagSearch(MIndependantAxisSupportFlag flag)
        {
            return flag == MIndependantAxisSupportFlag.SUPPORT ? "支持" : "不支持";
        }

        /// <summary>
        /// 机械单元类型下被记录对象的名称
        /// </summary>
        public string RelativeObjNameSearch(MMechUnitType type, MRelativeObject obj)
        {
            switch (obj)
            {
                case MRelativeObject.WORLD: return "WORLD";
                case MRelativeObject.BASE: return type == MMechUnitType.MECH_UNIT_ROBOT ? "RobotBase" : "Base";
                default: return "J" + (int)obj;
            }
        }
    }
}
