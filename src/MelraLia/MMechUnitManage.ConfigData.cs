namespace MelraLia
{
    public partial class MMechUnitManage
    {
        private M_MechUnitsCfgData _unitsCfg = new M_MechUnitsCfgData();

        private M_MechUnitsCalibData _unitsCalib = new M_MechUnitsCalibData();

        /// <summary>
        /// 读入控制器中的机械单元配置与标定数据：机器人本体以外的各单元(名称、类型、轴数)及其保存的单元数据与标定数据
        /// (本体的伺服驱动器由组态下载自行排在总线最前)；控制器没有单元时为false
        /// </summary>
        public bool ReadMechUnitCfgAndCalibDataFromFile()
        {
            var cfg = new M_MechUnitsCfgData();
            var calib = new M_MechUnitsCalibData();
            System.Collections.Generic.List<MMechUnit> all = GetMechUnitList();
            System.Collections.Generic.List<MMechUnit> units = all.FindAll(u => u.Type != MMechUnitType.MECH_UNIT_ROBOT);
            for (int i = 0; i < units.Count && i < calib.Item.Length; i++, cfg.MechUnitCount++)
            {
                cfg.Units[i].Type = calib.Item[i].Type = (ushort)units[i].Type;
                cfg.Units[i].AxisCount = units[i].AxisNum;
                byte[] name = System.Text.Encoding.ASCII.GetBytes(units[i].Name);
                for (int j = 0; j < name.Length && j < 17; j++) cfg.Units[i].Name[j] = calib.Item[i].MechName[j] = (sbyte)name[j];
                M_MechUnitsCalibDataItem item = calib.Item[i];
                ReadMechUnit(units[i].Name, ref cfg.Units[i], ref item);
                calib.Item[i] = item ?? calib.Item[i]; // 新建时未写标定数据
            }
            _unitsCfg = cfg;
            _unitsCalib = calib;
            return all.Count > 0;
        }

        /// <summary>
        /// 最近一次读入的机械单元配置与标定数据
        /// </summary>
        public void GetData(ref M_MechUnitsCfgData unitsCfg, ref M_MechUnitsCalibData unitsCalib)
        {
            unitsCfg = _unitsCfg;
            unitsCalib = _unitsCalib;
        }

        /// <summary>
        /// 机械单元是否配置为点焊枪
        /// </summary>
        public bool ReadSpotGunFlag()
        {
            bool flag = false;
            DataSerManage.Load("MechUnitSpotGunFlag", 0, ref flag);
            return flag;
        }
    }
}
