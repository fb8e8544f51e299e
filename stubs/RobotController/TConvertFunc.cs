// Stand-in for the native client SDK's TConvertFunc entry points (the flat functions DataSerManage
// calls with the data-service object). Each one acts on the in-process VirtualController: setters and
// commands store what they are given under the name of what they set, getters answer from that state.
using System.Runtime.InteropServices;
using FennoRex;

public static unsafe class TConvertFunc
{
    /// <summary>Returned by the authorisation/activation reads: the virtual controller holds no activation.</summary>
    public const int ErrNotAuthorized = -3;

    private static string Str(sbyte* s)
    {
        return s == null ? null : Marshal.PtrToStringAnsi((System.IntPtr)s);
    }

        /// <summary>MainVersion (called by DataSerManage.MGetMainVersion).</summary>
        public static double ToCSharpFunc_hhk(CGlobalParameter* self)
        {
            return VirtualController.Instance.Read<double>("MainVersion");
        }

        /// <summary>StaticTask (called by DataSerManage.MWriteDynamicTask, MWriteStaticTask).</summary>
        public static int ToCSharpFunc_ibo(CDataSrvBase* self, byte StaticTask)
        {
            return VirtualController.Instance.Write("StaticTask", (object)StaticTask);
        }

        /// <summary>LanKind (called by DataSerManage.MWriteLanKind).</summary>
        public static int ToCSharpFunc_ibl(CDataSrvBase* self, int lankind)
        {
            return VirtualController.Instance.Write("LanKind", (object)lankind);
        }

        /// <summary>MaunalDisconect (called by DataSerManage.MSetMaunalDisconect).</summary>
        public static void ToCSharpFunc_ibk(CDataSrvBase* self, bool bDisconnMaunal2)
        {
            VirtualController.Instance.Write("MaunalDisconect", (object)bDisconnMaunal2);
        }

        /// <summary>EmgeStopOn (called by DataSerManage.MEmgeStopOn).</summary>
        public static int ToCSharpFunc_ibf(CDataSrvBase* self)
        {
            return VirtualController.Instance.Command("EmgeStopOn");
        }

        /// <summary>EmgeStopOff (called by DataSerManage.MEmgeStopOff).</summary>
        public static int ToCSharpFunc_ibe(CDataSrvBase* self)
        {
            return VirtualController.Instance.Command("EmgeStopOff");
        }

        /// <summary>TeachAutoCalibration (called by DataSerManage.MWriteTeachAutoCalibration).</summary>
        public static int ToCSharpFunc_ibd(CDataSrvBase* self, int flag)
        {
            return VirtualController.Instance.Write("TeachAutoCalibration", (object)flag);
        }

        /// <summary>ChangeMode (called by DataSerManage.MChangeMode).</summary>
        public static int ToCSharpFunc_ibc(CDataSrvBase* self, int nCrMode)
        {
            return VirtualController.Instance.Write("ChangeMode", (object)nCrMode);
        }

        /// <summary>TeachCmd (called by DataSerManage.MTeachCmd).</summary>
        public static int ToCSharpFunc_ibb(CDataSrvBase* self, int AxisId, ROTATE_DIR TurnDir2, PRESS_STATE PressState2)
        {
            return VirtualController.Instance.Write("TeachCmd", (object)AxisId, (object)TurnDir2, (object)PressState2);
        }

        /// <summary>TeachRockCmd (called by DataSerManage.MTeachRockCmd).</summary>
        public static int ToCSharpFunc_iba(CDataSrvBase* self, int AxisGroup, int nXVal, int nYVal, int nZVal, int JogProp)
        {
            return VirtualController.Instance.Write("TeachRockCmd", (object)AxisGroup, (object)nXVal, (object)nYVal, (object)nZVal, (object)JogProp);
        }

        /// <summary>ElecMachiEnable (called by DataSerManage.MElecMachiEnable).</summary>
        public static int ToCSharpFunc_iaz(CDataSrvBase* self, uint uEnable)
        {
            return VirtualController.Instance.Write("ElecMachiEnable", (object)uEnable);
        }

        /// <summary>CoordType (called by DataSerManage.MSetCoordType).</summary>
        public static int ToCSharpFunc_iaw(CDataSrvBase* self, CoordType type)
        {
            return VirtualController.Instance.Write("CoordType", (object)type);
        }

        /// <summary>SpeedGrade (called by DataSerManage.MSetSpeedGrade): the speed, 0..100 as ISpeed takes it.</summary>
        public static int ToCSharpFunc_iav(CDataSrvBase* self, int nGrade)
        {
            if (nGrade < 0 || nGrade > 100) return VirtualController.ErrBadIndex;
            return VirtualController.Instance.Write("SpeedGrade", (object)nGrade);
        }

        /// <summary>SpeedJogGrade (called by DataSerManage.MSetSpeedJogGrade).</summary>
        public static int ToCSharpFunc_iau(CDataSrvBase* self, int nGrade)
        {
            return VirtualController.Instance.Write("SpeedJogGrade", (object)nGrade);
        }

        /// <summary>CancelStep (called by DataSerManage.MCancelStep).</summary>
        public static int ToCSharpFunc_iat(CDataSrvBase* self)
        {
            return VirtualController.Instance.Command("CancelStep");
        }

        /// <summary>StartMove (called by DataSerManage.MStartMove).</summary>
        public static int ToCSharpFunc_ias(CDataSrvBase* self, int taskId)
        {
            return VirtualController.Instance.Write("StartMove", (object)taskId);
        }

        /// <summary>StopMove (called by DataSerManage.MStopMove).</summary>
        public static int ToCSharpFunc_iar(CDataSrvBase* self, int taskId)
        {
            return VirtualController.Instance.Write("StopMove", (object)taskId);
        }

        /// <summary>Pause (called by DataSerManage.MPause).</summary>
        public static int ToCSharpFunc_iaq(CDataSrvBase* self, int taskId)
        {
            return VirtualController.Instance.Write("Pause", (object)taskId);
        }

