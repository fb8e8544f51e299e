/*
 * Caches a robot controller's peripheral configuration and moves it to and from the controller's
 * data service: remote IO input and output maps, IR link RTU, slave and module settings, and
 * Modbus TCP and RTU slave parameters. GetData calls Refresh to read the selected item from the
 * service into its field, then returns that field. SetData stores the caller's value in the field,
 * then calls Write, which checks permission and sends the value back. The slave id, module number
 * and module id are kept only locally and address the module parameter read and write, so set them
 * before IRLINK_MODULE_PARA is used.
 */
using System;
using System.Windows.Forms;
using Braneza.DralaRaLab.DTO.Core;
using SyvaTia.Model;
using Braneza.DralaRaLab.BLL.ICore;
using MelraLia;

namespace Braneza.DralaRaLab.BLL.Core
{
    /// <summary>
    /// A single selector value, a PeripheralParametersParaType cast to uint, chooses which cached
    /// field Refresh, Write, SetData and GetData work on.
    /// </summary>
    public class PeripheralParameters:DralaRaDataItemBase
    {
        private M_IOMapInfo _stRemotIoConfigInput;
        private M_IOMapInfo _stRemotIoConfigOutput;

        private const int MAX_SUBPRG_CNT = 5;

        private M_IR_RTU_SLAVE_NUM _rtuInfo;
        /// <summary>
        /// Held as a short, so SetData converts with Convert.ToInt16, which throws
        /// OverflowException outside -32768..32767 (for example 40000).
        /// </summary>
        private short _slaveSunInAllRtu;
        private M_IR_DEV_CFG _slaveTypeInfo;
        /// <summary>
        /// These three fields together address one IR link module; Refresh never reads them from
        /// the service, so they only change through SetData.
        /// </summary>
        private int _slaveId;
        private int _modNumb;
        private int _modId;
        private M_IR_MOD_PARAM _modParam;

        /// <summary>
        /// The index passed to MReadModbusSlave and MWriteModbusSlave picks TCP (0x01) or RTU
        /// (0x02); both cached structs are passed on every call.
        /// </summary>
        private const int ModbusTcpIndex = 0x01;
        private const int ModbusRtuIndex = 0x02;
        private M_MODBUS_TCP_PARA _modbusTcpPara;
        private M_MODBUS_RTU_PARA _modbusRtuPara;
        public PeripheralParameters(string strPathCode, string strLocalCode) : base(strPathCode, strLocalCode)
        {
            _stRemotIoConfigInput = new M_IOMapInfo();
            _stRemotIoConfigOutput = new M_IOMapInfo();
            
            _rtuInfo = new M_IR_RTU_SLAVE_NUM();
            _slaveSunInAllRtu = 0;
            _slaveTypeInfo = new M_IR_DEV_CFG();
            // Puts a new M_SLAVE_IO_CFG in every slot of IRIoArr so each entry holds an instance
            // before the first IRLINK_MODULE_TYPE_FOR_ALL read.
            for (int i = 0; i < _slaveTypeInfo.IRIoArr.Length; i++)
            {
                _slaveTypeInfo.IRIoArr[i] = new M_SLAVE_IO_CFG();
            }
            _slaveId = 0;
            _modNumb = 0;
            _modId = 0;
            _modParam = new M_IR_MOD_PARAM();

            _modbusTcpPara = new M_MODBUS_TCP_PARA();
            _modbusRtuPara = new M_MODBUS_RTU_PARA();

        }

        ~PeripheralParameters()
        {
            
        }

        /// <summary>
        /// Factory with the creator signature; objExParameter is ignored.
        /// </summary>
        public static DralaRaDataItemBase PeripheralParametersCreator(string strPathCode, string strLocalCode, object objExParameter)
        {
            return new PeripheralParameters(strPathCode, strLocalCode);
        }

        public override uint NodeItemType()
        {
            return (uint)Core.NodeItemType.PERIPHERAL;
        }

