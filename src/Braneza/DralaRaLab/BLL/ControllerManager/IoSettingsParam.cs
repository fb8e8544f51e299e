/*
 * Edits the mapping between field-bus I/O function ids and memory addresses on a robot controller,
 * as a parameter collection. One IoFuncParam is created per entry of a function table, which the
 * field-bus switch config selects as either the remote or the bus table. Each parameter gets
 * parallel lists of display strings and address values for its direction and width, built from the
 * shared memory manager's availability flags. ReadParameter, import and reset all load addresses
 * the same way: they convert bit addresses into width units and then call UpdateParameterRange
 * followed by RestoreParameterRange. WriteParameter and export convert the values back into bit
 * addresses.
 */
using Braneza.DralaRaLab.BLL.Common;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using MelraLia;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    public class IoSettingsParam : ParameterCollection
    {
        /// <summary>
        /// Maps return codes of MFieldBusFunIoCfgFile.FromFile to messages that are printed as they
        /// are; codes not listed are logged with their number instead.
        /// </summary>
        public Dictionary<int, string> ImportErrInfoDict = new Dictionary<int, string>()
        {
            {1,"参数错误" },
            {2,"读取文件失败" },
            {12,"业务版本不匹配" },
            {8,"数据校验不通过" },
            {13,"文件格式不兼容" },
        };

        /// <summary>
        /// Function table built once in the constructor; CreateParameters takes its parameter list
        /// from this table, while reads, writes and exports work on fresh tables.
        /// </summary>
        private FieldBusFunIoCfgIo _funcMgr;

        /// <summary>
        /// Shared singleton; UpdateParameterRange marks addresses taken on it, so every path that
        /// calls UpdateParameterRange here also calls RestoreParameterRange afterwards to reset it.
        /// </summary>
        private FieldBusMemoryManager _memMgr;

        /// <summary>
        /// Reused by GetOptionString, which clears it on entry and returns a new string, so no text
        /// carries over between calls.
        /// </summary>
        private StringBuilder _optionStrBuilder;

        /// <summary>
        /// The sixteen lists below are computed once in the constructor as string/value pairs per
        /// direction and width; CreateParameters hands them to new parameters, while
        /// UpdateParameterRange assigns freshly built lists instead of changing these.
        /// </summary>
        private List<object> _inBitOptionsString { get; set; }

        private List<object> _inBitOptionsValues { get; set; }

        private List<object> _outBitOptionsString { get; set; }

        private List<object> _outBitOptionsValues { get; set; }

        private List<object> _inByteOptionsString { get; set; }

        private List<object> _inByteOptionsValues { get; set; }

        private List<object> _outByteOptionsString { get; set; }

        private List<object> _outByteOptionsValues { get; set; }

        private List<object> _inWordOptionsString { get; set; }

        private List<object> _inWordOptionsValues { get; set; }

        private List<object> _outWordOptionsString { get; set; }

        private List<object> _outWordOptionsValues { get; set; }

        private List<object> _inDWordOptionsString { get; set; }

        private List<object> _inDWordOptionsValues { get; set; }

        private List<object> _outDWordOptionsString { get; set; }

        private List<object> _outDWordOptionsValues { get; set; }

        /// <summary>
        /// 总线地址起始位置
        /// </summary>
        private int _busMemByteStartAddr;

        /// <summary>
        /// 总线地址结束位置
        /// </summary>
        private int _busMemByteEndAddr;

        /// <summary>
        /// 输入总线地址已分配个数
        /// </summary>
        private int _inputBusMemAssignedByteSize;

        /// <summary>
        /// 输出总线地址已分配个数
        /// </summary>
        private int _outputBusMemAssignedByteSize;

        /// <summary>
        /// The order matters: Controller must be set before ResetMemAssignCfg, which asks it
        /// whether it is connected, and the availability state must be reset before the cached
        /// option lists are built from it.
        /// </summary>
        public IoSettingsParam(Controller controller)
        {
            _funcMgr = new FieldBusFunIoCfgIo();
            _funcMgr.Initial();
            _memMgr = FieldBusMemoryManager.Instance;
            // Same reset that RestoreParameterRange makes, so the cached lists are not built from
            // marks left by an earlier user of the singleton.
            _memMgr.FormatMemoryAvailable(true);
            _optionStrBuilder = new StringBuilder();

            this.ParameterList = new List<Parameter>();

            this.Controller = controller;
            ResetMemAssignCfg();

            _inBitOptionsString = GetInOptionalString(IoInputOutputType.In, MemoryLength.Bit);
            _inBitOptionsValues = GetInOptionalValues(IoInputOutputType.In, MemoryLength.Bit);
            _outBitOptionsString = GetOutOptionalString(IoInputOutputType.Out, MemoryLength.Bit);
            _outBitOptionsValues = GetOutOptionValues(IoInputOutputType.Out, MemoryLength.Bit);
            _inByteOptionsString = GetInOptionalString(IoInputOutputType.In, MemoryLength.Byte);
            _inByteOptionsValues = GetInOptionalValues(IoInputOutputType.In, MemoryLength.Byte);
            _outByteOptionsString = GetOutOptionalString(IoInputOutputType.Out, MemoryLength.Byte);
            _outByteOptionsValues = GetOutOptionValues(IoInputOutputType.Out, MemoryLength.Byte);
            _inWordOptionsString = GetInOptionalString(IoInputOutputType.In, MemoryLength.Word);
            _inWordOptionsValues = GetInOptionalValues(IoInputOutputType.In, MemoryLength.Word);
            _outWordOptionsString = GetOutOptionalString(IoInputOutputType.Out, MemoryLength.Word);
            _outWordOptionsValues = GetOutOptionValues(IoInputOutputType.Out, MemoryLength.Word);
            _inDWordOptionsString = GetInOptionalString(IoInputOutputType.In, MemoryLength.DWord);
            _inDWordOptionsValues = GetInOptionalValues(IoInputOutputType.In, MemoryLength.DWord);
            _outDWordOptionsString = GetOutOptionalString(IoInputOutputType.Out, MemoryLength.DWord);
            _outDWordOptionsValues = GetOutOptionValues(IoInputOutputType.Out, MemoryLength.DWord);
        }

        /// <summary>
        /// step1
        /// </summary>
        private void ResetMemAssignCfg()
        {
            // Defaults cover the whole field-bus area: with start S and length L the inclusive end
            // is S+L-1, and both assigned sizes start at L bytes.
            _busMemByteStartAddr = BusMemoryArea.FieldBusIoStartByteAddr;
            _busMemByteEndAddr = BusMemoryArea.FieldBusIoStartByteAddr + BusMemoryArea.FieldBusIoByteLen - 1;
            _inputBusMemAssignedByteSize = BusMemoryArea.FieldBusIoByteLen;// byte
            _outputBusMemAssignedByteSize = BusMemoryArea.FieldBusIoByteLen;
            // Offline, the defaults set above remain in effect.
            if (!Controller.IsConnected())
            {
                //20230422 离线进入不对地址进行校验
                return;
            }
            object retData = new object();
            // On failure the error is only printed and the full-length defaults stay.
            int retCode = Command.GetData(GetFieldBusPathCode(), (uint)FieldBusParaType.MemoryAssignCfg, ref retData, null);
            if (retCode != (int)ErrorCode.NO_ERROR)
            {
                Logger.PrintMessage(string.Format(DTOTools.GTR("读取总线地址分配失败，返回值={0}"), retCode));
            }
            else
            {
                // Only the modbus input and output sizes are taken from the controller's
                // assignment config.
                M_FIELDBUS_MEM_ASSIGN_CONFIG memassigncfg = (M_FIELDBUS_MEM_ASSIGN_CONFIG)retData;
                _inputBusMemAssignedByteSize = memassigncfg.modbusConfig.inputSize;
                _outputBusMemAssignedByteSize = memassigncfg.modbusConfig.outputSize;
            }
        }
        /// <summary>
        /// 映射状态下设置对应参数为有效映射关系，默认的情况下为“没有映射”
        /// </summary>
        public bool IoMapped
        {
            // Loads the parameters from the controller only when the list is still empty;
            // otherwise it checks the values already in the list.
            get
            {
                if (ParameterList == null || ParameterList.Count <= 0)
                {
                    InitParameter();
                    ReadParameter();
                }
                foreach (var parameter in ParameterList)
                {
                    // A value of zero or above counts as mapped; values below zero are treated as
                    // unmapped throughout this class.
                    if ((int)parameter.Value >= 0)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// 通过对比数值阈值判断是否映射
        /// </summary>
        public bool RemoteIOThreshold
        {
            // Unlike IoMapped, this rebuilds and rereads the parameters on every access, which
            // discards unsaved edits in the list.
            get
            {
                InitParameter();
                ReadParameter();
                foreach (var parameter in ParameterList)
                {
                    if ((int)parameter.Value >= 0)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        protected override void InitParameter()
        {
            // Rebuilds the list from the function table; every value starts out unmapped until
            // ReadParameter fills it in.
            CreateParameters();
        }

        /// <param name="type"></param>
        /// <param name="bitLength"></param>
        /// <param name="tgtAddr"></param>
        private bool IsTargetMemAssigned(IoInputOutputType type, MemoryLength bitLength, int tgtAddr)
        {
            int bitlen = (int)bitLength;
            int bytelen = (int)MemoryLength.Byte;
            int firstByteAddr = tgtAddr * bitlen / bytelen;
            int lastByteAddr = firstByteAddr - 1 + (bitlen / bytelen);
            int assignedByteSize = (type == IoInputOutputType.In ? _inputBusMemAssignedByteSize : _outputBusMemAssignedByteSize);
            if ((firstByteAddr >= _busMemByteStartAddr) &&
                (firstByteAddr <= _busMemByteEndAddr))
            {
                if ((firstByteAddr >= (_busMemByteStartAddr + assignedByteSize)) ||
                    (lastByteAddr >= (_busMemByteStartAddr + assignedByteSize)))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Position 0 is the unmapped entry, and then each available address in width units
        /// follows, in ascending order.
        /// </summary>
        private List<object> GetInOptionalValues(IoInputOutputType type, MemoryLength bitLength)
        {
            List<object> retValue = new List<object>() { MemoryDefaultMapManager.NoMapDefaultAddr };
            int len = GetMemoryCount(type, bitLength);
            // GetMemoryCount returns 0 for an unknown width, so the loop is skipped and only the
            // unmapped entry is returned.
            if (len < 0)
                return retValue;
            for (int index = 0; index < len; index++)
            {
                // The string builder uses this same test in the same order, so entry i here
                // matches entry i of its string list as long as availability does not change
                // between the two calls.
                if (_memMgr.IsMemoryAvailable(type, bitLength, index))
                {
                    retValue.Add(index);
                }
            }
            return retValue;
        }

        /// <summary>
        /// Kept parallel to the value list: "NULL" lines up with the unmapped address, and each
        /// later label lines up with the same address.
        /// </summary>
        private List<object> GetInOptionalString(IoInputOutputType type, MemoryLength bitLength)
        {
            List<object> retValue = new List<object>() { "NULL" };
            int len = GetMemoryCount(type, bitLength);
            if (len < 0)
                return retValue;
            for (int index = 0; index < len; index++)
            {
                if (_memMgr.IsMemoryAvailable(type, bitLength, index))
                {
                    retValue.Add(GetOptionString(type, bitLength, index));
                }
            }

            return retValue;
        }
        /// <summary>
        /// Same as GetInOptionalValues; the direction is passed through to the availability check.
        /// </summary>
        private List<object> GetOutOptionValues(IoInputOutputType type, MemoryLength bitLength)
        {
            List<object> retValue = new List<object>() { MemoryDefaultMapManager.NoMapDefaultAddr };
            int len = GetMemoryCount(type, bitLength);
            if (len < 0)
                return retValue;
            for (int index = 0; index < len; index++)
            {
                if (_memMgr.IsMemoryAvailable(type, bitLength, index))
                {
                    retValue.Add(index);
                }
            }

            return retValue;
        }

        /// <summary>
        /// Same as GetInOptionalString, kept parallel to GetOutOptionValues.
        /// </summary>
        private List<object> GetOutOptionalString(IoInputOutputType type, MemoryLength bitLength)
        {
            List<object> retValue = new List<object>() { "NULL" };
            int len = GetMemoryCount(type, bitLength);
            if (len < 0)
                return retValue;
            for (int index = 0; index < len; index++)
            {
                if (_memMgr.IsMemoryAvailable(type, bitLength, index))
                {
                    retValue.Add(GetOptionString(type, bitLength, index));
                }
            }

            return retValue;
        }
        /// <summary>
        /// The address count depends only on the width; the direction argument is not used.
        /// </summary>
        private int GetMemoryCount(IoInputOutputType type, MemoryLength bitLength)
        {
            int len = 0;
            switch (bitLength)
            {
                case MemoryLength.Bit:
                    len = BusMemoryLimit.BitSum;
                    break;

                case MemoryLength.Byte:
                    len = BusMemoryLimit.ByteSum;
                    break;

                case MemoryLength.Word:
                    len = BusMemoryLimit.WordSum;
                    break;

                case MemoryLength.DWord:
                    len = BusMemoryLimit.DWordSum;
                    break;

                // An unrecognised width gives 0 addresses.
                default:
                    break;
            }
            return len;
        }
        /// <summary>
        /// Builds a label such as In[5] for a single bit, or a range of bit positions for wider
        /// units.
        /// </summary>
        private string GetOptionString(IoInputOutputType type, MemoryLength bitLength, int addr)
        {
            _optionStrBuilder.Clear();

            switch (type)
            {
                case IoInputOutputType.In:
                    _optionStrBuilder.Append("In[");
                    break;

                case IoInputOutputType.Out:
                    _optionStrBuilder.Append("Out[");
                    break;

                default:
                    break;
            }

            switch (bitLength)
            {
                case MemoryLength.Bit:
                    _optionStrBuilder.Append(addr);
                    break;

                case MemoryLength.Byte:
                case MemoryLength.Word:
                case MemoryLength.DWord:
                    // Uses the enum's underlying value as the bit width; with a value of 8,
                    // address 2 gives Out[16~23], that is 2*8 through 3*8-1.
                    _optionStrBuilder.Append(
                        string.Format("{0}~{1}",
                            addr * bitLength.GetHashCode(),
                            (addr + 1) * bitLength.GetHashCode() - 1
                            ));
                    break;

                default:
                    break;
            }

            _optionStrBuilder.Append("]");

            return _optionStrBuilder.ToString();
        }

        /// <summary>
        /// Takes addresses away from the option lists, so the current values are not offered to
        /// other parameters of the same type and width.
        /// </summary>
        public void UpdateParameterRange()
        {
            foreach (var parameter in ParameterList)
            {
                IoFuncParam funcparam = parameter as IoFuncParam;
                int addr = (int)((Parameter)funcparam).Value;
                // Unmapped parameters reserve nothing.
                if (addr < 0)
                {
                    continue;
                }
                // Marks the address as taken on the shared manager; the callers undo this
                // afterwards with RestoreParameterRange.
                _memMgr.SetMemoryAvailable(funcparam.IoType, funcparam.Length, addr, false);
            }

            // Rereads the assignment sizes, because the option lists are rebuilt as the controller
            // config stands now.
            ResetMemAssignCfg();

            // Each list is built once and shared by every parameter of that direction and width,
            // so all of them see the same set of choices.
            List<object> localInBitOptionsString = GetInOptionalString(IoInputOutputType.In, MemoryLength.Bit);
            List<object> localInBitOptionsValues = GetInOptionalValues(IoInputOutputType.In, MemoryLength.Bit);
            List<object> localOutBitOptionsString = GetOutOptionalString(IoInputOutputType.Out, MemoryLength.Bit);
            List<object> localOutBitOptionsValues = GetOutOptionValues(IoInputOutputType.Out, MemoryLength.Bit);
            List<object> localInByteOptionsString = GetInOptionalString(IoInputOutputType.In, MemoryLength.Byte);
            List<object> localInByteOptionsValues = GetInOptionalValues(IoInputOutputType.In, MemoryLength.Byte);
            List<object> localOutByteOptionsString = GetOutOptionalString(IoInputOutputType.Out, MemoryLength.Byte);
            List<object> localOutByteOptionsValues = GetOutOptionValues(IoInputOutputType.Out, MemoryLength.Byte);
            List<object> localInWordOptionsString = GetInOptionalString(IoInputOutputType.In, MemoryLength.Word);
            List<object> localInWordOptionsValues = GetInOptionalValues(IoInputOutputType.In, MemoryLength.Word);
            List<object> localOutWordOptionsString = GetOutOptionalString(IoInputOutputType.Out, MemoryLength.Word);
            List<object> localOutWordOptionsValues = GetOutOptionValues(IoInputOutputType.Out, MemoryLength.Word);
            List<object> localInDWordOptionsString = GetInOptionalString(IoInputOutputType.In, MemoryLength.DWord);
            List<object> localInDWordOptionsValues = GetInOptionalValues(IoInputOutputType.In, MemoryLength.DWord);
            List<object> localOutDWordOptionsString = GetOutOptionalString(IoInputOutputType.Out, MemoryLength.DWord);
            List<object> localOutDWordOptionsValues = GetOutOptionValues(IoInputOutputType.Out, MemoryLength.DWord);
            // Parameters with a direction or width not covered by the switches keep their previous
            // option lists.
            foreach (var parameter in ParameterList)
            {
                IoFuncParam funcparam = parameter as IoFuncParam;
                switch (funcparam.IoType)
                {
                    case IoInputOutputType.In:
                        switch (funcparam.Length)
                        {
                            case MemoryLength.Bit:
                                funcparam.OptionalString = localInBitOptionsString;
                                funcparam.OptionalValue = localInBitOptionsValues;
                                break;
                            case MemoryLength.Byte:
                                funcparam.OptionalString = localInByteOptionsString;
                                funcparam.OptionalValue = localInByteOptionsValues;
                                break;
                            case MemoryLength.Word:
                                funcparam.OptionalString = localInWordOptionsString;
                                funcparam.OptionalValue = localInWordOptionsValues;
                                break;
                            case MemoryLength.DWord:
                                funcparam.OptionalString = localInDWordOptionsString;
                                funcparam.OptionalValue = localInDWordOptionsValues;
                                break;
                        }
                        break;
                    case IoInputOutputType.Out:
                        switch (funcparam.Length)
                        {
                            case MemoryLength.Bit:
                                funcparam.OptionalString = localOutBitOptionsString;
                                funcparam.OptionalValue = localOutBitOptionsValues;
                                break;
                            case MemoryLength.Byte:
                                funcparam.OptionalString = localOutByteOptionsString;
                                funcparam.OptionalValue = localOutByteOptionsValues;
                                break;
                            case MemoryLength.Word:
                                funcparam.OptionalString = localOutWordOptionsString;
                                funcparam.OptionalValue = localOutWordOptionsValues;
                                break;
                            case MemoryLength.DWord:
                                funcparam.OptionalString = localOutDWordOptionsString;
                                funcparam.OptionalValue = localOutDWordOptionsValues;
                                break;
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Resets the shared availability state after UpdateParameterRange has marked it, so other
        /// users of the singleton do not see these marks.
        /// </summary>
        public void RestoreParameterRange()
        {
            _memMgr.FormatMemoryAvailable(true);
        }

        public override void UpdateAuthority()
        {
        }

        /// <summary>
        /// Same as CreateParameters, but takes the function table from the given manager; import
        /// uses it to build parameters from a file's contents.
        /// </summary>
        private void CreateParametersExt(FieldBusFunIoCfgIo funcMgr)
        {
            var tempCfg = new FieldBusSwitchCfgIo();
            var result = Controller.RobotCollect.CurrentRobot.GetFieldBusSwitchManager().ReadParam(ref tempCfg, false);
            // ModbusAddrType 0 selects the remote I/O table; any other value selects the bus
            // table. The ReadParam result is not checked.
            List<FieldBusFuncObj> TempBus_IoFuncMap = tempCfg.ModbusParaConfig.ModbusAddrType == 0 ? funcMgr.RemoteIoFuncMap : funcMgr.BusIoFuncMap;
            ParameterList.Clear();
            foreach (FieldBusFuncObj funcObj in TempBus_IoFuncMap)
            {
                // Null table entries are skipped, so the parameter count can be lower than the
                // table length.
                if (funcObj == null)
                    continue;
                // The new parameter takes the cached constructor-time option lists until
                // UpdateParameterRange replaces them.
                ParameterList.Add(new IoFuncParam()
                {
                    Enable = funcObj.Name != "预留" ? true : false,//预留项不展示
                    Name = funcObj.Name,
                    GroupLevelNameA = GetIoTypeName(funcObj.IoType),
                    GroupLevelNameB = GetBitLengthName(funcObj.Length),
                    IoType = funcObj.IoType,
                    FuncId = funcObj.FuncId,
                    Length = funcObj.Length,
                    OptionalValue = GetOptionsValueList(funcObj.IoType, funcObj.Length),
                    OptionalString = GetOptionsStringList(funcObj.IoType, funcObj.Length),
                    Value = MemoryDefaultMapManager.NoMapDefaultAddr
                });
            }
        }

        /// <summary>
        /// Reads the field-bus switch config each time, so the table in use follows the current
        /// addressing type.
        /// </summary>
        private void CreateParameters()
        {
            var tempCfg = new FieldBusSwitchCfgIo();
            var result = Controller.RobotCollect.CurrentRobot.GetFieldBusSwitchManager().ReadParam(ref tempCfg, false);
            List<FieldBusFuncObj> TempBus_IoFuncMap = tempCfg.ModbusParaConfig.ModbusAddrType == 0 ?
                _funcMgr.RemoteIoFuncMap : _funcMgr.BusIoFuncMap;
            ParameterList.Clear();
            foreach (FieldBusFuncObj funcObj in TempBus_IoFuncMap)
            {
                if (funcObj == null)
                    continue;
                ParameterList.Add(new IoFuncParam()
                {
                    Enable = funcObj.Name != "预留" ? true : false,//预留项不展示
                    Name = funcObj.Name,
                    GroupLevelNameA = GetIoTypeName(funcObj.IoType),
                    GroupLevelNameB = GetBitLengthName(funcObj.Length),
                    IoType = funcObj.IoType,
                    FuncId = funcObj.FuncId,
                    Length = funcObj.Length,
                    OptionalValue = GetOptionsValueList(funcObj.IoType, funcObj.Length),
                    OptionalString = GetOptionsStringList(funcObj.IoType, funcObj.Length),
                    Value = MemoryDefaultMapManager.NoMapDefaultAddr
                });

            }
        }

        /// <summary>
        /// The numbered prefixes give the two group names a fixed order, input before output.
        /// </summary>
        private string GetIoTypeName(IoInputOutputType type)
        {
            string retValue = string.Empty;
            switch (type)
            {
                case IoInputOutputType.In:
                    retValue = "1 - " + DTOTools.GTR("输入参数");
                    break;

                case IoInputOutputType.Out:
                    retValue = "2 - " + DTOTools.GTR("输出参数");
                    break;

                default:
                    retValue = DTOTools.GTR("未识别");
                    break;
            }
            return retValue;
        }

        private string GetBitLengthName(MemoryLength bitLength)
        {
            //01 - 位
            string bit = DTOTools.GTR("位");
            // Writes the underlying value padded to two digits, then the translated word for bit,
            // then the enum name; a value of 8 gives "08" followed by that word and " - " and the
            // name.
            return string.Format("{0}{1} - {2}", bitLength.GetHashCode().ToString("d02"), bit, bitLength.ToString());
        }

        /// <summary>
        /// Returns the shared cached list itself, not a copy, so changes to it affect every
        /// parameter that holds it.
        /// </summary>
        private List<object> GetOptionsStringList(IoInputOutputType type, MemoryLength bitLength)
        {
            switch (bitLength)
            {
                case MemoryLength.Bit:
                    return type == IoInputOutputType.In ? _inBitOptionsString : _outBitOptionsString;

                case MemoryLength.Byte:
                    return type == IoInputOutputType.In ? _inByteOptionsString : _outByteOptionsString;

                case MemoryLength.Word:
                    return type == IoInputOutputType.In ? _inWordOptionsString : _outWordOptionsString;

                case MemoryLength.DWord:
                    return type == IoInputOutputType.In ? _inDWordOptionsString : _outDWordOptionsString;

                // An unknown width gets a new empty list instead of null.
                default:
                    var EmptyOptionString = new List<object>();
                    EmptyOptionString.Clear();
                    return EmptyOptionString;
            }
        }

        /// <summary>
        /// Value counterpart of GetOptionsStringList, kept index-aligned with it for each direction
        /// and width.
        /// </summary>
        private List<object> GetOptionsValueList(IoInputOutputType type, MemoryLength bitLength)
        {
            switch (bitLength)
            {
                case MemoryLength.Bit:
                    return type == IoInputOutputType.In ? _inBitOptionsValues : _outBitOptionsValues;

                case MemoryLength.Byte:
                    return type == IoInputOutputType.In ? _inByteOptionsValues : _outByteOptionsValues;

                case MemoryLength.Word:
                    return type == IoInputOutputType.In ? _inWordOptionsValues : _outWordOptionsValues;

                case MemoryLength.DWord:
                    return type == IoInputOutputType.In ? _inDWordOptionsValues : _outDWordOptionsValues;

                default:
                    var EmtpyOptionValue = new List<object>();
                    EmtpyOptionValue.Clear();
                    return EmtpyOptionValue;
            }
        }

        /// <summary>
        /// Path code of the field-bus node under this controller, used by every GetData and SetData
        /// call here.
        /// </summary>
        private string GetFieldBusPathCode()
        {
            string pathCode = Command.GetItemPathCode(this.Controller.PathCode, (uint)NodeItemType.FIELDBUS);
            return pathCode;
        }

        protected override bool ReadParameter()
        {
            // Offline counts as success and leaves the parameters untouched.
            if (!Controller.IsConnected())
                return true;

            FieldBusFunIoCfgIo funcMgr = new FieldBusFunIoCfgIo();
            funcMgr.Initial();
            // The number of entries in the local bus table is the fallback when the controller
            // does not report a count.
            int funcCount = funcMgr.BusIoFuncMap.Count;
            object retValue = new object();
            int retCode = Command.GetData(GetFieldBusPathCode(), FieldBusDataSerialKey.dwBusIoFuncCount, ref retValue, null);
            if (retCode != (int)ErrorCode.NO_ERROR)
            {
                Logger.PrintMessage(string.Format(DTOTools.GTR("读取总线I/O映射功能码数量失败，返回值={0}，使用默认数量={1}"), retCode, funcMgr.BusIoFuncMap.Count));
            }
            else
            {
                // The reported count sets how many entries are requested and read below.
                funcCount = (int)retValue;
                Logger.PrintMessage(string.Format(DTOTools.GTR("总线I/O映射功能码数量={0}"), funcCount));
            }
            object retData = new object();
            // The count is passed so that the returned map holds that many entries.
            retCode = Command.GetData(GetFieldBusPathCode(), FieldBusDataSerialKey.dwBusIoFuncMap, ref retData, funcCount);
            if (retCode != (int)ErrorCode.NO_ERROR)
            {
                Logger.PrintMessage(string.Format(DTOTools.GTR("读取总线I/O映射配置失败，返回值={0}"), retCode));
                return false;
            }
            else
            {
                M_BUS_IO_FUNC_MAP_INFO retMapInfo = (M_BUS_IO_FUNC_MAP_INFO)retData;
                for (int index = 0; index < funcCount; index++)
                {
                    var cFuncId = retMapInfo.BusIoFuncMapArray[index].FuncId;
                    var funcs = funcMgr.BusIoFuncMap.Where(funcObj => funcObj.FuncId.Equals(cFuncId));

                    // Only ids known to the local table and entries with a nonzero length take the
                    // controller's address; other functions keep the address from Initial.
                    if (funcs.Any() &&  retMapInfo.BusIoFuncMapArray[index].Length > 0)
                    {
                        funcs.FirstOrDefault().MemAddr = retMapInfo.BusIoFuncMapArray[index].MemAddr;
                    }
                }
                // Turns bit addresses into width units for the list, then rebuilds and resets the
                // option ranges.
                FuncMgrToParam(funcMgr);
                UpdateParameterRange();
                RestoreParameterRange();
            }
            return true;
        }


        /// <summary>
        /// Fills funcMgr from a config file, at the given path or at the default local one; returns
        /// false on any failure after logging it.
        /// </summary>
        private bool GetFuncMgrReady(ref FieldBusFunIoCfgIo funcMgr, string inputFileFullName = null)
        {
            string inFileName = inputFileFullName ??
                Path.Combine(
                    FieldBusFilePathResource.LocalCfgPath,
                    FieldBusFilePathResource.IoMapFileName
                    );

            // A missing file fails without logging anything.
            if (!File.Exists(inFileName))
            {//文件不存在
                return false;
            }
            try
            {
                string info = string.Empty;
                MFileInfo mInfo = new MFileInfo();
                // Parses the file container: info gets the JSON payload and mInfo gets the type,
                // version and checksum result checked below.
                int retCode = MFieldBusFunIoCfgFile.FromFile(inFileName, ref info, ref mInfo);
                if (retCode != (int)ErrorCode.NO_ERROR)
                {
                    string errMsg = string.Empty;
                    if (ImportErrInfoDict.ContainsKey(retCode))
                    {
                        Logger.PrintError(ImportErrInfoDict[retCode]);
                    }
                    else
                    {
                        Logger.LogError(string.Format(DTOTools.GTR("总线I/O映射配置导入失败({0})"), retCode));
                    }
                    return false;
                }
                if (mInfo.FileType != MFieldBusFunIoCfgFile.FileType())
                {
                    Logger.PrintTranslatedMessage("配置文件类型不匹配");
                    return false;
                }
                if (mInfo.MajVersion != MFieldBusFunIoCfgFile.MajVersion()
                    || mInfo.MinVersion != MFieldBusFunIoCfgFile.MinVersion())
                {
                    Logger.PrintTranslatedMessage("配置文件版本不匹配");
                    return false;
                }
                if (mInfo.CheckResult == false)
                {
                    Logger.PrintTranslatedMessage("配置文件数据校验不通过");
                    return false;
                }
                // MissingMemberHandling.Error makes JSON with members that SubFieldBusFunIoCfgIo
                // does not have throw instead of loading partially; the catch below reports that
                // as a content mismatch.
                SubFieldBusFunIoCfgIo ioCfg =
                    Newtonsoft.Json.JsonConvert.DeserializeObject<SubFieldBusFunIoCfgIo>(info,
                    new Newtonsoft.Json.JsonSerializerSettings()
                    {
                        MissingMemberHandling = Newtonsoft.Json.MissingMemberHandling.Error
                    });
                if (ioCfg == null)
                {
                    Logger.PrintTranslatedMessage("配置文件类型或文件内容不匹配");
                    return false;
                }
                funcMgr.From(ioCfg);
            }
            catch (System.Exception e)
            {
                //20230817 在检查版本时候异常，之后MFieldBusFunIoCfgFile.FromFile方式导入 以加载未添加版本校验配置，当前不弹出异常
                if (e is Newtonsoft.Json.JsonReaderException &&
                    ((Newtonsoft.Json.JsonReaderException)e).Message.Contains("Path '', line 0, position 0.")) return false;
                else
                {
                    // Every exception except the JsonReaderException matched above is logged and
                    // reported as a type or content mismatch.
                    Logger.LogException(e);
                    Logger.PrintTranslatedMessage("配置文件类型或文件内容不匹配");
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// 将实质映射的功能码更新至界面展示上
        /// </summary>
        /// <param name="funcMgr"></param>
        private void FuncMgrToParam(FieldBusFunIoCfgIo funcMgr)
        {
            // Parameters whose FuncId is not in the bus table keep their current value.
            foreach (var parameter in ParameterList)
            {
                IoFuncParam param = parameter as IoFuncParam;
                var funcs = funcMgr.BusIoFuncMap.Where(funcObj => funcObj.FuncId.Equals(param.FuncId));
                if (funcs.Any())
                {
                    // The table stores bit addresses, while the parameter holds the address in
                    // units of its own width.
                    param.Value = _memMgr.BitAddrToOtherAddr(param.Length, funcs.FirstOrDefault().MemAddr);
                }
            }
        }

        /// <summary>
        /// Builds a fresh table from the parameters, optionally copies names into the project as
        /// I/O descriptions, then sends the whole table to the controller.
        /// </summary>
        protected override bool WriteParameter()
        {
            FieldBusFunIoCfgIo funcMgr = new FieldBusFunIoCfgIo();
            funcMgr.Initial();
            // ParamToMapManager must run first, so the table holds bit addresses before they are
            // used below.
            ParamToMapManager(ref funcMgr);

            // If the list is empty, IoMapped loads it from the controller, but the table has
            // already been built from the list as it stood.
            if (IoMapped)
            {
                RcProject prj = Controller.GetDefaultRcProject();
                if (!prj.IsProjectEmpty())
                {
                    DialogResult result = MessageBox.Show(DTOTools.GTR("是否将已配置的映射名称保存到本地工程中作为I/O的描述？"), DTOTools.GTR("提示"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (result == DialogResult.Yes)
                    {
                        foreach (FieldBusFuncObj item in funcMgr.BusIoFuncMap)
                        {
                            // Only functions with an address of zero or above get a description.
                            if (item.MemAddr < 0) continue;
                            prj.LabelSettings.SetDescription(item.IoType, item.Length, item.MemAddr, item.Name);
                        }
                        prj.LabelSettings.SaveData(ProjectResourceType.IoDescription);
                    }
                }
            }

            // One entry per function in the bus table, in table order, including unmapped ones.
            M_BUS_IO_FUNC_MAP_INFO retMapInfo = new M_BUS_IO_FUNC_MAP_INFO(funcMgr.BusIoFuncMap.Count);
            for (int index = 0; index < funcMgr.BusIoFuncMap.Count; index++)
            {
                retMapInfo.BusIoFuncMapArray[index].FuncId = (ushort)funcMgr.BusIoFuncMap[index].FuncId;
                retMapInfo.BusIoFuncMapArray[index].MemAddr = funcMgr.BusIoFuncMap[index].MemAddr;
                retMapInfo.BusIoFuncMapArray[index].Length = (ushort)funcMgr.BusIoFuncMap[index].Length;
            }
            // The write result decides the return value; the descriptions saved above stay even if
            // this write fails.
            int retCode = Command.SetData(GetFieldBusPathCode(), FieldBusDataSerialKey.dwBusIoFuncMap, retMapInfo, null);
            if (retCode != (int)ErrorCode.NO_ERROR)
            {
                Logger.PrintMessage(DTOTools.GTR("将总线I/O映射配置保存至控制器失败，返回值={0}").Replace("{0}", retCode.ToString()));
                return false;
            }
            else
            {
                Logger.PrintTranslatedMessage("将总线I/O映射配置保存至控制器成功");
            }
            return true;
        }

        private void ParamToMapManager(ref FieldBusFunIoCfgIo mapMgr)
        {
            foreach (var parameter in ParameterList)
            {
                IoFuncParam param = parameter as IoFuncParam;
                var funcs = mapMgr.BusIoFuncMap.Where(funcObj => funcObj.FuncId.Equals(param.FuncId));

                foreach (FieldBusFuncObj funcObj in funcs)
                {
                    // Converts from width units back to a bit address; every function sharing that
                    // FuncId gets the same address.
                    funcObj.MemAddr = _memMgr.OtherAddrToBitAddr(param.Length, param.Value);
                }
            }
        }

        private bool GetIoMappingFileReady(FieldBusFunIoCfgIo mapMgr, string inputFileFullName = null)
        {
            string outFileName = inputFileFullName ??
                Path.Combine(
                    FieldBusFilePathResource.LocalCfgPath,
                    FieldBusFilePathResource.IoMapFileName
                    );

            string outDic = outFileName.TrimEnd(Path.GetFileName(outFileName).ToCharArray());
            if (!Directory.Exists(outDic))
            {
                Directory.CreateDirectory(outDic);
            }
            // Any existing file is deleted before the new one is written, so a failure after this
            // point leaves no file at that path.
            if (File.Exists(outFileName))
            {
                File.Delete(outFileName);
            }
            SubFieldBusFunIoCfgIo saveData = new SubFieldBusFunIoCfgIo();
            saveData.From(mapMgr);

            // Indented JSON is wrapped by ToFile together with the robot name and the controller
            // version.
            string jsonInfo =
                Newtonsoft.Json.JsonConvert.SerializeObject(saveData, Newtonsoft.Json.Formatting.Indented);
            if (string.IsNullOrWhiteSpace(jsonInfo))
            {
                Logger.PrintTranslatedError("总线I/O映射配置导出失败，数据序列化失败");
                return false;
            }

            string robotName = this.Controller.RobotName;
            string version = RobotController.Version;

            int retCode = MFieldBusFunIoCfgFile.ToFile(outFileName, jsonInfo, robotName, version);
            if (retCode != (int)ErrorCode.NO_ERROR)
            {
                Logger.PrintTranslatedError("总线I/O映射配置导出失败");
                Logger.LogError(string.Format(DTOTools.GTR("总线I/O映射配置导出失败({0})"), retCode));
                return false;
            }
            return true;
        }

        /// <summary>
        /// 将功能映射保存至文件中
        /// </summary>
        /// <param name="fileFullPath">文件保存路径</param>
        public void ExportIoMappingToFile(string fileFullPath)
        {
            // Exports what is in the parameter list, not what the controller holds.
            FieldBusFunIoCfgIo funcMgr = new FieldBusFunIoCfgIo();
            funcMgr.Initial();
            ParamToMapManager(ref funcMgr);

            // The file is written at the given path, or at the default local one if the path is
            // null.
            bool ret = GetIoMappingFileReady(funcMgr, fileFullPath);
            if (!ret)
            {
                Logger.PrintTranslatedError("导出总线I/O映射配置文件失败");
            }
            else
            {
                Logger.PrintTranslatedMessage("导出总线I/O映射配置文件成功");
            }
        }

        /// <summary>
        /// 从文件加载功能映射
        /// </summary>
        /// <param name="fileFullPath">文件路径</param>
        public void ImportIoMappingFromFile(string fileFullPath)
        {
            FieldBusFunIoCfgIo funcMgr = new FieldBusFunIoCfgIo();
            funcMgr.Initial();

            // The parameters are only rebuilt after the whole file has passed every check.
            bool ret = GetFuncMgrReady(ref funcMgr, fileFullPath);
            if (!ret)
            {
                Logger.PrintTranslatedError("导入总线I/O映射配置文件失败");
            }
            else
            {
                Logger.PrintTranslatedMessage("导入总线I/O映射配置文件成功，点击保存生效");
                // The list is rebuilt from the imported table, then filled with its addresses;
                // nothing is sent to the controller until WriteParameter runs.
                CreateParametersExt(funcMgr);
                FuncMgrToParam(funcMgr);
                UpdateParameterRange();
                RestoreParameterRange();
            }
        }

        /// <summary>
        /// 重设功能映射，使用site可用地址
        /// </summary>
        /// <param name="memType"></param>
        public void ResetIoMapping(MemoryZoneType memType)
        {
            // Every parameter, reserved ones included, takes the default bit address for its
            // FuncId in the chosen zone, converted to its width.
            MemoryDefaultMapManager mgr = new MemoryDefaultMapManager();
            int tgtAddr = 0;
            foreach (var parameter in ParameterList)
            {
                IoFuncParam param = parameter as IoFuncParam;
                tgtAddr = mgr.GetDefaultAddr(param.FuncId, memType);
                param.Value = _memMgr.BitAddrToOtherAddr(param.Length, tgtAddr);
            }
            // Refreshes the option ranges for the new values and resets the shared availability;
            // the new values stay local until they are written.
            UpdateParameterRange();
            RestoreParameterRange();
            Logger.PrintTranslatedMessage("I/O映射已恢复默认");
        }
    }
}