        /// <summary>MultiStart (called by DataSerManage.MMultiStart).</summary>
        public static int ToCSharpFunc_iap(CDataSrvBase* self, int taskId)
        {
            return VirtualController.Instance.Write("MultiStart", (object)taskId);
        }

        /// <summary>MultiStop (called by DataSerManage.MMultiStop).</summary>
        public static int ToCSharpFunc_iao(CDataSrvBase* self, int taskId)
        {
            return VirtualController.Instance.Write("MultiStop", (object)taskId);
        }

        /// <summary>MultiSuspend (called by DataSerManage.MMultiSuspend).</summary>
        public static int ToCSharpFunc_ian(CDataSrvBase* self, int taskId)
        {
            return VirtualController.Instance.Write("MultiSuspend", (object)taskId);
        }

        /// <summary>OneStepAhead (called by DataSerManage.MOneStepAhead).</summary>
        public static int ToCSharpFunc_iam(CDataSrvBase* self)
        {
            return VirtualController.Instance.Command("OneStepAhead");
        }

        /// <summary>OneStepBack (called by DataSerManage.MOneStepBack).</summary>
        public static int ToCSharpFunc_ial(CDataSrvBase* self)
        {
            return VirtualController.Instance.Command("OneStepBack");
        }

        /// <summary>CursorLine (called by DataSerManage.MSetCursorLine).</summary>
        public static int ToCSharpFunc_iak(CDataSrvBase* self, int nId)
        {
            return VirtualController.Instance.Write("CursorLine", (object)nId);
        }

        /// <summary>EmergStop (called by DataSerManage.MEmergStop).</summary>
        public static int ToCSharpFunc_iaj(CDataSrvBase* self, int nValue)
        {
            return VirtualController.Instance.Write("EmergStop", (object)nValue);
        }

        /// <summary>DisconErro (called by DataSerManage.MSetDisconErro).</summary>
        public static int ToCSharpFunc_iai(CDataSrvBase* self, int nErro)
        {
            return VirtualController.Instance.Write("DisconErro", (object)nErro);
        }

        /// <summary>Reset (called by DataSerManage.MReset).</summary>
        public static int ToCSharpFunc_iah(CDataSrvBase* self, int nValue)
        {
            return VirtualController.Instance.Write("Reset", (object)nValue);
        }

        /// <summary>EnableHoming (called by DataSerManage.MEnableHoming).</summary>
        public static int ToCSharpFunc_iag(CDataSrvBase* self, uint uEnable)
        {
            return VirtualController.Instance.Write("EnableHoming", (object)uEnable);
        }

        /// <summary>CleanWarning (called by DataSerManage.MCleanWarning).</summary>
        public static int ToCSharpFunc_iaf(CDataSrvBase* self, PRESS_STATE PressState2)
        {
            return VirtualController.Instance.Write("CleanWarning", (object)PressState2);
        }

        /// <summary>FileSaveFlag (called by DataSerManage.MWriteFileSaveFlag).</summary>
        public static int ToCSharpFunc_iaa(CDataSrvBase* self, int nMark)
        {
            return VirtualController.Instance.Write("FileSaveFlag", (object)nMark);
        }

        /// <summary>VisionMode (called by DataSerManage.MSetVisionMode).</summary>
        public static int ToCSharpFunc_hzv(CDataSrvBase* self, ushort VisionMode)
        {
            return VirtualController.Instance.Write("VisionMode", (object)VisionMode);
        }

        /// <summary>RobotMode (called by DataSerManage.MSetRobotMode).</summary>
        public static int ToCSharpFunc_hzt(CDataSrvBase* self, short RobotMode)
        {
            return VirtualController.Instance.Write("RobotMode", (object)RobotMode);
        }

        /// <summary>JogDistan (called by DataSerManage.MWriteJogDistan).</summary>
        public static int ToCSharpFunc_hzm(CDataSrvBase* self, double dbJoint, double dbPos, double dbAngle)
        {
            return VirtualController.Instance.Write("JogDistan", (object)dbJoint, (object)dbPos, (object)dbAngle);
        }

        /// <summary>TransJogDistan (called by DataSerManage.MWriteTransJogDistan).</summary>
        public static int ToCSharpFunc_hzk(CDataSrvBase* self, double dbJoint, double dbPos, double dbAngle)
        {
            return VirtualController.Instance.Write("TransJogDistan", (object)dbJoint, (object)dbPos, (object)dbAngle);
        }

        /// <summary>PathRecoverCmd (called by DataSerManage.MWritePathRecoverCmd).</summary>
        public static int ToCSharpFunc_hzh(CDataSrvBase* self, int exeRecover)
        {
            return VirtualController.Instance.Write("PathRecoverCmd", (object)exeRecover);
        }

        /// <summary>CirInterpMode (called by DataSerManage.MWriteCirInterpMode).</summary>
        public static int ToCSharpFunc_hzf(CDataSrvBase* self, int nMode)
        {
            return VirtualController.Instance.Write("CirInterpMode", (object)nMode);
        }

        /// <summary>TransforFileFlag (called by DataSerManage.MWriteTransforFileFlag).</summary>
        public static int ToCSharpFunc_hyy(CDataSrvBase* self, short TransFlag)
        {
            return VirtualController.Instance.Write("TransforFileFlag", (object)TransFlag);
        }

        /// <summary>QuitFileFlag (called by DataSerManage.MWriteQuitFileFlag).</summary>
        public static int ToCSharpFunc_hyw(CDataSrvBase* self, short QuitFlag)
        {
            return VirtualController.Instance.Write("QuitFileFlag", (object)QuitFlag);
        }

        /// <summary>DebugInfoFlag (called by DataSerManage.MWriteDebugInfoFlag).</summary>
        public static int ToCSharpFunc_hys(CDataSrvBase* self, short sValue)
        {
            return VirtualController.Instance.Write("DebugInfoFlag", (object)sValue);
        }

