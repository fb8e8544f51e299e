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

namespace MelraLia
{
    public partial class MEthernetIP
    {
        /// <summary>
        /// 设置EtherNet/IP从站slaveIndex是否支持管理及其管理状态
        /// </summary>
        public int SetEIPManageState(int slaveIndex, int isSupportManage, int manageState)
        {
            return DataSerManage.Store(DataSerManage.Key("EIPManageState", slaveIndex), (byte)isSupportManage, (byte)manageState);
        }

        /// <summary>
        /// 读各EtherNet/IP从站的管理状态(由SetEIPManageState写入)
        /// </summary>
        public int GetEIPManageState(ref M_EIPSlaveManageState state)
        {
            byte slaveNum = 0;
            for (int i = 0; i < state.sEIPSlaveInfo.Length; i++)
            {
                int nErr = DataSerManage.Load(DataSerManage.Key("EIPManageState", i), 0, ref state.sEIPSlaveInfo[i].u8IsSupport);
                if (nErr != 0)
                    return nErr;
                DataSerManage.Load(DataSerManage.Key("EIPManageState", i), 1, ref state.sEIPSlaveInfo[i].u8ManageStatus);
                if (state.sEIPSlaveInfo[i].u8IsSupport != 0)
                    slaveNum = (byte)(i + 1);
            }
            state.u8SlaveNum = slaveNum;
            return 0;
        }
    }

    public partial class MEtherCAT
    {
        /// <summary>
        /// 打开/关闭EtherCAT从站管理功能；isCoeSupport：从站是否支持通过CoE管理(保持调用者给的值)
        /// </summary>
        public int SetECATManageStateSwitch(byte switchState, ref byte isCoeSupport)
        {
            return DataSerManage.Store("ECATManageStateSwitch", switchState);
        }

        /// <summary>
        /// 设置EtherCAT从站slaveIndex是否支持管理及其管理状态
        /// </summary>
        public int SetECATManageState(int slaveIndex, int isSupportManage, int manageState)
        {
            return DataSerManage.Store(DataSerManage.Key("ECATManageState", slaveIndex), (byte)isSupportManage, (byte)manageState);
        }

        /// <summary>
        /// 读EtherCAT从站管理的开关和各从站的管理状态
        /// </summary>
        public int GetECATManageState(ref M_EcatSlaveManageState state)
        {
            int nErr = DataSerManage.Load("ECATManageStateSwitch", 0, ref state.u8funtionSwitch);
            if (nErr != 0)
                return nErr;
            byte slaveNum = 0;
            for (int i = 0; i < state.sEcatSlaveInfo.Length; i++)
            {
                DataSerManage.Load(DataSerManage.Key("ECATManageState", i), 0, ref state.sEcatSlaveInfo[i].u8IsSupport);
                DataSerManage.Load(DataSerManage.Key("ECATManageState", i), 1, ref state.sEcatSlaveInfo[i].u8ManageStatus);
                if (state.sEcatSlaveInfo[i].u8IsSupport != 0)
                    slaveNum = (byte)(i + 1);
            }
            state.u8SlaveNum = slaveNum;
            return 0;
        }
    }
}

namespace MelraLia
{
    public partial class MPosition
    {
        /// <summary>
        /// 写原点触发输出的设置(按data.index分开保存)：模式、输出号、关节/外部轴偏移
        /// </summary>
        public int SetHomeTriggerOutData(M_JHomeTriggerOutData data)
        {
            return DataSerManage.Store(DataSerManage.Key("HomeTriggerOutData", data.index), data.mode, data.outNum, data.JointOffsetData, data.EPosOffsetData);
        }

        /// <summary>
        /// 读原点触发输出的设置(data.index指定哪一组)
        /// </summary>
        public int GetHomeTriggerOutData(ref M_JHomeTriggerOutData data)
        {
            string key = DataSerManage.Key("HomeTriggerOutData", data.index);
            int nErr = DataSerManage.Load(key, 0, ref data.mode);
            if (nErr != 0)
                return nErr;
            DataSerManage.Load(key, 1, ref data.outNum);
            DataSerManage.Load(key, 2, ref data.JointOffsetData);
            DataSerManage.Load(key, 3, ref data.EPosOffsetData);
            return 0;
        }
    }
}

namespace MelraLia
{
    public partial class MIndAxisStatus
    {
        /// <summary>
        /// 读各轴是否为独立轴(1：是)，写入mask(按轴号从0起)
        /// </summary>
        public int ReadIndAxisStatus(byte[] mask)
        {
            byte[] status = null;
            int nErr = DataSerManage.Load("IndAxisStatus", 0, ref status);
            if (nErr != 0)
                return nErr;
            for (int i = 0; i < mask.Length; i++)
                mask[i] = status != null && i < status.Length ? status[i] : (byte)0;
            return 0;
        }

        /// <summary>
        /// 独立轴复位状态(0：无复位)
        /// </summary>
        public int GetSystemStatusIndRes()
        {
            int status = 0;
            DataSerManage.Load("SystemStatusIndRes", 0, ref status);
            return status;
        }
    }
}
