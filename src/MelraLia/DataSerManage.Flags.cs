namespace MelraLia
{
    public unsafe partial class DataSerManage
    {
        /// <summary>
        /// 读采样开关(1：开启)
        /// </summary>
        public int MGet_SampleDuty(ref uint duty)
        {
            return s_pDataSrv->ReadValue("SampleDuty", 0, out duty);
        }

        /// <summary>
        /// 写采样开关
        /// </summary>
        public int MSet_SampleDuty(uint duty)
        {
            return s_pDataSrv->WriteValues("SampleDuty", duty);
        }

        /// <summary>
        /// 读网络配置(IP、端口)
        /// </summary>
        public int MReadNetworkConfig(ref string ip, ref ushort port)
        {
            string ipValue;
            ushort portValue;
            int nErr = s_pDataSrv->ReadLocalValue("NetworkConfig", 0, out ipValue);
            if (nErr != 0)
                return nErr;
            s_pDataSrv->ReadLocalValue("NetworkConfig", 1, out portValue);
            ip = ipValue;
            port = portValue;
            return 0;
        }

        /// <summary>
        /// 写网络配置(IP、端口)
        /// </summary>
        public int MWriteNetworkConfig(string ip, ushort port)
        {
            return s_pDataSrv->WriteValues("NetworkConfig", ip, port);
        }

        /// <summary>
        /// 读机器人是否在运动中
        /// </summary>
        public int MReadInMotion(ref int inMotion)
        {
            return s_pDataSrv->ReadValue("InMotion", 0, out inMotion);
        }

        /// <summary>
        /// 读文件保存标志(由MWriteFileSaveFlag写入)
        /// </summary>
        public int MReadFileSaveFlag(ref int flag)
        {
            return s_pDataSrv->ReadValue("FileSaveFlag", 0, out flag);
        }

        /// <summary>
        /// 读默认值标记(由MWriteDefValueMark写入)
        /// </summary>
        public int MReadDefValueMark(ref int mark)
        {
            return s_pDataSrv->ReadValue("DefValueMark", 0, out mark);
        }

        /// <summary>
        /// 读备份状态
        /// </summary>
        public int MCheckBackupStatus(ref int status)
        {
            return s_pDataSrv->ReadValue("BackupStatus", 0, out status);
        }

        /// <summary>
        /// 通知控制器数据上传完成
        /// </summary>
        public int MDataUpLoadDone(uint handshake)
        {
            return s_pDataSrv->Command("DataUpLoadDone", handshake);
        }

        /// <summary>
        /// 写现场总线输出状态
        /// </summary>
        public int MWriteFieldBusOutputStatus(ushort index, ushort registerInfo, byte[] value)
        {
            return WriteFieldBus("FieldBusOutputStatus/", index, value);
        }

        /// <summary>
        /// 在控制器上创建目录
        /// </summary>
        public int MCreateDir(string dir)
        {
            return s_pDataSrv->CreateDir(dir);
        }

        /// <summary>
        /// 删除控制器上的目录
        /// </summary>
        public int MDelDir(string dir)
        {
            return s_pDataSrv->DeleteDir(dir);
        }
    }
}
