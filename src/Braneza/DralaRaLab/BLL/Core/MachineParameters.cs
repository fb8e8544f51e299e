/*
 * Caches a robot controller's machine parameters and moves them between that cache and the
 * controller's data service. The cached groups are structure data, reduction ratios, a 16-value
 * compensation set, a 16-value coupling set, a full mechanical parameter set and ambient
 * temperature calibration. Every controller-facing operation first looks up the DataSerManage for
 * this item's path code and fails with -1 when there is none. SetData stores a caller's value in
 * the cache and then calls Write with the same id, which checks permission, sends the cached value
 * and may re-read it through Refresh. GetData refreshes one group and hands back the cached
 * object, while the compensation and coupling sets both pass through one shared scratch array of
 * 16 doubles.
 */
using System;
using Braneza.DralaRaLab.BLL.ICore;
using Braneza.DralaRaLab.DTO.Core;
using MelraLia;
using System.Windows.Forms;
using Braneza.DralaRaLab.BLL.Helper;

namespace Braneza.DralaRaLab.BLL.Core
{
    public class MachineParameters: DralaRaDataItemBase
    {
        private M_AXIS_DBPARAM _stStructureData;
        private M_AXIS_DBPARAM _stReductionRatio;
        private M_COMPENSATIONPARAMETERS _stRobotRotParam;
        private M_COUPLINGPARAMETERS _stAxisCouplingPara;
        private M_ROBOTMECHFULLPARA _mechFullRara;       //机械参数
        private M_WarmUpMachineParam _warmUpMachineParam;
        /// <summary>
        /// Scratch buffer shared by the compensation and coupling paths; its 16 slots match the
        /// 16-iteration copy loops, and after any call it holds whichever set was read or written
        /// last.
        /// </summary>
        private double[] _dRobotParamConvert;
        private const int MAX_AXIS_NUM = 8;
        private double _ambientTemperature;       //环境温度
        private UInt16 _temperatureCalibFlag;     //温度补偿标记
        /// <summary>
        /// Allocated with 8 entries here, but MReadAmbientTemperature receives it by ref and may
        /// replace it; Write does not send it to the controller.
        /// </summary>
        private Int16[] _temperatureCalibData;    //温度补偿比率
        /// <summary>
        /// Starts with default-constructed parameter groups; nothing is read from the controller
        /// until Refresh or GetData runs.
        /// </summary>
        public MachineParameters(string strPathCode, string strLocalCode) : base(strPathCode, strLocalCode)
        {
            _stStructureData = new M_AXIS_DBPARAM();
            _stReductionRatio = new M_AXIS_DBPARAM();
            _stRobotRotParam = new M_COMPENSATIONPARAMETERS();
            _stAxisCouplingPara = new M_COUPLINGPARAMETERS();
            _mechFullRara = new M_ROBOTMECHFULLPARA();
            _warmUpMachineParam = new M_WarmUpMachineParam();
            _dRobotParamConvert = new double[16];
            _temperatureCalibData = new Int16[8];
        }

        ~MachineParameters()
        {

        }

        /// <summary>
        /// Factory with the item-creator signature; objExParameter is ignored and the new item
        /// starts unread.
        /// </summary>
        public static DralaRaDataItemBase MachineParametersCreator(string strPathCode, string strLocalCode, object objExParameter)
        {
            return new MachineParameters(strPathCode, strLocalCode);
        }

        public override uint NodeItemType()
        {
            return (uint)InotorNodeBussnessId.ENCODER;
        }

