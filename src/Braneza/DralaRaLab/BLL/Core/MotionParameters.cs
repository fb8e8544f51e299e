/*
 * Keeps one controller path's motion parameters in fields and moves them between those fields and
 * the robot controller through the data server manager. GetData first calls Refresh to read the
 * requested id from the controller into its field, then hands the field back boxed. SetData stores
 * a caller's value in the matching field and then calls Write, which checks CheckPermission and
 * sends that id's fields to the controller. A parameter id picks the case in each switch, so a
 * value that must round-trip needs matching cases in Refresh, Write, SetData and GetData. The SLV
 * ids skip the fields: they move a self-learning data file over FTP, check its robot model and
 * file format, and send load, restore or clear commands.
 */
using System;
using System.Windows.Forms;

namespace Braneza.DralaRaLab.BLL.Core
{
    /// <summary>
    /// Derives from DralaRaDataItemBase and overrides its read, write, get, set and save entry
    /// points; the path code passed to the base picks which controller and data server manager
    /// every method here talks to.
    /// </summary>
    public class MotionParameters:DralaRaDataItemBase
    {
        //引用的内部类型
        private MelraLia.M_AXIS_DBPARAM _stMaxTeachJointSpeed;
        private MelraLia.M_AXIS_DBPARAM _stMaxTeachJointAcc;
        private MelraLia.M_AXIS_DBPARAM _stMaxRunJointSpeed;
        private MelraLia.M_AXIS_DBPARAM _stMaxRunJointAcc;
        private MelraLia.M_AXIS_DBPARAM _stMaxRunJointDec;
        private MelraLia.M_AXIS_DBPARAM _stAxisRangePositive;
        private MelraLia.M_AXIS_DBPARAM _stAxisRangeNegative;
        private MelraLia.M_AXIS_DBPARAM _stAxisFollowingErrors;
        private MelraLia.M_AXIS_DBPARAM _stAxisBandErrors;
        private MelraLia.M_AXIS_DBPARAM _stAxisBandErrorsTime;
        /// <summary>
        /// Each switch goes with the int[] of limits of the same kind: both are read in one call,
        /// written in one call and exchanged with callers as a two-element object array.
        /// </summary>
        private ushort _axisTorqueLimitSwitch;
        private ushort _axisAverageLoadLimitSwitch;
        /// <summary>
        /// Held as a short, so SetData's unboxing needs a boxed short; a boxed int throws
        /// InvalidCastException.
        /// </summary>
        private short _i16InterferenceRegFlag;
        private MelraLia.M_INTERFERENCEREGION _stInterferenceRegion;
        private MelraLia.M_SERVO_PARAM _stServoParameters;

        //extra parameters
        private ushort _overHeatLimitSwitch;
        private ushort _overLoadLimitSwitch;
        private short _overHeatSupportFlag;
        //数值类型
        private double _dJogJointStep = 0;
        private double _dJogPosStep = 0;
        private double _dJogAngleStep = 0;
        private double _dMaxTeachPosSpeed = 0;
        private double _dMaxTeachAngleSpeed = 0;
        private double _dMaxTeachPosAcc = 0;
        private double _dMaxTeachAngleAcc = 0;
        private double _dMaxRunPosSpeed = 0;
        private double _dMaxRunAngleSpeed = 0;
        /// <summary>
        /// Starts at 100 rather than 0, and as an int it needs a boxed int in SetData.
        /// </summary>
        private int _iRunSpeedPercent = 100;
        private double _dMaxRunPosAcc = 0;
        private double _dMaxRunAngleAcc = 0;
        private int _iRunAccPercent = 100;
        private double _dMaxRunPosDec = 0;
        private double _dMaxRunAngleDec = 0;
        private double _dJointTransient = 0;
        private double _dPosTransient = 0;
        private double _dAngleTransient = 0;
        /// <summary>
        /// Stays -1 until the mode is read; the value is passed to and from the controller as is.
        /// </summary>
        private int _i32CircularInterpositionMode = -1;
        
        //extra parameters
        private int[] _axisTorqueLimits = new int[8];
        private int[] _axisAverageLoadLimits = new int[8];
        /// <summary>
        /// The rate arrays are only read: Refresh and GetData have cases for their ids, while Write
        /// has none and returns -1, which is also what SetData returns for them.
        /// </summary>
        private double[] _actualAvrLoadRate = new double[8];
        private double[] _actualCurrentRate = new double[8];
        private double[] _hisMaxCurrentRate = new double[8];
        
        private double[] _actualOverHeatRate = new double[8];
        private double[] _actualOverLoadRate = new double[8];
        private double[] _hisMaxOverLoadRate = new double[8];

        /// <summary>
        /// Also read-only: Write has no case for the recommendation ids, and only the reset ids in
        /// SetData act on these values, through the controller.
        /// </summary>
        private double[] _recommandDetectionParaTeach = new double[8];
        private double[] _recommandDetectionParaReappear = new double[8];
        /// <summary>
        /// All three are ushort, so SetData needs a boxed ushort for each; a boxed int throws.
        /// </summary>
        private ushort _detecLevel = 0;
        private ushort _vibCtrMode = 0;
        private ushort _gryoErrSenMode = 0;
        /// <summary>
        /// SetData copies into this array element by element and checks the incoming length against
        /// it, so the caller's array is never stored here.
        /// </summary>
        private double[] _torqueRectifyPara = new double[8];
        /// <summary>
        /// One block for teach mode and one for playback; the REAPPEAR ids read and write the
        /// second through the manager's PlayBack calls.
        /// </summary>
        private MelraLia.M_COLDETECTPARA _colDetectParaTeach;
        private MelraLia.M_COLDETECTPARA _colDetectParaReappear;

        /// <summary>
        /// Only read: Write and SetData accept its id but do nothing with it, returning Write's
        /// permission result or 0 without contacting the controller.
        /// </summary>
        private MelraLia.M_TorqueRectifyAutoLearnPara _torRecLearnPara;

        //SLV上传下载
        private const string SlvRemoteFileName = "robotConfParameter/SelfLearningData.dat";
        private const string SlvRemoteTmpFileName = "robotConfParameter/SelfLearningData.dat.tmp";
        private const int SlvFileInfoLineCount = 7;

        /// <summary>
        /// Scratch buffer for the monitor-string id in GetData, which seeds it with the caller's
        /// string and reads back into it.
        /// </summary>
        private string _sendAndReceiveString = "";

        /// <summary>
        /// Creates a default instance of every library parameter type up front, so each field
        /// already holds a value when Refresh passes it by ref or GetData returns it before any
        /// read.
        /// </summary>
        public MotionParameters(string strPathCode,string strLocalCode):base(strPathCode,strLocalCode)
        {
            _stMaxTeachJointSpeed=new MelraLia.M_AXIS_DBPARAM();
            _stMaxTeachJointAcc = new MelraLia.M_AXIS_DBPARAM();
            _stMaxRunJointSpeed = new MelraLia.M_AXIS_DBPARAM();
            _stMaxRunJointAcc = new MelraLia.M_AXIS_DBPARAM();
            _stMaxRunJointDec = new MelraLia.M_AXIS_DBPARAM();
            _stAxisRangePositive = new MelraLia.M_AXIS_DBPARAM();
            _stAxisRangeNegative = new MelraLia.M_AXIS_DBPARAM();
            _stAxisFollowingErrors = new MelraLia.M_AXIS_DBPARAM();
            _stAxisBandErrors = new MelraLia.M_AXIS_DBPARAM();
            _stAxisBandErrorsTime = new MelraLia.M_AXIS_DBPARAM();

            _stInterferenceRegion = new MelraLia.M_INTERFERENCEREGION();
            _stServoParameters = new MelraLia.M_SERVO_PARAM();

            _colDetectParaTeach = new MelraLia.M_COLDETECTPARA();
            _colDetectParaReappear = new MelraLia.M_COLDETECTPARA();

            //校准自学习数据
            _torRecLearnPara = new MelraLia.M_TorqueRectifyAutoLearnPara();
        }
        ~MotionParameters()
        {

        }
        /// <summary>
        /// create motionparameters item return to datamodelmanager
        /// </summary>
        /// <param name="strPathCode"></param>
        /// <param name="strLocalCode"></param>
        /// <param name="objExParameter"></param>
        public static DralaRaDataItemBase MotionParametersCreator(string strPathCode,string strLocalCode,Object objExParameter)
        {
            // objExParameter is ignored; each call builds a fresh instance from the two codes
            // alone.
            return new MotionParameters(strPathCode,strLocalCode);
        }

