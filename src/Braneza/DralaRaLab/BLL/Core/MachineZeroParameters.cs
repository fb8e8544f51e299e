/*
 * Reads and writes homing data for one controller path, fetching the data service from
 * RobotController on every call. SetData and GetData pack the id and extra parameter into a
 * ParametersGroup and hand it to Write or Refresh. Only the absolute zero and work origin are
 * cached in fields: SetData stores the value and Write sends it, while GetData refreshes the field
 * and then returns it. The other ids bypass the cache, and SetData or GetData call the service for
 * them directly.
 */
using System;
using Braneza.DralaRaLab.BLL.ICore;
using Braneza.DralaRaLab.DTO.Core;
using MelraLia;

namespace Braneza.DralaRaLab.BLL.Core
{
    /// <summary>
    /// Holds the absolute zero point and work-origin joint positions. Homing options, home offsets,
    /// homing status, encoder turns and factory homing records go straight to or from the data
    /// service.
    /// </summary>
    public class MachineZeroParameters : DralaRaDataItemBase
    {
        private M_AXIS_DBPARAM _stAbsZeroPara;
        /// <summary>
        /// A single slot for every tool, so reading the work origin for tool 2 overwrites whatever
        /// was read for an earlier tool.
        /// </summary>
        private M_JPos _stWorkOriginPara;

        public MachineZeroParameters(string strPathCode, string strLocalCode) : base(strPathCode, strLocalCode)
        {
            _stAbsZeroPara = new M_AXIS_DBPARAM();
            _stWorkOriginPara = new M_JPos();
        }

        ~MachineZeroParameters()
        {
        }

        public static DralaRaDataItemBase MachineZeroParametersCreator(string strPathCode, string strLocalCode, object objExParameter)
        {
            return new MachineZeroParameters(strPathCode, strLocalCode);
        }

        public override uint NodeItemType()
        {
            return (uint)InotorNodeBussnessId.HOMING_MACHINE_ZERO;
        }

        /// <summary>
        /// Expects a ParametersGroup. A null parameter returns -1. Past the guards the read status
        /// in iRet is returned.
        /// </summary>
        public override int Refresh(object objParameter)
        {
            if (objParameter == null)
                return -1;

            DataSerManage pDataSerMag = RobotController.GetDataSvrManage(GetPathCode());
            if (pDataSerMag == null)
                return -1;


            int iRet = 0;
            // Any object that is not a ParametersGroup throws InvalidCastException here instead of
            // returning a status.
            ParametersGroup stParaGroup = (ParametersGroup)objParameter;
            uint u32ParameterId = stParaGroup.ParameterId;
            switch ((MachineZeroParametersParaType)u32ParameterId)
            {
                case MachineZeroParametersParaType.ABS_ZERO_POINT:
                    {
                        iRet = pDataSerMag.MReadAbsZero(ref _stAbsZeroPara);
                    }
                    break;
                case MachineZeroParametersParaType.WORK_ORG_POINT:
                    {
                        // Tool defaults to 0 when no extra parameter is given.
                        UInt32 tool = 0;
                        if(stParaGroup.ObjExtParameters != null)
                            tool = Convert.ToUInt32(stParaGroup.ObjExtParameters);

                        iRet = pDataSerMag.MReadWorkOriginPts(ref _stWorkOriginPara, tool);
                    }
                    break;
                // Returning 0 for other ids lets GetData get past its refresh step for homing
                // result, encoder turns, home offset and record flag, which Refresh does not read.
                default:
                    break;
            }
            return iRet;

        }