        /// <summary>
        /// Re-reads parameters from the controller into the cache, returning 0 on success or -1
        /// when the data service is missing or a read reports non-zero. A null argument reads four
        /// groups in order and stops at the first failure, leaving earlier groups already updated;
        /// it does not read the full mechanical set or the ambient temperature. An id reads only
        /// that group, and an unknown id reads nothing yet still returns 0.
        /// </summary>
        public override int Refresh(object objParameter)
        {
            DataSerManage pDataSerMag = RobotController.GetDataSvrManage(GetPathCode());

            if (pDataSerMag == null) return -1;

            if (objParameter == null)
            {
                if (pDataSerMag.MReadRobotParam(ref _stStructureData) != 0)
                    return -1;

                if (pDataSerMag.MReadRobotRotParam(ref _dRobotParamConvert) != 0)
                   return -1;

                // Copy out of the scratch array now, because the coupling read below overwrites
                // the same array.
                for (int i = 0; i < 16; i++)
                    _stRobotRotParam.dCompensationParameters[i] = _dRobotParamConvert[i];

                if (pDataSerMag.MReadCouplingPara(ref _dRobotParamConvert) != 0)
                    return -1;

                for (int i = 0; i < 16; i++)
                    _stAxisCouplingPara.dCouplingParameters[i] = _dRobotParamConvert[i];

                if (pDataSerMag.MReadSpeedDownRatio(ref _stReductionRatio) != 0)
                    return -1;
            }
            else
            {
                // Unboxing needs a boxed uint; SetData and GetData pass their uint ids, which
                // satisfy this, while a boxed int or enum value would throw InvalidCastException.
                uint exParameter = (uint)objParameter;
                switch ((MachineParametersParaType)(exParameter))
                {
                    case MachineParametersParaType.STRUCT_PARAMETERS:
                        if (pDataSerMag.MReadRobotParam(ref _stStructureData) != 0)
                            return -1;
                        break;
                    case MachineParametersParaType.COMPENSATION_PARAMETERS:
                        if (pDataSerMag.MReadRobotRotParam(ref _dRobotParamConvert) != 0)
                            return -1;
                        for (int i = 0; i < 16; i++)
                            _stRobotRotParam.dCompensationParameters[i] = _dRobotParamConvert[i];
                        break;
                    case MachineParametersParaType.COUPLING_RATIO_PARAMETERS:
                        if (pDataSerMag.MReadCouplingPara(ref _dRobotParamConvert) != 0)
                            return -1;
                        for (int i = 0; i < 16; i++)
                            _stAxisCouplingPara.dCouplingParameters[i] = _dRobotParamConvert[i];
                        break;
                    case MachineParametersParaType.REDUCTION_RATIO_PARAMETERS:
                        if (pDataSerMag.MReadSpeedDownRatio(ref _stReductionRatio) != 0)
                            return -1;
                        break;
                    case MachineParametersParaType.COMPENSATION_PARAMETERS_6AxFullPara:
                        if (pDataSerMag.MReadRobMechFullPara(ref _mechFullRara) != 0)
                            return -1;
                        break;
                    case MachineParametersParaType.AMBIENT_TEMPERATURE_PARAMETER:   
                        // Flag, temperature and calibration ratios are all filled in one call,
                        // each passed by ref.
                        if (pDataSerMag.MReadAmbientTemperature(ref _temperatureCalibFlag, ref _ambientTemperature, ref _temperatureCalibData) != 0)
                            return -1;
                        break;
                    default:
                        break;
                }
            }
            return 0;
        }

