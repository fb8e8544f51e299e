using System;
using System.Collections.Generic;

namespace MelraLia
{
    public unsafe partial class DataSerManage
    {
        /// <summary>
        /// 按索引(轴号、从站号、工具号...)分开保存的设置的名称
        /// </summary>
        internal static string Key(string name, params object[] parts)
        {
            return name + "[" + string.Join(",", parts) + "]";
        }

        /// <summary>
        /// 把写入的值存入控制器(数组先复制，调用者之后改动自己的数组不影响已写入的值)
        /// </summary>
        internal static int Store(string name, params object[] values)
        {
            var copy = new object[values.Length];
            for (int i = 0; i < values.Length; i++)
            {
                Array array = values[i] as Array;
                copy[i] = array != null ? array.Clone() : values[i];
            }
            return s_pDataSrv->WriteValues(name, copy);
        }

        /// <summary>
        /// 读回控制器中name的第index个值；控制器从未写入过时保持调用者的值不变
        /// </summary>
        internal static int Load<T>(string name, int index, ref T value)
        {
            T v;
            int nErr = s_pDataSrv->ReadValue(name, index, out v);
            if (nErr == 0 && s_pDataSrv->Has(name))
            {
                Array array = v as Array;
                value = array != null ? (T)array.Clone() : v;
            }
            return nErr;
        }

        /// <summary>IErroLoadXmlInfo 命令</summary>
        public bool IErroLoadXmlInfo(string strErrCodeFilePath)
        {
            int nErr = s_pDataSrv->Command("IErroLoadXmlInfo", strErrCodeFilePath);
            return nErr == 0;
        }

        /// <summary>BodyWildcardInformationObtainStart 命令</summary>
        public uint MBodyWildcardInformationObtainStart(string dirStr)
        {
            int nErr = s_pDataSrv->Command("BodyWildcardInformationObtainStart", dirStr);
            return (uint)nErr;
        }

        /// <summary>BodyWildcardInformationObtainStatus 命令</summary>
        public int MBodyWildcardInformationObtainStatus(ref string body)
        {
            int nErr = s_pDataSrv->Command("BodyWildcardInformationObtainStatus");
            return nErr;
        }

        /// <summary>读 CanOpenEmcyError (由对应的写入存入控制器)</summary>
        public int MCanOpenEmcyErrorRead(ref byte[] data)
        {
            int nErr = 0;
            if (nErr == 0) nErr = Load("CanOpenEmcyError", 0, ref data);
            return nErr;
        }

        /// <summary>写 CanOpenJsonFileChanged</summary>
        public int MCanOpenJsonFileChangedWrite(string content)
        {
            int nErr = Store("CanOpenJsonFileChanged", content);
            return nErr;
        }

        /// <summary>写 CanOpenJsonNMTCmd</summary>
        public int MCanOpenJsonNMTCmdWrite(string content)
        {
            int nErr = Store("CanOpenJsonNMTCmd", content);
            return nErr;
        }

        /// <summary>读 CanOpenMasterState (由对应的写入存入控制器)</summary>
        public int MCanOpenMasterStateRead(ref byte[] data)
        {
            int nErr = 0;
            if (nErr == 0) nErr = Load("CanOpenMasterState", 0, ref data);
            return nErr;
        }

        /// <summary>写 CanOpenMasterStop</summary>
        public int MCanOpenMasterStopWrite()
        {
            int nErr = Store("CanOpenMasterStop");
            return nErr;
        }

        /// <summary>读 CanOpenNodeMonitor (由对应的写入存入控制器)</summary>
        public int MCanOpenNodeMonitorRead(ref byte[] data)
        {
            int nErr = 0;
            if (nErr == 0) nErr = Load("CanOpenNodeMonitor", 0, ref data);
            return nErr;
        }

        /// <summary>读 CanOpenSDOCfgError (由对应的写入存入控制器)</summary>
        public int MCanOpenSDOCfgErrorRead(ref byte[] data)
        {
            int nErr = 0;
            if (nErr == 0) nErr = Load("CanOpenSDOCfgError", 0, ref data);
            return nErr;
        }

        /// <summary>读 CanOpenSDODebug (由对应的写入存入控制器)</summary>
        public int MCanOpenSDODebugRead(string content, ref byte[] data)
        {
            int nErr = 0;
            if (nErr == 0) nErr = Load(Key("CanOpenSDODebug", content), 0, ref data);
            return nErr;
        }

        /// <summary>写 CanOpenSDODebug</summary>
        public int MCanOpenSDODebugWrite(string content)
        {
            int nErr = Store(Key("CanOpenSDODebug", content));
            return nErr;
        }

        /// <summary>CheckSystemUpgradeStatus 命令</summary>
        public int MCheckSystemUpgradeStatus(ref M_SysMaintenanceInfo info)
        {
            int nErr = s_pDataSrv->Command("CheckSystemUpgradeStatus");
            return nErr;
        }

        /// <summary>写 DeviceNetJsonFileChanged</summary>
        public int MDeviceNetJsonFileChangedWrite(string content)
        {
            int nErr = Store("DeviceNetJsonFileChanged", content);
            return nErr;
        }

        /// <summary>读 DeviceNetMasterState (由对应的写入存入控制器)</summary>
        public int MDeviceNetMasterStateRead(ref byte[] data)
        {
            int nErr = 0;
            if (nErr == 0) nErr = Load("DeviceNetMasterState", 0, ref data);
            return nErr;
        }

        /// <summary>写 DeviceNetMasterStop</summary>
        public int MDeviceNetMasterStopWrite()
        {
            int nErr = Store("DeviceNetMasterStop");
            return nErr;
        }

        /// <summary>读 DeviceNetNodeMonitor (由对应的写入存入控制器)</summary>
        public int MDeviceNetNodeMonitorRead(ref byte[] data)
        {
            int nErr = 0;
            if (nErr == 0) nErr = Load("DeviceNetNodeMonitor", 0, ref data);
            return nErr;
        }

        /// <summary>读 DeviceNetScan (由对应的写入存入控制器)</summary>
        public int MDeviceNetScanRead(ref byte[] data)
        {
            int nErr = 0;
            if (nErr == 0) nErr = Load("DeviceNetScan", 0, ref data);
            return nErr;
        }

        /// <summary>AOActiveStat 命令</summary>
        public int MGetAOActiveStat(int aoNum)
        {
            int nErr = s_pDataSrv->Command("AOActiveStat", aoNum);
            return nErr;
        }

        /// <summary>读 AOStates (由对应的写入存入控制器)</summary>
        public int MGetAOStates(ref int[] aoStates)
        {
            int nErr = 0;
            if (nErr == 0) nErr = Load("AOStates", 0, ref aoStates);
            return nErr;
        }

        /// <summary>读 CommVersion (由对应的写入存入控制器)</summary>
        public int MGetCommVersion(ref byte commVersion, ref byte commSeries)
        {
            int nErr = 0;
            if (nErr == 0) nErr = Load("CommVersion", 0, ref commVersion);
            if (nErr == 0) nErr = Load("CommVersion", 1, ref commSeries);
            return nErr;
        }

        /// <summary>读 CouplingPara (由对应的写入存入控制器)</summary>
        public int MGetCouplingParameters(ref double[] dRobotParamConvert)
        {
            int nErr = 0;
            if (nErr == 0) nErr = Load("CouplingPara", 0, ref dRobotParamConvert);
            return nErr;
        }

        /// <summary>读 CurFieldBusType (由对应的写入存入控制器)</summary>
        public int MGetCurFieldBusType(ref int fieldBusType)
        {
            int nErr = 0;
            if (nErr == 0) nErr = Load("CurFieldBusType", 0, ref fieldBusType);
            // The slave bus switched on (one at a time) is the current one: Modbus 1, EtherNet/IP 2, EtherCAT 3, MC 5, PROFINET 6.
            M_MODBUS_CONNECT_STS modbus = new M_MODBUS_CONNECT_STS();
            M_ETHERNET_IP_STS eip = new M_ETHERNET_IP_STS();
            M_ETHCAT_STS ecat = new M_ETHCAT_STS();
            M_MC_ACTIVE_PARA mc = null;
            M_PN_ACTIVE_CFG pn = null;
            if (nErr == 0 && MReadModbusConnStatus(ref modbus) == 0 && MReadEthernetIpConnStatus(ref eip) == 0 && MReadEtherCATConnStatus(ref ecat) == 0
                && Load("McActivePara", 0, ref mc) == 0 && Load("ProfinetConfig", 0, ref pn) == 0)
                fieldBusType = modbus.stModbusTcpPara.sts == 1 || modbus.stModbusRtuPara.sts == 1 ? 1 : eip.activeSts == 1 ? 2 : ecat.activeSts == 1 ? 3
                    : mc != null && mc.activeCmd == 1 ? 5 : pn != null && pn.ActiveCmd == 1 ? 6 : fieldBusType;
            return nErr;
        }

        /// <summary>读 CurIOMapCount: 控制器所存I/O映射(IoFuncMappingConfig)的功能数, 未写入过时为0</summary>
        public int MGetCurIOMapCount(ref int busIoMapCount)
        {
            var map = new M_BUS_IO_FUNC_MAP_INFO(0);
            int nErr = Load("IoFuncMappingConfig", 0, ref map);
            if (nErr == 0) busIoMapCount = (int)map.FuncNum;
            return nErr;
        }

        /// <summary>读 DOStates (由对应的写入存入控制器)</summary>
        public int MGetDOStates(ref int[] doStates)
        {
            int nErr = 0;
            if (nErr == 0) nErr = Load("DOStates", 0, ref doStates);
            return nErr;
        }

        /// <summary>读 ECATSlaveExistOrNot (由对应的写入存入控制器)</summary>
        public int MGetECATSlaveExistOrNot(ref byte sbExistOrNot)
        {
            int nErr = 0;
            if (nErr == 0) nErr = Load("ECATSlaveExistOrNot", 0, ref sbExistOrNot);
            return nErr;
        }

        /// <summary>读 EtherCATSlaveStatus (由对应的写入存入控制器)</summary>
        public int MGetEtherCATSlaveStatus(ref byte sbStatus)
        {
            int nErr = 0;
            if (nErr == 0) nErr = Load("EtherCATSlaveStatus", 0, ref sbStatus);
            return nErr;
        }

        /// <summary>读 RobotParam (由对应的写入存入控制器)</summary>
        public int MGetRobotParam(ref M_AXIS_DBPARAM robotParam)
        {
            int nErr = 0;
            if (nErr == 0) nErr = Load("RobotParam", 0, ref robotParam);
            return nErr;
        }

        /// <summary>读 RobotRotParam (由对应的写入存入控制器)</summary>
        public int MGetRobotRotParam(ref double[] robotRotParam)
        {
            int nErr = 0;
            if (nErr == 0) nErr = Load("RobotRotParam", 0, ref robotRotParam);
            return nErr;
        }

        /// <summary>读 ServoAxisType (由对应的写入存入控制器)</summary>
        public int MGetServoAxisType(ref sbyte[] servoType)
        {
            int nErr = 0;
            if (nErr == 0) nErr = Load("ServoAxisType", 0, ref servoType);
            return nErr;
        }

        /// <summary>读 ServoStateAll (由对应的写入存入控制器)</summary>
        public int MGetServoStateAll(ref M_SERVOSTATE stMServoState)
        {
            int nErr = 0;
            if (nErr == 0) nErr = Load("ServoStateAll", 0, ref stMServoState);
            return nErr;
        }