        /// <summary>
        /// objParameter must be a boxed uint, because unboxing a boxed int with (uint) throws
        /// InvalidCastException; GetData passes its uint selector, which meets this.
        /// </summary>
        public override int Refresh(object objParameter)
        {
            if (objParameter == null)
            {
                return (int)NodeReturnType.ARG_INVALID;
            }

            // The service is looked up by this node's path code on each call, and a missing
            // service returns CLASS_INVALID before any read.
            DataSerManage svr_manage = RobotController.GetDataSvrManage(GetPathCode());
            if (svr_manage == null)
            {
                return (int)NodeReturnType.CLASS_INVALID;
            }

            int iRetVal = 0;
            uint para_type = (uint) objParameter;
            switch ((PeripheralParametersParaType) para_type)
            {
                 case PeripheralParametersParaType.REMOT_IO_INPUT:
                     iRetVal = svr_manage.MReadIOInputMapInfo(ref _stRemotIoConfigInput);
                     break;
                 case PeripheralParametersParaType.REMOT_IO_OUTPUT:
                     iRetVal = svr_manage.MReadIOOutputMapInfo(ref _stRemotIoConfigOutput);
                     break;
                 case PeripheralParametersParaType.IRLINK_RTU_INFO:
                     iRetVal = svr_manage.MReadIRRtuSlaveNum(ref _rtuInfo);
                     break;
                 case PeripheralParametersParaType.IRLINK_SLAVE_NUM_IN_ALL_RTU:
                     iRetVal = svr_manage.MReadIRSubStationNumb(ref _slaveSunInAllRtu);
                     break;
                 case PeripheralParametersParaType.IRLINK_MODULE_TYPE_FOR_ALL:
                     iRetVal = svr_manage.MReadAllIRIoType(ref _slaveTypeInfo);
                     break;
                 // No read happens for the three address selectors; their cached values are left
                 // as set and iRetVal stays 0.
                 case PeripheralParametersParaType.IRLINK_SLAVE_ID:
                     
                     break;
                 case PeripheralParametersParaType.IRLINK_MODULE_NUM:
                     
                     break;
                 case PeripheralParametersParaType.IRLINK_MODULE_ID:
                     
                     break;
                 case PeripheralParametersParaType.IRLINK_MODULE_PARA:
                     // Reads with the cached address, so after SetData sets slave 2, module number
                     // 1 and module id 3, this fetches the parameters of that module into
                     // _modParam.
                     iRetVal = svr_manage.MReadIRIoParam(_slaveId, _modNumb, _modId, ref _modParam);
                     break;

                 case PeripheralParametersParaType.MODBUS_TCP:
                     // Both Modbus structs go by reference; only the index differs between the TCP
                     // and RTU selectors.
                     iRetVal = svr_manage.MReadModbusSlave(ModbusTcpIndex, ref _modbusTcpPara, ref _modbusRtuPara);
                     break;
                 case PeripheralParametersParaType.MODBUS_RTU:
                     iRetVal = svr_manage.MReadModbusSlave(ModbusRtuIndex, ref _modbusTcpPara, ref _modbusRtuPara);
                     break;
                default:
                    iRetVal = (int)NodeReturnType.PARA_INVALID;
                    break;
            }

            return iRetVal;      
        }

