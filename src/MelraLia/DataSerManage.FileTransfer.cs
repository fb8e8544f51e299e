using System;
using System.IO;
using System.Text;

namespace MelraLia
{
    public unsafe partial class DataSerManage
    {
        #region 文件传输

        /// <summary>
        /// 从控制器读文件到本地
        /// </summary>
        /// <param name="remotePath">控制器上的文件</param>
        /// <param name="localPath">本地文件</param>
        public int MReadFilePro(string remotePath, string localPath)
        {
            return s_pDataSrv->ReadFile(remotePath, localPath);
        }

        /// <summary>
        /// 把本地文件写到控制器
        /// </summary>
        public int MWriteFilePro(string localPath, string remotePath)
        {
            return s_pDataSrv->WriteFile(localPath, remotePath);
        }

        /// <summary>
        /// 把其他文件(升级包、配置包...)写到控制器的remotePath
        /// </summary>
        public int MWriteFileOthers(string localFileName, string remotePath)
        {
            return s_pDataSrv->WriteFile(localFileName, remotePath);
        }

        /// <summary>
        /// 把控制器上一个文件夹的一级目录清单写到本地文件：
        /// 控制器版本头低于1.16时每项256字节，之后每项64字节(名称在前32字节)，不足补0
        /// </summary>
        public int MReadSingleLevelDir(string remoteDir, string localFile)
        {
            string[] names = s_pDataSrv->ListDir(remoteDir);
            if (names == null)
                return MIsDevOnline() ? -2 : -1;
            int entrySize = MGetControllerVerHead() < 1.16 ? 256 : 64;
            int nameSize = entrySize == 256 ? 256 : 32;
            byte[] content = new byte[names.Length * entrySize];
            for (int i = 0; i < names.Length; i++)
            {
                byte[] name = Encoding.UTF8.GetBytes(names[i]);
                Array.Copy(name, 0, content, i * entrySize, Math.Min(name.Length, nameSize));
            }
            File.WriteAllBytes(localFile, content);
            return 0;
        }

        /// <summary>
        /// 设置程序的起始运行行；lineValid：该行在控制器上的程序文件中存在时为1，否则为0
        /// </summary>
        public int MWriteStartLineInProgram(string remoteFileName, short lineNum, ref char lineValid)
        {
            int lineCount = s_pDataSrv->FileLineCount(remoteFileName);
            bool valid = lineNum >= 1 && lineNum <= lineCount;
            lineValid = valid ? (char)1 : (char)0;
            if (!valid)
                return MIsDevOnline() ? 0 : -1;
            return s_pDataSrv->WriteValues("StartLineInProgram", remoteFileName, (int)lineNum);
        }

        /// <summary>
        /// 读程序的起始运行行(由MWriteStartLineInProgram写入)
        /// </summary>
        public int MReadStartLineInProgram(ref string fileName, ref int lineNum)
        {
            int nErr = Load("StartLineInProgram", 0, ref fileName);
            if (nErr == 0)
                nErr = Load("StartLineInProgram", 1, ref lineNum);
            return nErr;
        }

        #endregion

        #region 网络诊断

        /// <summary>
        /// Ping控制器网络中的地址(4次)：发送数、接收数、丢包率(%)、最小/最大/平均时间(ms)
        /// </summary>
        public int MPing(ref int sendCount, ref int receiveCount, ref double loss, ref double min, ref double max, ref double avg, string strIPAddr)
        {
            if (!MIsDevOnline())
                return -1;
            bool answered = s_pDataSrv->Ping(strIPAddr);
            sendCount = 4;
            receiveCount = answered ? 4 : 0;
            loss = answered ? 0 : 100;
            min = max = avg = 0;
            return 0;
        }

        #endregion

        #region 模块激活

        /// <summary>
        /// 注册模块激活服务
        /// </summary>
        public int RegistModulesActivateService()
        {
            return DBusiness_SDKapi.regist_service();
        }

        /// <summary>
        /// 读加密芯片状态(1：存在)
        /// </summary>
        public int MGetAuthStatus(ref byte chipStatus)
        {
            byte status = 0;
            int res = DBusiness_SDKapi.get_chip_status(&status);
            chipStatus = status;
            return res;
        }

        /// <summary>
        /// 导出激活申请文件(items：32字节的模块位表)
        /// </summary>
        public int Prepare_export_activate_file(SByte* fileName, SByte* items)
        {
            return DBusiness_SDKapi.export_activate_file(fileName, items);
        }