        /// <summary>BackupDouble (called by DataSerManage.MWriteBackupDouble).</summary>
        public static int ToCSharpFunc_hyq(CDataSrvBase* self, double dbValue)
        {
            return VirtualController.Instance.Write("BackupDouble", (object)dbValue);
        }

        /// <summary>AccTime (called by DataSerManage.MWriteAccTime).</summary>
        public static int ToCSharpFunc_hxd(CDataSrvBase* self, int nTime)
        {
            return VirtualController.Instance.Write("AccTime", (object)nTime);
        }

        /// <summary>CtrlAxisNumb (called by DataSerManage.MWriteCtrlAxisNumb).</summary>
        public static int ToCSharpFunc_hxb(CDataSrvBase* self, int nAxisNumb)
        {
            return VirtualController.Instance.Write("CtrlAxisNumb", (object)nAxisNumb);
        }

        /// <summary>DefValueMark (called by DataSerManage.MWriteDefValueMark).</summary>
        public static int ToCSharpFunc_hwz(CDataSrvBase* self, int nDefault)
        {
            return VirtualController.Instance.Write("DefValueMark", (object)nDefault);
        }

        /// <summary>AmbientTemperature (called by DataSerManage.MWriteAmbientTemperature).</summary>
        public static int ToCSharpFunc_hvs(CDataSrvBase* self, ushort calibFlag, double temperature)
        {
            return VirtualController.Instance.Write("AmbientTemperature", (object)calibFlag, (object)temperature);
        }

        /// <summary>OverHeatLimit (called by DataSerManage.MWriteOverHeatLimit).</summary>
        public static int ToCSharpFunc_hvn(CDataSrvBase* self, ushort uSwitch)
        {
            return VirtualController.Instance.Write("OverHeatLimit", (object)uSwitch);
        }

        /// <summary>OverLoadLimit (called by DataSerManage.MWriteOverLoadLimit).</summary>
        public static int ToCSharpFunc_hvl(CDataSrvBase* self, ushort uSwitch)
        {
            return VirtualController.Instance.Write("OverLoadLimit", (object)uSwitch);
        }

        /// <summary>ResetHistoryMaxLoad (called by DataSerManage.MResetHistoryMaxLoad).</summary>
        public static int ToCSharpFunc_hvj(CDataSrvBase* self)
        {
            return VirtualController.Instance.Command("ResetHistoryMaxLoad");
        }

        /// <summary>CoorMaxSpeed (called by DataSerManage.MWriteCoorMaxSpeed).</summary>
        public static int ToCSharpFunc_hvh(CDataSrvBase* self, double dbSpeed)
        {
            return VirtualController.Instance.Write("CoorMaxSpeed", (object)dbSpeed);
        }

        /// <summary>TeachCoorMaxSpeed (called by DataSerManage.MWriteTeachCoorMaxSpeed).</summary>
        public static int ToCSharpFunc_hvf(CDataSrvBase* self, double dbSpeed)
        {
            return VirtualController.Instance.Write("TeachCoorMaxSpeed", (object)dbSpeed);
        }

        /// <summary>MaxGuiseSpeed (called by DataSerManage.MWriteMaxGuiseSpeed).</summary>
        public static int ToCSharpFunc_hvd(CDataSrvBase* self, double dbGuiseSpeed)
        {
            return VirtualController.Instance.Write("MaxGuiseSpeed", (object)dbGuiseSpeed);
        }

        /// <summary>TeachMaxGuiseSpeed (called by DataSerManage.MWriteTeachMaxGuiseSpeed).</summary>
        public static int ToCSharpFunc_hvb(CDataSrvBase* self, double dbGuiseSpeed)
        {
            return VirtualController.Instance.Write("TeachMaxGuiseSpeed", (object)dbGuiseSpeed);
        }

        /// <summary>CoorMaxAcc (called by DataSerManage.MWriteCoorMaxAcc).</summary>
        public static int ToCSharpFunc_huz(CDataSrvBase* self, double dbAcc)
        {
            return VirtualController.Instance.Write("CoorMaxAcc", (object)dbAcc);
        }

        /// <summary>TeachCoorMaxAcc (called by DataSerManage.MWriteTeachCoorMaxAcc).</summary>
        public static int ToCSharpFunc_hux(CDataSrvBase* self, double dbAcc)
        {
            return VirtualController.Instance.Write("TeachCoorMaxAcc", (object)dbAcc);
        }

        /// <summary>MaxGuiseAcc (called by DataSerManage.MWriteMaxGuiseAcc).</summary>
        public static int ToCSharpFunc_huv(CDataSrvBase* self, double dbGuiseAcc)
        {
            return VirtualController.Instance.Write("MaxGuiseAcc", (object)dbGuiseAcc);
        }

        /// <summary>TeachMaxGuiseAcc (called by DataSerManage.MWriteTeachMaxGuiseAcc).</summary>
        public static int ToCSharpFunc_hut(CDataSrvBase* self, double dbGuiseAcc)
        {
            return VirtualController.Instance.Write("TeachMaxGuiseAcc", (object)dbGuiseAcc);
        }

        /// <summary>CoorMaxDec (called by DataSerManage.MWriteCoorMaxDec).</summary>
        public static int ToCSharpFunc_hur(CDataSrvBase* self, double dbStopDec)
        {
            return VirtualController.Instance.Write("CoorMaxDec", (object)dbStopDec);
        }

        /// <summary>GuiseMaxDec (called by DataSerManage.MWriteGuiseMaxDec).</summary>
        public static int ToCSharpFunc_hup(CDataSrvBase* self, double dbGuiseStopDec)
        {
            return VirtualController.Instance.Write("GuiseMaxDec", (object)dbGuiseStopDec);
        }