        /// <summary>
        /// Checks run in this order: null argument, then CheckPermission, then the service lookup,
        /// so a denied caller gets the permission code without the service being touched.
        /// </summary>
        public override int Write(object objParameter)
        {
            if (objParameter == null)
            {
                return (int)NodeReturnType.ARG_INVALID;
            }

            int iRetVal = 0;
            if((iRetVal = CheckPermission()) != (int)NodeReturnType.OK)
            {
                return iRetVal;
            }

            DataSerManage svr_manage = RobotController.GetDataSvrManage(GetPathCode());
            if (svr_manage == null)
            {
                return (int)NodeReturnType.CLASS_INVALID;
            }
            
            uint para_type = (uint) objParameter;
            switch ((PeripheralParametersParaType) para_type)
            {
                case PeripheralParametersParaType.REMOT_IO_INPUT:
                    iRetVal = svr_manage.MWriteIOInputMapInfo(_stRemotIoConfigInput);
                    return iRetVal;
                case PeripheralParametersParaType.REMOT_IO_OUTPUT:
                    iRetVal = svr_manage.MWriteIOOutputMapInfo(_stRemotIoConfigOutput);
                return iRetVal;
                case PeripheralParametersParaType.IRLINK_RTU_INFO:
                    iRetVal = svr_manage.MWriteIRRtuSlaveNum(_rtuInfo);
                    return iRetVal;
                case PeripheralParametersParaType.IRLINK_SLAVE_NUM_IN_ALL_RTU:
                    iRetVal = svr_manage.MWriteIRSubStationNumb(_slaveSunInAllRtu);
                    return iRetVal;
                case PeripheralParametersParaType.IRLINK_MODULE_TYPE_FOR_ALL:
                    // These selectors report OK straight away without contacting the service and
                    // return before base.Write.
                    iRetVal = (int)NodeReturnType.OK;
                    return iRetVal;
                case PeripheralParametersParaType.IRLINK_SLAVE_ID:
                    iRetVal = (int)NodeReturnType.OK;
                    return iRetVal;
                case PeripheralParametersParaType.IRLINK_MODULE_NUM:
                    iRetVal = (int)NodeReturnType.OK;
                    return iRetVal;
                case PeripheralParametersParaType.IRLINK_MODULE_ID:
                    iRetVal = (int)NodeReturnType.OK;
                    return iRetVal;
                // iRetVal still holds the CheckPermission result, which equals OK here; the module
                // type itself is sent only inside _modParam by an IRLINK_MODULE_PARA write.
                case PeripheralParametersParaType.IRLINK_MODULE_TYPE:
                    return iRetVal;
                case PeripheralParametersParaType.IRLINK_MODULE_PARA:
                    iRetVal = svr_manage.MWriteIRIoParam(_slaveId, _modNumb, _modId, _modParam);
                    return iRetVal;
                // Writes TCP first, then RTU; if the TCP write fails it returns at once and RTU is
                // not written.
                case PeripheralParametersParaType.MODBUS:
                    iRetVal = svr_manage.MWriteModbusSlave(ModbusTcpIndex, _modbusTcpPara, _modbusRtuPara);
                    if (iRetVal != (int) NodeReturnType.OK)
                    {
                        return iRetVal;
                    }

                    iRetVal = svr_manage.MWriteModbusSlave(ModbusRtuIndex, _modbusTcpPara, _modbusRtuPara);
                    break;
                default:
                    iRetVal = (int)NodeReturnType.PARA_INVALID;
                break;
            }

            // Only the MODBUS and default cases reach this point; default returns PARA_INVALID
            // here.
            if (iRetVal != (int)NodeReturnType.OK)
            {
                return iRetVal;
            }

            // Reached only after both Modbus writes succeed, so base.Write runs for no other
            // selector.
            return base.Write(null);            
        }

        /// <summary>
        /// Stores objData in the field picked by u32ParameterId, then pushes it with Write;
        /// unboxing casts such as (int) throw InvalidCastException if objData holds another type,
        /// for example a long.
        /// </summary>
        public override int SetData(object objData, uint u32ParameterId, object objExtParameters)
        {

            if (objData == null)
            {
                return (int)NodeReturnType.ARG_INVALID;
            }

            int iRetVal = 0;
            switch ((PeripheralParametersParaType)u32ParameterId)
            {
                // Registers the popup dialog service and returns without calling Write.
                case PeripheralParametersParaType.SET_BASE_POPUP_DLG_SERVICE:
                    SetBasePopupMsgDlg((IPopupMsgDlg)objData);
                    return (int)NodeReturnType.OK;
                case PeripheralParametersParaType.REMOT_IO_INPUT:
                    _stRemotIoConfigInput = (M_IOMapInfo)objData;
                    break;

                case PeripheralParametersParaType.REMOT_IO_OUTPUT:
                    _stRemotIoConfigOutput = (M_IOMapInfo)objData;
                    break;
                
                case PeripheralParametersParaType.IRLINK_RTU_INFO:
                    _rtuInfo = (M_IR_RTU_SLAVE_NUM)objData;
                    break;
                
                case PeripheralParametersParaType.IRLINK_SLAVE_NUM_IN_ALL_RTU:
                    _slaveSunInAllRtu = System.Convert.ToInt16(objData);
                    break;
                
                // Stores nothing; the following Write reports OK for this selector.
                case PeripheralParametersParaType.IRLINK_MODULE_TYPE_FOR_ALL:
                    break;
                
                case PeripheralParametersParaType.IRLINK_SLAVE_ID:
                    _slaveId = (int)objData;
                    break;
                
                case PeripheralParametersParaType.IRLINK_MODULE_NUM:
                    _modNumb = (int)objData;
                    break;
                
                case PeripheralParametersParaType.IRLINK_MODULE_ID:
                    _modId = (int)objData;
                    break;

                case PeripheralParametersParaType.IRLINK_MODULE_TYPE:
                    // Changes only the eType field of the cached module parameters, leaving the
                    // other fields as last read or set.
                    _modParam.eType = (M_EIR_IO_TYPE)objData;
                    break;
                case PeripheralParametersParaType.IRLINK_MODULE_PARA:
                    _modParam = (M_IR_MOD_PARAM)objData;
                    break;
                case PeripheralParametersParaType.MODBUS:
                    _modbusTcpPara = (M_MODBUS_TCP_PARA)objData;
                    // objExtParameters carries the RTU parameters alongside the TCP ones in
                    // objData, because Write sends both structs together.
                    _modbusRtuPara = (M_MODBUS_RTU_PARA) objExtParameters;
                    break;
                default:
                    iRetVal = (int)NodeReturnType.PARA_INVALID;
                break;
            }

            // Write receives the uint selector boxed as uint, matching the cast inside Write, and
            // it checks permission again.
            if (iRetVal == (int)NodeReturnType.OK)
            {
                iRetVal = Write(u32ParameterId);
            }

            return iRetVal;
        }