        /// <summary>读 SpeedDownRatio (由对应的写入存入控制器)</summary>
        public int MGetSpeedDownRatio(ref M_AXIS_DBPARAM stReductionRatio)
        {
            int nErr = 0;
            if (nErr == 0) nErr = Load("SpeedDownRatio", 0, ref stReductionRatio);
            return nErr;
        }

        /// <summary>读 ToolParameters (由对应的写入存入控制器)</summary>
        public int MGetToolParameters(int objExtParameters, ref M_AXIS_DBPARAM localPara)
        {
            int nErr = 0;
            if (nErr == 0) nErr = Load(Key("ToolParameters", objExtParameters), 0, ref localPara);
            return nErr;
        }

        /// <summary>读 TorqueProtectionAdimit (由对应的写入存入控制器)</summary>
        public int MGetTorqueProtectionAdimit(ref bool isEnableSetting)
        {
            int nErr = 0;
            if (nErr == 0) nErr = Load("TorqueProtectionAdimit", 0, ref isEnableSetting);
            return nErr;
        }

        /// <summary>读 UserParameters (由对应的写入存入控制器)</summary>
        public int MGetUserParameters(int objExtParameters, ref M_AXIS_DBPARAM localPara)
        {
            int nErr = 0;
            if (nErr == 0) nErr = Load(Key("UserParameters", objExtParameters), 0, ref localPara);
            return nErr;
        }

        /// <summary>读 ADocuFlag (由对应的写入存入控制器)</summary>
        public int MGet_ADocuFlag(ref uint flag)
        {
            int nErr = 0;
            if (nErr == 0) nErr = Load("ADocuFlag", 0, ref flag);
            return nErr;
        }

        /// <summary>读 SampleConfig (由对应的写入存入控制器)</summary>
        public int MGet_SampleConfig(ref MSampleConfig sampleConfig)
        {
            int nErr = 0;
            if (nErr == 0) nErr = Load("SampleConfig", 0, ref sampleConfig);
            return nErr;
        }

        /// <summary>读 userDefinedAlarmConfig (由对应的写入存入控制器)</summary>
        public int MGetuserDefinedAlarmConfig(ref M_UserDefinedAlarmConfig cfg)
        {
            int nErr = 0;
            if (nErr == 0) nErr = Load("userDefinedAlarmConfig", 0, ref cfg);
            return nErr;
        }

        /// <summary>写 NetworkFieldBusDownload</summary>
        public int MNetworkFieldBusDownloadWrite(string content)
        {
            int nErr = Store("NetworkFieldBusDownload", content);
            return nErr;
        }

        /// <summary>写 NetworkFieldBusImport</summary>
        public int MNetworkFieldBusImportWrite()
        {
            int nErr = Store("NetworkFieldBusImport");
            return nErr;
        }

        /// <summary>读 NetworkFieldBusUpload (由对应的写入存入控制器)</summary>
        public int MNetworkFieldBusUploadRead(ref byte[] data)
        {
            int nErr = 0;
            if (nErr == 0) nErr = Load("NetworkFieldBusUpload", 0, ref data);
            return nErr;
        }

        /// <summary>ReConectReadSysData 命令</summary>
        public bool MReConectReadSysData()
        {
            int nErr = s_pDataSrv->Command("ReConectReadSysData");
            return nErr == 0;
        }

        /// <summary>读一页(8路)AD输入状态，从value开始(同DA的读法)</summary>
        public int MReadADPageValue(int value, ref M_DA_STATE[] aiStatus)
        {
            return ReadAnalogPage("ADState/", value, ref aiStatus);
        }

        /// <summary>读 AbsZero (由对应的写入存入控制器)</summary>
        public int MReadAbsZero(ref M_AXIS_DBPARAM axisZeroPointValue)
        {
            int nErr = 0;
            if (nErr == 0) nErr = Load("AbsZero", 0, ref axisZeroPointValue);
            return nErr;
        }

        /// <summary>读 AccPercent (由对应的写入存入控制器)</summary>
        public int MReadAccPercent(ref int iRunAccPercent)
        {
            int nErr = 0;
            if (nErr == 0) nErr = Load("AccPercent", 0, ref iRunAccPercent);
            return nErr;
        }

        /// <summary>读 ActCurrent (由对应的写入存入控制器)</summary>
        public int MReadActCurrent(ref double[] actualCurrentRate)
        {
            int nErr = 0;
            if (nErr == 0) nErr = Load("ActCurrent", 0, ref actualCurrentRate);
            return nErr;
        }

        /// <summary>读 ActLoadrate (由对应的写入存入控制器)</summary>
        public int MReadActLoadrate(ref double[] actualAvrLoadRate)
        {
            int nErr = 0;
            if (nErr == 0) nErr = Load("ActLoadrate", 0, ref actualAvrLoadRate);
            return nErr;
        }

        /// <summary>读 ActiveInterference (由对应的写入存入控制器)</summary>
        public int MReadActiveInterference(ref short i16InterferenceRegFlag)
        {
            int nErr = 0;
            if (nErr == 0) nErr = Load("ActiveInterference", 0, ref i16InterferenceRegFlag);
            return nErr;
        }

        /// <summary>读 ActiveProjectDir (由对应的写入存入控制器)</summary>
        public int MReadActiveProjectDir(ref string activeProjectName)
        {
            int nErr = 0;
            if (nErr == 0) nErr = Load("ActiveProjectDir", 0, ref activeProjectName);
            return nErr;
        }

        /// <summary>读 AllIRIoType: 写入的从站总数(IRSubStationNumb), 及各从站最后写入的模块数与各模块类型(IRIoParam)</summary>
        public int MReadAllIRIoType(ref M_IR_DEV_CFG slaveTypeInfo)
        {
            short slaveNumb = 0;
            int nErr = MReadIRSubStationNumb(ref slaveNumb);
            if (nErr == 0) slaveTypeInfo.uSlaveNumb = (byte)slaveNumb;
            for (int i = 0; nErr == 0 && i < slaveNumb && i < slaveTypeInfo.IRIoArr.Length; i++)
            {
                var slave = new M_SLAVE_IO_CFG();
                int modNumb = 0;
                nErr = Load(Key("IRIoModNumb", i), 0, ref modNumb);
                slave.uIoModNumb = (byte)modNumb;
                for (int k = 0; nErr == 0 && k < modNumb && k < slave.eIoTypeArr.Length; k++)
                {
                    var mod = new M_IR_MOD_PARAM();
                    nErr = MReadIRIoParam(i, modNumb, k, ref mod);
                    slave.eIoTypeArr[k] = mod.eType;
                }
                slaveTypeInfo.IRIoArr[i] = slave;
            }
            return nErr;
        }

        /// <summary>读 AllMcConnectSts: 每个连接(下标 = ConnectIndex)为其最后写入的 SingleMcConnectSts, 未写入的保持调用者的值</summary>
        public int MReadAllMcConnectSts(ref M_MC_CONNECT_PARA[] mcConnPara)
        {
            int nErr = 0;
            for (int i = 0; nErr == 0 && i < mcConnPara.Length; i++)
                nErr = Load(Key("SingleMcConnectSts", i), 0, ref mcConnPara[i]);
            return nErr;
        }

        /// <summary>读 AmbientTemperature (由对应的写入存入控制器)</summary>
        public int MReadAmbientTemperature(ref UInt16 temperatureCalibFlag, ref double ambientTemperature, ref Int16[] temperatureCalibData)
        {
            int nErr = 0;
            if (nErr == 0) nErr = Load("AmbientTemperature", 0, ref temperatureCalibFlag);
            if (nErr == 0) nErr = Load("AmbientTemperature", 1, ref ambientTemperature);
            if (nErr == 0) nErr = Load("AmbientTemperature", 2, ref temperatureCalibData);
            return nErr;
        }

        /// <summary>读 AvrLoadLimit (由对应的写入存入控制器)</summary>
        public int MReadAvrLoadLimit(ref ushort axisAverageLoadLimitSwitch, ref int[] axisAverageLoadLimits)
        {
            int nErr = 0;
            if (nErr == 0) nErr = Load("AvrLoadLimit", 0, ref axisAverageLoadLimitSwitch);
            if (nErr == 0) nErr = Load("AvrLoadLimit", 1, ref axisAverageLoadLimits);
            return nErr;
        }

        /// <summary>读 AxisMaxAcc (由对应的写入存入控制器)</summary>
        public int MReadAxisMaxAcc(ref M_AXIS_DBPARAM stMaxRunJointAcc)
        {
            int nErr = 0;
            if (nErr == 0) nErr = Load("AxisMaxAcc", 0, ref stMaxRunJointAcc);
            return nErr;
        }

        /// <summary>读 AxisMaxDec (由对应的写入存入控制器)</summary>
        public int MReadAxisMaxDec(ref M_AXIS_DBPARAM stMaxRunJointDec)
        {
            int nErr = 0;
            if (nErr == 0) nErr = Load("AxisMaxDec", 0, ref stMaxRunJointDec);
            return nErr;
        }

        /// <summary>读 AxisMaxSpeed (由对应的写入存入控制器)</summary>
        public int MReadAxisMaxSpeed(ref M_AXIS_DBPARAM stMaxRunJointSpeed)
        {
            int nErr = 0;
            if (nErr == 0) nErr = Load("AxisMaxSpeed", 0, ref stMaxRunJointSpeed);
            return nErr;
        }

        /// <summary>读 AxisNumNoDifference (由对应的写入存入控制器)</summary>
        public int MReadAxisNumNoDifference(ref ushort axisNumNoDifference)
        {
            int nErr = 0;
            if (nErr == 0) nErr = Load("AxisNumNoDifference", 0, ref axisNumNoDifference);
            return nErr;
        }

        /// <summary>读 BeltPara (由对应的写入存入控制器)</summary>
        public int MReadBeltPara(ushort param, ushort param2, ref long pluse, ref short plusemm)
        {
            int nErr = 0;
            if (nErr == 0) nErr = Load(Key("BeltPara", param, param2), 0, ref pluse);
            if (nErr == 0) nErr = Load(Key("BeltPara", param, param2), 1, ref plusemm);
            return nErr;
        }

        /// <summary>读 BreakpointFlag (由对应的写入存入控制器)</summary>
        public int MReadBreakpointFlag(ref ushort[] bpSts)
        {
            int nErr = 0;
            if (nErr == 0) nErr = Load("BreakpointFlag", 0, ref bpSts);
            return nErr;
        }

        /// <summary>读 CirInterpMode (由对应的写入存入控制器)</summary>
        public int MReadCirInterpMode(ref int i32CircularInterpositionMode)
        {
            int nErr = 0;
            if (nErr == 0) nErr = Load("CirInterpMode", 0, ref i32CircularInterpositionMode);
            return nErr;
        }

        /// <summary>读 CnvorCaliResult (由对应的写入存入控制器)</summary>
        public int MReadCnvorCaliResult(M_CNVOR_CALI_POINT caliPoint, ref M_CNVOR_CALI_RESULT caliResult)
        {
            int nErr = 0;
            if (nErr == 0) nErr = Load(Key("CnvorCaliResult", caliPoint), 0, ref caliResult);
            return nErr;
        }

        /// <summary>读 CnvorMonitorPara (由对应的写入存入控制器)</summary>
        public int MReadCnvorMonitorPara(ushort index, ref M_CNVOR_MONITOR_PARA monitorPara)
        {
            int nErr = 0;
            if (nErr == 0) nErr = Load(Key("CnvorMonitorPara", index), 0, ref monitorPara);
            return nErr;
        }