        /// <summary>ActiveInterference (called by DataSerManage.MWriteActiveInterference).</summary>
        public static int ToCSharpFunc_hum(CDataSrvBase* self, short InterferenceFlag)
        {
            return VirtualController.Instance.Write("ActiveInterference", (object)InterferenceFlag);
        }

        /// <summary>ResetColDetectRecommadDegree_Teach (called by DataSerManage.MResetColDetectRecommadDegree_Teach).</summary>
        public static int ToCSharpFunc_hug(CDataSrvBase* self)
        {
            return VirtualController.Instance.Command("ResetColDetectRecommadDegree_Teach");
        }

        /// <summary>ResetColDetectRecommadDegree_PlayBack (called by DataSerManage.MResetColDetectRecommadDegree_PlayBack).</summary>
        public static int ToCSharpFunc_huc(CDataSrvBase* self)
        {
            return VirtualController.Instance.Command("ResetColDetectRecommadDegree_PlayBack");
        }

        /// <summary>ColDetectLevelPara (called by DataSerManage.MWriteColDetectLevelPara).</summary>
        public static int ToCSharpFunc_hua(CDataSrvBase* self, ushort para)
        {
            return VirtualController.Instance.Write("ColDetectLevelPara", (object)para);
        }

        /// <summary>VibCtrMode (called by DataSerManage.MWriteVibCtrMode).</summary>
        public static int ToCSharpFunc_htx(CDataSrvBase* self, ushort nMode2)
        {
            return VirtualController.Instance.Write("VibCtrMode", (object)nMode2);
        }

        /// <summary>StartTorqueModelRectifyAutoLearn (called by DataSerManage.MStartTorqueModelRectifyAutoLearn).</summary>
        public static int ToCSharpFunc_htw(CDataSrvBase* self)
        {
            return VirtualController.Instance.Command("StartTorqueModelRectifyAutoLearn");
        }

        /// <summary>LearnDataLoad (called by DataSerManage.MWriteLearnDataLoad).</summary>
        public static int ToCSharpFunc_hts(CDataSrvBase* self)
        {
            return VirtualController.Instance.Command("LearnDataLoad");
        }

        /// <summary>LearnDataRestoreToDefault (called by DataSerManage.MWriteLearnDataRestoreToDefault).</summary>
        public static int ToCSharpFunc_htq(CDataSrvBase* self)
        {
            return VirtualController.Instance.Command("LearnDataRestoreToDefault");
        }

        /// <summary>ClearLearnData (called by DataSerManage.MWriteClearLearnData).</summary>
        public static int ToCSharpFunc_htp(CDataSrvBase* self)
        {
            return VirtualController.Instance.Command("ClearLearnData");
        }

        /// <summary>GryoErrSenMode (called by DataSerManage.MWriteGryoErrSenMode).</summary>
        public static int ToCSharpFunc_htl(CDataSrvBase* self, ushort nMode2)
        {
            return VirtualController.Instance.Write("GryoErrSenMode", (object)nMode2);
        }

        /// <summary>UpdateUserAlarmConfig (called by DataSerManage.MUpdateUserAlarmConfig).</summary>
        public static void ToCSharpFunc_hth(CGlobalParameter* self)
        {
            VirtualController.Instance.Command("UpdateUserAlarmConfig");
        }

        /// <summary>StationBookSpeed (called by DataSerManage.MWriteStationBookSpeed).</summary>
        public static int ToCSharpFunc_htf(CDataSrvBase* self, short StationBookSpeed)
        {
            return VirtualController.Instance.Write("StationBookSpeed", (object)StationBookSpeed);
        }

        /// <summary>ForceIoData (called by DataSerManage.MWriteForceIoData).</summary>
        public static int ToCSharpFunc_hel(CDataSrvBase* self, ulong nForceInH, ulong nForceInL, ulong nForceOutH, ulong nForceOutL)
        {
            return VirtualController.Instance.Write("ForceIoData", (object)nForceInH, (object)nForceInL, (object)nForceOutH, (object)nForceOutL);
        }

        /// <summary>ElecMachiModeChange (called by DataSerManage.MElecMachiModeChange).</summary>
        public static int ToCSharpFunc_htd(CDataSrvBase* self, int nModeKind)
        {
            return VirtualController.Instance.Write("ElecMachiModeChange", (object)nModeKind);
        }

        /// <summary>SysForceIoData (called by DataSerManage.MWriteSysForceIoData).</summary>
        public static int ToCSharpFunc_htc(CDataSrvBase* self, ushort nForceInH, ushort nForceInL, ushort nForceOutH, ushort nForceOutL)
        {
            return VirtualController.Instance.Write("SysForceIoData", (object)nForceInH, (object)nForceInL, (object)nForceOutH, (object)nForceOutL);
        }

        /// <summary>ElecMachiEnable_mul (called by DataSerManage.MElecMachiEnable_mul).</summary>
        public static int ToCSharpFunc_hsz(CDataSrvBase* self, uint uEnable)
        {
            return VirtualController.Instance.Write("ElecMachiEnable_mul", (object)uEnable);
        }

        /// <summary>ElecMachiModeChange_mul (called by DataSerManage.MElecMachiModeChange_mul).</summary>
        public static int ToCSharpFunc_hsy(CDataSrvBase* self, int nModeKind)
        {
            return VirtualController.Instance.Write("ElecMachiModeChange_mul", (object)nModeKind);
        }

        /// <summary>VelPercent (called by DataSerManage.MWriteVelPercent).</summary>
        public static int ToCSharpFunc_hsw(CDataSrvBase* self, int nVelPercent)
        {
            return VirtualController.Instance.Write("VelPercent", (object)nVelPercent);
        }

        /// <summary>AccPercent (called by DataSerManage.MWriteAccPercent).</summary>
        public static int ToCSharpFunc_hsu(CDataSrvBase* self, int nAccPercent)
        {
            return VirtualController.Instance.Write("AccPercent", (object)nAccPercent);
        }