        /// <summary>
        /// Fixed code, not derived from any field or argument.
        /// </summary>
        public override uint NodeItemType()
        {
            return 302056192u;
        }

        /// <summary>
        /// read motion package data from real input
        /// </summary>
        /// <param name="objParameter"></param>
        /// <returns></returns>
        public override int Refresh(Object objParameter)
        {
            // A null id, or no data server manager registered for this path, returns -1 without
            // reading; the fields keep their previous values.
            if(null==objParameter)
                return -1;
            MelraLia.DataSerManage pDataSerManage=RobotController.GetDataSvrManage(GetPathCode());
            if(null==pDataSerManage)
                return -1;
            // objParameter must be a boxed uint; a boxed int throws InvalidCastException here
            // before any read. GetData and SetData pass a uint, which always matches.
            uint iSub=(uint)objParameter;
            int iRet=0;
            switch((MotionParametersParaType)iSub)
            {
                // The three jog ids share one call that reads all three step values, so refreshing
                // any one of them refreshes the other two as well.
                case MotionParametersParaType.JOG_JOINT_STEP:
                case MotionParametersParaType.JOG_POS_STEP:
                case MotionParametersParaType.JOG_ANGLE_STEP:
                    iRet = pDataSerManage.MReadJogDistan(ref _dJogJointStep, ref _dJogPosStep, ref _dJogAngleStep);
                    break;

                // Teach limits come as a block of type M_AXIS_DBPARAM for joints and as single
                // doubles for position and angle, each read by its own call into its own field.
                case MotionParametersParaType.TEACH_SPEED_MAX_JOINT_SPEED:
                    iRet = pDataSerManage.MReadTeachAxisMaxSpeed(ref _stMaxTeachJointSpeed);
                    break;
                case MotionParametersParaType.TEACH_SPEED_MAX_POS_SPEED:
                    iRet = pDataSerManage.MReadTeachCoorMaxSpeed(ref _dMaxTeachPosSpeed);
                    break;
                case MotionParametersParaType.TEACH_SPEED_MAX_ANGLE_SPEED:
                    iRet = pDataSerManage.MReadTeachMaxGuiseSpeed(ref _dMaxTeachAngleSpeed);
                    break;
                case MotionParametersParaType.TEACH_ACC_MAX_JOINT_ACC:
                    iRet = pDataSerManage.MReadTeachAxisMaxAcc(ref _stMaxTeachJointAcc);
                    break;
                case MotionParametersParaType.TEACH_ACC_MAX_POS_ACC:
                    iRet = pDataSerManage.MReadTeachCoorMaxAcc(ref _dMaxTeachPosAcc);
                    break;
                case MotionParametersParaType.TEACH_ACC_MAX_ANGLE_ACC:
                    iRet = pDataSerManage.MReadTeachMaxGuiseAcc(ref _dMaxTeachAngleAcc);
                    break;
                // Run-mode limits use separate manager calls and separate fields from the teach
                // ones, so a read of one set never changes the other.
                case MotionParametersParaType.RUN_SPEED_MAX_JOINT_SPEED:
                    iRet = pDataSerManage.MReadAxisMaxSpeed(ref _stMaxRunJointSpeed);
                    break;
                case MotionParametersParaType.RUN_SPEED_MAX_POS_SPEED:
                    iRet = pDataSerManage.MReadCoorMaxSpeed(ref _dMaxRunPosSpeed);
                    break;
                case MotionParametersParaType.RUN_SPEED_MAX_ANGLE_SPEED:
                    iRet = pDataSerManage.MReadMaxGuiseSpeed(ref _dMaxRunAngleSpeed);
                    break;
                // The percent values are ints, unlike the double limits around them.
                case MotionParametersParaType.RUN_SPEED_PERCENT:
                    iRet = pDataSerManage.MReadVelPercent(ref _iRunSpeedPercent);
                    break;
                case MotionParametersParaType.RUN_ACC_MAX_JOINT_ACC:
                    iRet = pDataSerManage.MReadAxisMaxAcc(ref _stMaxRunJointAcc);
                    break;
                case MotionParametersParaType.RUN_ACC_MAX_POS_ACC:
                    iRet = pDataSerManage.MReadCoorMaxAcc(ref _dMaxRunPosAcc);
                    break;
                case MotionParametersParaType.RUN_ACC_MAX_ANGLE_ACC:
                    iRet = pDataSerManage.MReadMaxGuiseAcc(ref _dMaxRunAngleAcc);
                    break;
                case MotionParametersParaType.RUN_ACC_PERCENT:
                    iRet = pDataSerManage.MReadAccPercent(ref _iRunAccPercent);
                    break;
                case MotionParametersParaType.RUN_DEC_MAX_JOINT_DEC:
                    iRet = pDataSerManage.MReadAxisMaxDec(ref _stMaxRunJointDec);
                    break;
                case MotionParametersParaType.RUN_DEC_MAX_POS_DEC:
                    iRet = pDataSerManage.MReadCoorMaxDec(ref _dMaxRunPosDec);
                    break;
                case MotionParametersParaType.RUN_DEC_MAX_ANGLE_DEC:
                    iRet = pDataSerManage.MReadGuiseMaxDec(ref _dMaxRunAngleDec);
                    break;
                // Like the jog ids, the three transient distances are read together by one call.
                case MotionParametersParaType.TRANSIENT_JOINT_DISTANCE:
                case MotionParametersParaType.TRANSIENT_POS_DISTANCE:
                case MotionParametersParaType.TRANSIENT_ANGLE_DISTANCE:
                    iRet = pDataSerManage.MReadTransJogDistan(ref _dJointTransient, ref _dPosTransient, ref _dAngleTransient);
                    break;
                case MotionParametersParaType.TRANSIENT_CIRCULAR_INTERPOS_MODE:
                    iRet = pDataSerManage.MReadCirInterpMode(ref _i32CircularInterpositionMode);
                    break;
                // Positive and negative limits are separate calls and fields; refreshing one
                // leaves the other as it was.
                case MotionParametersParaType.AXIS_PARA_POSITIVE_LIMIT:
                    iRet = pDataSerManage.MReadPosLimt(ref _stAxisRangePositive);
                    break;
                case MotionParametersParaType.AXIS_PARA_NEGATIVE_LIMIT:
                    iRet = pDataSerManage.MReadNegLimt(ref _stAxisRangeNegative);
                    break;
                case MotionParametersParaType.AXIS_PARA_FOLLOW_ERRORS:
                    iRet = pDataSerManage.MReadErrPos(ref _stAxisFollowingErrors);
                    break;
                case MotionParametersParaType.AXIS_PARA_BAND_ERRORS:
                    iRet = pDataSerManage.MReadErrBand(ref _stAxisBandErrors);
                    break;
                case MotionParametersParaType.AXIS_PARA_BAND_ERRORS_TIME:
                    iRet = pDataSerManage.MReadErrBandTime(ref _stAxisBandErrorsTime);
                    break;
                // The switch and its limit array come back from one call; the array field is
                // passed by ref and may be replaced by the array the library returns.
                case MotionParametersParaType.AXIS_PARA_TORAUE_LIMITS:
                    pDataSerManage.MReadTorqueLimit(ref _axisTorqueLimitSwitch,ref _axisTorqueLimits);
                    break;
                case MotionParametersParaType.AXIS_PARA_AVG_LOAD_LIMITS:
                    pDataSerManage.MReadAvrLoadLimit(ref _axisAverageLoadLimitSwitch,ref _axisAverageLoadLimits);
                    break;
                // The region block and its flag are read separately, so refreshing the region does
                // not update the flag.
                case MotionParametersParaType.INTERFERENCE_REGION_SET:
                    iRet = pDataSerManage.MReadInterferenceRange(ref _stInterferenceRegion);
                    break;
                case MotionParametersParaType.INTERFERENCE_REGION_UFLAG:
                    iRet = pDataSerManage.MReadActiveInterference(ref _i16InterferenceRegFlag);
                    break;
                case MotionParametersParaType.SERVO_PARAS:
                    iRet = pDataSerManage.MReadServoParam(ref _stServoParameters);
                    break;
                // These rate arrays are read again on every GetData for their ids, since GetData
                // always calls Refresh first.
                case MotionParametersParaType.ActualAvrLoadRate:
                    iRet=pDataSerManage.MReadActLoadrate(ref _actualAvrLoadRate);
                    break;
                case MotionParametersParaType.ActualCurrentRate:
                    iRet=pDataSerManage.MReadActCurrent(ref _actualCurrentRate);
                    break;
                case MotionParametersParaType.HistroyMaxCurrentRate:
                    iRet=pDataSerManage.MReadHisMaxCurrent(ref _hisMaxCurrentRate);
                    break;
                // Teach and playback crash-detection settings and their recommended values are
                // four separate reads, each into its own field.
                case MotionParametersParaType.CRASHDETECTION_TEACH_PARA:
                    iRet= pDataSerManage.MReadColDetectPara_Teach(ref _colDetectParaTeach);
                    break;
                case MotionParametersParaType.CRASHDETECTION_TEACH_RECOMMAND:
                    iRet= pDataSerManage.MReadRecommedColDetectDegree_Teach(ref _recommandDetectionParaTeach);
                    break;
                case MotionParametersParaType.CRASHDETECTION_REAPPEAR_PARA:
                    iRet= pDataSerManage.MReadColDetectPara_PlayBack(ref _colDetectParaReappear);
                    break;
                case MotionParametersParaType.CRASHDETECTION_REAPPEAR_RECOMMAND:
                    iRet= pDataSerManage.MReadRecommedColDetectDegree_PlayBack(ref _recommandDetectionParaReappear);
                    break;
                case MotionParametersParaType.CRASHDETECTION_STATIC_PARA:
                    iRet= pDataSerManage.MReadColDetectLevelPara(ref _detecLevel);
                    break;
                case MotionParametersParaType.VIB_CTRL_MODE:
                    iRet= pDataSerManage.MReadVibCtrMode(ref _vibCtrMode);
                    break;
                case MotionParametersParaType.GRYO_ERR_SEN_MODE:
                    iRet= pDataSerManage.MReadGryoErrSenMode(ref _gryoErrSenMode);
                    break;
                // Reads the auto-learn status block, which Write and SetData never send back.
                case MotionParametersParaType.TORQUE_MODEL_RECTIFY_AUTO_LEARN:
                    iRet= pDataSerManage.MReadTorqueModelRectifyAutoLearnStatus(ref _torRecLearnPara);
                    break;
                case MotionParametersParaType.TORQUE_MODEL_RECTIFY_PARA:
                    iRet= pDataSerManage.MReadTorqueModelRectifyPara(ref _torqueRectifyPara);
                    break;
                case MotionParametersParaType.ActualOverHeatRate:
                    iRet= pDataSerManage.MReadMotorOverheatRatio(ref _actualOverHeatRate);
                    break;
                case MotionParametersParaType.ActualOverLoadRate:
                    iRet= pDataSerManage.MReadOverLoadActualRatio(ref _actualOverLoadRate);
                    break;
                case MotionParametersParaType.HistoryMaxOverLoadRate:
                    iRet=pDataSerManage.MReadOverLoadMaxRatio(ref _hisMaxOverLoadRate);
                    break;
                // Only the switch value is read for overheat and overload; there are no limit
                // arrays for them.
                case MotionParametersParaType.OVERHEAT_LIMIT:
                        iRet=pDataSerManage.MReadOverHeatLimit(ref _overHeatLimitSwitch);
                    break;
                case MotionParametersParaType.OVERLOAD_LIMIT:
                        iRet=pDataSerManage.MReadOverLoadLimit(ref _overLoadLimitSwitch);
                    break;
                // Ids with no read case, including the SLV, popup, upload-state, monitor-string
                // and overheat-support ids, land here; GetData goes on to its own switch anyway.
                default:
                    iRet=-1;
                    break;
            }
            return iRet;
        }
        /// <summary>
        /// write motion package data to real output
        /// </summary>
        /// <param name="objParameter"></param>
        /// <returns></returns>
        public override int Write(Object objParameter)
        {
            // A null id returns -1 before the permission check is reached.
            if (null == objParameter)
                return -1;
            int iRet = 0;
            // The permission check runs before the manager lookup, so a caller without permission
            // gets CheckPermission's own nonzero code, not -1, even when no manager exists.
            if ((iRet = CheckPermission()) != 0)
            {
                return iRet;
            }
            MelraLia.DataSerManage pDataSerManage = RobotController.GetDataSvrManage(GetPathCode());
            if (null == pDataSerManage)
                return -1;
            // SetData's call Write(u32ParameterId) boxes a uint, so that path always unboxes
            // cleanly here.
            uint iSub = (uint)objParameter;
            switch ((MotionParametersParaType)iSub)
            {
                // All three jog steps are sent together from the fields, so setting one through
                // SetData also resends the other two as memory holds them; on a fresh instance
                // they go out as 0 unless read first.
                case MotionParametersParaType.JOG_JOINT_STEP:
                case MotionParametersParaType.JOG_POS_STEP:
                case MotionParametersParaType.JOG_ANGLE_STEP:
                    iRet = pDataSerManage.MWriteJogDistan(_dJogJointStep, _dJogPosStep, _dJogAngleStep);
                    break;

                // Each case sends the field that Refresh fills for the same id, so reading an id
                // and then writing it sends back what was read.
                case MotionParametersParaType.TEACH_SPEED_MAX_JOINT_SPEED:
                    iRet = pDataSerManage.MWriteTeachAxisMaxSpeed(_stMaxTeachJointSpeed);
                    break;
                case MotionParametersParaType.TEACH_SPEED_MAX_POS_SPEED:
                    iRet = pDataSerManage.MWriteTeachCoorMaxSpeed(_dMaxTeachPosSpeed);
                    break;
                case MotionParametersParaType.TEACH_SPEED_MAX_ANGLE_SPEED:
                    iRet = pDataSerManage.MWriteTeachMaxGuiseSpeed(_dMaxTeachAngleSpeed);
                    break;
                case MotionParametersParaType.TEACH_ACC_MAX_JOINT_ACC:
                    iRet = pDataSerManage.MWriteTeachAxisMaxAcc(_stMaxTeachJointAcc);
                    break;
                case MotionParametersParaType.TEACH_ACC_MAX_POS_ACC:
                    iRet = pDataSerManage.MWriteTeachCoorMaxAcc(_dMaxTeachPosAcc);
                    break;
                case MotionParametersParaType.TEACH_ACC_MAX_ANGLE_ACC:
                    iRet = pDataSerManage.MWriteTeachMaxGuiseAcc(_dMaxTeachAngleAcc);
                    break;
                case MotionParametersParaType.RUN_SPEED_MAX_JOINT_SPEED:
                    iRet = pDataSerManage.MWriteAxisMaxSpeed(_stMaxRunJointSpeed);
                    break;
                case MotionParametersParaType.RUN_SPEED_MAX_POS_SPEED:
                    iRet = pDataSerManage.MWriteCoorMaxSpeed(_dMaxRunPosSpeed);
                    break;
                case MotionParametersParaType.RUN_SPEED_MAX_ANGLE_SPEED:
                    iRet = pDataSerManage.MWriteMaxGuiseSpeed(_dMaxRunAngleSpeed);
                    break;
                // Sent as the int held in the field; no range check is made on this side.
                case MotionParametersParaType.RUN_SPEED_PERCENT:
                    iRet = pDataSerManage.MWriteVelPercent(_iRunSpeedPercent);
                    break;
                case MotionParametersParaType.RUN_ACC_MAX_JOINT_ACC:
                    iRet = pDataSerManage.MWriteAxisMaxAcc(_stMaxRunJointAcc);
                    break;
                case MotionParametersParaType.RUN_ACC_MAX_POS_ACC:
                    iRet = pDataSerManage.MWriteCoorMaxAcc(_dMaxRunPosAcc);
                    break;
                case MotionParametersParaType.RUN_ACC_MAX_ANGLE_ACC:
                    iRet = pDataSerManage.MWriteMaxGuiseAcc(_dMaxRunAngleAcc);
                    break;
                case MotionParametersParaType.RUN_ACC_PERCENT:
                    iRet = pDataSerManage.MWriteAccPercent(_iRunAccPercent);
                    break;
                case MotionParametersParaType.RUN_DEC_MAX_JOINT_DEC:
                    iRet = pDataSerManage.MWriteAxisMaxDec(_stMaxRunJointDec);
                    break;
                case MotionParametersParaType.RUN_DEC_MAX_POS_DEC:
                    iRet = pDataSerManage.MWriteCoorMaxDec(_dMaxRunPosDec);
                    break;
                case MotionParametersParaType.RUN_DEC_MAX_ANGLE_DEC:
                    iRet = pDataSerManage.MWriteGuiseMaxDec(_dMaxRunAngleDec);
                    break;
                // The transient distances are sent as a trio, with the same effect as the jog
                // group.
                case MotionParametersParaType.TRANSIENT_JOINT_DISTANCE:
                case MotionParametersParaType.TRANSIENT_POS_DISTANCE:
                case MotionParametersParaType.TRANSIENT_ANGLE_DISTANCE:
                    iRet = pDataSerManage.MWriteTransJogDistan(_dJointTransient, _dPosTransient, _dAngleTransient);
                    break;
                case MotionParametersParaType.TRANSIENT_CIRCULAR_INTERPOS_MODE:
                    iRet = pDataSerManage.MWriteCirInterpMode(_i32CircularInterpositionMode);
                    break;
                case MotionParametersParaType.AXIS_PARA_POSITIVE_LIMIT:
                    iRet = pDataSerManage.MWritePosLimt(_stAxisRangePositive);
                    break;
                case MotionParametersParaType.AXIS_PARA_NEGATIVE_LIMIT:
                    iRet = pDataSerManage.MWriteNegLimt(_stAxisRangeNegative);
                    break;
                case MotionParametersParaType.AXIS_PARA_FOLLOW_ERRORS:
                    iRet = pDataSerManage.MWriteErrPos(_stAxisFollowingErrors);
                    break;
                case MotionParametersParaType.AXIS_PARA_BAND_ERRORS:
                    iRet = pDataSerManage.MWriteErrBand(_stAxisBandErrors);
                    break;
                case MotionParametersParaType.AXIS_PARA_BAND_ERRORS_TIME:
                    iRet = pDataSerManage.MWriteErrBandTime(_stAxisBandErrorsTime);
                    break;
                // Switch and array go out in one call, so a change to either resends both as
                // memory holds them.
                case MotionParametersParaType.AXIS_PARA_TORAUE_LIMITS:
                    iRet = pDataSerManage.MWriteTorqueLimit(_axisTorqueLimitSwitch,_axisTorqueLimits);
                    break;
                case MotionParametersParaType.AXIS_PARA_AVG_LOAD_LIMITS:
                    iRet = pDataSerManage.MWriteAvrLoadLimit(_axisAverageLoadLimitSwitch,_axisAverageLoadLimits);
                    break;
                // Region and flag are written by separate calls; changing one does not resend the
                // other.
                case MotionParametersParaType.INTERFERENCE_REGION_SET:
                    iRet = pDataSerManage.MWriteInterferenceRange(_stInterferenceRegion);
                    break;
                case MotionParametersParaType.INTERFERENCE_REGION_UFLAG:
                    iRet = pDataSerManage.MWriteActiveInterference(_i16InterferenceRegFlag);
                    break;
                // The servo block is sent whole, as last read or set.
                case MotionParametersParaType.SERVO_PARAS:
                    iRet = pDataSerManage.MWriteServoParam(_stServoParameters);
                    break;
                // Teach and playback crash-detection blocks are written separately, the playback
                // one through the PlayBack call.
                case MotionParametersParaType.CRASHDETECTION_TEACH_PARA:
                    iRet=pDataSerManage.MWriteColDetectPara_Teach(_colDetectParaTeach);
                    break;
                // The reset-recommendation ids do nothing here and return 0 after the permission
                // check; SetData runs the resets itself and returns before reaching Write.
                case MotionParametersParaType.CRASHDETECTION_TEACH_RESETRECOMMAND:
                    break;
                case MotionParametersParaType.CRASHDETECTION_REAPPEAR_PARA:
                    iRet=pDataSerManage.MWriteColDetectPara_PlayBack(_colDetectParaReappear);
                    break;
                case MotionParametersParaType.CRASHDETECTION_REAPPEAR_RESETRECOMMAND:
                    break;
                // The level, vibration mode and sensitivity mode are each sent as a single ushort.
                case MotionParametersParaType.CRASHDETECTION_STATIC_PARA:
                    iRet=pDataSerManage.MWriteColDetectLevelPara(_detecLevel);
                    break;
                case MotionParametersParaType.VIB_CTRL_MODE:
                    iRet=pDataSerManage.MWriteVibCtrMode(_vibCtrMode);
                    break;
                case MotionParametersParaType.GRYO_ERR_SEN_MODE:
                    iRet=pDataSerManage.MWriteGryoErrSenMode(_gryoErrSenMode);
                    break;
                // The auto-learn status is never written; this case returns 0 after the permission
                // check.
                case MotionParametersParaType.TORQUE_MODEL_RECTIFY_AUTO_LEARN:
                    break;
                // Sends the whole eight-value array as memory holds it, including any change a
                // caller made through the array GetData returned.
                case MotionParametersParaType.TORQUE_MODEL_RECTIFY_PARA:
                    iRet=pDataSerManage.MWriteTorqueModelRectifyPara(_torqueRectifyPara);
                    break;
                // Only the switch values are sent for overheat and overload.
                case MotionParametersParaType.OVERHEAT_LIMIT:
                    iRet=pDataSerManage.MWriteOverHeatLimit(_overHeatLimitSwitch);
                    break;
                    case MotionParametersParaType.OVERLOAD_LIMIT:
                    iRet=pDataSerManage.MWriteOverLoadLimit(_overLoadLimitSwitch);
                    break;
                // Read-only ids such as the rate and recommendation arrays, and every id without a
                // case, return -1.
                default:
                    iRet = -1;
                    break;
            }

            return iRet;
        }
        /// <summary>
        /// 存储到xml
        /// </summary>
        /// <param name="strPathCode"></param>
        /// <returns></returns>
        public override int SaveData(string strPathCode)
        {
            // Calls the base class Write with null, not this class's override, so neither the null
            // check nor the permission check above applies; strPathCode is not used.
            return base.Write(null);
        }
        /// <summary>
        /// set data to base class memory directly
        /// no real hardware reflection
        /// </summary>
        /// <param name="objData"></param>
        /// <param name="u32ParameterId"></param>
        /// <param name="objExtParameters"></param>
        /// <returns></returns>
        public override int SetData(Object objData,uint u32ParameterId,Object objExtParameters)
        {
            // A null value is rejected first, so even command ids such as the resets need a
            // non-null objData. The manager lookup also comes first, so with no manager every id,
            // the popup service included, returns -1 without touching memory.
            if (null == objData)
                return -1;
            MelraLia.DataSerManage pDataSerManage = RobotController.GetDataSvrManage(GetPathCode());
            if (null == pDataSerManage)
                return -1;
            int iRet;
            switch ((MotionParametersParaType)u32ParameterId)
            {
                // Registers the popup service with the base class and returns 0 at once; this id
                // is never sent to the controller.
                case MotionParametersParaType.SET_BASE_POPUP_DLG_SERVICE:
                    SetBasePopupMsgDlg((IPopupMsgDlg)objData);
                    return 0;
                // Each jog and transient id sets one field, but Write then sends its whole group
                // of three. The unboxing needs a boxed double; a boxed float or int throws
                // InvalidCastException.
                case MotionParametersParaType.JOG_JOINT_STEP:
                    _dJogJointStep = (double)objData;
                    break;
                case MotionParametersParaType.JOG_POS_STEP:
                    _dJogPosStep = (double)objData;
                    break;
                case MotionParametersParaType.JOG_ANGLE_STEP:
                    _dJogAngleStep = (double)objData;
                    break;

                // Block ids replace the whole block with the caller's value, so to change one
                // entry fetch the block with GetData, change it and set it back.
                case MotionParametersParaType.TEACH_SPEED_MAX_JOINT_SPEED:
                    _stMaxTeachJointSpeed = (MelraLia.M_AXIS_DBPARAM)objData;
                    break;
                case MotionParametersParaType.TEACH_SPEED_MAX_POS_SPEED:
                    _dMaxTeachPosSpeed = (double)objData;
                    break;
                case MotionParametersParaType.TEACH_SPEED_MAX_ANGLE_SPEED:
                    _dMaxTeachAngleSpeed = (double)objData;
                    break;
                case MotionParametersParaType.TEACH_ACC_MAX_JOINT_ACC:
                    _stMaxTeachJointAcc = (MelraLia.M_AXIS_DBPARAM)objData;
                    break;
                case MotionParametersParaType.TEACH_ACC_MAX_POS_ACC:
                    _dMaxTeachPosAcc = (double)objData;
                    break;
                case MotionParametersParaType.TEACH_ACC_MAX_ANGLE_ACC:
                    _dMaxTeachAngleAcc = (double)objData;
                    break;
                case MotionParametersParaType.RUN_SPEED_MAX_JOINT_SPEED:
                    _stMaxRunJointSpeed = (MelraLia.M_AXIS_DBPARAM)objData;
                    break;
                case MotionParametersParaType.RUN_SPEED_MAX_POS_SPEED:
                    _dMaxRunPosSpeed = (double)objData;
                    break;
                case MotionParametersParaType.RUN_SPEED_MAX_ANGLE_SPEED:
                    _dMaxRunAngleSpeed = (double)objData;
                    break;
                // Needs a boxed int; a value such as 80.0 throws InvalidCastException.
                case MotionParametersParaType.RUN_SPEED_PERCENT:
                    _iRunSpeedPercent = (int)objData;
                    break;
                case MotionParametersParaType.RUN_ACC_MAX_JOINT_ACC:
                    _stMaxRunJointAcc = (MelraLia.M_AXIS_DBPARAM)objData;
                    break;
                case MotionParametersParaType.RUN_ACC_MAX_POS_ACC:
                    _dMaxRunPosAcc = (double)objData;
                    break;
                case MotionParametersParaType.RUN_ACC_MAX_ANGLE_ACC:
                    _dMaxRunAngleAcc = (double)objData;
                    break;
                case MotionParametersParaType.RUN_ACC_PERCENT:
                    _iRunAccPercent = (int)objData;
                    break;
                case MotionParametersParaType.RUN_DEC_MAX_JOINT_DEC:
                    _stMaxRunJointDec = (MelraLia.M_AXIS_DBPARAM)objData;
                    break;
                case MotionParametersParaType.RUN_DEC_MAX_POS_DEC:
                    _dMaxRunPosDec = (double)objData;
                    break;
                case MotionParametersParaType.RUN_DEC_MAX_ANGLE_DEC:
                    _dMaxRunAngleDec = (double)objData;
                    break;
                case MotionParametersParaType.TRANSIENT_JOINT_DISTANCE:
                    _dJointTransient = (double)objData;
                    break;
                case MotionParametersParaType.TRANSIENT_POS_DISTANCE:
                    _dPosTransient = (double)objData;
                    break;
                case MotionParametersParaType.TRANSIENT_ANGLE_DISTANCE:
                    _dAngleTransient = (double)objData;
                    break;
                case MotionParametersParaType.TRANSIENT_CIRCULAR_INTERPOS_MODE:
                    // Stored as an int, so the caller's mode must be boxed as int.
                    _i32CircularInterpositionMode = (int)objData;
                    break;
                case MotionParametersParaType.AXIS_PARA_POSITIVE_LIMIT:
                    _stAxisRangePositive = (MelraLia.M_AXIS_DBPARAM)objData;
                    break;
                case MotionParametersParaType.AXIS_PARA_NEGATIVE_LIMIT:
                    _stAxisRangeNegative = (MelraLia.M_AXIS_DBPARAM)objData;
                    break;
                case MotionParametersParaType.AXIS_PARA_FOLLOW_ERRORS:
                    _stAxisFollowingErrors = (MelraLia.M_AXIS_DBPARAM)objData;
                    break;
                case MotionParametersParaType.AXIS_PARA_BAND_ERRORS:
                    _stAxisBandErrors = (MelraLia.M_AXIS_DBPARAM)objData;
                    break;
                case MotionParametersParaType.AXIS_PARA_BAND_ERRORS_TIME:
                    _stAxisBandErrorsTime = (MelraLia.M_AXIS_DBPARAM)objData;
                    break;
                case MotionParametersParaType.AXIS_PARA_TORAUE_LIMITS:
                    // objData must be a two-element object[]; for any other type the as-cast gives
                    // null and the indexing below throws NullReferenceException.
                    object[] objTorques=objData as object[];
                    // Unboxing must match the boxed type exactly. Element 0 must be a boxed ushort
                    // here. Element 1 must be an int[], or the field becomes null.
                    this._axisTorqueLimitSwitch=(ushort)objTorques[0];
                    // The caller's array object is kept, not copied, so later changes the caller
                    // makes to it show up in the next Write.
                    this._axisTorqueLimits=objTorques[1] as int[];
                    break;
                case MotionParametersParaType.AXIS_PARA_AVG_LOAD_LIMITS:
                    object[] objAvgLoads=objData as object[];
                    // Element 0 may be a boxed int (as the axis page gives it) or the boxed ushort
                    // that GetData returns; either is narrowed to ushort.
                    this._axisAverageLoadLimitSwitch=Convert.ToUInt16(objAvgLoads[0]);
                    // The same sharing as the torque array applies here.
                    this._axisAverageLoadLimits=objAvgLoads[1] as int[];
                    break;
                case MotionParametersParaType.INTERFERENCE_REGION_SET:
                    _stInterferenceRegion = (MelraLia.M_INTERFERENCEREGION)objData;
                    break;
                case MotionParametersParaType.INTERFERENCE_REGION_UFLAG:
                    // Needs a boxed short, the same type GetData returns for this id.
                    _i16InterferenceRegFlag = (short)objData;
                    break;
                case MotionParametersParaType.SERVO_PARAS:
                    // The servo block replaces the stored one whole before Write sends it.
                    _stServoParameters=(MelraLia.M_SERVO_PARAM)objData;
                    break;
                case MotionParametersParaType.CRASHDETECTION_TEACH_PARA:
                    _colDetectParaTeach=(MelraLia.M_COLDETECTPARA)objData;
                    break;
                case MotionParametersParaType.CRASHDETECTION_TEACH_RESETRECOMMAND:
                    // Runs the controller's reset and returns its code directly: no field changes,
                    // Write is skipped, and CheckPermission is not called for this id.
                    return pDataSerManage.MResetColDetectRecommadDegree_Teach();
                case MotionParametersParaType.CRASHDETECTION_REAPPEAR_PARA:
                    _colDetectParaReappear=(MelraLia.M_COLDETECTPARA)objData;
                    break;
                case MotionParametersParaType.CRASHDETECTION_STATIC_PARA:
                    // Needs a boxed ushort, the same type GetData returns for this id.
                    _detecLevel=(ushort)objData;
                    break;
                case MotionParametersParaType.CRASHDETECTION_REAPPEAR_RESETRECOMMAND:
                    // Playback counterpart of the teach reset above, also returned directly
                    // without Write.
                    return pDataSerManage.MResetColDetectRecommadDegree_PlayBack();
                case MotionParametersParaType.VIB_CTRL_MODE:
                    _vibCtrMode=(ushort)objData;
                    break;
                case MotionParametersParaType.GRYO_ERR_SEN_MODE:
                    _gryoErrSenMode=(ushort)objData;
                    break;
                case MotionParametersParaType.TORQUE_MODEL_RECTIFY_AUTO_LEARN:
                    // No field changes; Write then returns 0 after its permission check.
                    break;
                case MotionParametersParaType.TORQUE_MODEL_RECTIFY_PARA:
                    // Needs a double[]; another array type throws InvalidCastException. With the
                    // field at its initial eight elements, an array of 8 doubles is copied in
                    // element by element, while an array of 6 returns -1 and leaves all eight
                    // values unchanged.
                    double[] arrTermOfRoundingMax = (double[])objData;
                    if (null == arrTermOfRoundingMax || arrTermOfRoundingMax.Length != _torqueRectifyPara.Length)
                    {
                        return -1;
                    }
                    // Copying into the existing array leaves the caller's array separate from the
                    // field.
                    for (int i = 0; i < _torqueRectifyPara.Length; i++)
                    {
                        _torqueRectifyPara[i] = arrTermOfRoundingMax[i];
                    }
                    break;
                // The SLV ids run the file transfer or controller commands directly and return
                // their own result, so nothing is written afterwards. Those that change the
                // controller's data make Write's permission check first.
                case MotionParametersParaType.SLV_DOWNLODALOAD:
                    return SlvBackup(objData);
                case MotionParametersParaType.SLV_UPLOAD:
                    return (iRet = CheckPermission()) != 0 ? iRet : SlvUpload(objData);
                case MotionParametersParaType.SLV_RESTORE_DEFAULT:
                    return (iRet = CheckPermission()) != 0 ? iRet : pDataSerManage.MWriteLearnDataRestoreToDefault();
                case MotionParametersParaType.SLV_RESET_CURPOS:
                    return (iRet = CheckPermission()) != 0 ? iRet : pDataSerManage.MWriteClearLearnData();
                case MotionParametersParaType.OVERHEAT_LIMIT:
                    // Both limit switches need a boxed ushort.
                    _overHeatLimitSwitch=(ushort)objData;
                    break;
                case MotionParametersParaType.OVERLOAD_LIMIT:
                    _overLoadLimitSwitch=(ushort)objData;
                    break;
                // Unknown ids change nothing here and still reach Write, which returns -1 for any
                // id it has no case for.
                default:
                    break;
            }
            //write the new value to real output
            return Write(u32ParameterId);
        }
        /// <summary>
        /// Loads a local self-learning data file into the controller. It returns 0 on success, -1
        /// for path, login, transfer, command or parse failures, -2 when the robot models do not
        /// match or the user declines, and the file library's own nonzero code when reading or
        /// converting the file fails.
        /// </summary>
        private int SlvUpload(object paramObj)
        {
            MelraLia.DataSerManage pDataSerManage = RobotController.GetDataSvrManage(GetPathCode());
            if (null == pDataSerManage)
                return -1;
            // The controller object supplies the robot name, FTP port and IP address used below.
            RobotController controller=RobotController.GetControllerItemOnPath(GetPathCode());
            // paramObj must be a string path; any other type becomes null and is logged as an
            // empty path.
            string localFilePath=paramObj as string;
            if (string.IsNullOrWhiteSpace(localFilePath))
            {
                MelraLia.MLog.PrintMsg(MelraLia.M_PRINT_TYPE.ERR, DTO.Core.DTOTools.GTR("数据加载失败，本地路径为空"));
                return -1;
            }
            if(!System.IO.File.Exists(localFilePath))
            {
                MelraLia.MLog.PrintMsg(MelraLia.M_PRINT_TYPE.ERR, DTO.Core.DTOTools.GTR("数据加载失败，本地文件不存在"));
                return -1;
            }
            // If detection leaves the flag false, the file is read with the old-format reader.
            bool isNewFormatFile=false;
            MelraLia.MSelfLearningVibrationControlFile.IsNewFormatFile(localFilePath, ref isNewFormatFile);

            int iRet = 0;
            IntPtr buffer = new IntPtr();
            int nLenOfDat = 0;
            MelraLia.MFileInfo fileInfo = new MelraLia.MFileInfo();
            // Both readers fill buffer, nLenOfDat and fileInfo; fileInfo.RobotName is the model
            // recorded in the file and is what the check below compares.
            if (isNewFormatFile)
            {
                iRet = MelraLia.MSelfLearningVibrationControlFile.FromFile(localFilePath, ref buffer, ref nLenOfDat, ref fileInfo);
            }
            else
            {
                iRet = MelraLia.MSelfLearningVibrationControlFile.FromOldFile(localFilePath, ref buffer, ref nLenOfDat, ref fileInfo);
            }
            if (0 != iRet)
            {
                MelraLia.MLog.PrintMsg(MelraLia.M_PRINT_TYPE.MSG, DTO.Core.DTOTools.GTR("数据加载失败，读取文件内容异常({0})").Replace("{0}", iRet.ToString()));
                return iRet;
            }
            //比较当前数据文件机型与连接机型是否相同
            string strCtrRobotName = controller.GetRobotName();
            // The three numbers GetRobotNameInfo takes from each normalized name must all match
            // for the data to count as interchangeable.
            int iCtrRobotName1st = 0;
            int iCtrRobotName2nd = 0;
            int iCtrRobotName3rd = 0;
            // Both names go through GetRobotName with true before comparing, so two raw names that
            // normalize to the same string count as identical and skip the model check entirely.
            string strCtrRobotNameNew = DTO.Core.RobotParamTypeHelper.GetRobotName(strCtrRobotName,true);
            DTO.Core.RobotParamTypeHelper.GetRobotNameInfo(strCtrRobotNameNew, ref iCtrRobotName1st, ref iCtrRobotName2nd, ref iCtrRobotName3rd);

            int iFileRobotName1st = 0;
            int iFileRobotName2nd = 0;
            int iFileRobotName3rd = 0;
            string strFileRobotName = DTO.Core.RobotParamTypeHelper.GetRobotName(fileInfo.RobotName,true);
            DTO.Core.RobotParamTypeHelper.GetRobotNameInfo(strFileRobotName, ref iFileRobotName1st, ref iFileRobotName2nd, ref iFileRobotName3rd);

            // A fourth number comes from the second dash-separated part when a name has at least
            // three parts, keeping only its digits. Example: X-12AB-Y splits into three parts and
            // yields 12, while a name with only one dash leaves the value at 0.
            int iJ23CtrRobotName = 0;
            int iJ23FileRobotName = 0;
            string[] splitCtrRobotName = strCtrRobotNameNew.Split('-');
            if (splitCtrRobotName.Length > 2)
            {
                string strJ23 = System.Text.RegularExpressions.Regex.Replace(splitCtrRobotName[1],@"[^0-9]+","");
                iJ23CtrRobotName = Convert.ToInt32(strJ23);
            }
            string[] splitFileRobotName = strFileRobotName.Split('-');
            if (splitFileRobotName.Length > 2)
            {
                string strJ23 = System.Text.RegularExpressions.Regex.Replace(splitFileRobotName[1], @"[^0-9]+", "");
                iJ23FileRobotName = Convert.ToInt32(strJ23);
            }
            // Ends up true only when the names differ and the user answers Yes; every other
            // differing case returns -2 first.
            bool bCompatible = false;
            if (strCtrRobotNameNew != strFileRobotName)
            {
                bCompatible = true;
                string strLoadFileFaiMsg = DTO.Core.DTOTools.GTR("数据加载失败，数据文件机型{0}与当前连接机型{1}不匹配").Replace("{0}", fileInfo.RobotName).Replace("{1}", strCtrRobotName);
                // All four numbers equal means the data can be reused, so the user is asked
                // whether to change the file's model to the connected one; any answer but Yes logs
                // the mismatch and returns -2.
                if (iCtrRobotName1st == iFileRobotName1st && iCtrRobotName2nd == iFileRobotName2nd && iCtrRobotName3rd == iFileRobotName3rd && iJ23CtrRobotName == iJ23FileRobotName)
                {
                    string strAlterQuestion = DTO.Core.DTOTools.GTR("数据文件机型{0}与当前连接机型{1}不匹配，但数据可通用。\r\n是否将数据文件机型修改为当前连接机型再继续加载操作？").Replace("{0}", fileInfo.RobotName).Replace("{1}", strCtrRobotName);
                    // This modal dialog blocks the calling thread until it is answered.
                    DialogResult result = System.Windows.Forms.MessageBox.Show(strAlterQuestion, DTO.Core.DTOTools.GTR("提示"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (DialogResult.Yes != result)
                    {
                        MelraLia.MLog.PrintMsg(MelraLia.M_PRINT_TYPE.MSG, strLoadFileFaiMsg);
                        return -2;
                    }
                }
                else
                {
                    // Any differing number is a hard mismatch with no prompt.
                    MelraLia.MLog.PrintMsg(MelraLia.M_PRINT_TYPE.MSG, strLoadFileFaiMsg);
                    return -2;
                }
                
            }
            // An old-format file, or an accepted model mismatch, is rewritten at the local path in
            // the new format with the connected controller's robot name and
            // RobotController.Version, so the user's local file itself changes before the upload.
            if (!isNewFormatFile | bCompatible)
            {
                string strRobotSoftVersion = RobotController.Version;
                iRet = MelraLia.MSelfLearningVibrationControlFile.ToFile(localFilePath, buffer, nLenOfDat, strCtrRobotName, strRobotSoftVersion);
                if (0 != iRet)
                {
                    MelraLia.MLog.PrintMsg(MelraLia.M_PRINT_TYPE.MSG, DTO.Core.DTOTools.GTR("数据加载失败，转换为新格式文件失败({0})").Replace("{0}", iRet.ToString()));
                    return iRet;
                }
            }
            // The put targets the .tmp name, and the session is closed before the load command so
            // the controller is not asked to load while the transfer is still open.
            int FtpPort = controller.GetFtpPort();
            string RobotIpAddress = controller.GetCurIpAddr();
            string FtpUsername = "robot";
            string FtpPassword = "<FTP_PASSWORD>";
            MelraLia.MFtpClient mFtpClient = new MelraLia.MFtpClient();
            if (!mFtpClient.LogOn(RobotIpAddress, FtpPort, FtpUsername, FtpPassword))
            {
                MelraLia.MLog.PrintMsg(MelraLia.M_PRINT_TYPE.MSG, DTO.Core.DTOTools.GTR("数据加载失败，登录失败"));
                return -1;
            }
            if (!mFtpClient.PutFile(SlvRemoteTmpFileName, localFilePath))
            {
                MelraLia.MLog.PrintMsg(MelraLia.M_PRINT_TYPE.MSG, DTO.Core.DTOTools.GTR("数据加载失败，文件传输失败"));
                return -1;
            }
            mFtpClient.LogOff();
            // Asks the controller to take up the uploaded file; a nonzero result is reported as
            // -1, not passed through.
            iRet = pDataSerManage.MWriteLearnDataLoad();
            if (0 != iRet)
            {
                MelraLia.MLog.PrintMsg(MelraLia.M_PRINT_TYPE.MSG, DTO.Core.DTOTools.GTR("数据加载失败，命令发送失败"));
                return -1;
            }
            // Poll the load state for up to 10 seconds, once every 100 ms. States 0 and 1 mean
            // keep waiting, and any other value stops the poll. After the loop, 0 or 1 is reported
            // as a parse timeout and -1 as a parse error.
            System.Threading.Thread.Sleep(100);
            // value starts at 0, so if no read ever changes it the method reports a timeout.
            short value = 0;
            DateTime dateTimeStart = System.DateTime.Now;
            while (Helper.TimeDiff.ByMilliseconds(dateTimeStart, System.DateTime.Now) < 10 * 1000)
            {
                iRet = pDataSerManage.MReadLearnDataLoad(ref value);
                if (0 == value || 1 == value)
                {
                    //继续读
                    System.Threading.Thread.Sleep(100);
                }
                else
                {
                    break;
                }
            }
            if (0 == value || 1 == value)
            {
                MelraLia.MLog.PrintMsg(MelraLia.M_PRINT_TYPE.MSG, DTO.Core.DTOTools.GTR("数据加载失败，文件解析超时"));
                return -1;
            }
            if (-1 == value)
            {
                MelraLia.MLog.PrintMsg(MelraLia.M_PRINT_TYPE.MSG, DTO.Core.DTOTools.GTR("数据加载失败，文件解析出错"));
                return -1;
            }
            // Reached for any final state other than 0, 1 and -1, which all count as success.
            return 0;
        }
        /// <summary>
        /// Saves the controller's self-learning data to a local file: the controller first writes
        /// its data to its own file, that file is fetched over FTP, and an old-format result is
        /// converted in place. Returns 0 on success, -1 for path, command, login or transfer
        /// failures, and the file library's code when reading or converting fails.
        /// </summary>
        private int SlvBackup(object paramObj)
        {
            RobotController controller=RobotController.GetControllerItemOnPath(GetPathCode());
            string localFilePath=paramObj as string;
            if (string.IsNullOrWhiteSpace(localFilePath))
            {
                MelraLia.MLog.PrintMsg(MelraLia.M_PRINT_TYPE.ERR, DTO.Core.DTOTools.GTR("数据备份失败，本地路径为空"));
                return -1;
            }
            // The target folder is created when missing so the download has somewhere to land.
            string dir = System.IO.Path.GetDirectoryName(localFilePath);
            if (!System.IO.Directory.Exists(dir))
            {
                System.IO.Directory.CreateDirectory(dir);
            }
            // The manager is looked up only after the folder step, so a missing manager returns -1
            // after the folder may already have been created.
            MelraLia.DataSerManage pDataSerManage = RobotController.GetDataSvrManage(GetPathCode());
            if (null == pDataSerManage)
            {
                return -1;
            }
            int iRet = 0;
            short value = 0;
            // The controller must also report value 1 for its data file to count as written; a
            // zero return code alone is not enough.
            iRet = pDataSerManage.MUpdateLearnDataToFile(ref value);
            if (0 != iRet)
            {
                MelraLia.MLog.PrintMsg(MelraLia.M_PRINT_TYPE.WARNING, DTO.Core.DTOTools.GTR("数据备份失败，写入数据至文件命令发送失败"));
                return -1;
            }
            if (1 != value)
            {
                MelraLia.MLog.PrintMsg(MelraLia.M_PRINT_TYPE.WARNING, DTO.Core.DTOTools.GTR("数据备份失败，写入数据至文件失败"));
                return -1;
            }
            // Port and address come from the controller object for this path, the same way as in
            // SlvUpload.
            int FtpPort = controller.GetFtpPort();
            string RobotIpAddress = controller.GetCurIpAddr();
            string FtpUsername = "robot";
            string FtpPassword = "<FTP_PASSWORD>";
            MelraLia.MFtpClient mFtpClient = new MelraLia.MFtpClient();
            if (!mFtpClient.LogOn(RobotIpAddress, FtpPort, FtpUsername, FtpPassword))
            {
                MelraLia.MLog.PrintMsg(MelraLia.M_PRINT_TYPE.WARNING, DTO.Core.DTOTools.GTR("数据备份失败，登录失败"));
                return -1;
            }
            // Fetches the final file name, not the .tmp name that upload sends to.
            if (!mFtpClient.GetFile(SlvRemoteFileName, localFilePath))
            {
                MelraLia.MLog.PrintMsg(MelraLia.M_PRINT_TYPE.WARNING, DTO.Core.DTOTools.GTR("数据备份失败，文件传输失败"));
                return -1;
            }
            mFtpClient.LogOff();

            // A new-format download is kept as fetched; only an old-format one is read and
            // rewritten with the connected robot name and version.
            bool isNewFormatFile = false;
            MelraLia.MSelfLearningVibrationControlFile.IsNewFormatFile(localFilePath, ref isNewFormatFile);
            
            int iRet2 = 0;
            IntPtr buffer = new IntPtr();
            int nLenOfDat = 0;
            MelraLia.MFileInfo fileInfo = new MelraLia.MFileInfo();

            if (!isNewFormatFile)//旧格式，转换为新格式文件
            {
                iRet2 = MelraLia.MSelfLearningVibrationControlFile.FromOldFile(localFilePath, ref buffer, ref nLenOfDat, ref fileInfo);
                if (0 != iRet2)
                {
                    MelraLia.MLog.PrintMsg(MelraLia.M_PRINT_TYPE.WARNING, DTO.Core.DTOTools.GTR("数据备份失败，读取文件内容异常({0})").Replace("{0}", iRet2.ToString()));
                    return iRet2;
                }
                string strRobotName = controller.GetRobotName();
                string strRobotSoftVersion = RobotController.Version;
                iRet2 = MelraLia.MSelfLearningVibrationControlFile.ToFile(localFilePath, buffer, nLenOfDat, strRobotName, strRobotSoftVersion);
                if (0 != iRet2)
                {
                    MelraLia.MLog.PrintMsg(MelraLia.M_PRINT_TYPE.WARNING, DTO.Core.DTOTools.GTR("数据备份失败，转换为新格式文件失败({0})").Replace("{0}", iRet2.ToString()));
                    return iRet2;
                }
            }
            // 0 also covers a new-format file, which needs no conversion.
            return 0;
        }
        /// <summary>
        /// get data from base class memory directly
        /// no real hardware reflection
        /// </summary>
        /// <param name="objData"></param>
        /// <param name="u32ParameterId"></param>
        /// <param name="objExtParameters"></param>
        /// <returns></returns>
        public override int GetData(ref Object objData, uint u32ParameterId, Object objExtParameters)
        {
            // objData must be non-null on entry even though it is replaced, since null returns -1
            // before any read; for the monitor-string id it also carries the input string.
            if (null == objData)
                return -1;

            // Refresh returns -1 without reading when pDataSerManage is missing; the upload-state,
            // monitor-string and overheat-support ids, which call it directly, then return -1.
            MelraLia.DataSerManage pDataSerManage = RobotController.GetDataSvrManage(GetPathCode());

            // The Refresh result is not used: the switch returns whatever each field holds, so ids
            // that break out of it return 0 even when the read failed. The id is boxed as uint
            // here, the type Refresh unboxes.
            Refresh(u32ParameterId);
            switch ((MotionParametersParaType)u32ParameterId)
            {
                // Values go out boxed with the field's own type, double here, and SetData expects
                // the same boxed type back for each id.
                case MotionParametersParaType.JOG_JOINT_STEP:
                    objData = _dJogJointStep;
                    break;
                case MotionParametersParaType.JOG_POS_STEP:
                    objData = _dJogPosStep;
                    break;
                case MotionParametersParaType.JOG_ANGLE_STEP:
                    objData = _dJogAngleStep;
                    break;

                // Block values are returned as the field holds them after the read.
                case MotionParametersParaType.TEACH_SPEED_MAX_JOINT_SPEED:
                    objData = _stMaxTeachJointSpeed;
                    break;
                case MotionParametersParaType.TEACH_SPEED_MAX_POS_SPEED:
                    objData = _dMaxTeachPosSpeed;
                    break;
                case MotionParametersParaType.TEACH_SPEED_MAX_ANGLE_SPEED:
                    objData = _dMaxTeachAngleSpeed;
                    break;
                case MotionParametersParaType.TEACH_ACC_MAX_JOINT_ACC:
                    objData = _stMaxTeachJointAcc;
                    break;
                case MotionParametersParaType.TEACH_ACC_MAX_POS_ACC:
                    objData = _dMaxTeachPosAcc;
                    break;
                case MotionParametersParaType.TEACH_ACC_MAX_ANGLE_ACC:
                    objData = _dMaxTeachAngleAcc;
                    break;
                case MotionParametersParaType.RUN_SPEED_MAX_JOINT_SPEED:
                    objData = _stMaxRunJointSpeed;
                    break;
                case MotionParametersParaType.RUN_SPEED_MAX_POS_SPEED:
                    objData = _dMaxRunPosSpeed;
                    break;
                case MotionParametersParaType.RUN_SPEED_MAX_ANGLE_SPEED:
                    objData = _dMaxRunAngleSpeed;
                    break;
                case MotionParametersParaType.RUN_SPEED_PERCENT:
                    // Boxed as int, matching SetData's unboxing for this id.
                    objData = _iRunSpeedPercent;
                    break;
                case MotionParametersParaType.RUN_ACC_MAX_JOINT_ACC:
                    objData = _stMaxRunJointAcc;
                    break;
                case MotionParametersParaType.RUN_ACC_MAX_POS_ACC:
                    objData = _dMaxRunPosAcc;
                    break;
                case MotionParametersParaType.RUN_ACC_MAX_ANGLE_ACC:
                    objData = _dMaxRunAngleAcc;
                    break;
                case MotionParametersParaType.RUN_ACC_PERCENT:
                    objData = _iRunAccPercent;
                    break;
                case MotionParametersParaType.RUN_DEC_MAX_JOINT_DEC:
                    objData = _stMaxRunJointDec;
                    break;
                case MotionParametersParaType.RUN_DEC_MAX_POS_DEC:
                    objData = _dMaxRunPosDec;
                    break;
                case MotionParametersParaType.RUN_DEC_MAX_ANGLE_DEC:
                    objData = _dMaxRunAngleDec;
                    break;
                case MotionParametersParaType.TRANSIENT_JOINT_DISTANCE:
                    objData = _dJointTransient;
                    break;
                case MotionParametersParaType.TRANSIENT_POS_DISTANCE:
                    objData = _dPosTransient;
                    break;
                case MotionParametersParaType.TRANSIENT_ANGLE_DISTANCE:
                    objData = _dAngleTransient;
                    break;
                case MotionParametersParaType.TRANSIENT_CIRCULAR_INTERPOS_MODE:
                    objData = _i32CircularInterpositionMode;
                    break;
                case MotionParametersParaType.AXIS_PARA_POSITIVE_LIMIT:
                    objData = _stAxisRangePositive;
                    break;
                case MotionParametersParaType.AXIS_PARA_NEGATIVE_LIMIT:
                    objData = _stAxisRangeNegative;
                    break;
                case MotionParametersParaType.AXIS_PARA_FOLLOW_ERRORS:
                    objData = _stAxisFollowingErrors;
                    break;
                case MotionParametersParaType.AXIS_PARA_BAND_ERRORS:
                    objData = _stAxisBandErrors;
                    break;
                case MotionParametersParaType.AXIS_PARA_BAND_ERRORS_TIME:
                    objData = _stAxisBandErrorsTime;
                    break;
                case MotionParametersParaType.AXIS_PARA_TORAUE_LIMITS:
                    // Returned as a pair with a boxed ushort first and the int[] second, the shape
                    // SetData takes back for both torque and average load limits.
                    objData=new object[]{this._axisTorqueLimitSwitch,this._axisTorqueLimits};
                    break;
                case MotionParametersParaType.AXIS_PARA_AVG_LOAD_LIMITS:
                    objData=new object[]{this._axisAverageLoadLimitSwitch,this._axisAverageLoadLimits};
                    break;
                case MotionParametersParaType.INTERFERENCE_REGION_SET:
                    objData = _stInterferenceRegion;
                    break;
                case MotionParametersParaType.INTERFERENCE_REGION_UFLAG:
                    // Boxed as short, matching SetData's unboxing for this id.
                    objData = _i16InterferenceRegFlag;
                    break;
                case MotionParametersParaType.SERVO_PARAS:
                    objData=_stServoParameters;
                    break;
                case MotionParametersParaType.ActualAvrLoadRate:
                    // The rate arrays are returned by reference, so the caller holds the very
                    // array the field holds at this moment.
                    objData=_actualAvrLoadRate;
                    break;
                case MotionParametersParaType.ActualCurrentRate:
                    objData=_actualCurrentRate;
                    break;
                case MotionParametersParaType.HistroyMaxCurrentRate:
                    objData=_hisMaxCurrentRate;
                    break;
                case MotionParametersParaType.CRASHDETECTION_TEACH_PARA:
                    objData=_colDetectParaTeach;
                    break;
                case MotionParametersParaType.CRASHDETECTION_TEACH_RECOMMAND:
                    objData=_recommandDetectionParaTeach;
                    break;
                case MotionParametersParaType.CRASHDETECTION_REAPPEAR_PARA:
                    objData=_colDetectParaReappear;
                    break;
                case MotionParametersParaType.CRASHDETECTION_REAPPEAR_RECOMMAND:
                    objData=_recommandDetectionParaReappear;
                    break;
                case MotionParametersParaType.CRASHDETECTION_STATIC_PARA:
                    // Boxed as ushort, as are the vibration and sensitivity modes below.
                    objData=_detecLevel;
                    break;
                case MotionParametersParaType.VIB_CTRL_MODE:
                    objData=_vibCtrMode;
                    break;
                case MotionParametersParaType.GRYO_ERR_SEN_MODE:
                    objData=_gryoErrSenMode;
                    break;
                case MotionParametersParaType.TORQUE_MODEL_RECTIFY_AUTO_LEARN:
                    objData=_torRecLearnPara;
                    break;
                case MotionParametersParaType.TORQUE_MODEL_RECTIFY_PARA:
                    // The caller receives the field array itself; writing into it changes what the
                    // next Write for this id sends, without going through SetData's length check.
                    objData=_torqueRectifyPara;
                    break;
                case MotionParametersParaType.SLV_UPLOAD_STATE:
                    // Returns the same load state that SlvUpload polls, boxed as short; state
                    // stays 0 if no read happens.
                    short state = 0;
                    int iRet=pDataSerManage?.MReadLearnDataLoad(ref state) ?? -1;
                    objData = state;
                    return iRet;
                case MotionParametersParaType.RECE_MOUSE_VAR_MONITOR_STR:
                    // The caller's string seeds the read and the text it returns replaces objData;
                    // a non-string objData throws InvalidCastException at the cast.
                    _sendAndReceiveString = (string)objData;
                    int mmsret = pDataSerManage?.MReadMouseMonitorStr(ref _sendAndReceiveString) ?? -1;
                    objData = _sendAndReceiveString;
                    return mmsret;
                case MotionParametersParaType.ActualOverHeatRate:
                    // The heat and overload rate arrays are returned by reference, like the other
                    // rate arrays.
                    objData = _actualOverHeatRate;
                    break;
                case MotionParametersParaType.ActualOverLoadRate:
                    objData = _actualOverLoadRate;
                    break;
                case MotionParametersParaType.HistoryMaxOverLoadRate:
                    objData = _hisMaxOverLoadRate;
                    break;
                case MotionParametersParaType.OVERHEAT_LIMIT:
                    objData = _overHeatLimitSwitch;
                    break;
                case MotionParametersParaType.OVERLOAD_LIMIT:
                    objData = _overLoadLimitSwitch;
                    break;
                case MotionParametersParaType.OVERHEAT_SUPPORT_FLAG:
                    // The only place _overHeatSupportFlag is read or set; its value goes out boxed
                    // as short.
                    int ret = pDataSerManage?.MReadOverHeatSupportFlag(ref _overHeatSupportFlag) ?? -1;
                    objData = _overHeatSupportFlag;
                    return ret;
                // Unknown ids leave objData as the caller passed it and return 0.
                default:
                    break;
            }
            return 0;
        }

        public override uint RequestPermission()
        {
            // Fixed value; no field or argument affects it.
            return 2;
        }

        private void SetBasePopupMsgDlg(IPopupMsgDlg instance)
        {
            // Passes the service to the base class; SetData's popup id is the only caller in this
            // class.
            SetPopupMsgDlg(instance);
        }
    }
}