        /// <summary>读 CnvorPara (由对应的写入存入控制器)</summary>
        public int MReadCnvorPara(ref M_CNVOR_PARA para, ushort paraIndex)
        {
            int nErr = 0;
            if (nErr == 0) nErr = Load(Key("CnvorPara", paraIndex), 0, ref para);
            return nErr;
        }

        /// <summary>读 CnvorVisionTestData (由对应的写入存入控制器)</summary>
        public int MReadCnvorVisionTestData(ref M_VisionConnectCfg testData)
        {
            int nErr = 0;
            if (nErr == 0) nErr = Load("CnvorVisionTestData", 0, ref testData);
            return nErr;
        }

        /// <summary>读 ColDetectLevelPara (由对应的写入存入控制器)</summary>
        public int MReadColDetectLevelPara(ref ushort detecLevel)
        {
            int nErr = 0;
            if (nErr == 0) nErr = Load("ColDetectLevelPara", 0, ref detecLevel);
            return nErr;
        }

        /// <summary>读 ColDetectPara_PlayBack (由对应的写入存入控制器)</summary>
        public int MReadColDetectPara_PlayBack(ref M_COLDETECTPARA colDetectParaReappear)
        {
            int nErr = 0;
            if (nErr == 0) nErr = Load("ColDetectPara_PlayBack", 0, ref colDetectParaReappear);
            return nErr;
        }

        /// <summary>读 ColDetectPara_Teach (由对应的写入存入控制器)</summary>
        public int MReadColDetectPara_Teach(ref M_COLDETECTPARA colDetectParaTeach)
        {
            int nErr = 0;
            if (nErr == 0) nErr = Load("ColDetectPara_Teach", 0, ref colDetectParaTeach);
            return nErr;
        }

        /// <summary>读 ComSwitch (由对应的写入存入控制器)</summary>
        public int MReadComSwitch(ref Int32 i32SerialPortStatus)
        {
            int nErr = 0;
            if (nErr == 0) nErr = Load("ComSwitch", 0, ref i32SerialPortStatus);
            return nErr;
        }

        /// <summary>读控制器的通讯连接(本地类型、状态、本地IP与端口、远端IP与端口各一行)及服务器状态</summary>
        public int MReadCommonNetStatusInfo(ref M_CommonNetStatus[] ethCommInfo, ref ushort serverStatus)
        {
            object[][] rows;
            int nErr = s_pDataSrv->ReadValue("CommonNetStatusInfo", 0, out rows);
            if (nErr == 0) nErr = s_pDataSrv->ReadValue("CommonNetStatusInfo", 1, out serverStatus);
            if (nErr != 0 || rows == null)
                return nErr;
            ethCommInfo = new M_CommonNetStatus[rows.Length];
            for (int i = 0; i < rows.Length; i++)
            {
                var info = new M_CommonNetStatus { nLocalNetType = (int)rows[i][0], nNetStatus = (int)rows[i][1] };
                info.stLocalAddrInfo.sIP = IpBytes((string)rows[i][2]);
                info.stLocalAddrInfo.nPort = (int)rows[i][3];
                info.stPeerAddrInfo.sIP = IpBytes((string)rows[i][4]);
                info.stPeerAddrInfo.nPort = (int)rows[i][5];
                ethCommInfo[i] = info;
            }
            return 0;
        }

        /// <summary>IP地址文本 → 16字节的以0结尾的字符数组</summary>
        private static sbyte[] IpBytes(string ip)
        {
            var bytes = new sbyte[16];
            for (int i = 0; i < ip.Length && i < bytes.Length - 1; i++)
                bytes[i] = (sbyte)ip[i];
            return bytes;
        }

        /// <summary>以0结尾的字符数组 → IP地址文本</summary>
        private static string IpText(sbyte[] ip)
        {
            var text = new System.Text.StringBuilder();
            for (int i = 0; ip != null && i < ip.Length && ip[i] != 0; i++)
                text.Append((char)ip[i]);
            return text.ToString();
        }

        /// <summary>读 ConnectType (由对应的写入存入控制器)</summary>
        public int MReadConnectType(ref byte connectType)
        {
            int nErr = 0;
            if (nErr == 0) nErr = Load("ConnectType", 0, ref connectType);
            return nErr;
        }

        /// <summary>读 CoorMaxAcc (由对应的写入存入控制器)</summary>
        public int MReadCoorMaxAcc(ref double dMaxRunPosAcc)
        {
            int nErr = 0;
            if (nErr == 0) nErr = Load("CoorMaxAcc", 0, ref dMaxRunPosAcc);
            return nErr;
        }

        /// <summary>读 CoorMaxDec (由对应的写入存入控制器)</summary>
        public int MReadCoorMaxDec(ref double dMaxRunPosDec)
        {
            int nErr = 0;
            if (nErr == 0) nErr = Load("CoorMaxDec", 0, ref dMaxRunPosDec);
            return nErr;
        }

        /// <summary>读 CoorMaxSpeed (由对应的写入存入控制器)</summary>
        public int MReadCoorMaxSpeed(ref double dMaxRunPosSpeed)
        {
            int nErr = 0;
            if (nErr == 0) nErr = Load("CoorMaxSpeed", 0, ref dMaxRunPosSpeed);
            return nErr;
        }

        /// <summary>读 CouplingPara (由对应的写入存入控制器)</summary>
        public int MReadCouplingPara(ref double[] dRobotParamConvert)
        {
            int nErr = 0;
            if (nErr == 0) nErr = Load("CouplingPara", 0, ref dRobotParamConvert);
            return nErr;
        }

        /// <summary>读 CurMotorPos (由对应的写入存入控制器)</summary>
        public int MReadCurMotorPos(ref M_AXIS_DBPARAM curAxisMotorPos)
        {
            int nErr = 0;
            if (nErr == 0) nErr = Load("CurMotorPos", 0, ref curAxisMotorPos);
            return nErr;
        }

        /// <summary>读 CurPosW (由对应的写入存入控制器)</summary>
        public int MReadCurPosW(ref M_AXIS_DBPARAM pos)
        {
            int nErr = 0;
            if (nErr == 0) nErr = Load("CurPosW", 0, ref pos);
            return nErr;
        }

        /// <summary>读 DIOComments (由对应的写入存入控制器)</summary>
        public uint MReadDIOComments(ref M_DIOCOMMENTS stDioComments)
        {
            int nErr = 0;
            if (nErr == 0) nErr = Load("DIOComments", 0, ref stDioComments);
            return (uint)nErr;
        }

        /// <summary>读 DSPMotionState (由对应的写入存入控制器)</summary>
        public int MReadDSPMotionState(ref short sIsInMotion)
        {
            int nErr = 0;
            if (nErr == 0) nErr = Load("DSPMotionState", 0, ref sIsInMotion);
            return nErr;
        }

        /// <summary>读 DebugStatus (由对应的写入存入控制器)</summary>
        public int MReadDebugStatus(ref ushort debugStatus)
        {
            int nErr = 0;
            if (nErr == 0) nErr = Load("DebugStatus", 0, ref debugStatus);
            return nErr;
        }

        /// <summary>读 DevSysTime (由对应的写入存入控制器)</summary>
        public int MReadDevSysTime(ref M_SYSTEMTIME systemTime)
        {
            int nErr = 0;
            if (nErr == 0) nErr = Load("DevSysTime", 0, ref systemTime);
            return nErr;
        }

        /// <summary>读 DynBrakeSwitch (由对应的写入存入控制器)</summary>
        public int MReadDynBrakeSwitch(ref ushort dynBrake)
        {
            int nErr = 0;
            if (nErr == 0) nErr = Load("DynBrakeSwitch", 0, ref dynBrake);
            return nErr;
        }

        /// <summary>读 DynamicTask (由对应的写入存入控制器)</summary>
        public int MReadDynamicTask(ref Byte btDyReg)
        {
            int nErr = 0;
            if (nErr == 0) nErr = Load("DynamicTask", 0, ref btDyReg);
            return nErr;
        }

        /// <summary>读 EmgStopMode (由对应的写入存入控制器)</summary>
        public int MReadEmgStopMode(ref ushort emgStopType, ref ushort emgStopType2)
        {
            int nErr = 0;
            if (nErr == 0) nErr = Load("EmgStopMode", 0, ref emgStopType);
            if (nErr == 0) nErr = Load("EmgStopMode", 1, ref emgStopType2);
            return nErr;
        }

        /// <summary>读 EmgTrigMethod (由对应的写入存入控制器)</summary>
        public int MReadEmgTrigMethod(ref ushort emgTrigType)
        {
            int nErr = 0;
            if (nErr == 0) nErr = Load("EmgTrigMethod", 0, ref emgTrigType);
            return nErr;
        }

        /// <summary>读 EncodeMultiCircle (由对应的写入存入控制器)</summary>
        public int MReadEncodeMultiCircle(Int16 axis, ref Int32 circleValue)
        {
            int nErr = 0;
            if (nErr == 0) nErr = Load(Key("EncodeMultiCircle", axis), 0, ref circleValue);
            return nErr;
        }

        /// <summary>读 ErrBand (由对应的写入存入控制器)</summary>
        public int MReadErrBand(ref M_AXIS_DBPARAM stAxisBandErrors)
        {
            int nErr = 0;
            if (nErr == 0) nErr = Load("ErrBand", 0, ref stAxisBandErrors);
            return nErr;
        }

        /// <summary>读 ErrBandTime (由对应的写入存入控制器)</summary>
        public int MReadErrBandTime(ref M_AXIS_DBPARAM stAxisBandErrorsTime)
        {
            int nErr = 0;
            if (nErr == 0) nErr = Load("ErrBandTime", 0, ref stAxisBandErrorsTime);
            return nErr;
        }

        /// <summary>读 ErrPos (由对应的写入存入控制器)</summary>
        public int MReadErrPos(ref M_AXIS_DBPARAM stAxisFollowingErrors)
        {
            int nErr = 0;
            if (nErr == 0) nErr = Load("ErrPos", 0, ref stAxisFollowingErrors);
            return nErr;
        }

        /// <summary>ErrorRecordFile 命令</summary>
        public int MReadErrorRecordFile(string errorRecordFile)
        {
            int nErr = s_pDataSrv->Command("ErrorRecordFile", errorRecordFile);
            return nErr;
        }

        /// <summary>读 EthConfig (由对应的写入存入控制器)</summary>
        public int MReadEthConfig(ref M_ControllerEthCfg stRcEthConfig)
        {
            int nErr = 0;
            if (nErr == 0) nErr = Load("EthConfig", 0, ref stRcEthConfig);
            return nErr;
        }

        /// <summary>读 EtherCATConnStatus (由对应的写入存入控制器)</summary>
        public int MReadEtherCATConnStatus(ref M_ETHCAT_STS ecatConnPara)
        {
            int nErr = 0;
            if (nErr == 0) nErr = Load("EtherCATConnStatus", 0, ref ecatConnPara);
            // The slave settings written last (MWriteEtherCATSlaveConfig) are the ones the controller reports.
            M_ETHCAT_PARA config = null;
            if (nErr == 0 && Load("EtherCATSlaveConfig", 0, ref config) == 0 && config != null)
            {
                ecatConnPara.activeSts = (byte)(config.ActiveCmd == 1 ? 1 : 0);
                ecatConnPara.SiteAlias = config.SiteAlias;
                ecatConnPara.MaxFramLossTimes = config.MaxFramLossTimes;
            }
            return nErr;
        }