        /// <summary>ErroStop (called by DataSerManage.MReadErroStop).</summary>
        public static int ToCSharpFunc_hhm(CGlobalParameter* self)
        {
            return VirtualController.Instance.Read<int>("ErroStop");
        }

        /// <summary>WaringNo (called by DataSerManage.MReadWaringNo).</summary>
        public static int ToCSharpFunc_hhn(CGlobalParameter* self)
        {
            return VirtualController.Instance.Read<int>("WaringNo");
        }

        /// <summary>ErroFileMark (called by DataSerManage.MWriteErroFileMark).</summary>
        public static int ToCSharpFunc_hsm(CDataSrvBase* self, int nMark)
        {
            return VirtualController.Instance.Write("ErroFileMark", (object)nMark);
        }

        /// <summary>HisWarning (called by DataSerManage.MWriteHisWarning).</summary>
        public static int ToCSharpFunc_hse(CDataSrvBase* self, int nLineFlg)
        {
            return VirtualController.Instance.Write("HisWarning", (object)nLineFlg);
        }

        /// <summary>CommCycle (called by DataSerManage.MWriteCommCycle).</summary>
        public static int ToCSharpFunc_hrx(CDataSrvBase* self, short sCycle)
        {
            return VirtualController.Instance.Write("CommCycle", (object)sCycle);
        }

        /// <summary>ECatVerSet (called by DataSerManage.MWriteECatVerSet).</summary>
        public static int ToCSharpFunc_hrv(CDataSrvBase* self, ECAT_VER eCatVerTmp)
        {
            return VirtualController.Instance.Write("ECatVerSet", (object)eCatVerTmp);
        }

        /// <summary>ServoWorkMode (called by DataSerManage.MWriteServoWorkMode).</summary>
        public static int ToCSharpFunc_hrt(CDataSrvBase* self, SERVO_MODE eModeTmp)
        {
            return VirtualController.Instance.Write("ServoWorkMode", (object)eModeTmp);
        }

        /// <summary>SubStationNumb (called by DataSerManage.MWriteSubStationNumb).</summary>
        public static int ToCSharpFunc_hrr(CDataSrvBase* self, short sNumb)
        {
            return VirtualController.Instance.Write("SubStationNumb", (object)sNumb);
        }

        /// <summary>IRCommCycle (called by DataSerManage.MWriteIRCommCycle).</summary>
        public static int ToCSharpFunc_hrm(CDataSrvBase* self, short sCycle)
        {
            return VirtualController.Instance.Write("IRCommCycle", (object)sCycle);
        }

        /// <summary>IRVerSet (called by DataSerManage.MWriteIRVerSet).</summary>
        public static int ToCSharpFunc_hrk(CDataSrvBase* self, IR_VER eIRVerTmp)
        {
            return VirtualController.Instance.Write("IRVerSet", (object)eIRVerTmp);
        }

        /// <summary>IRServoWorkMode (called by DataSerManage.MWriteIRServoWorkMode).</summary>
        public static int ToCSharpFunc_hri(CDataSrvBase* self, SERVO_MODE eModeTmp)
        {
            return VirtualController.Instance.Write("IRServoWorkMode", (object)eModeTmp);
        }

        /// <summary>IRSubStationNumb (called by DataSerManage.MWriteIRSubStationNumb).</summary>
        public static int ToCSharpFunc_hrg(CDataSrvBase* self, short sNumb)
        {
            return VirtualController.Instance.Write("IRSubStationNumb", (object)sNumb);
        }

        /// <summary>CnvorPara (called by DataSerManage.MWriteCnvorPara).</summary>
        public static int ToCSharpFunc_hqw(CDataSrvBase* self, ushort u16BeltIndex, ushort u16FuncIndex)
        {
            return VirtualController.Instance.Write("CnvorPara", (object)u16BeltIndex, (object)u16FuncIndex);
        }

        /// <summary>ClearWorkpieceBeyondBoundaryNum (called by DataSerManage.MClearWorkpieceBeyondBoundaryNum).</summary>
        public static int ToCSharpFunc_hqt(CDataSrvBase* self, ushort u16BeltIndex)
        {
            return VirtualController.Instance.Write("ClearWorkpieceBeyondBoundaryNum", (object)u16BeltIndex);
        }

        /// <summary>BeginProfinetUpgrade (called by DataSerManage.MBeginProfinetUpgrade).</summary>
        public static int ToCSharpFunc_hpr(CDataSrvBase* self)
        {
            return VirtualController.Instance.Command("BeginProfinetUpgrade");
        }

        /// <summary>SDFormatCmd (called by DataSerManage.MWriteSDFormatCmd).</summary>
        public static int ToCSharpFunc_hpn(CDataSrvBase* self, int nCmd)
        {
            return VirtualController.Instance.Write("SDFormatCmd", (object)nCmd);
        }

        /// <summary>SubProgMark (called by DataSerManage.MWriteSubProgMark).</summary>
        public static int ToCSharpFunc_hpl(CDataSrvBase* self, int nMark)
        {
            return VirtualController.Instance.Write("SubProgMark", (object)nMark);
        }

        /// <summary>MechaLock (called by DataSerManage.MReadMechaLock).</summary>
        public static int ToCSharpFunc_hhj(CGlobalParameter* self)
        {
            return VirtualController.Instance.Read<int>("MechaLock");
        }

        /// <summary>DynBrakeSwitch (called by DataSerManage.MWriteDynBrakeSwitch).</summary>
        public static int ToCSharpFunc_hpf(CDataSrvBase* self, ushort nSwicth)
        {
            return VirtualController.Instance.Write("DynBrakeSwitch", (object)nSwicth);
        }

        /// <summary>ServoCheck (called by DataSerManage.MWriteServoCheck).</summary>
        public static int ToCSharpFunc_hpd(CDataSrvBase* self, byte a1)
        {
            return VirtualController.Instance.Write("ServoCheck", (object)a1);
        }

