/*
 * Reads and writes the controller's fieldbus activation settings (Modbus, EtherNet/IP, EtherCAT
 * slave, MC and Profinet) through Command.GetData/SetData at indexes under one fieldbus path code.
 * It also saves and loads the same settings as a JSON file. Reads fill a caller-supplied
 * FieldBusSwitchCfgIo, and WriteParam sends back the sections whose change flags are set or whose
 * bus type is the one currently being edited. Each flag is cleared only after that section's write
 * succeeds. Export stamps a FileType into the JSON, and import checks that stamp before copying
 * the data into the caller's object.
 */
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Helper;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using MelraLia;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;

namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    /// <summary>
    /// 总线开关管理器，用于管理总线配置功能与控制器的通讯操作。
    /// </summary>
    public class FieldBusSwitchManager
    {
        public static readonly int MCRemoteDevicesNum = 4;
        /// <summary>
        /// 当前操作的控制器
        /// </summary>
        public Controller Controller { get; set; }

        /// <summary>
        /// ECAT的新版配置下发的默认值为-1，要读取成功后才会改为1
        /// </summary>
        public int ECATNewPropertiesShowStrategy { get; set; } = -1;
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="controller">当前控制器</param>
        public FieldBusSwitchManager(Controller controller)
        {
            this.Controller = controller;
        }

        /// <summary>
        /// 是否发生modbus配置改动
        /// </summary>
        public bool IsModbusCfgChanged { get; set; }

        /// <summary>
        /// 是否发生ethernet ip配置改动
        /// </summary>
        public bool IsEthernetIpCfgChanged { get; set; }

        /// <summary>
        /// 是否发生ethercat slave配置改动
        /// </summary>
        public bool IsEtherCatSlaveChanged { get; set; }

        /// <summary>
        /// 是否发生Profinet配置改动
        /// </summary>
        public bool IsProfinetCfgChanged { get; set; }

        /// <summary>
        /// 获取总线激活配置参数对应的控制器内部路径
        /// </summary>
        /// <returns>对应的控制器内部路径</returns>
        public string GetFieldBusPathCode()
        {
            // Every read and write in this class addresses its data under this path, which is
            // built from the controller's path code and the FIELDBUS node type.
            string code = Command.GetItemPathCode(Controller.PathCode, (uint)NodeItemType.FIELDBUS);
            return code;
        }

        /// <summary>
        /// 从控制器中读当前总线激活配置参数。
        /// </summary>
        /// <param name="readCfgIo">读取的总线开关配置信息</param>
        /// <param name="IsShowNode">是否源节点加载，如果为源节点加载那么错误提示静默</param>
        /// <returns>成功返回true，失败返回false</returns>
        public bool ReadParam(ref FieldBusSwitchCfgIo readCfgIo, bool IsShowNode = false)
        {
            // 用于源节点无数据加载的判断
            int sumCount = 0;
            // Two modes. Normally, the first failed read returns false, and sections read before
            // it are already written into readCfgIo. With IsShowNode true, failures are skipped
            // and sumCount counts which of the Modbus, EtherNet/IP, EtherCAT, MC activation and
            // Profinet reads succeeded.
            object modbusAddrTypeSw = new object();

            // 读取Modbus激活字ModbusAddrType
            int result = Command.GetData(GetFieldBusPathCode(), (uint)FieldBusSwitchIndex.Modbus, ref modbusAddrTypeSw);
            if (result != 0)
            {
                if (!IsShowNode)
                {
                    // On a Modbus read failure in normal mode, the address type falls back to 1.
                    // This is the same value the file import substitutes for 0.
                    readCfgIo.ModbusParaConfig.ModbusAddrType = 1;
                    return false;
                }
            }

            if (IsShowNode && result == 0)
            {
                ++sumCount;
            }

            if (result == 0)
            {
                // GetData hands back an object, which is cast to the matching controller
                // structure. A different runtime type would raise InvalidCastException.
                readCfgIo.ModbusParaConfig.ModbusAddrType = ((M_MODBUS_CONNECT_STS)modbusAddrTypeSw).ModbusAddrType;
                readCfgIo.ModbusParaConfig.ModbusTcpPara = ((M_MODBUS_CONNECT_STS)modbusAddrTypeSw).stModbusTcpPara;
                readCfgIo.ModbusParaConfig.ModbusRtuPara = ((M_MODBUS_CONNECT_STS)modbusAddrTypeSw).stModbusRtuPara;
            }

            object ethernetIpSw = new object();

            // 读取ethernetIp激活字
            result = Command.GetData(GetFieldBusPathCode(), (uint)FieldBusSwitchIndex.EthernetIP, ref ethernetIpSw);
            if (result != 0)
            {
                if (!IsShowNode)
                {
                    return false;
                }
            }

            if (IsShowNode && result == 0)
            {
                ++sumCount;
            }

            if (result == 0)
            {
                readCfgIo.EthernetIPPara.ActiveCmd = ((M_ETHERNET_IP_STS)ethernetIpSw).activeSts;
            }

            object ethercatSw = new object();
            object ethercatProp = new object();

            // 读取ethercat激活字
            result = Command.GetData(GetFieldBusPathCode(), (uint)FieldBusSwitchIndex.Ethercat_Properties, ref ethercatSw);
            // The extended EtherCAT properties are read separately, and their failure never fails
            // this method. The two enhancement fields simply keep their previous values.
            int result2 = Command.GetData(GetFieldBusPathCode(), (uint)FieldBusSwitchIndex.EthercatProp, ref ethercatProp);
            if (result != 0)
            {
                if (!IsShowNode)
                {
                    return false;
                }
            }

            if (IsShowNode && result == 0)
            {
                ++sumCount;
            }

            if (result == 0)
            {
                readCfgIo.EthCATPara.ActiveCmd = ((M_ETHCAT_STS)ethercatSw).activeSts;
                readCfgIo.EthCATPara.SiteAlias = ((M_ETHCAT_STS)ethercatSw).SiteAlias;
                readCfgIo.EthCATPara.MaxFramLossTimes = ((M_ETHCAT_STS)ethercatSw).MaxFramLossTimes;
            }
            if (result2 == 0)
            {
                // 新版ethercat的属性值
                readCfgIo.EthCATPara.ARMSetLinkEnhanSwitch = ((M_ETHCAT_PROP)ethercatProp).u16ARMSetLinkEnhanSwitch;
                readCfgIo.EthCATPara.EtherCATXMLReset = ((M_ETHCAT_PROP)ethercatProp).u16EtherCATXMLReset;
            }

            object mcSw = new object();

            // 读取Mc激活字
            result = Command.GetData(GetFieldBusPathCode(), (uint)FieldBusSwitchIndex.McActivateWord, ref mcSw);
            if (result != 0)
            {
                if (!IsShowNode)
                {
                    return false;
                }
            }

            if (IsShowNode && result == 0)
            {
                ++sumCount;
            }

            if (result == 0)
            {
                readCfgIo.MCPara.ActiveCmd = ((M_MC_ACTIVE_PARA)mcSw).activeCmd;
            }

            object profinetSw = new object();

            // 读取Profinet激活字
            result = Command.GetData(GetFieldBusPathCode(), (uint)FieldBusSwitchIndex.ProfinetActivateWord, ref profinetSw);
            if (result != 0)
            {
                if (!IsShowNode)
                {
                    return false;
                }
            }

            if (IsShowNode && result == 0)
            {
                ++sumCount;
            }

            if (result == 0)
            {
                readCfgIo.ProfinetPara.ActiveCmd = ((M_PN_CONNECT_STS)profinetSw).ActiveSts;
                readCfgIo.ProfinetPara.MaxFrameDropNumber = ((M_PN_CONNECT_STS)profinetSw).MaxFrameDropNumber;
            }

            object mcConnectSw = new object();

            // 读取Mc连接参数
            result = Command.GetData(GetFieldBusPathCode(), (uint)FieldBusSwitchIndex.McConnectParam, ref mcConnectSw);
            // The MC connection parameters are not counted in sumCount. On success, the whole
            // returned array replaces readCfgIo.MCPara.para.
            if (result != 0)
            {
                if (!IsShowNode)
                {
                    return false;
                }
            }
            else
            {
                readCfgIo.MCPara.para = (M_MC_CONNECT_PARA[])mcConnectSw;
            }

            // 如果均失败，那么补录则返回。
            if (IsShowNode && sumCount == 0)
            {
                return false;
            }

            // In show-node mode, true means at least one counted section was read, so the other
            // sections may still hold earlier values.
            return true;
        }

        /// <summary>
        /// 读取控制器中的Mc激活配置参数。
        /// </summary>
        /// <param name="para">读取的Mc配置参数</param>
        /// <returns>成功返回true，失败返回false</returns>
        public bool ReadMCSwitchActiveSts(ref M_MC_ACTIVE_PARA para)
        {
            object mcSw = new object();

            int result = Command.GetData(GetFieldBusPathCode(), (uint)FieldBusSwitchIndex.McActivateWord, ref mcSw);
            if (result != 0)
            {
                Logger.PrintMessage(DTOTools.GTR("读取MC激活状态失败"));
                return false;
            }

            para = (M_MC_ACTIVE_PARA)mcSw;
            return true;
        }

        /// <summary>
        /// 读取控制器中的Mc连接配置参数。
        /// </summary>
        /// <param name="para">读取的Mc连接配置参数</param>
        /// <returns>成功返回true，失败返回false</returns>
        public bool ReadMCIpConnectConfig(ref List<M_MC_CONNECT_PARA> para)
        {
            object mcConnectSw = new object();

            // 读取Mc连接参数
            int result = Command.GetData(GetFieldBusPathCode(), (uint)FieldBusSwitchIndex.McConnectParam, ref mcConnectSw);
            if (result != 0)
            {
                Logger.PrintTranslatedWarning("读取MC连接状态失败");
                return false;
            }

            // The caller's list is replaced by a new list built from the returned array, not
            // merged into it.
            para = ((M_MC_CONNECT_PARA[])(mcConnectSw)).ToList();

            return true;
        }

        private bool GetSwitchCfgIoReady(ref FieldBusSwitchCfgIo cfgIo, string inputFileFullName = null)
        {
            // Without an explicit path, the default switch file in the local configuration folder
            // is used.
            string switchFileFullName = inputFileFullName ?? Path.Combine(FieldBusFilePathResource.LocalCfgPath, FieldBusFilePathResource.SwitchFileName);
            if (!File.Exists(switchFileFullName))
            {
                // A missing file returns false without logging here. ImportIoMappingFromFile then
                // reports the generic import failure.
                return false;
            }

            // The file's encoding is detected first, because GetSwitchFileReady writes with
            // Encoding.Default.
            Encoding encoding = Helper.EncodingType.GetType(switchFileFullName);
            string fileContent = File.ReadAllText(switchFileFullName, encoding);

            try
            {
                var settings = new JsonSerializerSettings();
                // Any JSON property unknown to FieldBusSwitchCfgIo makes deserialization throw.
                // The catch below then logs it and returns false.
                settings.MissingMemberHandling = MissingMemberHandling.Error;

                var obj = JsonConvert.DeserializeObject<FieldBusSwitchCfgIo>(fileContent, settings);
                if (obj == null)
                {
                    Logger.PrintTranslatedMessage("配置文件类型或文件内容不匹配");
                    return false;
                }

                // The FileType check matches the class-name stamp that GetSwitchFileReady writes,
                // which rejects JSON of another configuration type.
                if (obj.FileType != typeof(FieldBusSwitchCfgIo).Name)
                {
                    Logger.PrintTranslatedMessage("配置文件类型不匹配");
                    return false;
                }
                else
                {
                    // 数值0防御处理
                    if (obj.ModbusParaConfig.ModbusAddrType == 0)
                    {
                        obj.ModbusParaConfig.ModbusAddrType = 1;
                    }

                    // Copies the loaded values into the caller's existing instance, so the caller
                    // keeps the same object.
                    cfgIo.From(obj);
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
                Logger.PrintTranslatedMessage("配置文件类型或文件内容不匹配");
                return false;
            }

            return true;
        }

        /// <summary>
        /// 下发当前配置的总线开关参数到控制器。
        /// </summary>
        /// <param name="assignCfgIo">配置的总线开关参数</param>
        /// <param name="curType">当前类型的总线配置</param>
        /// <returns>成功返回true，失败返回false</returns>
        public bool WriteParam(FieldBusSwitchCfgIo assignCfgIo, FieldBusType curType)
        {
            // Sections are written in a fixed order: Modbus, EtherNet/IP, EtherCAT slave, then
            // Profinet. The first failure returns false; sections already sent stay written, and
            // later ones keep their change flags set for a retry.
            if (IsModbusCfgChanged || curType == FieldBusType.Modbus)
            {
                M_MODBUS_PARA_CONFIG modbusParaCfg = new M_MODBUS_PARA_CONFIG();
                modbusParaCfg.ModbusAddrType = assignCfgIo.ModbusParaConfig.ModbusAddrType;
                modbusParaCfg.ModbusTcpPara = assignCfgIo.ModbusParaConfig.ModbusTcpPara;
                modbusParaCfg.ModbusRtuPara = assignCfgIo.ModbusParaConfig.ModbusRtuPara;

                int result = Command.SetData(GetFieldBusPathCode(), (uint)FieldBusSwitchIndex.Modbus, modbusParaCfg);
                if (result != 0)
                {
                    Logger.PrintMessage(DTOTools.GTR("将Modbus配置保存至控制器失败，返回值={0}").Replace("{0}", result.ToString()));
                    return false;
                }

                // Waits 200 ms after a successful Modbus write before the next section. The
                // EtherNet/IP and MC writes pause the same way, but the EtherCAT and Profinet
                // writes do not.
                Thread.Sleep(200);

                // The flag is cleared only after a successful write, so a failed section is sent
                // again on the next call.
                IsModbusCfgChanged = false;
            }

            if (IsEthernetIpCfgChanged || curType == FieldBusType.EthernetIp)
            {
                M_ETHERNET_IP_PARA ethernetIpPara = new M_ETHERNET_IP_PARA();
                ethernetIpPara.ActiveCmd = assignCfgIo.EthernetIPPara.ActiveCmd;

                int result = Command.SetData(GetFieldBusPathCode(), (uint)FieldBusSwitchIndex.EthernetIP, ethernetIpPara);
                if (result != 0)
                {
                    Logger.PrintMessage(DTOTools.GTR("将EtherNet/IP配置保存至控制器失败，返回值={0}").Replace("{0}", result.ToString()));
                    return false;
                }

                Thread.Sleep(200);

                IsEthernetIpCfgChanged = false;
            }

            if (IsEtherCatSlaveChanged || curType == FieldBusType.EtherCATSlave)
            {
                M_ETHCAT_PARA ethernetCatPara = new M_ETHCAT_PARA();
                ethernetCatPara.ActiveCmd = assignCfgIo.EthCATPara.ActiveCmd;
                ethernetCatPara.SiteAlias = assignCfgIo.EthCATPara.SiteAlias;
                ethernetCatPara.MaxFramLossTimes = assignCfgIo.EthCATPara.MaxFramLossTimes;

                // The link-enhancement and XML-reset values are sent only when
                // ECATNewPropertiesShowStrategy is 1. It starts at -1 and is not set to 1 within
                // this class.
                if (ECATNewPropertiesShowStrategy == 1)
                { // 下发链路增强开关和驱动器xml重写
                    int result2 = DataSerManage.Inst().MWriteEtherCATEnhan(assignCfgIo.EthCATPara.ARMSetLinkEnhanSwitch, assignCfgIo.EthCATPara.EtherCATXMLReset);
                    // Any result other than 0 or 4117 aborts before the main EtherCAT parameters
                    // are written.
                    if (result2 != 0 && result2 != 4117)
                    {
                        Logger.PrintMessage($"将EtherCAT从站配置保存至控制器失败，返回值={result2}");
                        return false;
                    }
                }

                int result = Command.SetData(GetFieldBusPathCode(), (uint)FieldBusSwitchIndex.Ethercat_Properties, ethernetCatPara);
                if (result != 0)
                {
                    Logger.PrintMessage(DTOTools.GTR("将EtherCAT从站配置保存至控制器失败，返回值={0}").Replace("{0}", result.ToString()));
                    return false;
                }

                IsEtherCatSlaveChanged = false;
            }

            if (IsProfinetCfgChanged || curType == FieldBusType.Profinet)
            {
                M_PN_ACTIVE_CFG profinetActiveCfg = new M_PN_ACTIVE_CFG();
                profinetActiveCfg.ActiveCmd = assignCfgIo.ProfinetPara.ActiveCmd;
                profinetActiveCfg.MaxFrameDropNumber = assignCfgIo.ProfinetPara.MaxFrameDropNumber;

                int result = Command.SetData(GetFieldBusPathCode(), (uint)FieldBusSwitchIndex.ProfinetActivateWord, profinetActiveCfg);
                if (result != 0)
                {
                    Logger.PrintError(DTOTools.GTR("将Profinet总线配置保存至控制器失败，返回值={0}").Replace("{0}", result.ToString()));
                    return false;
                }

                // No pause follows the Profinet write, and its failure is logged as an error
                // rather than a message.
                IsProfinetCfgChanged = false;
            }

            return true;
        }

        /// <summary>
        /// 下发当前配置的Mc的激活参数到控制器。
        /// </summary>
        /// <param name="para">配置的Mc的激活参数</param>
        /// <returns>成功返回true，失败返回false</returns>
        public bool WriteMCActiveSts(M_MC_ACTIVE_PARA para)
        {
            // A null parameter returns false without contacting the controller.
            if (para == null)
            {
                return false;
            }

            int result = Command.SetData(GetFieldBusPathCode(), (uint)FieldBusSwitchIndex.McActivateWord, para);
            if (result != 0)
            {
                Logger.PrintMessage(DTOTools.GTR("激活MC总线失败"));
                return false;
            }

            Thread.Sleep(200);
            return true;
        }

        /// <summary>
        /// 下发当前配置的Mc的配置参数到控制器。
        /// </summary>
        /// <param name="para">配置的Mc的配置参数</param>
        /// <returns>成功返回true，失败返回false</returns>
        public bool WriteMCIpConnectConfig(M_MC_CONNECT_PARA para)
        {
            if (para == null)
            {
                return false;
            }

            // Each call sends one connection entry, and the failure message names its
            // ConnectIndex.
            int result = Command.SetData(GetFieldBusPathCode(), (uint)FieldBusSwitchIndex.McConnectParam, para);
            if (result != 0)
            {
                Logger.PrintMessage(DTOTools.GTR("连接MC服务器{0}失败").Replace("{0}", para.ConnectIndex.ToString()));
                return false;
            }

            Thread.Sleep(200);
            return true;
        }

        private bool GetSwitchFileReady(FieldBusSwitchCfgIo cfgIo, string inputFileFullName = null)
        {
            string switchFileFullName = inputFileFullName ?? Path.Combine(FieldBusFilePathResource.LocalCfgPath, FieldBusFilePathResource.SwitchFileName);

            // The folder path is found by trimming the file name's characters off the end of the
            // full path, and the folder is created if it is absent.
            string folderName = switchFileFullName.TrimEnd(Path.GetFileName(switchFileFullName).ToCharArray());
            if (!Directory.Exists(folderName))
            {
                Directory.CreateDirectory(folderName);
            }

            if (File.Exists(switchFileFullName))
            {
                // Any existing file is removed first, so the new JSON fully replaces it.
                File.Delete(switchFileFullName);
            }

            // This stamps the caller's object itself, and the import check relies on exactly this
            // class name.
            cfgIo.FileType = typeof(FieldBusSwitchCfgIo).Name;
            string configParams = JsonConvert.SerializeObject(cfgIo, Formatting.Indented);
            if (string.IsNullOrWhiteSpace(configParams))
            {
                return false;
            }

            FileHelper.Create(switchFileFullName);
            // Written with Encoding.Default. The import side detects the encoding when it reads
            // the file back.
            File.WriteAllText(switchFileFullName, configParams, Encoding.Default);

            return true;
        }

        /// <summary>
        /// 导出当前配置的总线开关参数到指定文件。
        /// </summary>
        /// <param name="cfgIo">配置的总线开关参数</param>
        /// <param name="fileFullPath">指定文件</param>
        public void ExportIoMappingToFile(FieldBusSwitchCfgIo cfgIo, string fileFullPath)
        {
            // Only a false result is reported here. Exceptions from the file operations are not
            // caught and reach the caller.
            bool isReady = GetSwitchFileReady(cfgIo, fileFullPath);

            if (!isReady)
            {
                Logger.PrintTranslatedError("导出总线开关配置文件失败");
                return;
            }

            Logger.PrintTranslatedMessage("导出总线开关配置文件成功");
        }

        /// <summary>
        /// 从指定文件中导入总线开关配置到指定的配置IO。
        /// </summary>
        /// <param name="cfgIo">指定的配置IO</param>
        /// <param name="fileFullPath">配置文件路径</param>
        /// <returns>成功返回true，失败返回false</returns>
        public bool ImportIoMappingFromFile(ref FieldBusSwitchCfgIo cfgIo, string fileFullPath)
        {
            // The same cfgIo instance is filled in place on success, and the log tells the user
            // which way it went.
            bool isReady = GetSwitchCfgIoReady(ref cfgIo, fileFullPath);
            if (!isReady)
            {
                Logger.PrintTranslatedError("导入总线开关配置文件失败");
            }
            else
            {
                Logger.PrintTranslatedMessage("导入总线开关配置文件成功");
            }

            return isReady;
        }
    }
}