        /// <summary>读 EtherCATProperties (由对应的写入存入控制器)</summary>
        public int MReadEtherCATProperties(ref M_ETHCAT_PROP propertieMsg)
        {
            int nErr = 0;
            if (nErr == 0) nErr = Load("EtherCATProperties", 0, ref propertieMsg);
            // The enhancement switches written last (MWriteEtherCATEnhan) are the ones the controller reports.
            if (nErr == 0) nErr = Load("EtherCATEnhan", 0, ref propertieMsg.u16ARMSetLinkEnhanSwitch);
            if (nErr == 0) nErr = Load("EtherCATEnhan", 1, ref propertieMsg.u16EtherCATXMLReset);
            return nErr;
        }

        /// <summary>读 EtherCATPropertiesShowStrategy (由对应的写入存入控制器)</summary>
        public int MReadEtherCATPropertiesShowStrategy(ref int eCATNewSwStrategy)
        {
            int nErr = 0;
            if (nErr == 0) nErr = Load("EtherCATPropertiesShowStrategy", 0, ref eCATNewSwStrategy);
            return nErr;
        }

        /// <summary>读 EthernetIpConnStatus (由对应的写入存入控制器)</summary>
        public int MReadEthernetIpConnStatus(ref M_ETHERNET_IP_STS eipConnPara)
        {
            int nErr = 0;
            if (nErr == 0) nErr = Load("EthernetIpConnStatus", 0, ref eipConnPara);
            // The activation written last (MWriteEthernetIpConfig) is the one the controller reports.
            M_ETHERNET_IP_PARA config = null;
            if (nErr == 0 && Load("EthernetIpConfig", 0, ref config) == 0 && config != null)
                eipConnPara.activeSts = (byte)(config.ActiveCmd == 1 ? 1 : 0);
            return nErr;
        }

        /// <summary>读 EyeToHandPoint (由对应的写入存入控制器)</summary>
        public int MReadEyeToHandPoint(ushort visionId, double[] point, ref double[] eyeToHandPoint)
        {
            int nErr = 0;
            if (nErr == 0) nErr = Load(Key("EyeToHandPoint", visionId, point), 0, ref eyeToHandPoint);
            return nErr;
        }

        /// <summary>读 FactoryHomingRecord (由对应的写入存入控制器)</summary>
        public int MReadFactoryHomingRecord(ref Int32[] temp)
        {
            int nErr = 0;
            if (nErr == 0) nErr = Load("FactoryHomingRecord", 0, ref temp);
            return nErr;
        }

        /// <summary>读 FileListInTask (由对应的写入存入控制器)</summary>
        public int MReadFileListInTask(int taskId, ref string taskFileList)
        {
            int nErr = 0;
            if (nErr == 0) nErr = Load(Key("FileListInTask", taskId), 0, ref taskFileList);
            return nErr;
        }

        /// <summary>读 FlyShotIO (由对应的写入存入控制器)</summary>
        public int MReadFlyShotIO(ref ushort flyShortIo)
        {
            int nErr = 0;
            if (nErr == 0) nErr = Load("FlyShotIO", 0, ref flyShortIo);
            return nErr;
        }

        /// <summary>读 ForceIoData (由对应的写入存入控制器)</summary>
        public int MReadForceIoData(ref ulong uEnableBits, ref ulong uHighBits, ref ulong uOutEnableBits, ref ulong uOutHighBits)
        {
            int nErr = 0;
            if (nErr == 0) nErr = Load("ForceIoData", 0, ref uEnableBits);
            if (nErr == 0) nErr = Load("ForceIoData", 1, ref uHighBits);
            if (nErr == 0) nErr = Load("ForceIoData", 2, ref uOutEnableBits);
            if (nErr == 0) nErr = Load("ForceIoData", 3, ref uOutHighBits);
            return nErr;
        }

        /// <summary>读 GravityCompenPara (由对应的写入存入控制器)</summary>
        public int MReadGravityCompenPara(ref double[] graviPara)
        {
            int nErr = 0;
            if (nErr == 0) nErr = Load("GravityCompenPara", 0, ref graviPara);
            return nErr;
        }

        /// <summary>读 GryoErrSenMode (由对应的写入存入控制器)</summary>
        public int MReadGryoErrSenMode(ref ushort gryoErrSenMode)
        {
            int nErr = 0;
            if (nErr == 0) nErr = Load("GryoErrSenMode", 0, ref gryoErrSenMode);
            return nErr;
        }

        /// <summary>读 GuiseMaxDec (由对应的写入存入控制器)</summary>
        public int MReadGuiseMaxDec(ref double dMaxRunAngleDec)
        {
            int nErr = 0;
            if (nErr == 0) nErr = Load("GuiseMaxDec", 0, ref dMaxRunAngleDec);
            return nErr;
        }

        /// <summary>读 HisMaxCurrent (由对应的写入存入控制器)</summary>
        public int MReadHisMaxCurrent(ref double[] hisMaxCurrentRate)
        {
            int nErr = 0;
            if (nErr == 0) nErr = Load("HisMaxCurrent", 0, ref hisMaxCurrentRate);
            return nErr;
        }

        /// <summary>读 HomeOffset (由对应的写入存入控制器)</summary>
        public int MReadHomeOffset(ref Int32[] temp)
        {
            int nErr = 0;
            if (nErr == 0) nErr = Load("HomeOffset", 0, ref temp);
            return nErr;
        }

        /// <summary>读 HomingSts (由对应的写入存入控制器)</summary>
        public int MReadHomingSts(ref M_ST_HOMING_RES stRes)
        {
            int nErr = 0;
            if (nErr == 0) nErr = Load("HomingSts", 0, ref stRes);
            return nErr;
        }

        /// <summary>读 IOInputMapInfo (由对应的写入存入控制器)</summary>
        public int MReadIOInputMapInfo(ref M_IOMapInfo stRemotIoConfigInput)
        {
            int nErr = 0;
            if (nErr == 0) nErr = Load("IOInputMapInfo", 0, ref stRemotIoConfigInput);
            return nErr;
        }

        /// <summary>读 IOOutputMapInfo (由对应的写入存入控制器)</summary>
        public int MReadIOOutputMapInfo(ref M_IOMapInfo stRemotIoConfigOutput)
        {
            int nErr = 0;
            if (nErr == 0) nErr = Load("IOOutputMapInfo", 0, ref stRemotIoConfigOutput);
            return nErr;
        }

        /// <summary>读 IOPrgMapInfo (由对应的写入存入控制器)</summary>
        public int MReadIOPrgMapInfo(ref M_IOMapInfo p, ushort i)
        {
            int nErr = 0;
            if (nErr == 0) nErr = Load(Key("IOPrgMapInfo", i), 0, ref p);
            return nErr;
        }

        /// <summary>读 IRIoParam (由对应的写入存入控制器)</summary>
        public int MReadIRIoParam(int slaveId, int modNumb, int modId, ref M_IR_MOD_PARAM modParam)
        {
            int nErr = 0;
            M_IR_MOD_PARAM kept = null;
            if (nErr == 0) nErr = Load(Key("IRIoParam", slaveId, modNumb, modId), 0, ref kept);
            // The controller's record is copied out, as the native record is: the caller's changes stay the caller's.
            if (kept != null) modParam = CopyOf(kept);
            return nErr;
        }

        /// <summary>读 IRRtuSlaveNum (由对应的写入存入控制器)</summary>
        public int MReadIRRtuSlaveNum(ref M_IR_RTU_SLAVE_NUM rtuInfo)
        {
            int nErr = 0;
            if (nErr == 0) nErr = Load("IRRtuSlaveNum", 0, ref rtuInfo);
            return nErr;
        }

        /// <summary>读 IRSubStationNumb (由对应的写入存入控制器)</summary>
        public int MReadIRSubStationNumb(ref short slaveSunInAllRtu)
        {
            int nErr = 0;
            if (nErr == 0) nErr = Load("IRSubStationNumb", 0, ref slaveSunInAllRtu);
            return nErr;
        }

        /// <summary>读 InitState (由对应的写入存入控制器)</summary>
        public int MReadInitState(ref int state)
        {
            int nErr = 0;
            if (nErr == 0) nErr = Load("InitState", 0, ref state);
            return nErr;
        }

        /// <summary>读 InterferenceRange (由对应的写入存入控制器)</summary>
        public int MReadInterferenceRange(ref M_INTERFERENCEREGION stInterferenceRegion)
        {
            int nErr = 0;
            if (nErr == 0) nErr = Load("InterferenceRange", 0, ref stInterferenceRegion);
            return nErr;
        }

        /// <summary>读 IoFuncMappingConfig (由对应的写入存入控制器)</summary>
        public int MReadIoFuncMappingConfig(ref M_BUS_IO_FUNC_MAP_INFO busIoFuncMappingCfg)
        {
            int nErr = 0;
            if (nErr == 0) nErr = Load("IoFuncMappingConfig", 0, ref busIoFuncMappingCfg);
            return nErr;
        }

        /// <summary>读 LearnDataLoad (由对应的写入存入控制器)</summary>
        public int MReadLearnDataLoad(ref short value)
        {
            int nErr = 0;
            if (nErr == 0) nErr = Load("LearnDataLoad", 0, ref value);
            return nErr;
        }

        /// <summary>读 LearnDataVersionInRc (由对应的写入存入控制器)</summary>
        public int MReadLearnDataVersionInRc(ref string lerVersion)
        {
            int nErr = 0;
            if (nErr == 0) nErr = Load("LearnDataVersionInRc", 0, ref lerVersion);
            return nErr;
        }

        /// <summary>读 MainProName (由对应的写入存入控制器)</summary>
        public int MReadMainProName(ref int iRunState, ref string curMainProName)
        {
            int nErr = 0;
            if (nErr == 0) nErr = Load("MainProName", 0, ref iRunState);
            if (nErr == 0) nErr = Load("MainProName", 1, ref curMainProName);
            return nErr;
        }

        /// <summary>读 MaxGuiseAcc (由对应的写入存入控制器)</summary>
        public int MReadMaxGuiseAcc(ref double dMaxRunAngleAcc)
        {
            int nErr = 0;
            if (nErr == 0) nErr = Load("MaxGuiseAcc", 0, ref dMaxRunAngleAcc);
            return nErr;
        }

        /// <summary>读 MaxGuiseSpeed (由对应的写入存入控制器)</summary>
        public int MReadMaxGuiseSpeed(ref double dMaxRunAngleSpeed)
        {
            int nErr = 0;
            if (nErr == 0) nErr = Load("MaxGuiseSpeed", 0, ref dMaxRunAngleSpeed);
            return nErr;
        }

        /// <summary>读 McActivePara (由对应的写入存入控制器)</summary>
        public int MReadMcActivePara(ref M_MC_ACTIVE_PARA mCActiveMsg)
        {
            int nErr = 0;
            if (nErr == 0) nErr = Load("McActivePara", 0, ref mCActiveMsg);
            return nErr;
        }

        /// <summary>读 MemoryAssignConfig (由对应的写入存入控制器)</summary>
        public int MReadMemoryAssignConfig(ref M_FIELDBUS_MEM_ASSIGN_CONFIG memoryAssignMsg)
        {
            int nErr = 0;
            if (nErr == 0) nErr = Load("MemoryAssignConfig", 0, ref memoryAssignMsg);
            return nErr;
        }