        /// <summary>AxisNumNoDifference (called by DataSerManage.MWriteAxisNumNoDifference).</summary>
        public static int ToCSharpFunc_hpb(CDataSrvBase* self, byte a1)
        {
            return VirtualController.Instance.Write("AxisNumNoDifference", (object)a1);
        }

        /// <summary>SafeDoorCfg (called by DataSerManage.MWriteSafeDoorCfg).</summary>
        public static int ToCSharpFunc_hoz(CDataSrvBase* self, byte nSwitch, byte nMode)
        {
            return VirtualController.Instance.Write("SafeDoorCfg", (object)nSwitch, (object)nMode);
        }

        /// <summary>SafeDoorState (called by DataSerManage.MGetSafeDoorState).</summary>
        public static bool ToCSharpFunc_hoy(CGlobalParameter* self)
        {
            return VirtualController.Instance.Read<bool>("SafeDoorState");
        }

        /// <summary>ClearInoRobShopCFG (called by DataSerManage.MClearInoRobShopCFG).</summary>
        public static int ToCSharpFunc_hox(CDataSrvBase* self)
        {
            return VirtualController.Instance.Command("ClearInoRobShopCFG");
        }

        /// <summary>ResetHisMaxCurrent (called by DataSerManage.MResetHisMaxCurrent).</summary>
        public static int ToCSharpFunc_how(CDataSrvBase* self)
        {
            return VirtualController.Instance.Command("ResetHisMaxCurrent");
        }

        /// <summary>FlyShotIO (called by DataSerManage.MWriteFlyShotIO).</summary>
        public static int ToCSharpFunc_hot(CDataSrvBase* self, ushort outIndex)
        {
            return VirtualController.Instance.Write("FlyShotIO", (object)outIndex);
        }

        /// <summary>StartMode (called by DataSerManage.MSetStartMode).</summary>
        public static int ToCSharpFunc_hor(CDataSrvBase* self, int a1, byte mMode)
        {
            return VirtualController.Instance.Write("StartMode", (object)a1, (object)mMode);
        }

        /// <summary>SNMatchSwitch (called by DataSerManage.MWriteSNMatchSwitch).</summary>
        public static int ToCSharpFunc_hop(CDataSrvBase* self, byte u8SNSwitch)
        {
            return VirtualController.Instance.Write("SNMatchSwitch", (object)u8SNSwitch);
        }

        /// <summary>CmdResetSN (called by DataSerManage.MWriteCmdResetSN).</summary>
        public static int ToCSharpFunc_hoo(CDataSrvBase* self)
        {
            return VirtualController.Instance.Command("CmdResetSN");
        }

        /// <summary>VersionInfo (called by DataSerManage.MGetVersionInfo).</summary>
        public static byte ToCSharpFunc_hcg(CGlobalParameter* self)
        {
            return VirtualController.Instance.Read<byte>("VersionInfo");
        }

        /// <summary>ServoState (called by DataSerManage.MReadServoState).</summary>
        public static int ToCSharpFunc_heh(CGlobalParameter* self)
        {
            return VirtualController.Instance.Read<int>("ServoState");
        }

        /// <summary>CheckEditPermission (called by DataSerManage.MCheckEditPermission).</summary>
        public static int ToCSharpFunc_heg(CGlobalParameter* self, uint u32RequestMode)
        {
            return VirtualController.Instance.Write("CheckEditPermission", (object)u32RequestMode);
        }

        /// <summary>CurSysLoginMode (called by DataSerManage.MGetCurSysLoginMode).</summary>
        public static uint ToCSharpFunc_hce(CGlobalParameter* self)
        {
            return VirtualController.Instance.Read<uint>("CurSysLoginMode");
        }

        /// <summary>CurSysLoginMode (called by DataSerManage.MSetCurSysLoginMode).</summary>
        public static void ToCSharpFunc_hcf(CGlobalParameter* self, uint u32Mode)
        {
            VirtualController.Instance.Write("CurSysLoginMode", (object)u32Mode);
        }

        /// <summary>ControllerVerHead (called by DataSerManage.MGetControllerVerHead).</summary>
        public static double ToCSharpFunc_hef(CGlobalParameter* self)
        {
            return VirtualController.Instance.Read<double>("ControllerVerHead");
        }

        /// <summary>StartupSystemUpgrade (called by DataSerManage.MStartupSystemUpgrade).</summary>
        public static int ToCSharpFunc_hed(CDataSrvBase* self, short a1)
        {
            return VirtualController.Instance.Write("StartupSystemUpgrade", (object)a1);
        }

        /// <summary>ServoParaSwitch (called by DataSerManage.MWriteServoParaSwitch).</summary>
        public static int ToCSharpFunc_hdt(CDataSrvBase* self, ushort nSwitch)
        {
            return VirtualController.Instance.Write("ServoParaSwitch", (object)nSwitch);
        }

        /// <summary>DebugMode (called by DataSerManage.MWriteDebugMode).</summary>
        public static int ToCSharpFunc_hdn(CDataSrvBase* self, ushort u16DebugMode)
        {
            return VirtualController.Instance.Write("DebugMode", (object)u16DebugMode);
        }

        /// <summary>UnInitUdpClient (called by DataSerManage.MUnInitUdpClient).</summary>
        public static int ToCSharpFunc_hdj(CDataSrvBase* self)
        {
            return VirtualController.Instance.Command("UnInitUdpClient");
        }

        /// <summary>RVar (called by DataSerManage.MWriteRVar).</summary>
        public static int ToCSharpFunc_hnh(CDataSrvBase* self, int RVar, int RNo)
        {
            return VirtualController.Instance.Write("RVar", (object)RVar, (object)RNo);
        }

        /// <summary>BVar (called by DataSerManage.MWriteBVar).</summary>
        public static int ToCSharpFunc_hng(CDataSrvBase* self, byte BVar, int BNo)
        {
            return VirtualController.Instance.Write("BVar", (object)BVar, (object)BNo);
        }

