/*
 * Static rule checks that decide whether an IR-Link station or module may be added to or removed
 * from the configuration. When a request is refused, they log an error and return false. Adding a
 * module must pass three gates in order: module counts per station and in total, then summed I/O
 * channel counts across every station, then the summed power of the target station. Removal checks
 * refuse only the default station 0 and its fixed first modules on the MultiAxisServo and
 * Vertical20Kg cabinet types. These types are matched by comparing the ushort controller type with
 * each enum member's hash code.
 */
using System;
using System.Collections.Generic;

namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    /// <summary>
    /// IR-Link 设备规格
    /// </summary>
    public static class IRLinkSpecification
    {
        private const int IR_DA_CH_MAX = 4;       //IR-Link DA模块的DA通道数量
        private const int IR_IO_RTU_MAX = 1; //最大IO-RTU数量
        /// <summary>
        /// Used twice in OnAddSlaveCheck: as a cap on the target station's module count and as a
        /// cap on the total across all stations.
        /// </summary>
        private const int IR_IO_SLAVE_MAX = 26;   //树上配置最大模块数量
        /// <summary>
        /// Per-station cap in OnAddSlaveCheck; it is checked against every station in the list, not
        /// only the target.
        /// </summary>
        private const int IR_RTU_SLAVE_MAX = 10;  //每个站点最大模块数量
        private const int IR_IO_MODULE_MAX = 2; //IO-RTU从站模块个数
        private const int IR_IO_DATA = 2; //IO数据长度
        private const int IR_IO_DATA_TYPE = 0; //IO数据类型索引
        private const int IR_IO_DATA_PTR = 1; //IO数据内容索引
        private const int IR_SLAVE_DATA = 2;//SLAVE数据长度
        private const int IR_SLAVE_DATA_TYPE = 0;//SLAVE数据类型索引
        private const int IR_SLAVE_DATA_PTR = 1;//SLAVE数据内容索引

        /// <summary>
        /// Power limit for one station; reaching it exactly already counts as over, because
        /// IsOverPowerLimitInRtu tests with &gt;=.
        /// </summary>
        private const int MAX_VALUE_IR_RTU_POWER = 15000;   //IX_IO_RTU最大功率
        /// <summary>
        /// Channel limits checked by IsOverResourceLimit across all stations together; a total
        /// equal to a limit still passes, and only a larger one fails.
        /// </summary>
        private const int MAX_NUM_PASSAGE_DI = 128;        //最大的DI
        private const int MAX_NUM_PASSAGE_DO = 128;        //最大的D0
        private const int MAX_NUM_PASSAGE_DAC = 16;        //最大的DA
        private const int MAX_NUM_PASSAGE_ADC = 16;        //最大的AD
        private const int MAX_NUM_PASSAGE_ENC = 8;         //最大的编码器通道

        /// <summary>
        /// controllerType is not consulted. A null list is refused without a log entry, and a list
        /// that already holds any station is refused, so this check lets a station be added only to
        /// an empty list.
        /// </summary>
        public static bool OnAddStationCheck(ushort controllerType, List<IRLinkStaiton> _stationList)
        {
            if (_stationList == null)
            {
                return false;
            }

            if (_stationList.Count >= 1)
            {
                Log.Logger.PrintError("站点数量超出限制");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Only a default station, as decided by IsDefaultStation, is refused; every other index
        /// passes.
        /// </summary>
        public static bool OnMinusStationCheck(ushort controllerType, int targetStation)
        {
            bool bIsRtuStation = false;

            bIsRtuStation = IsDefaultStation(controllerType, targetStation);

            if (bIsRtuStation)
            {
                Log.Logger.PrintError("该IR-Link站点为默认站点");
                return false;
            }

            return true;

        }

        /// <summary>
        /// Station 0 is the default station for the MultiAxisServo and Vertical20Kg cabinet types;
        /// for any other controller type no station is a default. The ushort value is compared with
        /// the enum member's hash code.
        /// </summary>
        private static bool IsDefaultStation(ushort controllerType, int targetStation)
        {
            if (controllerType == eElectricControlCabinetType.MultiAxisServo.GetHashCode())
            {
                if (targetStation == 0)
                {
                    return true;
                }
            }
            else if (controllerType == eElectricControlCabinetType.Vertical20Kg.GetHashCode())
            {
                if (targetStation == 0)
                {
                    return true;
                }
            }

            return false;
        }

        public static bool OnAddSlaveCheck(ushort controllerType, List<IRLinkStaiton> _stationList, int targetStation, eIRSlaveType addingSlaveType)
        {
            // targetStation must be a valid index into the list, because it is used here before
            // any range check; an out-of-range index makes List<T> throw
            // ArgumentOutOfRangeException.
            if (_stationList == null || _stationList[targetStation].SlaveList == null)
                return false;

            //Step1: 站点/模块数量 ≤ 规格
            //站点资源限制
            if (_stationList[targetStation].SlaveList.Count >= IR_IO_SLAVE_MAX)
            {
                Log.Logger.PrintError("IR-Link模块数量超出限制");
                return false;
            }

            // Every station is checked against the per-station cap, so a station holding 10
            // modules blocks adding to any target. Example: counts of 9, 9 and 8 each pass the cap
            // of 10 but total 26, which the global check below refuses.
            int notifyTotalSlaveNum = 0;
            foreach (var station in _stationList)
            {
                if (station.SlaveList.Count >= IR_RTU_SLAVE_MAX)
                {
                    Log.Logger.PrintError("IR-Link模块数量超出限制");
                    return false;
                }
                notifyTotalSlaveNum += station.SlaveList.Count;
            }

            //全局资源限制
            if (notifyTotalSlaveNum >= IR_IO_SLAVE_MAX)
            {
                Log.Logger.PrintError("IR-Link模块数量超出限制");
                return false;
            }

            //step2:  从站资源量 ≤ DAP资源量
            bool bIsSalveResourceOverLimit = IsOverResourceLimit(_stationList, addingSlaveType);
            if (bIsSalveResourceOverLimit)
            {
                Log.Logger.PrintError("该IR-Link站点的总资源数量超出限制");
                return false;
            }

            // Power is checked last and only for the target station.
            if (IsOverPowerLimitInRtu(controllerType, _stationList, targetStation, addingSlaveType))
            {
                Log.Logger.PrintError("该IR-Link站点的功率超出限制");
                return false;
            }

            return true;
        }

        /// <summary>
        /// 检验AddSlave之后的节点功率是否大于规格值
        /// true为超出规格值
        /// false为未超出规格值
        /// </summary>
        /// <param name="_stationList"></param>
        /// <param name="targetStation"></param>
        /// <param name="addingSlaveType"></param>
        /// <returns></returns>
        private static bool IsOverPowerLimitInRtu(ushort controllerType, List<IRLinkStaiton> _stationList, int targetStation, eIRSlaveType addingSlaveType)
        {
            bool bIsRtuStation;

            bIsRtuStation = (controllerType == eElectricControlCabinetType.MultiAxisServo.GetHashCode())
                                || (controllerType == eElectricControlCabinetType.Vertical20Kg.GetHashCode());
            // The default station 0 of the two cabinet types is exempt from the power limit, so no
            // power is summed for it.
            if (bIsRtuStation && targetStation == 0)
            {
                return false;
            }

            // Example: a summed value of exactly 15000 is reported as over the limit, while 14999
            // passes.
            var powerLimit = CalcStationPowerIfAddSlave(_stationList[targetStation], addingSlaveType);
            if (powerLimit >= MAX_VALUE_IR_RTU_POWER)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 计算如果将要添加《addingSlaveType》 , 该IR-Link模块总功率
        /// </summary>
        /// <param name="station"></param>
        /// <param name="addingSlaveType"></param>
        /// <returns></returns>
        private static int CalcStationPowerIfAddSlave(IRLinkStaiton station, eIRSlaveType addingSlaveType)
        {
            int powerResult = 0;
            // Modules already present and the adding type are summed. The power
            // for each type comes from the integer value of an eIRSlavePower member, and unlisted
            // types add nothing.
            var slaveTypes = new List<eIRSlaveType>();
            // Existing modules are collected first and the adding type is appended, so the sum
            // always includes the new module.
            foreach (var slave in station.SlaveList)
            {
                slaveTypes.Add(slave.Type);
            }
            slaveTypes.Add(addingSlaveType);
            foreach (var slaveType in slaveTypes)
            {
                // Several types reuse another type's power value: 16DI uses the 16DO value, 4DA
                // the 0808 value, 2ENC the 8AD value, and 4AD and 3232 the UNKNOW value.
                switch (slaveType)
                {
                    case eIRSlaveType.UNKNOW:
                        powerResult += eIRSlavePower.UNKNOW.GetHashCode();
                        break;
                    case eIRSlaveType.ID_SLAVE_TYPE_0808:
                        powerResult += eIRSlavePower.ID_SLAVE_POWER_0808.GetHashCode();
                        break;
                    case eIRSlaveType.ID_SLAVE_TYPE_16DO:
                        powerResult += eIRSlavePower.ID_SLAVE_POWER_16DO.GetHashCode();
                        break;
                    case eIRSlaveType.ID_SLAVE_TYPE_16DI:
                        powerResult += eIRSlavePower.ID_SLAVE_POWER_16DO.GetHashCode();
                        break;
                    case eIRSlaveType.ID_SLAVE_TYPE_4DA:
                        powerResult += eIRSlavePower.ID_SLAVE_POWER_0808.GetHashCode();
                        break;
                    case eIRSlaveType.ID_SLAVE_TYPE_4AD:
                        powerResult += eIRSlavePower.UNKNOW.GetHashCode();
                        break;
                    case eIRSlaveType.ID_SLAVE_TYPE_8AD:
                        powerResult += eIRSlavePower.ID_SLAVE_POWER_8AD.GetHashCode();
                        break;
                    case eIRSlaveType.ID_SLAVE_TYPE_2ENC:
                        powerResult += eIRSlavePower.ID_SLAVE_POWER_8AD.GetHashCode();
                        break;
                    case eIRSlaveType.ID_SLAVE_TYPE_3232:
                        powerResult += eIRSlavePower.UNKNOW.GetHashCode();
                        break;
                    default:
                        break;
                }
            }
            return powerResult;
        }


        /// <summary>
        /// 检验Addslave之后的站点资源数是否大于规格值
        /// 只针对通道数量，如：8个DI、8个DO、4个DA、4个AD、1个ENC
        /// true为超出规格值
        /// false为未超出规格值
        /// </summary>
        /// <param name="_stationList"></param>
        /// <param name="addingSlaveType"></param>
        /// <returns></returns>
        private static bool IsOverResourceLimit(List<IRLinkStaiton> _stationList, eIRSlaveType addingSlaveType)
        {
            int nPassageDI = 0;         // DI 通道数量
            int nPassageDO = 0;         // DO 通道数量
            int nPassageDAC = 0;        // DAC 通道数量
            int nPassageADC = 0;        // ADC 通道数量
            int nPassageENC = 0;        // ENC 通道数量


            for (int i = 0; i < _stationList.Count; i++)
            {
                // The inner loop runs up to SlaveNum but indexes SlaveList, so each station's
                // SlaveNum must not exceed its SlaveList count.
                for (int j = 0; j < _stationList[i].SlaveNum; j++)
                {
                    eIRSlaveType slaveType = _stationList[i].SlaveList[j].Type;
                    AddSlavePassageNum(slaveType, ref nPassageDI, ref nPassageDO, ref nPassageDAC, ref nPassageADC, ref nPassageENC);
                }
            }

            // The candidate module is counted after all existing ones, so the limits apply to the
            // state after the addition. Example: eight 16DI modules give 128 DI, which passes;
            // adding a ninth gives 144, which is refused.
            AddSlavePassageNum(addingSlaveType, ref nPassageDI, ref nPassageDO, ref nPassageDAC, ref nPassageADC, ref nPassageENC);

            if (nPassageDI > MAX_NUM_PASSAGE_DI
                || nPassageDO > MAX_NUM_PASSAGE_DO
                || nPassageDAC > MAX_NUM_PASSAGE_DAC
                || nPassageADC > MAX_NUM_PASSAGE_ADC
                || nPassageENC > MAX_NUM_PASSAGE_ENC)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 将Slave的通道数量添加到总通道数量中
        /// </summary>
        /// <param name="slaveType"></param>
        /// <param name="nPassageDI"></param>
        /// <param name="nPassageDO"></param>
        /// <param name="nPassageDAC"></param>
        /// <param name="nPassageADC"></param>
        /// <param name="nPassageENC"></param>
        private static void AddSlavePassageNum(eIRSlaveType slaveType,
                                            ref int nPassageDI,
                                            ref int nPassageDO,
                                            ref int nPassageDAC,
                                            ref int nPassageADC,
                                            ref int nPassageENC)
        {
            // Counts accumulate through the ref parameters, so the caller starts them at zero and
            // calls once per module; UNKNOW and unlisted types add nothing. Example: a 3232 module
            // adds 16 DI and 16 DO, and a 0808 adds 8 of each.
            switch (slaveType)
            {
                case eIRSlaveType.UNKNOW:
                    break;
                case eIRSlaveType.ID_SLAVE_TYPE_0808:
                    nPassageDI = nPassageDI + 8;
                    nPassageDO = nPassageDO + 8;
                    break;
                case eIRSlaveType.ID_SLAVE_TYPE_16DO:
                    nPassageDO = nPassageDO + 16;
                    break;
                case eIRSlaveType.ID_SLAVE_TYPE_16DI:
                    nPassageDI = nPassageDI + 16;
                    break;
                case eIRSlaveType.ID_SLAVE_TYPE_4DA:
                    nPassageDAC = nPassageDAC + 4;
                    break;
                case eIRSlaveType.ID_SLAVE_TYPE_4AD:
                    nPassageADC = nPassageADC + 4;
                    break;
                case eIRSlaveType.ID_SLAVE_TYPE_8AD:
                    nPassageADC = nPassageADC + 8;
                    break;
                case eIRSlaveType.ID_SLAVE_TYPE_2ENC:
                    nPassageENC = nPassageENC + 2;
                    break;
                case eIRSlaveType.ID_SLAVE_TYPE_3232:
                    nPassageDI = nPassageDI + 16;
                    nPassageDO = nPassageDO + 16;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// The decision depends only on the controller type and the two indices; the station list
        /// is not read.
        /// </summary>
        public static bool OnMinusSlaveCheck(ushort controllerType, List<IRLinkStaiton> _stationList, int targetStation, int targetSlave)
        {
            bool bIsDefaultSlave = false;

            bIsDefaultSlave = IsDefaultStationSlave(controllerType, targetStation, targetSlave);

            if (bIsDefaultSlave)
            {
                Log.Logger.PrintError("该IR-Link模块为默认模块");
                return false;
            }

            return true;
        }

        /// <summary>
        /// MultiAxisServo protects only module 0 of station 0, while Vertical20Kg protects modules
        /// 0 through 2 of station 0; any other module may be removed.
        /// </summary>
        private static bool IsDefaultStationSlave(ushort controllerType, int targetStation, int targetSlave)
        {
            if (controllerType == eElectricControlCabinetType.MultiAxisServo.GetHashCode())
            {
                if (targetStation == 0)
                {
                    if (targetSlave == 0)
                    {
                        return true;
                    }
                }
            }
            else if (controllerType == eElectricControlCabinetType.Vertical20Kg.GetHashCode())
            {
                if (targetStation == 0)
                {
                    if (targetSlave >= 0 && targetSlave <= 2)
                    {
                        return true;
                    }
                }
            }
            return false;
        }
    }
}