        /// <summary>
        /// objData must be non-null on entry even though its value is replaced; the item is always
        /// refreshed from the service before it is returned.
        /// </summary>
        public override int GetData(ref object objData, uint u32ParameterId, object objExtParameters)
        {
            if (objData == null)
            {
                return (int)NodeReturnType.ARG_INVALID;
            }
            
            // A failed read returns its code and leaves objData unchanged, so a caller never gets
            // stale data marked as success.
            int iRetVal = Refresh(u32ParameterId);
            if (iRetVal != (int)NodeReturnType.OK)
            {
                return iRetVal;
            }

            switch ((PeripheralParametersParaType)u32ParameterId)
            {
                case PeripheralParametersParaType.REMOT_IO_INPUT:
                    objData = _stRemotIoConfigInput;
                    break;

                case PeripheralParametersParaType.REMOT_IO_OUTPUT:
                    objData = _stRemotIoConfigOutput;
                    break;
                
                case PeripheralParametersParaType.IRLINK_RTU_INFO:
                    objData = _rtuInfo;
                    break;
                
                case PeripheralParametersParaType.IRLINK_SLAVE_NUM_IN_ALL_RTU:
                    // Returned boxed as a short, so a caller must unbox with (short) and not
                    // (int).
                    objData = _slaveSunInAllRtu;
                    break;
                
                case PeripheralParametersParaType.IRLINK_MODULE_TYPE_FOR_ALL:
                    objData = _slaveTypeInfo;
                    break;
                
                case PeripheralParametersParaType.IRLINK_SLAVE_ID:
                    objData = _slaveId;
                    break;
                
                case PeripheralParametersParaType.IRLINK_MODULE_NUM:
                    objData = _modNumb;
                    break;
                
                case PeripheralParametersParaType.IRLINK_MODULE_ID:
                    objData = _modId;
                    break;
                case PeripheralParametersParaType.IRLINK_MODULE_PARA:
                    objData = _modParam;
                    break;

                case PeripheralParametersParaType.MODBUS_TCP:
                    objData = _modbusTcpPara;
                    break;

                case PeripheralParametersParaType.MODBUS_RTU:
                    objData = _modbusRtuPara;
                    break;
                
                // Any other selector leaves objData as passed in.
                default:
                break;
            }

            return (int)NodeReturnType.OK;
        }
        /// <summary>
        /// Reports OPERAT as the permission level this node requires.
        /// </summary>
        public override uint RequestPermission()
        {
            return (uint) PermissionStatus.OPERAT;
        }

        public override int SaveData(string strPathCode)
        {
            
            return 1;
        }

        /// <summary>
        /// Passes the dialog service to the base class's SetPopupMsgDlg.
        /// </summary>
        private void SetBasePopupMsgDlg(IPopupMsgDlg instance)
        {
            this.SetPopupMsgDlg(instance);
        }
    }

    public partial class BrakeSetData
    {
        /// <summary>
        /// A plain settable holder with no logic; PeripheralParameters never reads or writes it.
        /// </summary>
        public byte State { get; set; }
        public uint Count { get; set; }
        public int AxisIndex { get; set; }
    }
}