        /// <summary>DVar (called by DataSerManage.MWriteDVar).</summary>
        public static int ToCSharpFunc_hnf(CDataSrvBase* self, double DVar, int DNo)
        {
            return VirtualController.Instance.Write("DVar", (object)DVar, (object)DNo);
        }

        /// <summary>LRVar (called by DataSerManage.MWriteLRVar).</summary>
        public static int ToCSharpFunc_hne(CDataSrvBase* self, int LRVar, int LRNo)
        {
            return VirtualController.Instance.Write("LRVar", (object)LRVar, (object)LRNo);
        }

        /// <summary>LDVar (called by DataSerManage.MWriteLDVar).</summary>
        public static int ToCSharpFunc_hnd(CDataSrvBase* self, double LDVar, int LDNo)
        {
            return VirtualController.Instance.Write("LDVar", (object)LDVar, (object)LDNo);
        }

        /// <summary>LBVar (called by DataSerManage.MWriteLBVar).</summary>
        public static int ToCSharpFunc_hnc(CDataSrvBase* self, byte LBVar, int LBNo)
        {
            return VirtualController.Instance.Write("LBVar", (object)LBVar, (object)LBNo);
        }

        /// <summary>PauseEmcCount (called by DataSerManage.MPauseEmcCount).</summary>
        public static int ToCSharpFunc_hmy(CDataSrvBase* self)
        {
            return VirtualController.Instance.Command("PauseEmcCount");
        }

        /// <summary>ResetEmcCount (called by DataSerManage.MResetEmcCount).</summary>
        public static int ToCSharpFunc_hmx(CDataSrvBase* self)
        {
            return VirtualController.Instance.Command("ResetEmcCount");
        }

        /// <summary>StopEmcTest (called by DataSerManage.MStopEmcTest).</summary>
        public static int ToCSharpFunc_hmv(CDataSrvBase* self)
        {
            return VirtualController.Instance.Command("StopEmcTest");
        }

        /// <summary>WSAError (called by DataSerManage.MGetWSAError).</summary>
        public static int ToCSharpFunc_hgx(CDataSrvBase* self)
        {
            return VirtualController.Instance.Command("WSAError");
        }

        /// <summary>VisualCoord_STD (called by DataSerManage.MWriteVisualCoord_STD).</summary>
        public static int ToCSharpFunc_hmu(CDataSrvBase* self, ushort index)
        {
            return VirtualController.Instance.Write("VisualCoord_STD", (object)index);
        }

        /// <summary>CtlAuthority (called by DataSerManage.MWriteCtlAuthority).</summary>
        public static int ToCSharpFunc_hmh(CDataSrvBase* self, short sSysAuthority)
        {
            return VirtualController.Instance.Write("CtlAuthority", (object)sSysAuthority);
        }

        /// <summary>ClearScrewCount (called by DataSerManage.MClearScrewCount).</summary>
        public static int ToCSharpFunc_hmd(CDataSrvBase* self, int nCmd)
        {
            return VirtualController.Instance.Write("ClearScrewCount", (object)nCmd);
        }

        /// <summary>ErrInfo (called by DataSerManage.MWriteErrInfo).</summary>
        public static int ToCSharpFunc_hlp(CDataSrvBase* self, int nCmd)
        {
            return VirtualController.Instance.Write("ErrInfo", (object)nCmd);
        }

        /// <summary>Cmd_CalTeachPadZipInfo (called by DataSerManage.MWriteCmd_CalTeachPadZipInfo).</summary>
        public static int ToCSharpFunc_hln(CDataSrvBase* self, int nMark)
        {
            return VirtualController.Instance.Write("Cmd_CalTeachPadZipInfo", (object)nMark);
        }

        /// <summary>ComSwitch (called by DataSerManage.MWriteComSwitch).</summary>
        public static int ToCSharpFunc_hlk(CDataSrvBase* self, int nMark)
        {
            return VirtualController.Instance.Write("ComSwitch", (object)nMark);
        }

        /// <summary>IErroCreateErroQueryer (called by DataSerManage.IErroCreateErroQueryer).</summary>
        public static int ToCSharpFunc_hli(IErroQueryer* self)
        {
            return VirtualController.Instance.Read<int>("IErroCreateErroQueryer");
        }

        /// <summary>IErroIsCreated (called by DataSerManage.IErroIsCreated).</summary>
        public static int ToCSharpFunc_hlf(IErroQueryer* self)
        {
            return VirtualController.Instance.Read<int>("IErroIsCreated");
        }

        /// <summary>ActProjectName (called by DataSerManage.MWriteActProjectName).</summary>
        public static int ToCSharpFunc_hkv(CDataSrvBase* self, sbyte projSwitch, sbyte* pchar)
        {
            return VirtualController.Instance.Write("ActProjectName", (object)projSwitch, (object)Str(pchar));
        }

        /// <summary>ClearProjectTempDir (called by DataSerManage.MClearProjectTempDir).</summary>
        public static int ToCSharpFunc_hku(CDataSrvBase* self)
        {
            return VirtualController.Instance.Command("ClearProjectTempDir");
        }

        /// <summary>AllTasksBackToStartLine (called by DataSerManage.MSetAllTasksBackToStartLine).</summary>
        public static int ToCSharpFunc_hkj(CDataSrvBase* self)
        {
            return VirtualController.Instance.Command("AllTasksBackToStartLine");
        }

        /// <summary>TaskBackStartLine (called by DataSerManage.MSetTaskBackStartLine).</summary>
        public static int ToCSharpFunc_hki(CDataSrvBase* self, byte taskId)
        {
            return VirtualController.Instance.Write("TaskBackStartLine", (object)taskId);
        }

        /// <summary>TaskStartRunLine (called by DataSerManage.MSetTaskStartRunLine).</summary>
        public static int ToCSharpFunc_hkh(CDataSrvBase* self, byte taskId, ushort lineNum, sbyte* pchar)
        {
            return VirtualController.Instance.Write("TaskStartRunLine", (object)taskId, (object)lineNum, (object)Str(pchar));
        }

