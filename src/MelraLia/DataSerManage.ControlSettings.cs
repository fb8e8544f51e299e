namespace MelraLia
{
    public unsafe partial class DataSerManage
    {
        /// <summary>
        /// 当前运行模式(与MChangeMode/MSetMode写入的一致)
        /// </summary>
        public int MGetMode()
        {
            int mode;
            s_pDataSrv->ReadValue("RunMode", 0, out mode);
            return mode;
        }

        /// <summary>
        /// 急停状态(1：急停中)
        /// </summary>
        public int MGetEmerge()
        {
            int emergency;
            s_pDataSrv->ReadValue("EmergencyStop", 0, out emergency);
            return emergency;
        }

        /// <summary>
        /// 当前坐标系类型(M_COORD_TYPE)
        /// </summary>
        public int MGetCoordType()
        {
            int type;
            s_pDataSrv->ReadValue("CoordType", 0, out type);
            return type;
        }

        /// <summary>
        /// 读点动距离(由MWriteJogDistan写入)：关节、位置、姿态
        /// </summary>
        public int MReadJogDistan(ref double dbJoint, ref double dbPos, ref double dbAngle)
        {
            double joint, pos, angle;
            int nErr = s_pDataSrv->ReadValue("JogDistan", 0, out joint);
            if (nErr != 0)
                return nErr;
            s_pDataSrv->ReadValue("JogDistan", 1, out pos);
            s_pDataSrv->ReadValue("JogDistan", 2, out angle);
            dbJoint = joint;
            dbPos = pos;
            dbAngle = angle;
            return 0;
        }

        /// <summary>
        /// 写各任务的程序名
        /// </summary>
        public int MWriteTaskProName(string[] names)
        {
            return s_pDataSrv->WriteValues("TaskProName", (object)names.Clone());
        }

        /// <summary>
        /// 读各任务的程序名
        /// </summary>
        public int MReadTaskProName(ref string[] names)
        {
            string[] value;
            int nErr = s_pDataSrv->ReadValue("TaskProName", 0, out value);
            if (nErr == 0)
                names = value ?? new string[0];
            return nErr;
        }
    }

    public partial class MControlAuthority
    {
        /// <summary>
        /// 写远程IO子模式
        /// </summary>
        public unsafe int MWriteRmtIoSubMode(MRmtIoSubMode mode)
        {
            return DataSerManage.Inst().MWriteControlSetting("RmtIoSubMode", (int)mode);
        }

        public int MReadRmtIoSubMode(ref MRmtIoSubMode mode)
        {
            int value = 0;
            int nErr = DataSerManage.Inst().MReadControlSetting("RmtIoSubMode", ref value);
            mode = (MRmtIoSubMode)value;
            return nErr;
        }

        /// <summary>
        /// 写停止使能状态
        /// </summary>
        public int WriteStopEnableState(MStopEnableState state)
        {
            return DataSerManage.Inst().MWriteControlSetting("RmtIoStopEnableState", (int)state);
        }

        public int ReadStopEnableState(ref MStopEnableState state)
        {
            int value = 0;
            int nErr = DataSerManage.Inst().MReadControlSetting("RmtIoStopEnableState", ref value);
            state = (MStopEnableState)value;
            return nErr;
        }

        /// <summary>
        /// 写运行行复位方式
        /// </summary>
        public int MWriteRunLineResetMode(MRunLineResetMode mode)
        {
            return DataSerManage.Inst().MWriteControlSetting("RunLineResetMode", (int)mode);
        }

        public int MReadRunLineResetMode(ref MRunLineResetMode mode)
        {
            int value = 0;
            int nErr = DataSerManage.Inst().MReadControlSetting("RunLineResetMode", ref value);
            mode = (MRunLineResetMode)value;
            return nErr;
        }
    }

    public unsafe partial class DataSerManage
    {
        /// <summary>
        /// 写控制权限相关的设置
        /// </summary>
        internal int MWriteControlSetting(string name, int value)
        {
            return s_pDataSrv->WriteValues(name, value);
        }

        internal int MReadControlSetting(string name, ref int value)
        {
            int v;
            int nErr = s_pDataSrv->ReadValue(name, 0, out v);
            value = v;
            return nErr;
        }
    }
}