        /// <summary>
        /// Sends cached values to the controller after CheckPermission, whose non-zero code is
        /// returned unchanged. With null it writes four groups, re-reads them and ends with
        /// base.Write(null). With an id it writes one group; the four plain group cases return the
        /// service's code directly, while the full mechanical and temperature cases also refresh
        /// their group.
        /// </summary>
        public override int Write(object objParameter)
        {
            int ret = 0;
            if ((ret = CheckPermission()) != 0)
                return ret;

            DataSerManage pDataSerMag = RobotController.GetDataSvrManage(GetPathCode());

            if (pDataSerMag == null)
                return -1;

            if (objParameter == null)
            {
                // Writes stop at the first non-zero code, so a failure leaves earlier groups
                // already written to the controller and later ones unchanged there.
                ret = pDataSerMag.MWriteRobotParam(_stStructureData);
                if (ret != 0)
                    return ret;

                ret = pDataSerMag.MWriteSpeedDownRatio(_stReductionRatio);
                if (ret != 0)
                    return ret;

                // The compensation set is staged through the scratch array before sending; the
                // coupling set reuses the same array right after this write returns.
                for (int i = 0; i < 16; i++)
                    _dRobotParamConvert[i] = (double)_stRobotRotParam.dCompensationParameters[i];

                ret = pDataSerMag.MWriteRobotRotParam(_dRobotParamConvert);
                if (ret != 0)
                    return ret;

                for (int i = 0; i < 16; i++)
                    _dRobotParamConvert[i] = (double)_stAxisCouplingPara.dCouplingParameters[i];

                ret = pDataSerMag.MWriteCouplingPara(_dRobotParamConvert);
                if (ret != 0)
                    return ret;

                // Re-reads the same four groups into the cache; its return value is not checked,
                // and control then falls through to base.Write(null) at the end.
                Refresh(null);
            }

            else
            {
                uint exParameter = (uint)objParameter;
                switch ((MachineParametersParaType)(exParameter))
                {
                    case MachineParametersParaType.STRUCT_PARAMETERS:
                        ret = pDataSerMag.MWriteRobotParam(_stStructureData);
                        // These four cases return at once, skipping the Refresh call below.
                        return ret;
                    case MachineParametersParaType.COMPENSATION_PARAMETERS:
                        for (int i = 0; i < 16; i++)
                            _dRobotParamConvert[i] = (double)_stRobotRotParam.dCompensationParameters[i];

                        ret = pDataSerMag.MWriteRobotRotParam(_dRobotParamConvert);
                        return ret;
                    case MachineParametersParaType.COUPLING_RATIO_PARAMETERS:
                        for (int i = 0; i < 16; i++)
                            _dRobotParamConvert[i] = (double)_stAxisCouplingPara.dCouplingParameters[i];

                        ret = pDataSerMag.MWriteCouplingPara(_dRobotParamConvert);
                        return ret;
                    case MachineParametersParaType.REDUCTION_RATIO_PARAMETERS:
                        ret = pDataSerMag.MWriteSpeedDownRatio(_stReductionRatio);
                        return ret;
                    case MachineParametersParaType.COMPENSATION_PARAMETERS_6AxFullPara:
                        ret = pDataSerMag.MWriteRobMechFullPara(_mechFullRara);
                        if (ret != 0)
                            return ret;
                        // Only this single-group case also runs the base write; its return code is
                        // discarded and ret stays 0.
                        base.Write(null);
                        break;
                    case MachineParametersParaType.AMBIENT_TEMPERATURE_PARAMETER:
                        // Sends only the flag and temperature; the calibration ratio array is read
                        // by Refresh but not written here.
                        ret = pDataSerMag.MWriteAmbientTemperature(_temperatureCalibFlag, _ambientTemperature);
                        if (ret != 0)
                            return ret;
                        break;
                    default:
                        // An unknown id fails without writing or refreshing.
                        return -1;
                }

                // Reached only by the full mechanical and temperature cases, which re-read just
                // their own group; ret is 0 here.
                Refresh(objParameter);
                return ret;
            }

            return base.Write(null);
        }