        /// <summary>读 ModbusConnStatus (由对应的写入存入控制器)</summary>
        public int MReadModbusConnStatus(ref M_MODBUS_CONNECT_STS modbusConnPara)
        {
            int nErr = 0;
            if (nErr == 0) nErr = Load("ModbusConnStatus", 0, ref modbusConnPara);
            if (nErr == 0) nErr = Load("ModbusAddrType", 0, ref modbusConnPara.ModbusAddrType);
            // The Modbus settings written last (MWriteModbusConfig) are the ones the controller reports.
            M_MODBUS_PARA_CONFIG config = null;
            if (nErr == 0 && Load("ModbusConfig", 0, ref config) == 0 && config != null)
            {
                modbusConnPara.ModbusAddrType = config.ModbusAddrType;
                modbusConnPara.stModbusTcpPara = config.ModbusTcpPara;
                modbusConnPara.stModbusRtuPara = config.ModbusRtuPara;
                // A Modbus slave switched on (owner 2) runs: its status is 1, slave on.
                modbusConnPara.stModbusTcpPara.sts = (byte)(config.ModbusTcpPara.owner == 2 ? 1 : 0);
                modbusConnPara.stModbusRtuPara.sts = (byte)(config.ModbusRtuPara.owner == 2 ? 1 : 0);
            }
            return nErr;
        }

        /// <summary>读 ModbusSlave (由对应的写入存入控制器)</summary>
        public int MReadModbusSlave(int modbusTcpIndex, ref M_MODBUS_TCP_PARA modbusTcpPara, ref M_MODBUS_RTU_PARA modbusRtuPara)
        {
            int nErr = 0;
            if (nErr == 0) nErr = Load(Key("ModbusSlave", modbusTcpIndex), 0, ref modbusTcpPara);
            if (nErr == 0) nErr = Load(Key("ModbusSlave", modbusTcpIndex), 1, ref modbusRtuPara);
            return nErr;
        }

        /// <summary>读 MotorOverheatRatio (由对应的写入存入控制器)</summary>
        public int MReadMotorOverheatRatio(ref double[] actualOverHeatRate)
        {
            int nErr = 0;
            if (nErr == 0) nErr = Load("MotorOverheatRatio", 0, ref actualOverHeatRate);
            return nErr;
        }

        /// <summary>读 MouseMonitorStr (由对应的写入存入控制器)</summary>
        public int MReadMouseMonitorStr(ref string sendAndReceiveString)
        {
            int nErr = 0;
            if (nErr == 0) nErr = Load("MouseMonitorStr", 0, ref sendAndReceiveString);
            return nErr;
        }

        /// <summary>读 MultiFuncState (由对应的写入存入控制器)</summary>
        public int MReadMultiFuncState(ref M_VisionOTMFnMutex vm_otm)
        {
            int nErr = 0;
            if (nErr == 0) nErr = Load("MultiFuncState", 0, ref vm_otm);
            return nErr;
        }

        /// <summary>读 MultiTaskingConfig (由对应的写入存入控制器)</summary>
        public int MReadMultiTaskingConfig(ref sbyte[] values)
        {
            int nErr = 0;
            if (nErr == 0) nErr = Load("MultiTaskingConfig", 0, ref values);
            return nErr;
        }

        /// <summary>读 NegLimt (由对应的写入存入控制器)</summary>
        public int MReadNegLimt(ref M_AXIS_DBPARAM stAxisRangeNegative)
        {
            int nErr = 0;
            if (nErr == 0) nErr = Load("NegLimt", 0, ref stAxisRangeNegative);
            return nErr;
        }

        /// <summary>读 NetPingResult (由对应的写入存入控制器)</summary>
        public int MReadNetPingResult(ref short nSts, ref M_net_check_ret_t netChkRst)
        {
            int nErr = 0;
            if (nErr == 0) nErr = Load("NetPingResult", 0, ref nSts);
            if (nErr == 0) nErr = Load("NetPingResult", 1, ref netChkRst);
            return nErr;
        }

        /// <summary>读 OffsetTeachPoints (由对应的写入存入控制器)</summary>
        public int MReadOffsetTeachPoints(ref M_CNVOR_OFFSET_POINT teachPoints)
        {
            int nErr = 0;
            if (nErr == 0) nErr = Load("OffsetTeachPoints", 0, ref teachPoints);
            return nErr;
        }

        /// <summary>读输出点的映射占用状态(按字节地址；控制器未映射的字节读为0)</summary>
        public int MReadOutputCtrlAuthorityStatus(ushort iZoneOfs, ushort bYTE_NUM_IN_PACKAGE, ref byte[] readBuf)
        {
            return ReadFieldBus("OutputCtrlAuthorityStatus/", iZoneOfs, ref readBuf);
        }

        /// <summary>读 OverHeatLimit (由对应的写入存入控制器)</summary>
        public int MReadOverHeatLimit(ref ushort overHeatLimitSwitch)
        {
            int nErr = 0;
            if (nErr == 0) nErr = Load("OverHeatLimit", 0, ref overHeatLimitSwitch);
            return nErr;
        }

        /// <summary>读 OverHeatSupportFlag (由对应的写入存入控制器)</summary>
        public int MReadOverHeatSupportFlag(ref short overHeatSupportFlag)
        {
            int nErr = 0;
            if (nErr == 0) nErr = Load("OverHeatSupportFlag", 0, ref overHeatSupportFlag);
            return nErr;
        }

        /// <summary>读 OverLoadActualRatio (由对应的写入存入控制器)</summary>
        public int MReadOverLoadActualRatio(ref double[] actualOverLoadRate)
        {
            int nErr = 0;
            if (nErr == 0) nErr = Load("OverLoadActualRatio", 0, ref actualOverLoadRate);
            return nErr;
        }

        /// <summary>读 OverLoadLimit (由对应的写入存入控制器)</summary>
        public int MReadOverLoadLimit(ref ushort overLoadLimitSwitch)
        {
            int nErr = 0;
            if (nErr == 0) nErr = Load("OverLoadLimit", 0, ref overLoadLimitSwitch);
            return nErr;
        }

        /// <summary>读 OverLoadMaxRatio (由对应的写入存入控制器)</summary>
        public int MReadOverLoadMaxRatio(ref double[] hisMaxOverLoadRate)
        {
            int nErr = 0;
            if (nErr == 0) nErr = Load("OverLoadMaxRatio", 0, ref hisMaxOverLoadRate);
            return nErr;
        }

        /// <summary>读 PathRecoverFlag (由对应的写入存入控制器)</summary>
        public int MReadPathRecoverFlag(ref int pathRecoverFlag)
        {
            int nErr = 0;
            if (nErr == 0) nErr = Load("PathRecoverFlag", 0, ref pathRecoverFlag);
            return nErr;
        }

        /// <summary>读 PosLimt (由对应的写入存入控制器)</summary>
        public int MReadPosLimt(ref M_AXIS_DBPARAM stAxisRangePositive)
        {
            int nErr = 0;
            if (nErr == 0) nErr = Load("PosLimt", 0, ref stAxisRangePositive);
            return nErr;
        }

        /// <summary>读 ProfinetConnSts (由对应的写入存入控制器)</summary>
        public int MReadProfinetConnSts(ref M_PN_CONNECT_STS pnConnPara)
        {
            int nErr = 0;
            if (nErr == 0) nErr = Load("ProfinetConnSts", 0, ref pnConnPara);
            // The activation and frame-drop count written last (MWriteProfinetConfig) are the ones the controller reports.
            M_PN_ACTIVE_CFG config = null;
            if (nErr == 0 && Load("ProfinetConfig", 0, ref config) == 0 && config != null)
            {
                pnConnPara.ActiveSts = (byte)(config.ActiveCmd == 1 ? 1 : 0);
                pnConnPara.MaxFrameDropNumber = config.MaxFrameDropNumber;
            }
            return nErr;
        }

        /// <summary>读 ProjectNeedReTrans (由对应的写入存入控制器)</summary>
        public int MReadProjectNeedReTrans(ref sbyte needReTrans)
        {
            int nErr = 0;
            if (nErr == 0) nErr = Load("ProjectNeedReTrans", 0, ref needReTrans);
            return nErr;
        }

        /// <summary>读 ProjectOpState (由对应的写入存入控制器)</summary>
        public int MReadProjectOpState(int optype, ref short retState)
        {
            int nErr = 0;
            if (nErr == 0) nErr = Load(Key("ProjectOpState", optype), 0, ref retState);
            return nErr;
        }

        /// <summary>读 ProjectParserFlag (由对应的写入存入控制器)</summary>
        public int MReadProjectParserFlag(ref sbyte parserFlag)
        {
            int nErr = 0;
            if (nErr == 0) nErr = Load("ProjectParserFlag", 0, ref parserFlag);
            return nErr;
        }

        /// <summary>读 RecommedColDetectDegree_PlayBack (由对应的写入存入控制器)</summary>
        public int MReadRecommedColDetectDegree_PlayBack(ref double[] recommandDetectionParaReappear)
        {
            int nErr = 0;
            if (nErr == 0) nErr = Load("RecommedColDetectDegree_PlayBack", 0, ref recommandDetectionParaReappear);
            return nErr;
        }

        /// <summary>读 RecommedColDetectDegree_Teach (由对应的写入存入控制器)</summary>
        public int MReadRecommedColDetectDegree_Teach(ref double[] recommandDetectionParaTeach)
        {
            int nErr = 0;
            if (nErr == 0) nErr = Load("RecommedColDetectDegree_Teach", 0, ref recommandDetectionParaTeach);
            return nErr;
        }

        /// <summary>读 RefreshRPFileConfig (由对应的写入存入控制器)</summary>
        public int MReadRefreshRPFileConfig(ref int fileProcessResult)
        {
            int nErr = 0;
            if (nErr == 0) nErr = Load("RefreshRPFileConfig", 0, ref fileProcessResult);
            return nErr;
        }

        /// <summary>读 RobMechFullPara (由对应的写入存入控制器)</summary>
        public int MReadRobMechFullPara(ref M_ROBOTMECHFULLPARA compepara_tmp)
        {
            int nErr = 0;
            if (nErr == 0) nErr = Load("RobMechFullPara", 0, ref compepara_tmp);
            return nErr;
        }

        /// <summary>读 RobotParam (由对应的写入存入控制器)</summary>
        public int MReadRobotParam(ref M_AXIS_DBPARAM kinepara_tmp)
        {
            int nErr = 0;
            if (nErr == 0) nErr = Load("RobotParam", 0, ref kinepara_tmp);
            return nErr;
        }

        /// <summary>读 RobotRotParam (由对应的写入存入控制器)</summary>
        public int MReadRobotRotParam(ref double[] robotParam)
        {
            int nErr = 0;
            if (nErr == 0) nErr = Load("RobotRotParam", 0, ref robotParam);
            return nErr;
        }

        /// <summary>RobotStateInfo 命令</summary>
        public bool MReadRobotStateInfo()
        {
            int nErr = s_pDataSrv->Command("RobotStateInfo");
            return nErr == 0;
        }

        /// <summary>读 SDFormatStatus (由对应的写入存入控制器)</summary>
        public int MReadSDFormatStatus(ref int sdstate)
        {
            int nErr = 0;
            if (nErr == 0) nErr = Load("SDFormatStatus", 0, ref sdstate);
            return nErr;
        }

        /// <summary>读 SNMatchSwitch (由对应的写入存入控制器)</summary>
        public int MReadSNMatchSwitch(ref ushort snCheckSwitch)
        {
            int nErr = 0;
            if (nErr == 0) nErr = Load("SNMatchSwitch", 0, ref snCheckSwitch);
            return nErr;
        }