        /// <summary>
        /// No permission check is made here. The CheckPermission override is not called on this
        /// path.
        /// </summary>
        public override int Write(object objParameter)
        {
            if (objParameter == null)
                return -1;
            
            int iRet = 0;
            DataSerManage pDataSerMag = RobotController.GetDataSvrManage(GetPathCode());

            if (pDataSerMag == null)
                return -1;

            // The same cast rule as Refresh applies, so a bare boxed id from another caller
            // throws.
            ParametersGroup stParaGroup = (ParametersGroup)objParameter;
            uint u32ParameterId = stParaGroup.ParameterId;
            switch ((MachineZeroParametersParaType)u32ParameterId)
            {
                case MachineZeroParametersParaType.ABS_ZERO_POINT:
                    {
                        iRet = pDataSerMag.MWriteAbsZero(_stAbsZeroPara);
                    }
                    break;
                case MachineZeroParametersParaType.WORK_ORG_POINT:
                    {
                        // Unlike Refresh, this has no null check. A null extra parameter converts
                        // to tool 0 through Convert.ToUInt32.
                        UInt32 tool = Convert.ToUInt32(stParaGroup.ObjExtParameters);
                        iRet = pDataSerMag.MWriteWorkOriginPts(_stWorkOriginPara, tool);
                    }
                    break;
                // HOMING_OPT and HOME_OFFSET also land here, which is why SetData ignores this
                // result for them.
                default:
                    iRet = -1;
                    break;
            }

            return iRet;
        }

        /// <summary>
        /// For example, SetData(pos, WORK_ORG_POINT, 3u) stores pos and builds a group with ext 3.
        /// Write converts that to tool 3 and sends it, and that write status is returned.
        /// </summary>
        public override int SetData(object objData, uint u32ParameterId, object objExtParameters)
        {
            int iRet = 0;
            if (objData == null)
                return -1;

            // The service is not null-checked. Only the homing-option and home-offset cases
            // dereference it.
            DataSerManage pDataSerMag = RobotController.GetDataSvrManage(GetPathCode());
            switch ((MachineZeroParametersParaType)u32ParameterId)
            {
                // Returns before the write step, so only the dialog is stored.
                case MachineZeroParametersParaType.SET_BASE_POPUP_DLG_SERVICE:
                    SetBasePopupMsgDlg((IPopupMsgDlg)objData);
                    return 0;
                case MachineZeroParametersParaType.ABS_ZERO_POINT:
                    _stAbsZeroPara = (M_AXIS_DBPARAM)objData;
                    break;
                case MachineZeroParametersParaType.WORK_ORG_POINT:
                    _stWorkOriginPara = (M_JPos)objData;

                    break;
                // Homing options and home offsets are written directly. The follow-up Write then
                // falls to its default case, and its -1 is ignored.
                case MachineZeroParametersParaType.HOMING_OPT:
                    // objData must be an M_ST_HOMING_OPT, or the cast throws before any write.
                    iRet = pDataSerMag.MWriteHomingOpt((M_ST_HOMING_OPT)objData);
                    break;
                case MachineZeroParametersParaType.HOME_OFFSET:
                    // objData must be an int array. Its length is passed on unchecked.
                    iRet = pDataSerMag.MWriteHomeOffset((int[])objData);
                    break;
                default:
                    iRet = -1;
                    break;
            }

            // Unknown ids and failed direct writes skip Write, so their status is returned as is.
            if (iRet == 0)
            {
                ParametersGroup stParaGroup = new ParametersGroup()
                {
                    ParameterId = u32ParameterId,
                    ObjExtParameters = objExtParameters
                };
                int iWriteRet = Write(stParaGroup);
                // Only the two cached groups take the Write status. Homing options and home
                // offsets keep the status of their direct write.
                if ((MachineZeroParametersParaType)u32ParameterId == MachineZeroParametersParaType.ABS_ZERO_POINT
                    || (MachineZeroParametersParaType)u32ParameterId == MachineZeroParametersParaType.WORK_ORG_POINT)
                    iRet = iWriteRet;
            }


            return iRet;
        }