        /// <summary>
        /// 导出反激活文件
        /// </summary>
        public int ModulesActivateReverse(SByte* fileName)
        {
            return DBusiness_SDKapi.activate_reverse(fileName);
        }

        #endregion

        #region 运动参数与状态

        /// <summary>
        /// 读运动参数(由MWriteMotionParam写入：模式标志、点动距离、8个关节值)
        /// </summary>
        public int MReadMotionParam(ref M_MOTION_PARAM param)
        {
            ushort modeFlag = 0;
            double jogDistan = 0;
            double[] joints = null;
            int nErr = Load("MotionParam", 0, ref modeFlag);
            if (nErr != 0)
                return nErr;
            Load("MotionParam", 1, ref jogDistan);
            Load("MotionParam", 2, ref joints);
            if (param == null)
                param = new M_MOTION_PARAM();
            param.uModeFlag = modeFlag;
            param.dbJogDistan = jogDistan;
            if (joints != null)
                param.dbJointPos = joints;
            return 0;
        }

        /// <summary>
        /// 读各轴抱闸状态(0松开，1抱合)：各轴抱合，MWriteBrakeState写入的命令记在其轴号(从1起)上
        /// </summary>
        public int MReadBrakeState(ref byte[] states)
        {
            sbyte cmd = 1;
            int axis = 0;
            int nErr = Load("BrakeState", 0, ref cmd);
            if (nErr != 0)
                return nErr;
            Load("BrakeState", 2, ref axis);
            for (int i = 0; states != null && i < states.Length; i++)
                states[i] = (byte)(i == axis - 1 ? cmd : 1);
            return 0;
        }

        /// <summary>
        /// 读启动方式(MSetStartMode写入的第二个值)
        /// </summary>
        public int MGetStartMode(ref byte mode)
        {
            return Load("StartMode", 1, ref mode);
        }

        /// <summary>
        /// 机械锁定(与MReadMechaLock读的是同一个状态)
        /// </summary>
        public int MWriteMechaLock(int nMark)
        {
            return s_pDataSrv->WriteValues("MechaLock", nMark);
        }

        /// <summary>
        /// 读EtherCAT过程数据丢帧信息：总丢帧数、连续丢帧数、丢帧标志
        /// </summary>
        public int MReadEcatPdoLostInfo(ref ushort totalLostCount, ref ushort continueLostCount, ref ushort lostFlag)
        {
            int nErr = Load("EcatPdoLostInfo", 0, ref totalLostCount);
            if (nErr == 0) nErr = Load("EcatPdoLostInfo", 1, ref continueLostCount);
            if (nErr == 0) nErr = Load("EcatPdoLostInfo", 2, ref lostFlag);
            return nErr;
        }

        /// <summary>
        /// 读各模块的调试日志开关
        /// </summary>
        public int MReadLogSwitchInfo(ref M_LOGSWITCH[] switches)
        {
            return Load("LogSwitchInfo", 0, ref switches);
        }

        /// <summary>
        /// 写各模块的调试日志开关
        /// </summary>
        public int MWriteLogSwitchInfo(M_LOGSWITCH[] switches)
        {
            return Store("LogSwitchInfo", switches);
        }

        /// <summary>
        /// 写示教器版本信息(版本不匹配时是否报错、报错级别)
        /// </summary>
        public int MWriteTeachPadVerInfo(string version, byte isNeedErr, byte errLevel)
        {
            return s_pDataSrv->WriteValues("TeachPadVerInfo", version, isNeedErr, errLevel);
        }

        #endregion

        #region 消息服务

        /// <summary>
        /// 注册消息服务接收回调
        /// </summary>
        public void MRegMsgServerRecvCallBack(MMsgServerRecv callBack)
        {
            _pMMsgServerRecv = callBack;
        }

        /// <summary>
        /// 消息服务收到一条消息时由原生消息服务调用，交给注册的接收回调
        /// </summary>
        public void MOnMsgServerRecvCallBack(string content)
        {
            MMsgServerRecv callBack = _pMMsgServerRecv;
            if (callBack != null)
                callBack(content);
        }

        /// <summary>
        /// 消息服务输出(UTF-8/本地编码的字节)
        /// </summary>
        public int MMsgServerOutput(byte[] data)
        {
            return s_pDataSrv->MsgServerSend(data);
        }

        /// <summary>
        /// 消息服务命令应答
        /// </summary>
        public int MMsgServerCmdResp(byte[] data)
        {
            return s_pDataSrv->MsgServerSend(data);
        }

        #endregion
    }
}