        /// <summary>读 SNResetSts (由对应的写入存入控制器)</summary>
        public int MReadSNResetSts(ref int snResetProgress)
        {
            int nErr = 0;
            if (nErr == 0) nErr = Load("SNResetSts", 0, ref snResetProgress);
            return nErr;
        }

        /// <summary>读 SafeDoorCfg (由对应的写入存入控制器)</summary>
        public int MReadSafeDoorCfg(ref byte safeDoorSwitch, ref byte safeDoorMode)
        {
            int nErr = 0;
            if (nErr == 0) nErr = Load("SafeDoorCfg", 0, ref safeDoorSwitch);
            if (nErr == 0) nErr = Load("SafeDoorCfg", 1, ref safeDoorMode);
            return nErr;
        }

        /// <summary>读 SafeDoorConifg (由对应的写入存入控制器)</summary>
        public int MReadSafeDoorConifg(ref ushort safedoorStopType, ref ushort safedoorStopType2)
        {
            int nErr = 0;
            if (nErr == 0) nErr = Load("SafeDoorConifg", 0, ref safedoorStopType);
            if (nErr == 0) nErr = Load("SafeDoorConifg", 1, ref safedoorStopType2);
            return nErr;
        }

        /// <summary>读 ServoCheck (由对应的写入存入控制器)</summary>
        public int MReadServoCheck(ref ushort servoCheckSwitch)
        {
            int nErr = 0;
            if (nErr == 0) nErr = Load("ServoCheck", 0, ref servoCheckSwitch);
            return nErr;
        }

        /// <summary>读 ServoIpTable (由对应的写入存入控制器)</summary>
        public int MReadServoIpTable(ref M_ALL_SERVO_INFO stServosIpTable)
        {
            int nErr = 0;
            if (nErr == 0) nErr = Load("ServoIpTable", 0, ref stServosIpTable);
            return nErr;
        }

        /// <summary>读 ServoParam (由对应的写入存入控制器)</summary>
        public int MReadServoParam(ref M_SERVO_PARAM stServoParameters)
        {
            int nErr = 0;
            if (nErr == 0) nErr = Load("ServoParam", 0, ref stServoParameters);
            return nErr;
        }

        /// <summary>读 ServoStateByAxis (由对应的写入存入控制器)</summary>
        public int MReadServoStateByAxis(int i32Axis, int i32LinkageId, ref M_SERVO_AXIS_STATE stMServoAxisState)
        {
            int nErr = 0;
            if (nErr == 0) nErr = Load(Key("ServoStateByAxis", i32Axis, i32LinkageId), 0, ref stMServoAxisState);
            return nErr;
        }

        /// <summary>读 SpeedDownRatio (由对应的写入存入控制器)</summary>
        public int MReadSpeedDownRatio(ref M_AXIS_DBPARAM axisZeroPointValue)
        {
            int nErr = 0;
            if (nErr == 0) nErr = Load("SpeedDownRatio", 0, ref axisZeroPointValue);
            return nErr;
        }

        /// <summary>读 StaticTask (由对应的写入存入控制器)</summary>
        public int MReadStaticTask(ref Byte btHdReg)
        {
            int nErr = 0;
            if (nErr == 0) nErr = Load("StaticTask", 0, ref btHdReg);
            return nErr;
        }

        /// <summary>读 StationBookSpeed (由对应的写入存入控制器)</summary>
        public int MReadStationBookSpeed(ref Int16 si16Speed)
        {
            int nErr = 0;
            if (nErr == 0) nErr = Load("StationBookSpeed", 0, ref si16Speed);
            return nErr;
        }

        /// <summary>读 SysForceIoData (由对应的写入存入控制器)</summary>
        public int MReadSysForceIoData(ref ushort uSysInWriteEn, ref ushort uSysInWriteVal, ref ushort uSysOuWriteEn, ref ushort uSysOuWriteVal)
        {
            int nErr = 0;
            if (nErr == 0) nErr = Load("SysForceIoData", 0, ref uSysInWriteEn);
            if (nErr == 0) nErr = Load("SysForceIoData", 1, ref uSysInWriteVal);
            if (nErr == 0) nErr = Load("SysForceIoData", 2, ref uSysOuWriteEn);
            if (nErr == 0) nErr = Load("SysForceIoData", 3, ref uSysOuWriteVal);
            return nErr;
        }

        /// <summary>读 SysIoData (由对应的写入存入控制器)</summary>
        public int MReadSysIoData(ref ushort u16SysDi, ref ushort u16SysDo)
        {
            int nErr = 0;
            if (nErr == 0) nErr = Load("SysIoData", 0, ref u16SysDi);
            if (nErr == 0) nErr = Load("SysIoData", 1, ref u16SysDo);
            return nErr;
        }

        /// <summary>读 SystemDiagnoseExportProgress (由对应的写入存入控制器)</summary>
        public int MReadSystemDiagnoseExportProgress(ref M_DiagnoseExportProgress exportProgress)
        {
            int nErr = 0;
            if (nErr == 0) nErr = Load("SystemDiagnoseExportProgress", 0, ref exportProgress);
            return nErr;
        }

        /// <summary>读 SystemDiagnoseProgress (由对应的写入存入控制器)</summary>
        public int MReadSystemDiagnoseProgress(ref M_DiagnoseProgress diagnoseProgress)
        {
            int nErr = 0;
            if (nErr == 0) nErr = Load("SystemDiagnoseProgress", 0, ref diagnoseProgress.nRet);
            if (nErr == 0) nErr = Load("SystemDiagnoseProgress", 1, ref diagnoseProgress.nPercent);
            return nErr;
        }

        /// <summary>读 TasksRunInfo (由对应的写入存入控制器)</summary>
        public int MReadTasksRunInfo(ref MTasksRunInfo allTasksRunInfo)
        {
            int nErr = 0;
            // Each task's record: state, start line, run line, breakpoint flag, start program, run program.
            for (int i = 0; nErr == 0 && i < allTasksRunInfo.Infos.Length; i++)
            {
                string name = "TaskRunInfo[" + i + "]";
                MTaskRunInfoItem item = allTasksRunInfo.Infos[i];
                if (nErr == 0) nErr = Load(name, 0, ref item.State);
                if (nErr == 0) nErr = Load(name, 1, ref item.StartLineNum);
                if (nErr == 0) nErr = Load(name, 2, ref item.RunLineNum);
                if (nErr == 0) nErr = Load(name, 3, ref item.BreakpointFlag);
                if (nErr == 0) nErr = Load(name, 4, ref item.StartLineProgram);
                if (nErr == 0) nErr = Load(name, 5, ref item.RunLineProgram);
            }
            return nErr;
        }

        /// <summary>读 TeachAxisMaxAcc (由对应的写入存入控制器)</summary>
        public int MReadTeachAxisMaxAcc(ref M_AXIS_DBPARAM stMaxTeachJointAcc)
        {
            int nErr = 0;
            if (nErr == 0) nErr = Load("TeachAxisMaxAcc", 0, ref stMaxTeachJointAcc);
            return nErr;
        }

        /// <summary>读 TeachAxisMaxSpeed (由对应的写入存入控制器)</summary>
        public int MReadTeachAxisMaxSpeed(ref M_AXIS_DBPARAM stMaxTeachJointSpeed)
        {
            int nErr = 0;
            if (nErr == 0) nErr = Load("TeachAxisMaxSpeed", 0, ref stMaxTeachJointSpeed);
            return nErr;
        }

        /// <summary>读 TeachCoorMaxAcc (由对应的写入存入控制器)</summary>
        public int MReadTeachCoorMaxAcc(ref double dMaxTeachPosAcc)
        {
            int nErr = 0;
            if (nErr == 0) nErr = Load("TeachCoorMaxAcc", 0, ref dMaxTeachPosAcc);
            return nErr;
        }

        /// <summary>读 TeachCoorMaxSpeed (由对应的写入存入控制器)</summary>
        public int MReadTeachCoorMaxSpeed(ref double dMaxTeachPosSpeed)
        {
            int nErr = 0;
            if (nErr == 0) nErr = Load("TeachCoorMaxSpeed", 0, ref dMaxTeachPosSpeed);
            return nErr;
        }

        /// <summary>读 TeachMaxGuiseAcc (由对应的写入存入控制器)</summary>
        public int MReadTeachMaxGuiseAcc(ref double dMaxTeachAngleAcc)
        {
            int nErr = 0;
            if (nErr == 0) nErr = Load("TeachMaxGuiseAcc", 0, ref dMaxTeachAngleAcc);
            return nErr;
        }

        /// <summary>读 TeachMaxGuiseSpeed (由对应的写入存入控制器)</summary>
        public int MReadTeachMaxGuiseSpeed(ref double dMaxTeachAngleSpeed)
        {
            int nErr = 0;
            if (nErr == 0) nErr = Load("TeachMaxGuiseSpeed", 0, ref dMaxTeachAngleSpeed);
            return nErr;
        }

        /// <summary>读 TorqueLimit (由对应的写入存入控制器)</summary>
        public int MReadTorqueLimit(ref ushort axisTorqueLimitSwitch, ref int[] axisTorqueLimits)
        {
            int nErr = 0;
            if (nErr == 0) nErr = Load("TorqueLimit", 0, ref axisTorqueLimitSwitch);
            if (nErr == 0) nErr = Load("TorqueLimit", 1, ref axisTorqueLimits);
            return nErr;
        }

        /// <summary>读 TorqueModelRectifyAutoLearnStatus (由对应的写入存入控制器)</summary>
        public int MReadTorqueModelRectifyAutoLearnStatus(ref M_TorqueRectifyAutoLearnPara torRecLearnPara)
        {
            int nErr = 0;
            if (nErr == 0) nErr = Load("TorqueModelRectifyAutoLearnStatus", 0, ref torRecLearnPara);
            return nErr;
        }

        /// <summary>读 TorqueModelRectifyPara (由对应的写入存入控制器)</summary>
        public int MReadTorqueModelRectifyPara(ref double[] torqueRectifyPara)
        {
            int nErr = 0;
            if (nErr == 0) nErr = Load("TorqueModelRectifyPara", 0, ref torqueRectifyPara);
            return nErr;
        }

        /// <summary>读 TransJogDistan (由对应的写入存入控制器)</summary>
        public int MReadTransJogDistan(ref double dJointTransient, ref double dPosTransient, ref double dAngleTransient)
        {
            int nErr = 0;
            if (nErr == 0) nErr = Load("TransJogDistan", 0, ref dJointTransient);
            if (nErr == 0) nErr = Load("TransJogDistan", 1, ref dPosTransient);
            if (nErr == 0) nErr = Load("TransJogDistan", 2, ref dAngleTransient);
            return nErr;
        }

        /// <summary>读 TransforFileFlag (由对应的写入存入控制器)</summary>
        public int MReadTransforFileFlag(ref short compileFlag)
        {
            int nErr = 0;
            if (nErr == 0) nErr = Load("TransforFileFlag", 0, ref compileFlag);
            return nErr;
        }

        /// <summary>读 VelPercent (由对应的写入存入控制器)</summary>
        public int MReadVelPercent(ref int iRunSpeedPercent)
        {
            int nErr = 0;
            if (nErr == 0) nErr = Load("VelPercent", 0, ref iRunSpeedPercent);
            return nErr;
        }

        /// <summary>读 VersionInfo (由对应的写入存入控制器)</summary>
        public int MReadVersionInfo(ref Int32 flag)
        {
            int nErr = 0;
            if (nErr == 0) nErr = Load("VersionInfo", 0, ref flag);
            return nErr;
        }