        /// <summary>
        /// Stores objData as the cached value for the given id, then writes that group through
        /// Write and returns its code; null data or an unknown id returns -1 without writing.
        /// objData must be exactly the type its case casts or unboxes to, otherwise the cast
        /// throws.
        /// </summary>
        public override int SetData(object objData, uint u32ParameterId, object objExtParameters)
        {
            if (objData == null)
                return -1;

            int iRet = 0;
            switch ((MachineParametersParaType)u32ParameterId)
            {
                // Installs the popup dialog service and returns without calling Write, so no
                // permission check or controller access happens.
                case MachineParametersParaType.SET_BASE_POPUP_DLG_SERVICE:
                    SetBasePopupMsgDlg((IPopupMsgDlg)objData);
                    return 0;
                case MachineParametersParaType.STRUCT_PARAMETERS:
                    _stStructureData = (M_AXIS_DBPARAM)objData;
                    break;
                case MachineParametersParaType.REDUCTION_RATIO_PARAMETERS:
                    _stReductionRatio = (M_AXIS_DBPARAM)objData;
                    break;
                case MachineParametersParaType.COUPLING_RATIO_PARAMETERS:
                    _stAxisCouplingPara = (M_COUPLINGPARAMETERS)objData;
                    break;
                case MachineParametersParaType.COMPENSATION_PARAMETERS:
                    _stRobotRotParam = (M_COMPENSATIONPARAMETERS)objData;
                    break;
                // Takes a compensation set and maps its first 13 slots onto named mechanical
                // fields; slots 13 to 15 are not used. Example: dCompensationParameters[6] becomes
                // d3 and [10] becomes gravAlpha. The compensation cache is replaced as well, but
                // Write for this id sends only the mechanical set.
                case MachineParametersParaType.COMPENSATION_PARAMETERS_6AxFullPara:
                    _stRobotRotParam = (M_COMPENSATIONPARAMETERS)objData;
                    _mechFullRara.alpha1 = (double)_stRobotRotParam.dCompensationParameters[0];
                    _mechFullRara.alpha2 = (double)_stRobotRotParam.dCompensationParameters[1];
                    _mechFullRara.alpha3 = (double)_stRobotRotParam.dCompensationParameters[2];
                    _mechFullRara.alpha4 = (double)_stRobotRotParam.dCompensationParameters[3];
                    _mechFullRara.alpha5 = (double)_stRobotRotParam.dCompensationParameters[4];
                    _mechFullRara.beta2 = (double)_stRobotRotParam.dCompensationParameters[5];
                    _mechFullRara.d3 = (double)_stRobotRotParam.dCompensationParameters[6];
                    _mechFullRara.d5 = (double)_stRobotRotParam.dCompensationParameters[7];
                    _mechFullRara.a4 = (double)_stRobotRotParam.dCompensationParameters[8];
                    _mechFullRara.a5 = (double)_stRobotRotParam.dCompensationParameters[9];
                    _mechFullRara.gravAlpha = (double)_stRobotRotParam.dCompensationParameters[10];
                    _mechFullRara.gravBeta = (double)_stRobotRotParam.dCompensationParameters[11];
                    _mechFullRara.gravGamma = (double)_stRobotRotParam.dCompensationParameters[12];
                    break;
                case MachineParametersParaType.AMBIENT_TEMPERATURE_PARAMETER:
                    // objData must box a double exactly, since a boxed float or int makes this
                    // unboxing throw. Convert.ToUInt16 turns a null objExtParameters into 0 and
                    // throws OverflowException outside 0 to 65535; the calibration ratios are left
                    // as they are.
                    _ambientTemperature = (double)objData;
                    _temperatureCalibFlag = Convert.ToUInt16(objExtParameters);
                    break;
                default:
                    iRet = -1;
                    break;
            }

            if (iRet >= 0)
            {
                // The id is boxed as a uint here, which is the form Write and Refresh unbox.
                iRet = Write(u32ParameterId);
            }

            return iRet;
        }

