namespace MelraLia
{
    public partial class MMechUnitManage
    {
        private M_MechUnitsCfgData _unitsCfg = new M_MechUnitsCfgData();

        private M_MechUnitsCalibData _unitsCalib = new M_MechUnitsCalibData();

        /// <summary>
        /// 读入控制器中的机械单元配置与标定数据(MechUnits.dat、MechUnitsCalib.dat)；控制器没有配置时为false
        /// </summary>
        public bool ReadMechUnitCfgAndCalibDataFromFile()
        {
            M_MechUnitsCfgData cfg = null;
            M_MechUnitsCalibData calib = null;
            if (DataSerManage.Load("MechUnitsCfgData", 0, ref cfg) != 0 || cfg == null)
                return false;
            DataSerManage.Load("MechUnitsCalibData", 0, ref calib);
            _unitsCfg = cfg;
            _unitsCalib = calib ?? new M_MechUnitsCalibData();
            return true;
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