        /// <summary>读 VibCtrMode (由对应的写入存入控制器)</summary>
        public int MReadVibCtrMode(ref ushort vibCtrMode)
        {
            int nErr = 0;
            if (nErr == 0) nErr = Load("VibCtrMode", 0, ref vibCtrMode);
            return nErr;
        }

        /// <summary>读 VisionError (由对应的写入存入控制器)</summary>
        public int MReadVisionError(ref double[] errs)
        {
            int nErr = 0;
            if (nErr == 0) nErr = Load("VisionError", 0, ref errs);
            return nErr;
        }

        /// <summary>读 VisionMode: 写入的通讯模式(视觉端口), 及控制器打开的服务器端口</summary>
        public int MReadVisionMode(ref ushort i16VisionPort, ref ushort i16ServerPort)
        {
            int nErr = 0;
            if (nErr == 0) nErr = Load("VisionMode", 0, ref i16VisionPort);
            if (nErr == 0) nErr = Load("VisionMode", 1, ref i16ServerPort);
            return nErr;
        }

        /// <summary>读 WorkOriginPts (由对应的写入存入控制器)</summary>
        public int MReadWorkOriginPts(ref M_JPos stWorkOriginPara, UInt32 tool)
        {
            int nErr = 0;
            if (nErr == 0) nErr = Load(Key("WorkOriginPts", tool), 0, ref stWorkOriginPara);
            return nErr;
        }

        /// <summary>写 RobotParamFileChanged</summary>
        public int MRobotParamFileChangedWrite(string content)
        {
            int nErr = Store("RobotParamFileChanged", content);
            return nErr;
        }

        /// <summary>写 RobotParamFileCompare</summary>
        public int MRobotParamFileCompareWrite(string content)
        {
            int nErr = Store("RobotParamFileCompare", content);
            return nErr;
        }

        /// <summary>RobotParamGeneralSetStatus 命令</summary>
        public int MRobotParamGeneralSetStatus(string setGeneralMatchStatusCommand)
        {
            int nErr = s_pDataSrv->Command("RobotParamGeneralSetStatus", setGeneralMatchStatusCommand);
            return nErr;
        }

        /// <summary>RobotParamMatchaingInformation 命令</summary>
        public int MRobotParamMatchaingInformation(ref string generalMatchInfo)
        {
            int nErr = s_pDataSrv->Command("RobotParamMatchaingInformation");
            return nErr;
        }

        /// <summary>RobotParamParameterMatchingStart 命令</summary>
        public int MRobotParamParameterMatchingStart(string paramMatchStartCommand)
        {
            int nErr = s_pDataSrv->Command("RobotParamParameterMatchingStart", paramMatchStartCommand);
            return nErr;
        }

        /// <summary>RobotParamServoCurrent 命令</summary>
        public int MRobotParamServoCurrent(ref string json)
        {
            int nErr = s_pDataSrv->Command("RobotParamServoCurrent");
            return nErr;
        }

        /// <summary>RobotParamServoStart 命令</summary>
        public int MRobotParamServoStart(string content)
        {
            int nErr = s_pDataSrv->Command("RobotParamServoStart", content);
            return nErr;
        }

        /// <summary>RobotParamServoStop 命令</summary>
        public int MRobotParamServoStop()
        {
            int nErr = s_pDataSrv->Command("RobotParamServoStop");
            return nErr;
        }

        /// <summary>读 RobotParamUpdateStatus (由对应的写入存入控制器)</summary>
        public int MRobotParamUpdateStatusRead(ref string json)
        {
            int nErr = 0;
            if (nErr == 0) nErr = Load("RobotParamUpdateStatus", 0, ref json);
            return nErr;
        }

        /// <summary>SendDetectFrame 命令</summary>
        public int MSendDetectFrame()
        {
            int nErr = s_pDataSrv->Command("SendDetectFrame");
            return nErr;
        }

        /// <summary>写 ServoData</summary>
        public int MSetServoData(string content)
        {
            int nErr = Store("ServoData", content);
            return nErr;
        }

        /// <summary>写 userDefinedAlarmConfig</summary>
        public int MSetuserDefinedAlarmConfig(M_UserDefinedAlarmConfig stUserDefinedAlarmConfig)
        {
            int nErr = Store("userDefinedAlarmConfig", stUserDefinedAlarmConfig);
            return nErr;
        }

        /// <summary>StartupBackupConfigure 命令</summary>
        public int MStartupBackupConfigure()
        {
            int nErr = s_pDataSrv->Command("StartupBackupConfigure");
            return nErr;
        }

        /// <summary>StartupLoadConfigure 命令</summary>
        public int MStartupLoadConfigure(bool isConfigLoadNew)
        {
            int nErr = s_pDataSrv->Command("StartupLoadConfigure", isConfigLoadNew);
            return nErr;
        }

        /// <summary>SyncProjectInfo 命令</summary>
        public int MSyncProjectInfo(string strProjectName, sbyte[] flags)
        {
            int nErr = s_pDataSrv->Command("SyncProjectInfo", strProjectName, flags);
            return nErr;
        }

        /// <summary>UpdateLearnDataToFile 命令</summary>
        public int MUpdateLearnDataToFile(ref short value)
        {
            int nErr = s_pDataSrv->Command("UpdateLearnDataToFile");
            return nErr;
        }

        /// <summary>写 AbsZero</summary>
        public int MWriteAbsZero(M_AXIS_DBPARAM axisZeroPointValue)
        {
            int nErr = Store("AbsZero", axisZeroPointValue);
            return nErr;
        }

        /// <summary>写 AvrLoadLimit</summary>
        public int MWriteAvrLoadLimit(ushort axisAverageLoadLimitSwitch, int[] axisAverageLoadLimits)
        {
            int nErr = Store("AvrLoadLimit", axisAverageLoadLimitSwitch, axisAverageLoadLimits);
            return nErr;
        }

        /// <summary>写 AxisMaxAcc</summary>
        public int MWriteAxisMaxAcc(M_AXIS_DBPARAM stMaxRunJointAcc)
        {
            int nErr = Store("AxisMaxAcc", stMaxRunJointAcc);
            return nErr;
        }

        /// <summary>写 AxisMaxDec</summary>
        public int MWriteAxisMaxDec(M_AXIS_DBPARAM stMaxRunJointDec)
        {
            int nErr = Store("AxisMaxDec", stMaxRunJointDec);
            return nErr;
        }

        /// <summary>写 AxisMaxSpeed</summary>
        public int MWriteAxisMaxSpeed(M_AXIS_DBPARAM stMaxRunJointSpeed)
        {
            int nErr = Store("AxisMaxSpeed", stMaxRunJointSpeed);
            return nErr;
        }

        /// <summary>写 BreakpointsContent</summary>
        public int MWriteBreakpointsContent(string fileContent)
        {
            int nErr = Store("BreakpointsContent", fileContent);
            return nErr;
        }

        /// <summary>写 VisionTestData: 相机请求 (iVisualSendRcvFlag 1 触发, 2 取回复, 3 断开) 及回复的帧头、分隔符、结束符</summary>
        public int MWriteVisionTestData(M_CAMERAPARA_T cam)
        {
            Func<sbyte[], string> text = a => new string(Array.ConvertAll(a, b => (char)b)).TrimEnd('\0');
            return CommIo("VisionTestData", cam.iVisualSendRcvFlag, text(cam.Headtcp), text(cam.u8Separator), text(cam.u8Terminator));
        }

        /// <summary>读 VisionTestData: 相机的回复放入 u8DataBuffer</summary>
        public int MReadVisionTestData(ref M_CAMERAPARA_T cam)
        {
            string reply = "";
            int nErr = Load("VisionCameraReply", 0, ref reply);
            for (int i = 0; i < cam.u8DataBuffer.Length; i++)
                cam.u8DataBuffer[i] = (sbyte)(i < reply.Length ? reply[i] : 0);
            return nErr;
        }

        /// <summary>读 VisionDataSavedFlag: 回复已存 (0) 及相机已连 (1)</summary>
        public int MReadVisionDataSavedFlag(ref int[] flags)
        {
            return Load("VisionDataSavedFlag", 0, ref flags);
        }

        /// <summary>读 VisionConectFlag: 相机是否已连接(1 已连接)</summary>
        public int MReadVisionConectFlag(ref int flag)
        {
            return Load("VisionConectFlag", 0, ref flag);
        }

        /// <summary>写 CnvorVisionTestData</summary>
        public int MWriteCnvorVisionTestData(M_VisionConnectCfg objData)
        {
            int nErr = Store("CnvorVisionTestData", objData);
            return nErr;
        }

        /// <summary>写 ColDetectPara_PlayBack</summary>
        public int MWriteColDetectPara_PlayBack(M_COLDETECTPARA colDetectParaReappear)
        {
            int nErr = Store("ColDetectPara_PlayBack", colDetectParaReappear);
            return nErr;
        }

        /// <summary>写 ColDetectPara_Teach</summary>
        public int MWriteColDetectPara_Teach(M_COLDETECTPARA colDetectParaTeach)
        {
            int nErr = Store("ColDetectPara_Teach", colDetectParaTeach);
            return nErr;
        }

        /// <summary>写 CouplingPara</summary>
        public int MWriteCouplingPara(double[] dRobotParamConvert)
        {
            int nErr = Store("CouplingPara", dRobotParamConvert);
            return nErr;
        }

        /// <summary>写 DIOComments</summary>
        public uint MWriteDIOComments(M_DIOCOMMENTS stDioComments)
        {
            int nErr = Store("DIOComments", stDioComments);
            return (uint)nErr;
        }

        /// <summary>写 DeleteProject</summary>
        public int MWriteDeleteProject(string projectName)
        {
            int nErr = Store("DeleteProject", projectName);
            return nErr;
        }

        /// <summary>写 DevSysTime</summary>
        public int MWriteDevSysTime(M_SYSTEMTIME sysTime, int frameId)
        {
            int nErr = Store("DevSysTime", sysTime, frameId);
            return nErr;
        }

        /// <summary>写 EmgStopMode</summary>
        public int MWriteEmgStopMode(ushort emgStopType, ushort emgStopType2)
        {
            int nErr = Store("EmgStopMode", emgStopType, emgStopType2);
            return nErr;
        }

        /// <summary>写 EmgTrigMethod</summary>
        public int MWriteEmgTrigMethod(ushort emgTrigType)
        {
            int nErr = Store("EmgTrigMethod", emgTrigType);
            return nErr;
        }

        /// <summary>写 ErrBand</summary>
        public int MWriteErrBand(M_AXIS_DBPARAM stAxisBandErrors)
        {
            int nErr = Store("ErrBand", stAxisBandErrors);
            return nErr;
        }

        /// <summary>写 ErrBandTime</summary>
        public int MWriteErrBandTime(M_AXIS_DBPARAM stAxisBandErrorsTime)
        {
            int nErr = Store("ErrBandTime", stAxisBandErrorsTime);
            return nErr;
        }

        /// <summary>写 ErrPos</summary>
        public int MWriteErrPos(M_AXIS_DBPARAM stAxisFollowingErrors)
        {
            int nErr = Store("ErrPos", stAxisFollowingErrors);
            return nErr;
        }

        /// <summary>写 EthCommonOperation</summary>
        public int MWriteEthCommonOperation(M_CommonNetStatus ethCommOperation)
        {
            int nErr = Store("EthCommonOperation", ethCommOperation);
            if (nErr == 0)
                nErr = s_pDataSrv->Command("EthCommonOperation", ethCommOperation.nLocalNetType, ethCommOperation.nNetStatus,
                    IpText(ethCommOperation.stLocalAddrInfo.sIP), ethCommOperation.stLocalAddrInfo.nPort,
                    IpText(ethCommOperation.stPeerAddrInfo.sIP), ethCommOperation.stPeerAddrInfo.nPort);
            return nErr;
        }