        /// <summary>
        /// Returns one group's values in objData, which must be non-null on entry and is then
        /// replaced. The group is refreshed first, but that result is ignored, so a failed read
        /// still yields the previously cached values. Once the data service exists the method
        /// returns 0, and an unknown id leaves objData as passed in.
        /// </summary>
        public override int GetData(ref object objData, uint u32ParameterId, object objExtParameters)
        {
            if (objData == null)
                return -1;

            DataSerManage pDataSerMag = RobotController.GetDataSvrManage(GetPathCode());
            if (pDataSerMag == null)
                return -1;

            Refresh(u32ParameterId);

            switch ((MachineParametersParaType)u32ParameterId)
            {
                case MachineParametersParaType.STRUCT_PARAMETERS:
                    {
                        // After Refresh, MGetRobotParam fills the same field again; its return
                        // code is ignored and objData is set from the field as it stands.
                        pDataSerMag.MGetRobotParam(ref _stStructureData);
                        objData = _stStructureData;
                    }
                    break;
                case MachineParametersParaType.REDUCTION_RATIO_PARAMETERS:
                    {
                        pDataSerMag.MGetSpeedDownRatio(ref _stReductionRatio);
                        objData = _stReductionRatio;
                    }
                    break;
                case MachineParametersParaType.COUPLING_RATIO_PARAMETERS:
                    {
                        // Coupling values come through the shared scratch array and are copied
                        // into the cached struct that the caller receives.
                        pDataSerMag.MGetCouplingParameters(ref _dRobotParamConvert);
                        for (int i = 0; i < 16; i++)
                            _stAxisCouplingPara.dCouplingParameters[i] = _dRobotParamConvert[i];

                        objData = _stAxisCouplingPara;
                    }
                    break;
                case MachineParametersParaType.COMPENSATION_PARAMETERS:
                    {
                        pDataSerMag.MGetRobotRotParam(ref _dRobotParamConvert);
                        for (int i = 0; i < 16; i++)
                            _stRobotRotParam.dCompensationParameters[i] = _dRobotParamConvert[i];
                        objData = _stRobotRotParam;
                    }
                    break;
                case MachineParametersParaType.COMPENSATION_PARAMETERS_6AxFullPara:
                    {
                       // Inverse of the SetData mapping: the 13 mechanical fields go back into
                       // slots 0 to 12, and slots 13 to 15 keep whatever _stRobotRotParam last
                       // held. The result is taken from the same field used by
                       // COMPENSATION_PARAMETERS.
                       _stRobotRotParam.dCompensationParameters[0] = _mechFullRara.alpha1;
                       _stRobotRotParam.dCompensationParameters[1] = _mechFullRara.alpha2;
                       _stRobotRotParam.dCompensationParameters[2] = _mechFullRara.alpha3;
                       _stRobotRotParam.dCompensationParameters[3] = _mechFullRara.alpha4;
                       _stRobotRotParam.dCompensationParameters[4] = _mechFullRara.alpha5;
                       _stRobotRotParam.dCompensationParameters[5] = _mechFullRara.beta2;
                       _stRobotRotParam.dCompensationParameters[6] = _mechFullRara.d3;
                       _stRobotRotParam.dCompensationParameters[7] = _mechFullRara.d5;
                       _stRobotRotParam.dCompensationParameters[8] = _mechFullRara.a4;
                       _stRobotRotParam.dCompensationParameters[9] = _mechFullRara.a5;
                       _stRobotRotParam.dCompensationParameters[10] = _mechFullRara.gravAlpha;
                       _stRobotRotParam.dCompensationParameters[11] = _mechFullRara.gravBeta;
                       _stRobotRotParam.dCompensationParameters[12] = _mechFullRara.gravGamma;

                       objData = _stRobotRotParam;
                    }
                    break;
                case MachineParametersParaType.AMBIENT_TEMPERATURE_PARAMETER:
                    {
                        // Anonymous type, so callers can read it only through reflection or
                        // dynamic. CalibData is the live internal array, not a copy.
                        objData = new { 
                            Temperature = _ambientTemperature,
                            CalibFlag = _temperatureCalibFlag,
                            CalibData = _temperatureCalibData
                        };
                    }                    
                    break;
                default:
                    break;

            }
            return 0;
        }

        /// <summary>
        /// Returns LIMIT_PERMISSION_1 and LIMIT_PERMISSION_2 combined into one flag value.
        /// </summary>
        public override uint RequestPermission()
        {
            return (uint)(MachineLimitPermission.LIMIT_PERMISSION_1 | MachineLimitPermission.LIMIT_PERMISSION_2);
        }

        /// <summary>
        /// Reports success for any strPathCode without contacting the controller; values reach the
        /// controller only through Write.
        /// </summary>
        public override int SaveData(string strPathCode)
        {
            return (int)OperationErrorCode.SUCCESSEXECUTION;
        }

        /// <summary>
        /// Used by SetData for the popup dialog id; passes the instance on to SetPopupMsgDlg.
        /// </summary>
        private void SetBasePopupMsgDlg(IPopupMsgDlg instance)
        {
            SetPopupMsgDlg(instance);
        }
    }
}