        /// <summary>PowerDownSaveType (called by DataSerManage.MGetPowerDownSaveType).</summary>
        public static ushort ToCSharpFunc_hhd(CGlobalParameter* self)
        {
            return VirtualController.Instance.Read<ushort>("PowerDownSaveType");
        }

        /// <summary>ConnectType (called by DataSerManage.MWriteConnectType).</summary>
        public static int ToCSharpFunc_hkc(CDataSrvBase* self, byte connectType)
        {
            return VirtualController.Instance.Write("ConnectType", (object)connectType);
        }

        /// <summary>RefreshInitData (called by DataSerManage.MRefreshInitData).</summary>
        public static int ToCSharpFunc_hka(CGlobalParameter* self)
        {
            return VirtualController.Instance.Read<int>("RefreshInitData");
        }

        /// <summary>MsgServerActive (called by DataSerManage.MMsgServerActive): starts the message server, which hands
        /// each message received to receive.</summary>
        public static void ToCSharpFunc_hjf(CDataSrvBase* self, System.Action<string> receive)
        {
            VirtualController.Instance.MsgServerActive(true, receive);
        }

        /// <summary>MsgServerActive (called by DataSerManage.MMsgServerActive): stops the message server.</summary>
        public static void ToCSharpFunc_hje(CDataSrvBase* self)
        {
            VirtualController.Instance.MsgServerActive(false, null);
        }

        /// <summary>BrakeState (called by DataSerManage.MWriteBrakeState).</summary>
        public static int ToCSharpFunc_hjc(CDataSrvBase* self, sbyte a1, uint brake_count, int axis_number)
        {
            return VirtualController.Instance.Write("BrakeState", (object)a1, (object)brake_count, (object)axis_number);
        }

        /// <summary>ProjectConfig (called by DataSerManage.MProjectConfig).</summary>
        public static int ToCSharpFunc_hjb(CDataSrvBase* self)
        {
            return VirtualController.Instance.Command("ProjectConfig");
        }

        /// <summary>RefreshRPFileConfig (called by DataSerManage.MWriteRefreshRPFileConfig).</summary>
        public static int ToCSharpFunc_hld(CDataSrvBase* self)
        {
            return VirtualController.Instance.Command("RefreshRPFileConfig");
        }

        /// <summary>FieldBusOutputBitStatus (called by DataSerManage.MWriteFieldBusOutputBitStatus): sets or clears bit
        /// bitId of the output bytes, which the byte writes and reads keep as FieldBusOutputStatus/(byte address).</summary>
        public static int ToCSharpFunc_hjp(CDataSrvBase* self, ushort bitId, byte bitValue)
        {
            string key = "FieldBusOutputStatus/" + bitId / 8;
            int mask = 1 << (bitId % 8), old = VirtualController.Instance.Read<byte>(key);
            return VirtualController.Instance.Write(key, (byte)(bitValue != 0 ? old | mask : old & ~mask));
        }

        /// <summary>BrakeRelieve (called by DataSerManage.MWriteBrakeRelieve).</summary>
        public static int ToCSharpFunc_hji(CDataSrvBase* self, byte BrakeRelieveCmd)
        {
            return VirtualController.Instance.Write("BrakeRelieve", (object)BrakeRelieveCmd);
        }

        /// <summary>AuthActivateStatusRead (called by DataSerManage.MAuthActivateStatusRead).</summary>
        public static int ToCSharpFunc_hio(CDataSrvBase* self)
        {
            return VirtualController.Instance.Command("AuthActivateStatusRead");
        }

        /// <summary>AuthActivateFunction (called by DataSerManage.MAuthActivateFunction).</summary>
        public static int ToCSharpFunc_hin(CDataSrvBase* self, byte* bufSecret, byte* bufUserData)
        {
            return VirtualController.Instance.Connected ? ErrNotAuthorized : VirtualController.ErrNotConnected;
        }

        /// <summary>AuthROMID (called by DataSerManage.MGetAuthROMID).</summary>
        public static int ToCSharpFunc_him(CDataSrvBase* self, byte* buf)
        {
            return VirtualController.Instance.Connected ? ErrNotAuthorized : VirtualController.ErrNotConnected;
        }

        /// <summary>AuthEtag (called by DataSerManage.MGetAuthEtag).</summary>
        public static int ToCSharpFunc_hil(CDataSrvBase* self, byte* buf)
        {
            return VirtualController.Instance.Connected ? ErrNotAuthorized : VirtualController.ErrNotConnected;
        }

        /// <summary>AuthUserData (called by DataSerManage.MGetAuthUserData).</summary>
        public static int ToCSharpFunc_hik(CDataSrvBase* self, byte* buf)
        {
            return VirtualController.Instance.Connected ? ErrNotAuthorized : VirtualController.ErrNotConnected;
        }

        /// <summary>AuthBoardSN (called by DataSerManage.MGetAuthBoardSN).</summary>
        public static int ToCSharpFunc_hij(CDataSrvBase* self, byte* buf)
        {
            return VirtualController.Instance.Connected ? ErrNotAuthorized : VirtualController.ErrNotConnected;
        }

        /// <summary>TorqueProtectionMode (called by DataSerManage.MSetTorqueProtectionMode).</summary>
        public static int ToCSharpFunc_hid(CDataSrvBase* self, byte switchOn)
        {
            return VirtualController.Instance.Write("TorqueProtectionMode", (object)switchOn);
        }

        /// <summary>ServoHeartSwitch (called by DataSerManage.MSetServoHeartSwitch).</summary>
        public static int ToCSharpFunc_hia(CDataSrvBase* self, ushort switchOn)
        {
            return VirtualController.Instance.Write("ServoHeartSwitch", (object)switchOn);
        }
}