        /// <summary>
        /// Unlike the other parameter class, objData is not null-checked and is simply overwritten.
        /// The refresh status can stop the call only for the two cached ids, since Refresh returns
        /// 0 for every other id.
        /// </summary>
        public override int GetData(ref object objData, uint u32ParameterId, object objExtParameters)
        {
            int iRet = 0;

            ParametersGroup stParaGroup = new ParametersGroup()
            {
                ParameterId = u32ParameterId,
                ObjExtParameters = objExtParameters
            };

            DataSerManage pDataSerMag = RobotController.GetDataSvrManage(GetPathCode());

            /*刷新*/
            iRet = Refresh(stParaGroup);
            if (iRet != 0)
                return iRet;

            switch ((MachineZeroParametersParaType)u32ParameterId)
            {
                case MachineZeroParametersParaType.ABS_ZERO_POINT:
                    {
                        objData = _stAbsZeroPara;
                    }
                    break;
                case MachineZeroParametersParaType.WORK_ORG_POINT:
                    {
                        objData = _stWorkOriginPara;
                    }
                    break;
                case MachineZeroParametersParaType.HOMING_RESULT:
                    {
                        // A new struct is built each call and is not cached.
                        M_ST_HOMING_RES stRes = new M_ST_HOMING_RES();

                        iRet = pDataSerMag.MReadHomingSts(ref stRes);
                        objData = stRes;
                    }
                    break;
                case MachineZeroParametersParaType.ENCODER_MULTI_CIRCLE:
                    {
                        // objExtParameters must be a boxed Int16. Another boxed integer type
                        // throws on unboxing.
                        Int16 axis = (Int16)objExtParameters;
                        Int32 circleValue = 0;
                        // circleValue starts at 0 and is handed back even if the read fails. The
                        // status in iRet tells the caller whether to trust it.
                        iRet = pDataSerMag.MReadEncodeMultiCircle(axis, ref circleValue);
                        objData = circleValue;
                    }
                    break;
                case MachineZeroParametersParaType.HOME_OFFSET:
                    {
                        // Buffers are sized for six axes.
                        Int32[] temp = new Int32[6];
                        // As with the other direct reads, objData is set whether or not the read
                        // succeeded.
                        iRet = pDataSerMag.MReadHomeOffset(ref temp);
                        objData = temp;
                    }
                    break;
                case MachineZeroParametersParaType.HOME_RECORD_FLAG:
                    { 
                        Int16[] temp = new Int16[6];
                        iRet = pDataSerMag.MReadFactoryHomingRecord(ref temp);
                        objData = temp;
                    }
                    break;

                default:
                    // Unknown ids fail here with -1 after a refresh that changed nothing.
                    iRet = -1;
                    break;
            }

            return iRet;
        }

        public override uint RequestPermission()
        {
            // Only the second level is needed, while MachineParameters asks for both.
            return (uint)MachineLimitPermission.LIMIT_PERMISSION_2;
        }

        /// <summary>
        /// Besides the base check, this rejects writes unless the emergency status reads true and
        /// the enable status reads false. Both failures record NO_PERMISSION_FOR_CURSTATUS.
        /// </summary>
        public override int CheckPermission()
        {
            int iRet = base.CheckPermission();
            if (iRet != 0)
                return iRet;

            DataSerManage pDataSerMag = RobotController.GetDataSvrManage(GetPathCode());
            // A missing service returns -1 without recording a last error code, unlike the two
            // status checks below.
            if (pDataSerMag == null) return -1;

   
            // Status is read from the controller singleton, not from this path's data service.
            // Emergency is checked before enable, so a failed emergency check returns before the
            // enable status is read.
            bool bEm = MController.GetInstance().GetEmergency().GetStatus();
            if (!bEm)
            {
                SetLastErrorCode(ErrorCode.NO_PERMISSION_FOR_CURSTATUS);
                return -1;
            }

            bool bEn = MController.GetInstance().GetEnable().GetStatus();
            if (bEn)
            {
                SetLastErrorCode(ErrorCode.NO_PERMISSION_FOR_CURSTATUS);
                return -1;
            }

            return 0;
        }

        public override int SaveData(string strPathCode)
        {
            // Nothing is persisted here. The success code is returned unconditionally.
            return (int)OperationErrorCode.SUCCESSEXECUTION;
        }

        /// <summary>
        /// Forwards to the base class setter. Only SetData's dialog case calls it.
        /// </summary>
        private void SetBasePopupMsgDlg(IPopupMsgDlg instance)
        {
            SetPopupMsgDlg(instance);
        }



    }
}
