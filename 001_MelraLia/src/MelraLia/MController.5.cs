namespace MelraLia
{
    public partial class MSingAreaHandle
    {
        /// <summary>
        /// 奇异区处理是否开启
        /// </summary>
        public unsafe bool GetStatus()
        {
            return _singAreaHandle->GetStatus();
        }

        /// <summary>
        /// 开启/关闭奇异区处理
        /// </summary>
        public unsafe bool SetStatus(bool on)
        {
            return _singAreaHandle->SetStatus(on);
        }
    }

    public partial class MController
    {
        /// <summary>
        /// 各轴正限位(控制器中的轴范围参数)
        /// </summary>
        public double[] GetAxisPositiveLimit()
        {
            M_AXIS_DBPARAM limit = new M_AXIS_DBPARAM();
            DataSerManage.Inst().MReadPosLimt(ref limit);
            return limit.dbValue;
        }

        /// <summary>
        /// 各轴负限位(控制器中的轴范围参数)
        /// </summary>
        public double[] GetAxisNegativeLimit()
        {
            M_AXIS_DBPARAM limit = new M_AXIS_DBPARAM();
            DataSerManage.Inst().MReadNegLimt(ref limit);
            return limit.dbValue;
        }

        /// <summary>
        /// 已安装的总线(按位)
        /// </summary>
        public uint GetBusInstall()
        {
            uint install = 0;
            DataSerManage.Load("BusInstall", 0, ref install);
            return install;
        }

        /// <summary>
        /// 控制器是否开启掉电保存
        /// </summary>
        public bool GetIsPowerDownSave()
        {
            bool save = false;
            DataSerManage.Load("IsPowerDownSave", 0, ref save);
            return save;
        }

        /// <summary>
        /// FPGA版本
        /// </summary>
        public uint GetFpgaVersion()
        {
            uint version = 0;
            DataSerManage.Load("FpgaVersion", 0, ref version);
            return version;
        }
    }
}
