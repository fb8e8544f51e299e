/*
 * Moves fieldbus memory-assignment settings (Modbus, Eip, EtherCAT, a list of MC remote devices
 * and Profinet sizes) between the controller, an in-memory FieldBusAddrAssignCfgIo and a JSON
 * file. Controller traffic goes through Command.GetData and SetData on the parameter root path.
 * FromConfig and ToConfig convert to and from the controller's M_FIELDBUS_MEM_ASSIGN_CONFIG
 * record. Import parses a file, upgrades the older flat format held by OldFieldBusAddrAssignCfgIo,
 * recomputes Modbus totals and copies the result into the caller's object. Export stamps the file
 * type and writes indented JSON, and an imported or edited object reaches the controller only
 * through WriteParam.
 */
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.BLL.Helper;
using Braneza.DralaRaLab.DTO.Core;
using MelraLia;
using Newtonsoft.Json;
using System;
using System.IO;
using System.Collections.Generic;
using System.Text;


namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    /// <summary>
    ///  总线地址分配管理类
    /// </summary>
    public class FieldBusAddrAssignManager
    {
        /// <summary>
        /// 控制器实例
        /// </summary>
        public Controller Controller { get; set; }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="controller">机器人控制器</param>
        public FieldBusAddrAssignManager(Controller controller)
        {
            Controller = controller;
        }

        /// <summary>
        /// 获取控制模块总线模块PathCode
        /// </summary>
        public string GetFieldBusPathCode()
        {
            // Both controller reads and writes in this class use the _BPSM_PARAMETER root under
            // the controller's own path code.
            var pathCode = Command.GetItemPathCode(Controller.PathCode, (uint)E_PATH_ROOT._BPSM_PARAMETER);
            return pathCode;
        }

        /// <summary>
        /// 获取控制器参数
        /// </summary>
        /// <param name="readCfgIo">读取结构体</param>
        public bool ReadParam(ref FieldBusAddrAssignCfgIo readCfgIo)
        {
            if (!this.Controller.IsConnected())
            {
                // Here a disconnected controller fails without a log line, whereas WriteParam logs
                // the refusal.
                return false;
            }

            var result = new object();
            int iRet = Command.GetData(this.GetFieldBusPathCode(), (uint)PARAMETERITEM_E.FIELDBUS_ADDRASSIGN_PARAM, ref result);
            // A nonzero return code is logged with its value put in place of {0} and reported as
            // false.
            if (iRet != 0)
            {
                Logger.PrintMessage(DTOTools.GTR("读取总线地址分配失败，返回值={0}").Replace("{0}",iRet.ToString()));
                return false;
            }

            // The direct cast throws InvalidCastException if GetData placed another type in
            // result, and nothing in this method catches it.
            var assignData = (M_FIELDBUS_MEM_ASSIGN_CONFIG)result;

            // FromConfig writes into readCfgIo's existing sub-objects, so the caller must pass an
            // object set up by init() or loaded from a file, with at least MCRemoteDevicesNum MC
            // entries.
            readCfgIo.FromConfig(assignData);

            return true;
        }

        /// <summary>
        /// 构造获取内存块结构体
        /// </summary>
        /// <param name="assignCfgIo">内存块地址分配结构体</param>
        /// <param name="inputFileFullName">地址分配文件夹</param>
        private bool GetAddrAssignCfgIoReady(ref FieldBusAddrAssignCfgIo assignCfgIo, string inputFileFullName = null)
        {
            // With no path given, the default file under LocalCfgPath is read; a missing file
            // returns false without logging.
            var FileFullName = inputFileFullName ?? Path.Combine(FieldBusFilePathResource.LocalCfgPath, FieldBusFilePathResource.AddrAssignFileName);
            if (!File.Exists(FileFullName))
            {
                return false;
            }

            try
            {
                // The encoding is detected from the file itself rather than assumed, since export
                // writes with Encoding.Default.
                Encoding encoding = EncodingType.GetType(FileFullName);
                string fileContext = File.ReadAllText(FileFullName, encoding);
                FieldBusAddrAssignCfgIo originalCfgIo = JsonConvert.DeserializeObject<FieldBusAddrAssignCfgIo>(fileContext);
                // Json.NET returns null for content such as the literal null; that case is
                // rejected before any field is read.
                if (originalCfgIo == null)
                {
                    Logger.PrintTranslatedMessage("配置文件类型或文件内容不匹配");
                    return false;
                }

                // Export stamps this same type name into FileType, so JSON saved for any other
                // class is refused here.
                if (originalCfgIo.FileType != typeof(FieldBusAddrAssignCfgIo).Name)
                {
                    Logger.PrintTranslatedMessage("配置文件类型不匹配");
                    return false;
                }

                // A null Version marks the older flat format. The text is parsed again as
                // OldFieldBusAddrAssignCfgIo, and init() replaces every section with fresh objects
                // and resets FileType and Version to empty strings. The single legacy input and
                // output sizes are then copied into the Modbus, Eip and EtherCAT sections alike,
                // while MC and Profinet keep their fresh defaults.
                if (originalCfgIo.Version == null)
                {
                    var oldCfg = JsonConvert.DeserializeObject<OldFieldBusAddrAssignCfgIo>(fileContext);
                    originalCfgIo.init();
                    originalCfgIo.ModbusAddrAssignCfgIo.InputSize = oldCfg.InputSize;
                    originalCfgIo.ModbusAddrAssignCfgIo.OutputSize = oldCfg.OutputSize;
                    originalCfgIo.ModbusAddrAssignCfgIo.ModbusInputCoilSize = oldCfg.ModbusInputCoilSize;
                    originalCfgIo.ModbusAddrAssignCfgIo.ModbusOutputCoilSize = oldCfg.ModbusOutputCoilSize;
                    originalCfgIo.ModbusAddrAssignCfgIo.ModbusInputRegSize = oldCfg.ModbusInputRegSize;
                    originalCfgIo.ModbusAddrAssignCfgIo.ModbusOutputRegSize = oldCfg.ModbusOutputRegSize;
                    originalCfgIo.EipAddrAssignCfgIo.InputSize = oldCfg.InputSize;
                    originalCfgIo.EipAddrAssignCfgIo.OutputSize = oldCfg.OutputSize;
                    originalCfgIo.EtherCATAddrAssignCfgIo.InputSize = oldCfg.InputSize;
                    originalCfgIo.EtherCATAddrAssignCfgIo.OutputSize = oldCfg.OutputSize;
                }

                // The Modbus input total is forced to coil size plus register size, whatever the
                // file stored. For example, coils 16 and registers 32 give InputSize 48 even if
                // the file said 64. A file with a Version but no Modbus section throws here and
                // ends in the catch below.
                var nModbusInput = originalCfgIo.ModbusAddrAssignCfgIo.ModbusInputCoilSize + originalCfgIo.ModbusAddrAssignCfgIo.ModbusInputRegSize;
                if (originalCfgIo.ModbusAddrAssignCfgIo.InputSize != nModbusInput)
                    originalCfgIo.ModbusAddrAssignCfgIo.InputSize = nModbusInput;

                // Outputs follow the same rule: OutputSize becomes output coil size plus output
                // register size.
                var nModbusOutput = originalCfgIo.ModbusAddrAssignCfgIo.ModbusOutputCoilSize + originalCfgIo.ModbusAddrAssignCfgIo.ModbusOutputRegSize;
                if (originalCfgIo.ModbusAddrAssignCfgIo.OutputSize != nModbusOutput)
                    originalCfgIo.ModbusAddrAssignCfgIo.OutputSize = nModbusOutput;
                

                // From copies references, so assignCfgIo shares its sections and MC list with the
                // parsed object; the caller's object is changed only if every check above passed.
                assignCfgIo.From(originalCfgIo);
            }
            catch (Exception e)
            {
                // Encoding detection, file IO and JSON errors all end here; the file is reported
                // as mismatched and the exception is logged.
                Logger.PrintTranslatedMessage("配置文件类型或文件内容不匹配");
                Logger.LogException(e);
                return false;
            }

            return true;
        }

        /// <summary>
        /// 向控制器写入内存块数据
        /// </summary>
        /// <param name="assignCfgIo">内存块地址分配结构体</param>
        public bool WriteParam(FieldBusAddrAssignCfgIo assignCfgIo)
        {
            // Checked first so that no record is built or sent while the controller is
            // disconnected.
            if (!Controller.IsConnected())
            {
                Logger.PrintMessage(DTOTools.GTR("控制器尚未连接，不允许此操作"));
                return false;
            }

            M_FIELDBUS_MEM_ASSIGN_CONFIG data = new M_FIELDBUS_MEM_ASSIGN_CONFIG();
            // ToConfig fills a fresh record, overwriting only as many Version slots as the encoded
            // version string has bytes.
            assignCfgIo.ToConfig(data);
            
            int iRet = Command.SetData(this.GetFieldBusPathCode(), (uint)PARAMETERITEM_E.FIELDBUS_ADDRASSIGN_PARAM, data);
            if (iRet != 0)
            {
                Logger.PrintMessage(DTOTools.GTR("将总线地址分配配置保存至控制器失败，返回值={0}").Replace("{0}",iRet.ToString()));
                return false;
            }
            // SaveFlieCommand runs only after SetData returned 0; its own outcome is not
            // inspected, and the log line only says the command was sent.
            Controller.SaveFlieCommand();
            Logger.PrintTranslatedMessage("将总线地址分配配置保存至控制器命令发送成功");
            return true;
        }

        /// <summary>
        /// 构造导出内存块配置文件
        /// </summary>
        /// <param name="cfgIo">内存块地址</param>
        /// <param name="inputFileFullName">用户空间地址</param>
        private bool GetAddrAssignFileReady(FieldBusAddrAssignCfgIo cfgIo, string inputFileFullName = null)
        {
            // The default path is the same one import reads, so a default export and a default
            // import use the same file.
            var fileFullName = inputFileFullName ?? Path.Combine(FieldBusFilePathResource.LocalCfgPath, FieldBusFilePathResource.AddrAssignFileName);
            // TrimEnd strips trailing characters that occur in the file name and stops at the
            // directory separator, for example C:\cfg\a.json becomes C:\cfg\ with the separator
            // kept.
            var path = fileFullName.TrimEnd(Path.GetFileName(fileFullName).ToCharArray());
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }

            if (File.Exists(fileFullName))
            {
                // An existing file is removed first, so a failure after this point leaves no file
                // at that path.
                File.Delete(fileFullName);
            }

            // This changes the caller's object, and it is the value the import's FileType check
            // compares against.
            cfgIo.FileType = typeof(FieldBusAddrAssignCfgIo).Name;
            string jsonData = JsonConvert.SerializeObject(cfgIo, Formatting.Indented);
            if (string.IsNullOrWhiteSpace(jsonData))
            {
                return false;
            }

            FileHelper.Create(fileFullName);
            // The text is written with Encoding.Default, which the import side detects rather than
            // assumes.
            File.WriteAllText(fileFullName, jsonData, Encoding.Default);
            return true;
        }

        /// <summary>
        /// 导出内存配置文件
        /// </summary>
        /// <param name="cfgIo">配置文件结构体</param>
        /// <param name="fileFullPath">导出文件完整路径</param>
        public void ExportIoMappingToFile(FieldBusAddrAssignCfgIo cfgIo, string fileFullPath)
        {
            // Neither this method nor GetAddrAssignFileReady catches exceptions, so IO errors
            // reach the caller instead of the failure log.
            bool res = GetAddrAssignFileReady(cfgIo, fileFullPath);
            if (!res)
            {
                Logger.PrintTranslatedError("导出总线地址分配配置文件失败");
                return;
            }
            Logger.PrintTranslatedMessage("导出总线地址分配配置文件成功");
        }

        /// <summary>
        /// 导入内存配置文件
        /// </summary>
        /// <param name="cfgIo">配置文件结构体</param>
        /// <param name="fileFullPath">完整路径配置文件</param>
        public bool ImportIoMappingFromFile(ref FieldBusAddrAssignCfgIo cfgIo, string fileFullPath)
        {
            // The controller is untouched; imported values live only in cfgIo until they are sent
            // with WriteParam.
            var result = GetAddrAssignCfgIoReady(ref cfgIo, fileFullPath);
            if (!result)
            {
                Logger.PrintTranslatedError("导入总线地址分配配置文件失败");
            }
            else
            {
                Logger.PrintTranslatedMessage("导入总线地址分配配置文件成功，点击保存生效");
            }
            return result;
        }

        /// <summary>
        /// 重置内存配置区域
        /// </summary>
        /// <param name="memType">内存区域类型</param>
        public void ResetIoMapping(MemoryZoneType memType)
        {
        }
    }

    /// <summary>
    /// 总线地址分配配置文件类
    /// </summary>
    public class OldFieldBusAddrAssignCfgIo
    {
        /// <summary>
        /// Legacy flat layout: one InputSize and OutputSize shared by all buses, plus the Modbus
        /// coil and register splits; import reads it only when a file has no Version.
        /// </summary>
        private string _fileType;
        private FieldBusType _curBusType;
        private int _inputSize;
        private int _modbusInputCoilSize;
        private int _modbusInputRegSize;
        private int _outputSize;
        private int _modbusOutputCoilSize;
        private int _modbusOutputRegSize;

        /// <summary>
        /// 文件类型
        /// </summary>
        public string FileType 
        {
            get 
            {
                return _fileType;
            }
            set 
            {
                _fileType = value;
            }
        }

        /// <summary>
        /// 总线类型
        /// </summary>
        public FieldBusType FieldBusType 
        {
            get 
            {
                return _curBusType;
            }
            set 
            {
                _curBusType = value;
            }
        }

        /// <summary>
        /// inputSize
        /// </summary>
        public int InputSize
        {
            get 
            {
                return _inputSize;
            }
            set 
            {
                _inputSize = value;
            }
        }

        /// <summary>
        /// modbusInputCoilSize
        /// </summary>
        public int ModbusInputCoilSize
        {
            get 
            {
                return _modbusInputCoilSize;
            }
            set 
            {
                _modbusInputCoilSize = value;
            }
        }

        /// <summary>
        /// modbusInputRegSize
        /// </summary>
        public int ModbusInputRegSize
        {
            get 
            {
                return _modbusInputRegSize;
            }
            set 
            {
                _modbusInputRegSize = value;
            }
        }

        /// <summary>
        /// outputSize
        /// </summary>
        public int OutputSize
        {
            get 
            {
                return _outputSize;
            }
            set 
            {
                _outputSize = value;
            }
        }

        /// <summary>
        /// modbusOutputCoilSize
        /// </summary>
        public int ModbusOutputCoilSize
        {
            get 
            {
                return _modbusOutputCoilSize;
            }
            set 
            {
                _modbusOutputCoilSize = value;
            }
        }

        /// <summary>
        /// modbusOutputRegSize
        /// </summary>
        public int ModbusOutputRegSize
        {
            get 
            {
                return _modbusOutputRegSize;
            }
            set 
            {
                _modbusOutputRegSize = value;
            }
        }

        /// <summary>
        /// Sizes default from MemoryDefaultAssignManager; Json.NET runs this constructor before
        /// setting properties, so any size missing from a legacy file keeps its default.
        /// </summary>
        public OldFieldBusAddrAssignCfgIo()
        {
            _fileType = "";
            _curBusType = FieldBusType.Unknow;
            _inputSize = MemoryDefaultAssignManager.DefaultInputSize;
            _modbusInputCoilSize = MemoryDefaultAssignManager.DefaultInputCoilSize;
            _modbusInputRegSize = MemoryDefaultAssignManager.DefaultInputRegSize;
            _outputSize = MemoryDefaultAssignManager.DefaultOutputSize;
            _modbusOutputCoilSize = MemoryDefaultAssignManager.DefaultOutputCoilSize;
            _modbusOutputRegSize = MemoryDefaultAssignManager.DefaultOutputRegSize;
        }

        /// <summary>
        /// 从设置内存块
        /// </summary>
        /// <param name="other">内存块地址</param>
        public void From(OldFieldBusAddrAssignCfgIo other)
        {
            // Copies all eight fields from other, which must not be null.
            _fileType = other.FileType;
            _curBusType = other.FieldBusType;
            _inputSize = other.InputSize;
            _modbusInputCoilSize = other.ModbusInputCoilSize;
            _modbusInputRegSize = other.ModbusInputRegSize;
            _outputSize = other.OutputSize;
            _modbusOutputCoilSize = other.ModbusOutputCoilSize;
            _modbusOutputRegSize = other.ModbusOutputRegSize;
        }
    }

    /// <summary>
    /// 总线地址分配配置文件类
    /// </summary>
    public class FieldBusAddrAssignCfgIo
    {
        /// <summary>
        /// Current file format and in-memory model, with one section object per bus plus a list of
        /// MC remote device entries. The parameterless constructor leaves every field null, so
        /// either Json.NET fills them or init() must run before FromConfig or ToConfig.
        /// </summary>
        private string _fileType;
        private string _version;
        private ModbusAddrAssignCfgIo _modbusAddrAssignCfgIo;
        private EipAddrAssignCfgIo _eipAddrAssignCfgIo;
        private EtherCATAddrAssignCfgIo _etherCATAddrAssignCfgIo;
        private List<McAddrAssignCfgIo> _mcAddrAssignCfgIo;
        private M_PN_ADDRASSIGN_CONFIG _pnAddrAssignCfgIo;

        /// <summary>
        /// 文件类型
        /// </summary>
        public string FileType
        {
            get
            {
                return _fileType;
            }
            set
            {
                _fileType = value;
            }
        }

        /// <summary>
        /// 版本号
        /// </summary>
        public string Version
        {
            get
            {
                return _version;
            }
            set
            {
                _version = value;
            }
        }

        /// <summary>
        /// modbus
        /// </summary>
        public ModbusAddrAssignCfgIo ModbusAddrAssignCfgIo
        {
            get
            {
                return _modbusAddrAssignCfgIo;
            }
            set
            {
                _modbusAddrAssignCfgIo = value;
            }
        }

        /// <summary>
        /// ethernetIp
        /// </summary>
        public EipAddrAssignCfgIo EipAddrAssignCfgIo
        {
            get
            {
                return _eipAddrAssignCfgIo;
            }
            set
            {
                _eipAddrAssignCfgIo = value;
            }
        }

        public EtherCATAddrAssignCfgIo EtherCATAddrAssignCfgIo
        {
            get
            {
                return _etherCATAddrAssignCfgIo;
            }
            set
            {
                _etherCATAddrAssignCfgIo = value;
            }
        }

        public List<McAddrAssignCfgIo> McAddrAssignCfgIo
        {
            get
            {
                return _mcAddrAssignCfgIo;
            }
            set
            {
                _mcAddrAssignCfgIo = value;
            }
        }

        public M_PN_ADDRASSIGN_CONFIG ProfinetAddrAssignCfgIo
        {
            get
            {
                return this._pnAddrAssignCfgIo;
            }
            set
            {
                _pnAddrAssignCfgIo = value;
            }
        }

        public FieldBusAddrAssignCfgIo()
        {

        }

        /// <summary>
        /// Resets type and version to empty strings and creates fresh sections, with exactly
        /// MCRemoteDevicesNum MC entries, the count FromConfig and ToConfig index up to.
        /// </summary>
        public void init()
        {
            _fileType = "";
            _version = "";
            _modbusAddrAssignCfgIo = new ModbusAddrAssignCfgIo();
            _eipAddrAssignCfgIo = new EipAddrAssignCfgIo();
            _etherCATAddrAssignCfgIo = new EtherCATAddrAssignCfgIo();
            _mcAddrAssignCfgIo = new List<McAddrAssignCfgIo>();
            for (int i = 0; i < FieldBusSwitchManager.MCRemoteDevicesNum; i++)
            {
                _mcAddrAssignCfgIo.Add(new McAddrAssignCfgIo());
            }
            _pnAddrAssignCfgIo = new M_PN_ADDRASSIGN_CONFIG();
        }

        /// <summary>
        /// 从设置内存块
        /// </summary>
        /// <param name="other"></param>
        public void From(FieldBusAddrAssignCfgIo other)
        {
            _fileType = other.FileType;
            // A shallow copy: the section objects and the MC list become shared with other, so
            // later edits through either object are seen by both.
            _version = other._version;
            _modbusAddrAssignCfgIo = other.ModbusAddrAssignCfgIo;
            _eipAddrAssignCfgIo = other.EipAddrAssignCfgIo;
            _etherCATAddrAssignCfgIo = other.EtherCATAddrAssignCfgIo;
            _mcAddrAssignCfgIo = other.McAddrAssignCfgIo;
            _pnAddrAssignCfgIo = other.ProfinetAddrAssignCfgIo;
        }

        /// <summary>
        /// M_FIELDBUS_MEM_ASSIGN_CONFIG转换为结构体型文件
        /// </summary>
        /// <param name="config"></param>
        public void FromConfig(M_FIELDBUS_MEM_ASSIGN_CONFIG config)
        {
            // The double cast through object reinterprets the controller's sbyte array as byte[],
            // which the CLR allows for same-size integer arrays. Every byte of the array is
            // decoded, so any zero padding becomes '\0' characters in Version.
            Version = System.Text.Encoding.UTF8.GetString((byte[])(object)config.Version);
            ModbusAddrAssignCfgIo.InputSize = config.modbusConfig.inputSize;
            ModbusAddrAssignCfgIo.OutputSize = config.modbusConfig.outputSize;
            ModbusAddrAssignCfgIo.ModbusInputCoilSize = config.modbusConfig.modbusInputCoilSize;
            ModbusAddrAssignCfgIo.ModbusOutputCoilSize = config.modbusConfig.modbusOutputCoilSize;
            ModbusAddrAssignCfgIo.ModbusInputRegSize = config.modbusConfig.modbusInputRegSize;
            ModbusAddrAssignCfgIo.ModbusOutputRegSize = config.modbusConfig.modbusOutputRegSize;

            EipAddrAssignCfgIo.InputSize = config.eipConfig.inputSize;
            EipAddrAssignCfgIo.OutputSize = config.eipConfig.outputSize;

            EtherCATAddrAssignCfgIo.InputSize = config.etherCATConfig.inputSize;
            EtherCATAddrAssignCfgIo.OutputSize = config.etherCATConfig.outputSize;

            // Indexes 0 to MCRemoteDevicesNum-1 in both the record and the list, so both must hold
            // at least that many entries.
            for (int i = 0; i < FieldBusSwitchManager.MCRemoteDevicesNum; i++)
            {
                McAddrAssignCfgIo[i].InputSize = config.mcConfig[i].inputSize;
                McAddrAssignCfgIo[i].OutputSize = config.mcConfig[i].outputSize;
                McAddrAssignCfgIo[i].McInputStartAddress = config.mcConfig[i].mcInputStartAddr;
                McAddrAssignCfgIo[i].McOutputStartAddress = config.mcConfig[i].mcOutputStartAddr;
                McAddrAssignCfgIo[i].McInputRegSize = config.mcConfig[i].mcInputRegSize;
                McAddrAssignCfgIo[i].McOutputRegSize = config.mcConfig[i].mcOutputRegSize;
            }

            ProfinetAddrAssignCfgIo.inputSize = config.pnConfig.inputSize;
            ProfinetAddrAssignCfgIo.outputSize = config.pnConfig.outputSize;
        }

        /// <summary>
        /// 结构体型文件转换为M_FIELDBUS_MEM_ASSIGN_CONFIG
        /// </summary>
        /// <param name="config"></param>
        public void ToConfig(M_FIELDBUS_MEM_ASSIGN_CONFIG config)
        {
            // Encoded with Encoding.Default, and only the first version.Length slots of
            // config.Version are set by the loop below.
            var version = System.Text.Encoding.Default.GetBytes(Version);

            for (int i = 0; i < version.Length; i++)
            {
                config.Version[i] = (sbyte)version[i];
            }

            // Each size is narrowed by a UInt16 cast that, in the default unchecked context, wraps
            // modulo 65536: 70000 is written as 4464 and -1 as 65535.
            config.modbusConfig.inputSize = (UInt16)ModbusAddrAssignCfgIo.InputSize;
            config.modbusConfig.outputSize = (UInt16)ModbusAddrAssignCfgIo.OutputSize;
            config.modbusConfig.modbusInputCoilSize = (UInt16)ModbusAddrAssignCfgIo.ModbusInputCoilSize;
            config.modbusConfig.modbusOutputCoilSize = (UInt16)ModbusAddrAssignCfgIo.ModbusOutputCoilSize;
            config.modbusConfig.modbusInputRegSize = (UInt16)ModbusAddrAssignCfgIo.ModbusInputRegSize;
            config.modbusConfig.modbusOutputRegSize = (UInt16)ModbusAddrAssignCfgIo.ModbusOutputRegSize;

            config.eipConfig.inputSize = (UInt16)EipAddrAssignCfgIo.InputSize;
            config.eipConfig.outputSize = (UInt16)EipAddrAssignCfgIo.OutputSize;

            config.etherCATConfig.inputSize = (UInt16)EtherCATAddrAssignCfgIo.InputSize;
            config.etherCATConfig.outputSize = (UInt16)EtherCATAddrAssignCfgIo.OutputSize;

            for (int i = 0; i < FieldBusSwitchManager.MCRemoteDevicesNum; i++)
            {
                config.mcConfig[i].inputSize = (UInt16)McAddrAssignCfgIo[i].InputSize;
                config.mcConfig[i].outputSize = (UInt16)McAddrAssignCfgIo[i].OutputSize;
                config.mcConfig[i].mcInputStartAddr = (UInt16)McAddrAssignCfgIo[i].McInputStartAddress;
                config.mcConfig[i].mcOutputStartAddr = (UInt16)McAddrAssignCfgIo[i].McOutputStartAddress;
                config.mcConfig[i].mcInputRegSize = (UInt16)McAddrAssignCfgIo[i].McInputRegSize;
                config.mcConfig[i].mcOutputRegSize = (UInt16)McAddrAssignCfgIo[i].McOutputRegSize;
            }

            // The Profinet sizes are assigned without a cast because the section is the
            // controller's own record type.
            config.pnConfig.inputSize = ProfinetAddrAssignCfgIo.inputSize;
            config.pnConfig.outputSize = ProfinetAddrAssignCfgIo.outputSize;
        }
    }
}