        /// <summary>写 EthConfig</summary>
        public int MWriteEthConfig(M_ControllerEthCfg ethConfig)
        {
            int nErr = Store("EthConfig", ethConfig);
            return nErr;
        }

        /// <summary>写 EtherCATEnhan</summary>
        public int MWriteEtherCATEnhan(UInt16 aRMSetLinkEnhanSwitch, UInt16 etherCATXMLReset)
        {
            int nErr = Store("EtherCATEnhan", aRMSetLinkEnhanSwitch, etherCATXMLReset);
            return nErr;
        }

        /// <summary>写 EtherCATSlaveConfig</summary>
        public int MWriteEtherCATSlaveConfig(M_ETHCAT_PARA paraConfig)
        {
            int nErr = Store("EtherCATSlaveConfig", paraConfig);
            return nErr;
        }

        /// <summary>写 EthernetIpConfig</summary>
        public int MWriteEthernetIpConfig(M_ETHERNET_IP_PARA objData)
        {
            int nErr = Store("EthernetIpConfig", objData);
            return nErr;
        }

        /// <summary>写 FileNameForDev</summary>
        public int MWriteFileNameForDev(string fileShareProgRemotePath)
        {
            int nErr = Store("FileNameForDev", fileShareProgRemotePath);
            return nErr;
        }

        /// <summary>写 HomeOffset</summary>
        public int MWriteHomeOffset(int[] objData)
        {
            int nErr = Store("HomeOffset", objData);
            return nErr;
        }

        /// <summary>写 HomingOpt</summary>
        public int MWriteHomingOpt(M_ST_HOMING_OPT objData)
        {
            int nErr = Store("HomingOpt", objData);
            return nErr;
        }

        /// <summary>写 IOInputMapInfo</summary>
        public int MWriteIOInputMapInfo(M_IOMapInfo stRemotIoConfigInput)
        {
            int nErr = Store("IOInputMapInfo", stRemotIoConfigInput);
            return nErr;
        }

        /// <summary>写 IOOutputMapInfo</summary>
        public int MWriteIOOutputMapInfo(M_IOMapInfo stRemotIoConfigOutput)
        {
            int nErr = Store("IOOutputMapInfo", stRemotIoConfigOutput);
            return nErr;
        }

        /// <summary>A copy of an IR-Link module record, as the native record is copied in and out (Store and Load copy arrays only).</summary>
        private static M_IR_MOD_PARAM CopyOf(M_IR_MOD_PARAM record)
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<M_IR_MOD_PARAM>(Newtonsoft.Json.JsonConvert.SerializeObject(record));
        }

        /// <summary>写 IRIoParam</summary>
        public int MWriteIRIoParam(int slaveId, int modNumb, int modId, M_IR_MOD_PARAM modParam)
        {
            int nErr = Store(Key("IRIoParam", slaveId, modNumb, modId), CopyOf(modParam));
            // The slave's module count written last is the one the module table (MReadAllIRIoType) reports.
            if (nErr == 0) nErr = Store(Key("IRIoModNumb", slaveId), modNumb);
            return nErr;
        }

        /// <summary>写 IRRtuSlaveNum</summary>
        public int MWriteIRRtuSlaveNum(M_IR_RTU_SLAVE_NUM rtuInfo)
        {
            int nErr = Store("IRRtuSlaveNum", rtuInfo);
            return nErr;
        }

        /// <summary>写 InterferenceRange</summary>
        public int MWriteInterferenceRange(M_INTERFERENCEREGION stInterferenceRegion)
        {
            int nErr = Store("InterferenceRange", stInterferenceRegion);
            return nErr;
        }

        /// <summary>写 IoFuncMappingConfig</summary>
        public int MWriteIoFuncMappingConfig(M_BUS_IO_FUNC_MAP_INFO objData)
        {
            int nErr = Store("IoFuncMappingConfig", objData);
            return nErr;
        }

        /// <summary>写 McActivePara</summary>
        public int MWriteMcActivePara(M_MC_ACTIVE_PARA objData)
        {
            int nErr = Store("McActivePara", objData);
            return nErr;
        }

        /// <summary>写 MemoryAssignConfig</summary>
        public int MWriteMemoryAssignConfig(M_FIELDBUS_MEM_ASSIGN_CONFIG objData)
        {
            int nErr = Store("MemoryAssignConfig", objData);
            return nErr;
        }

        /// <summary>写 ModbusConfig</summary>
        public int MWriteModbusConfig(M_MODBUS_PARA_CONFIG objData)
        {
            int nErr = Store("ModbusConfig", objData);
            return nErr;
        }

        /// <summary>写 ModbusSlave</summary>
        public int MWriteModbusSlave(int modbusTcpIndex, M_MODBUS_TCP_PARA modbusTcpPara, M_MODBUS_RTU_PARA modbusRtuPara)
        {
            int nErr = Store(Key("ModbusSlave", modbusTcpIndex), modbusTcpPara, modbusRtuPara);
            return nErr;
        }

        /// <summary>写 MultiTaskingConfig</summary>
        public int MWriteMultiTaskingConfig(sbyte[] value1)
        {
            int nErr = Store("MultiTaskingConfig", value1);
            return nErr;
        }

        /// <summary>写 NegLimt</summary>
        public int MWriteNegLimt(M_AXIS_DBPARAM stAxisRangeNegative)
        {
            int nErr = Store("NegLimt", stAxisRangeNegative);
            return nErr;
        }

        /// <summary>写 NetPingParam：控制器Ping该地址，状态1(完成)与结果存入 NetPingResult</summary>
        public int MWriteNetPingParam(M_net_check_para_t netChkPara)
        {
            int nErr = Store("NetPingParam", netChkPara);
            if (nErr == 0)
            {
                var ret = new M_net_check_ret_t();
                MPing(ref ret.nsend, ref ret.nrec, ref ret.loss, ref ret.min, ref ret.max, ref ret.avg, IpText(netChkPara.addr));
                nErr = Store("NetPingResult", (short)1, ret);
            }
            return nErr;
        }

        /// <summary>写 PasteProject</summary>
        public int MWritePasteProject(string waitPasteName, string pasteTo)
        {
            int nErr = Store("PasteProject", waitPasteName, pasteTo);
            return nErr;
        }

        /// <summary>写 PosLimt</summary>
        public int MWritePosLimt(M_AXIS_DBPARAM stAxisRangePositive)
        {
            int nErr = Store("PosLimt", stAxisRangePositive);
            return nErr;
        }

        /// <summary>写 ProfinetConfig</summary>
        public int MWriteProfinetConfig(M_PN_ACTIVE_CFG objData)
        {
            int nErr = Store("ProfinetConfig", objData);
            return nErr;
        }

        /// <summary>写 ReNameProject</summary>
        public int MWriteReNameProject(string projectName, string reNameTo)
        {
            int nErr = Store("ReNameProject", projectName, reNameTo);
            return nErr;
        }

        /// <summary>写 RobMechFullPara</summary>
        public int MWriteRobMechFullPara(M_ROBOTMECHFULLPARA mechFullRara)
        {
            int nErr = Store("RobMechFullPara", mechFullRara);
            return nErr;
        }

        /// <summary>写 RobotParam</summary>
        public int MWriteRobotParam(M_AXIS_DBPARAM stStructureData)
        {
            int nErr = Store("RobotParam", stStructureData);
            return nErr;
        }

        /// <summary>写 RobotRotParam</summary>
        public int MWriteRobotRotParam(double[] dRobotParamConvert)
        {
            int nErr = Store("RobotRotParam", dRobotParamConvert);
            return nErr;
        }

        /// <summary>写 SafeDoorConifg</summary>
        public int MWriteSafeDoorConifg(ushort safedoorStopType, ushort safedoorStopType2)
        {
            int nErr = Store("SafeDoorConifg", safedoorStopType, safedoorStopType2);
            return nErr;
        }

        /// <summary>写 ServoParam</summary>
        public int MWriteServoParam(M_SERVO_PARAM stServoParameters)
        {
            int nErr = Store("ServoParam", stServoParameters);
            return nErr;
        }

        /// <summary>写 SingleMcConnectSts (按 ConnectIndex 分开保存)</summary>
        public int MWriteSingleMcConnectSts(M_MC_CONNECT_PARA objData)
        {
            int nErr = Store(Key("SingleMcConnectSts", objData.ConnectIndex), objData);
            return nErr;
        }

        /// <summary>写 SpeedDownRatio</summary>
        public int MWriteSpeedDownRatio(M_AXIS_DBPARAM stReductionRatio)
        {
            int nErr = Store("SpeedDownRatio", stReductionRatio);
            return nErr;
        }

        /// <summary>写 SystemDiagnoseConfig</summary>
        public int MWriteSystemDiagnoseConfig(M_DiagnoseConfig diagnoseConfig)
        {
            int nErr = Store("SystemDiagnoseConfig", diagnoseConfig);
            return nErr;
        }

        /// <summary>写 SystemDiagnoseExportConfig</summary>
        public int MWriteSystemDiagnoseExportConfig(M_DiagnoseExportConfig exportConfig)
        {
            int nErr = Store("SystemDiagnoseExportConfig", exportConfig);
            return nErr;
        }

        /// <summary>写 TasksActiveState</summary>
        public int MWriteTasksActiveState(byte[] objData)
        {
            int nErr = Store("TasksActiveState", objData);
            return nErr;
        }

        /// <summary>写 TeachAxisMaxAcc</summary>
        public int MWriteTeachAxisMaxAcc(M_AXIS_DBPARAM stMaxTeachJointAcc)
        {
            int nErr = Store("TeachAxisMaxAcc", stMaxTeachJointAcc);
            return nErr;
        }

        /// <summary>写 TeachAxisMaxSpeed</summary>
        public int MWriteTeachAxisMaxSpeed(M_AXIS_DBPARAM stMaxTeachJointSpeed)
        {
            int nErr = Store("TeachAxisMaxSpeed", stMaxTeachJointSpeed);
            return nErr;
        }

        /// <summary>写 TorqueLimit</summary>
        public int MWriteTorqueLimit(ushort axisTorqueLimitSwitch, int[] axisTorqueLimits)
        {
            int nErr = Store("TorqueLimit", axisTorqueLimitSwitch, axisTorqueLimits);
            return nErr;
        }

        /// <summary>写 TorqueModelRectifyPara</summary>
        public int MWriteTorqueModelRectifyPara(double[] torqueRectifyPara)
        {
            int nErr = Store("TorqueModelRectifyPara", torqueRectifyPara);
            return nErr;
        }

        /// <summary>写 VisionError</summary>
        public int MWriteVisionError(double[] errs)
        {
            int nErr = Store("VisionError", errs);
            return nErr;
        }

        /// <summary>写 WorkOriginPts</summary>
        public int MWriteWorkOriginPts(M_JPos stWorkOriginPara, UInt32 tool)
        {
            int nErr = Store(Key("WorkOriginPts", tool), stWorkOriginPara);
            return nErr;
        }

        /// <summary>SetVarValue 命令</summary>
        public int SetVarValue(M_BRDP_INFO varInfo)
        {
            int nErr = s_pDataSrv->Command("SetVarValue", varInfo);
            return nErr;
        }
    }
}
