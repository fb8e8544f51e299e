namespace MelraLia
{
    public partial class MRobotMaintenance
    {
        /// <summary>
        /// 读维护模块某轴的维护阈值(SetMaintenanceThreshold写入的值)
        /// </summary>
        public bool ReadMaintenanceThreshold(M_MaintenanceModule module, byte axis, ref double threshold)
        {
            return DataSerManage.Load("MaintenanceThreshold/" + (int)module + "/" + axis, 0, ref threshold) == 0;
        }

        /// <summary>
        /// 读维护模块某轴的已使用量(时间或次数)
        /// </summary>
        public bool ReadMaintenanceUsage(M_MaintenanceModule module, byte axis, ref double used)
        {
            return DataSerManage.Load("MaintenanceUsage/" + (int)module + "/" + axis, 0, ref used) == 0;
        }

        /// <summary>
        /// 读维护模块某轴的维护时间(SetMaintenanceTime写入的值)
        /// </summary>
        public bool ReadMaintenanceTime(M_MaintenanceModule module, byte axis, ref M_MaintenanceTime time)
        {
            string key = "MaintenanceTime/" + (int)module + "/" + axis;
            ushort year = time.Year;
            byte month = time.Month, day = time.Day, hour = time.Hour, minute = time.Minute, second = time.Second;
            if (DataSerManage.Load(key, 0, ref year) != 0) return false;
            DataSerManage.Load(key, 1, ref month);
            DataSerManage.Load(key, 2, ref day);
            DataSerManage.Load(key, 3, ref hour);
            DataSerManage.Load(key, 4, ref minute);
            DataSerManage.Load(key, 5, ref second);
            time.Year = year;
            time.Month = month;
            time.Day = day;
            time.Hour = hour;
            time.Minute = minute;
            time.Second = second;
            return true;
        }

        /// <summary>读平衡气缸弹簧参数</summary>
        public bool ReadSpringProperty(ref MBalCylinderSpringPara para)
        {
            return DataSerManage.Load("BalCylinderSpringPara", 0, ref para) == 0;
        }

        /// <summary>写平衡气缸弹簧参数</summary>
        public bool WriteSpringProperty(MBalCylinderSpringPara para)
        {
            return DataSerManage.Store("BalCylinderSpringPara", para) == 0;
        }

        /// <summary>读平衡气缸弹簧维护设置(初始次数与弹簧参数)</summary>
        public bool ReadSpringMaintenance(ref MBalCylinderSpringSetPara para)
        {
            return DataSerManage.Load("BalCylinderSpringSetPara", 0, ref para) == 0;
        }

        /// <summary>写平衡气缸弹簧维护设置</summary>
        public bool WriteSpringMaintenance(MBalCylinderSpringSetPara para)
        {
            return DataSerManage.Store("BalCylinderSpringSetPara", para) == 0;
        }

        /// <summary>读平衡气缸弹簧当前使用情况</summary>
        public bool ReadSpringUsage(ref MBalCylinderSpringUsePara para)
        {
            return DataSerManage.Load("BalCylinderSpringUsePara", 0, ref para) == 0;
        }
    }
}
