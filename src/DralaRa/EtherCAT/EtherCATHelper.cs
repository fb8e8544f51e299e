/*
 * Builds, checks and sends the EtherCAT configuration of a robot controller from the slave devices
 * held in GlobalEtherCAT.EtherCATSlavesCache. SaveEtherCATToLocal first writes a JSON IO-mapping
 * file, then an XML configuration made of servo templates followed by one CSlave per cached slave,
 * with getSlaveInfo filling in dictionary-based slaves. DownloadEtherCAT compares the IO files and
 * the XML against reference copies. When they differ, it sends the configuration and an analysis
 * command through the current robot's FieldBusNwCfg, then refreshes those copies with
 * EtherCATFileCopy. The servo count and the XML file name both depend on the electric box type
 * reported by MController and on the controller's axis count.
 */
using DevExpress.XtraGrid.Views.Grid;
using SyvaTia.Business;
using SyvaTia.Model;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using MelraLia;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace DralaRa.EtherCAT
{
    /// <summary>
    /// Every method here is static; the methods share state only through GlobalEtherCAT,
    /// ComDataPath and the CloseForm callback.
    /// </summary>
    public class EtherCATHelper
    {
        /// <summary>
        /// Data holder that pairs a NodeOperate with the parent name, module name and module index
        /// it applies to.
        /// </summary>
        public class NodeModifyModel
        {
            public EtherCATHelper.NodeOperate NodeOperate { set; get; }
            public string ParentName { set; get; }
            public string CurrentModuleName { set; get; }
            public int CurrentModuleIndex { get; set; }
        }

        public const int GL20_RTU_ECT_NUM = 2;
        public const int DIGITAL_IO_NUM = 8;
        public const int ANALOG_IO_NUM = 4;
        /// <summary>
        /// Servo counts used as switch labels in UpdateEtherCATFileName. GetServoNum yields
        /// AxisCount / 2, so 2 goes with a four-axis controller and 3 with a six-axis one.
        /// </summary>
        private const int FOUR_AXIS_SERVO_NUM = 2;
        private const int SIX_AXIS_SERVO_NUM = 3;
        /// <summary>
        /// Besides being the servo count for box type 6, this value is compared directly against
        /// the box type in IsEtherCATXmlFileChanged and GetXmlFileName.
        /// </summary>
        private const int JIUZHOU_SIX_AXIS_SERVO_NUM = 6;
        private const int VIRSION_26 = 3;
        /// <summary>
        /// Upper bound on PDO entries per direction in IoMapIsOverLimit. The count covers the
        /// candidate device plus all cached IO and third-party slaves.
        /// </summary>
        private const int ECAT_PDO_NUM_MAX = 80;
        /// <summary>
        /// Optional callback that DownloadEtherCAT raises after a changed configuration was
        /// downloaded, analysed and copied. It is invoked with ?., so leaving it null is allowed.
        /// </summary>
        public static System.Action CloseForm;

        public enum NodeOperate
        {
            /// <summary>
            /// 添加节点
            /// </summary>
            AddNode = 0,
            /// <summary>
            /// 删除节点
            /// </summary>
            DeleteNode = 1,
        }

        /// <summary>
        /// 前缀操作类型
        /// </summary>
        public enum EOperatePrefix
        {
            ADDPrefix = 0,
            DeletePrefix = 1,
        }

        /// <summary>
        /// 生成文件
        /// </summary>
        /// <param name="controller"></param>
        /// <param name="jsonFilePath"></param>
        /// <returns>生成是否成功</returns>
        public static bool GenerateJsonFile(Controller controller, string jsonFilePath)
        {
            try
            {
                // Slave numbers continue after the servos: the first cached slave gets number
                // servoNum and each following slave the next number, whether it is collected or
                // not. Only IO and third-party slaves are collected. Example: six axes on a box
                // that is not type 6 give servoNum 3; a cache of [coupler, servo drive,
                // third-party device] yields numbers 3, 4, 5 and the list [3, 5].
                List<int> slaveIndexList = new List<int>();

                int slaveIndex = GetServoNum(controller);
                for (int i = 0; i < GlobalEtherCAT.EtherCATSlavesCache.Count; i++)
                {
                    var functionType = EtherCATHelper.GetFunctionType(GlobalEtherCAT.EtherCATSlavesCache[i].productCode.ToString());
                    if (functionType == ECATFunctionType.BASIC || functionType == ECATFunctionType.THIRDPARTY)
                    {
                        slaveIndexList.Add(slaveIndex);
                    }
                    slaveIndex++;
                }

                // The mapping list must line up one-to-one, in order, with the collected slaves; a
                // count mismatch returns false before anything is written. With the list [3, 5],
                // mapping entries 0 and 1 get u16SlaveIndex 3 and 5.
                if (slaveIndexList.Count == GlobalEtherCAT.EtherCATMappingInfo.Count)
                {
                    for (int i = 0; i < GlobalEtherCAT.EtherCATMappingInfo.Count; i++)
                    {
                        // The global mapping entries are edited in place, so the new numbers stay
                        // even if writing the file fails later.
                        GlobalEtherCAT.EtherCATMappingInfo[i].u16SlaveIndex = (ushort)slaveIndexList[i];
                    }
                }
                else
                    return false;

                EcatMappingInfo mappingInfo = new EcatMappingInfo
                {
                    i16SlaveNum = (short)GlobalEtherCAT.EtherCATMappingInfo.Count,
                    stEcatModuleMapping = GlobalEtherCAT.EtherCATMappingInfo
                };

                var serializerSettings = new JsonSerializerSettings
                {
                    NullValueHandling = NullValueHandling.Ignore,
                    Formatting = Newtonsoft.Json.Formatting.Indented
                };
                string json = JsonConvert.SerializeObject(mappingInfo, serializerSettings);
                string name = controller.RobotName;
                string version = RobotController.Version;
                // MEtherCATConfigFile.ToFile returns 0 on success; the robot name and controller
                // version are passed along with the JSON, and any other result becomes false.
                int result = MEtherCATConfigFile.ToFile(jsonFilePath, json, name, version);
                if (result != 0)
                    return false;
                return true;
            }
            catch (Exception ex)
            {
                // Exceptions are logged and reported as false; SaveEtherCATToLocal then shows its
                // warning dialog.
                Logger.LogException(ex);
            }
            return false;
        }

        /// <summary>
        /// 生成XML文件
        /// </summary>
        public static bool GenerateXmlFile(Controller controller)
        {
            try
            {
                // Templates are picked by substring in the file paths of this folder, taking the
                // first path that contains the searched text.
                string path = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, ComDataPath.EtherCATXmlSrcPath);
                string[] files = System.IO.Directory.GetFiles(path, "*.xml");

                // 读取Master.xml数据
                string filePath = files.FirstOrDefault(s => s.Contains("Master"));
                CMaster cMaster = XmlHelper.XmlRead<CMaster>(filePath);
                //固化协议获取不到相关信息，根据网络拓扑等手动获取
                filePath = "";
                // Box type stays 0 when the controller is not connected, so the two-axis template
                // and AxisCount / 2 are used then. GetServoNum, by contrast, queries the box type
                // without checking the connection.
                ushort type = 0;
                int servoNum = 0;
                if (controller.IsConnected())
                {
                    MController.GetInstance().GetEtherCAT().GetElectrixBoxType(ref type);
                }
                // 读取Slaves.xml数据
                if (6 == type)
                {
                    filePath = files.FirstOrDefault(s => s.Contains("sv660n_1axis_init_Robot"));
                    servoNum = 6;
                }
                else
                {
                    filePath = files.FirstOrDefault(s => s.Contains("sv660n_2axis_init_Robot"));
                    servoNum = controller.AxisCount / 2;
                }

                CSlave cSlave = XmlHelper.XmlRead<CSlave>(filePath);
                List<CSlave> cSlaveList = new List<CSlave>();

                // One parsed template object is added servoNum times, so all servo entries share
                // one instance. Servos come first, which matches the slave numbering in
                // GenerateJsonFile.
                for (int i = 0; i < servoNum; i++)
                {
                    cSlaveList.Add(cSlave);
                }

                // Each cached slave adds one CSlave after the servos, in cache order. Slaves with
                // SaveFlag are built from the device dictionary by getSlaveInfo. The others are
                // read from a template folder chosen by product code, using the first file whose
                // path contains the slave's name.
                for (int i = 0; i < GlobalEtherCAT.EtherCATSlavesCache.Count; i++)
                {
                    if (GlobalEtherCAT.EtherCATSlavesCache[i].SaveFlag)
                    {
                        var res = getSlaveInfo(i);
                        // A slave that cannot be built stops the whole method with false, and no
                        // XML is written.
                        if (res == null)
                            return false;

                        cSlaveList.Add(res);
                    }
                    else
                    {
                        var slaveTemp = GlobalEtherCAT.EtherCATSlavesCache[i];
                        if (slaveTemp == null)
                            return false;

                        // Product codes are matched as decimal strings; these two groups are the
                        // MECHUNIT and FOLLOWCRAFT codes of GetFunctionType, and every other code
                        // is looked up among the third-party templates.
                        switch (slaveTemp.productCode.ToString())
                        {
                            case "786696":
                            case "786701":
                            case "786710":
                            case "786716":
                                path = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, ComDataPath.EcatSlaveDeviceMechUnitPath);
                                break;
                            case "1704197":
                                path = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, ComDataPath.EcatSlaveDeviceFollowCraftPath);
                                break;
                            default://第三方非标设备或自定义的
                                path = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, ComDataPath.EcatSlaveDeviceThirdParty);
                                break;
                        }
                        if (path == string.Empty)
                            return false;

                        files = System.IO.Directory.GetFiles(path, "*.xml");
                        filePath = files.FirstOrDefault(s => s.Contains(slaveTemp.name));
                        CSlave cSlave1 = XmlHelper.XmlRead<CSlave>(filePath);
                        cSlaveList.Add(cSlave1);
                    }
                }

                CEtherCATConfig cEtherCATConfig = new CEtherCATConfig()
                {
                    Config = new CConfig()
                    {
                        Master = cMaster,
                        Slaves = cSlaveList.ToArray()
                    }
                };
                // Only servo counts 2, 3 and 6 select a file name. These agree with GetXmlFileName
                // for four- and six-axis controllers and box type 6, so the file written here is
                // the one later compared and copied.
                string xmlPath = string.Empty;
                if (servoNum == 2)
                {
                    xmlPath = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, ComDataPath.EtherCATConfigPath, ComDataPath.EtherCATXmlFileNameScara);
                }
                else if (servoNum == 3)
                {
                    xmlPath = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, ComDataPath.EtherCATConfigPath, ComDataPath.EtherCATXmlFileName);
                }
                else if (servoNum == 6)
                {
                    xmlPath = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, ComDataPath.EtherCATConfigPath, ComDataPath.EtherCATXmlFileNameFenrito);
                }
                XmlHelper.XmlWrite<CEtherCATConfig>(cEtherCATConfig, xmlPath);
                return true;
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
            return false;
        }

        /// <summary>
        /// 获取Slave基本信息
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        private static CSlave getSlaveInfo(int index)
        {
            // Builds the XML entry for cached slave number index from the dictionary template,
            // then overwrites init-command data with values from the cache. It returns null when
            // there is no template, or, for the coupler code, when a plugged module is unknown or
            // any step throws.
            EtherCATSlaveInfo slaveInfo = GlobalEtherCAT.EtherCATSlavesCache[index];
            CSlave cSlave = GlobalEtherCAT.GetEtherCATSlaveFromDictionary(slaveInfo);
            if (cSlave == null)
                return null;
            else if (slaveInfo.productCode == Convert.ToInt32("284430336")) //GL20
            {
                try
                {
                    // Toltalvirslot receives the full virSlotId count, but the loop starts at 1,
                    // so cTempList[k] belongs to virSlotId[k + 1]. Example: virSlotId [a, b, c]
                    // gives Toltalvirslot "3" and two modules, for b and c.
                    int num = slaveInfo.virSlotId.Count;
                    cSlave.Info.Toltalvirslot = Convert.ToString(num);

                    List<CGL20Card> cTempList = new List<CGL20Card>();
                    // The new slot-id list starts from the template's Virslotid and appends each
                    // plugged code as a decimal string.
                    List<string> tempStringList = new List<string>(cSlave.Info.Virslotid);
                    List<CModule> tempModuleList = new List<CModule>();
                    for (int i = 1; i < num; i++)
                    {
                        tempStringList.Add(slaveInfo.virSlotId[i].ToString());
                        //遍历自动加载的CGL20板卡
                        var cTemp = GlobalEtherCAT.ECATCardBoardsDictionary.FirstOrDefault(item => Convert.ToInt32(item.Info.Productcode) == slaveInfo.virSlotId[i]);
                        if (cTemp == null)
                            return null;

                        // The renumbering below edits the objects returned by CopyXmlObjectInfo.
                        cTempList.Add(EtherCATSlaveHelper.CopyXmlObjectInfo(cTemp));
                        CModule module = new CModule()
                        {
                            Info = new CInfo
                            {
                                Name = cTemp.Info.Name
                            }
                        };
                        tempModuleList.Add(module);
                    }
                    cSlave.Info.Virslotid = tempStringList.ToArray();
                    cSlave.SlotArray.Modules = tempModuleList.ToArray();

                    // txLoop and rxLoop start at the template's PDO counts, so each appended PDO's
                    // Slotidx is the position it takes in the combined array. With two template
                    // TxPdos, the first module's TxPdo gets "2".
                    int txLoop = cSlave.Processdata.TxPdo.Length;
                    int rxLoop = cSlave.Processdata.RxPdo.Length;

                    List<CRxPdo> RxPdolist = new List<CRxPdo>(cSlave.Processdata.RxPdo);
                    List<CTxPdo> TxPdolist = new List<CTxPdo>(cSlave.Processdata.TxPdo);
                    List<string> sm2_lists = new List<string>(cSlave.Processdata.Sm2.Pdo);
                    List<string> sm3_lists = new List<string>(cSlave.Processdata.Sm3.Pdo);

                    for (int i = 0; i < cTempList.Count; i++)
                    {
                        if (cTempList[i].TxPdo != null)
                        {
                            // Module i shifts its PDO index by 8 * i and its entry indices by 64 *
                            // i, in hex. Example for i = 1: PDO "#x1A00" becomes 0x1A08, giving
                            // "#x1A08", and entry "#x6000" becomes 0x6040, giving "#x6040". Module
                            // 0 keeps its template values.
                            string ssPdoIndex = OperatePrefix(EOperatePrefix.DeletePrefix, cTempList[i].TxPdo.Index.Value);
                            int PdoNo = Convert.ToInt32(ssPdoIndex, 16) + i * 8;
                            ssPdoIndex = OperatePrefix(EOperatePrefix.ADDPrefix, Convert.ToString(PdoNo, 16).ToUpper());
                            cTempList[i].TxPdo.Index.Value = ssPdoIndex;

                            // Every entry of the PDO receives the index computed from entry 0, so
                            // all entries end up with the same index.
                            ssPdoIndex = OperatePrefix(EOperatePrefix.DeletePrefix, cTempList[i].TxPdo.Entries[0].Index.Value);
                            PdoNo = Convert.ToInt32(ssPdoIndex, 16) + i * 64;
                            ssPdoIndex = OperatePrefix(EOperatePrefix.ADDPrefix, Convert.ToString(PdoNo, 16).ToUpper());
                            cTempList[i].TxPdo.Slotidx = Convert.ToString(txLoop);
                            for (int j = 0; j < cTempList[i].TxPdo.Entries.Length; j++)
                                cTempList[i].TxPdo.Entries[j].Index.Value = ssPdoIndex;

                            TxPdolist.Add(cTempList[i].TxPdo);
                            // Substring(2) drops the two-character "#x" prefix, and the sync
                            // manager list gets the PDO index in decimal, e.g. "#x1A08" becomes
                            // "6664". TxPdos go to Sm3 and RxPdos to Sm2.
                            PdoNo = Convert.ToInt32(cTempList[i].TxPdo.Index.Value.Substring(2), 16);
                            sm3_lists.Add(Convert.ToString(PdoNo));
                            txLoop = txLoop + 1;
                        }
                        if (cTempList[i].RxPdo != null)
                        {
                            // Same renumbering as the TxPdo branch, applied to the module's RxPdo.
                            string ssPdoIndex = OperatePrefix(EOperatePrefix.DeletePrefix, cTempList[i].RxPdo.Index.Value);
                            int PdoNo = Convert.ToInt32(ssPdoIndex, 16) + i * 8;
                            ssPdoIndex = OperatePrefix(EOperatePrefix.ADDPrefix, Convert.ToString(PdoNo, 16).ToUpper());
                            cTempList[i].RxPdo.Index.Value = ssPdoIndex;

                            ssPdoIndex = OperatePrefix(EOperatePrefix.DeletePrefix, cTempList[i].RxPdo.Entries[0].Index.Value);
                            PdoNo = Convert.ToInt32(ssPdoIndex, 16) + i * 64;
                            ssPdoIndex = OperatePrefix(EOperatePrefix.ADDPrefix, Convert.ToString(PdoNo, 16).ToUpper());
                            cTempList[i].RxPdo.Slotidx = Convert.ToString(rxLoop);
                            for (int j = 0; j < cTempList[i].RxPdo.Entries.Length; j++)
                                cTempList[i].RxPdo.Entries[j].Index.Value = ssPdoIndex;

                            RxPdolist.Add(cTempList[i].RxPdo);
                            PdoNo = Convert.ToInt32(cTempList[i].RxPdo.Index.Value.Substring(2), 16);
                            sm2_lists.Add(Convert.ToString(PdoNo));
                            rxLoop = rxLoop + 1;
                        }
                    }
                    cSlave.Processdata.RxPdo = RxPdolist.ToArray();
                    cSlave.Processdata.TxPdo = TxPdolist.ToArray();
                    cSlave.Processdata.Sm2.Pdo = sm2_lists.ToArray();
                    cSlave.Processdata.Sm3.Pdo = sm3_lists.ToArray();

                    //特殊处理Initcmd
                    var initcmdIndex = 0;
                    var newInitcmdList = new List<CInitcmd>();
                    // The rebuilt list holds, in order: template command 0, one command per
                    // plugged slot from template positions 1 to Count - 1, the total command from
                    // position 17, every template command from position 18 on, and then the
                    // modules' own commands. Template positions between the last slot command and
                    // 17 are dropped.
                    newInitcmdList.Add(cSlave.Mailbox.Coe.Initcmds.List[0]);

                    //调整虚插数量
                    if (slaveInfo.virSlotId.Count > 1)
                    {
                        for (int virIndex = 1; virIndex < slaveInfo.virSlotId.Count; virIndex++)
                        {
                            var baseInitcmd = cSlave.Mailbox.Coe.Initcmds.List[virIndex];
                            // Bitlen / 4 is the number of hex digits, e.g. "32" gives 8. The slot
                            // code is byte-reversed before formatting: on a little-endian machine
                            // 0x11223344 becomes 0x44332211, so the data is "44332211".
                            int effectiveLength = Convert.ToInt32(baseInitcmd.Bitlen) / 4;
                            //按照单个虚插数据长度取真实数据
                            var processDataVir = BitConverter.GetBytes(slaveInfo.virSlotId[virIndex]);
                            Array.Reverse(processDataVir);
                            baseInitcmd.Data = BitConverter.ToInt32(processDataVir, 0).ToString("X").PadLeft(effectiveLength, '0');
                            newInitcmdList.Add(baseInitcmd);
                        }
                        // After this, the first per-slot init command in the new list sits at
                        // virSlotId.Count + 1. Entry 0 comes first, then Count - 1 slot commands,
                        // then the total-count command. It is set again once that command is
                        // added.
                        initcmdIndex = slaveInfo.virSlotId.Count + 1;
                    }

                    //调整虚插总数
                    var baseInitcmdTotal = cSlave.Mailbox.Coe.Initcmds.List[17];
                    // The total leaves out entry 0 and is written as at least two uppercase hex
                    // digits, e.g. virSlotId.Count 3 gives "02".
                    baseInitcmdTotal.Data = Convert.ToString((slaveInfo.virSlotId.Count - 1), 16).ToUpper().PadLeft(2, '0');
                    newInitcmdList.Add(baseInitcmdTotal);
                    // initcmdIndex now points at the first position the tail commands will take.
                    // With virSlotId.Count 3, the list holds entry 0, two slot commands and the
                    // total, so the tail starts at 4.
                    initcmdIndex = newInitcmdList.Count;

                    //调整到DO的Initcmd
                    for (int i = 18; i < cSlave.Mailbox.Coe.Initcmds.List.Length; i++)
                    {
                        newInitcmdList.Add(cSlave.Mailbox.Coe.Initcmds.List[i]);
                    }
                    var loopCount = cSlave.Mailbox.Coe.Initcmds.List.Length - 18;
                    // The copied tail commands take their data from the cached commands at the
                    // same template positions, 18 and up. The cache must therefore hold at least
                    // as many commands as the template.
                    for (int j = 0; j < loopCount; j++)
                    {
                        // The offset assumes the tail commands start right after the slot and
                        // total commands, which holds with or without plugged slots.
                        var initcmdTemp = newInitcmdList[j + initcmdIndex];
                        initcmdTemp.Data = slaveInfo.coe.initcmds[18 + j].data;
                    }
                    // Module commands take index and data from the cached list starting right
                    // after the template length, one cached entry per module command, in module
                    // order. A shorter cache throws, and the catch returns null.
                    initcmdIndex = cSlave.Mailbox.Coe.Initcmds.List.Length;

                    for (int i = 0; i < cTempList.Count; i++)
                    {
                        for (int j = 0; j < cTempList[i].initcmds.List.Length; j++)
                        {
                            var myInitcmdTemp = cTempList[i].initcmds.List[j];
                            // This Slotidx is the module's position in cTempList, counted from 0,
                            // unlike the PDO Slotidx, which counts on from the template's PDO
                            // count.
                            myInitcmdTemp.Slotidx = i.ToString();
                            myInitcmdTemp.Index = Convert.ToString(slaveInfo.coe.initcmds[initcmdIndex].index);
                            myInitcmdTemp.Data = slaveInfo.coe.initcmds[initcmdIndex].data;
                            newInitcmdList.Add(myInitcmdTemp);
                            initcmdIndex++;
                        }
                    }

                    cSlave.Mailbox.Coe.Initcmds.List = newInitcmdList.ToArray();
                }
                catch (Exception ex)
                {
                    Logger.LogException(ex);
                    FieldBusLogger.PrintTranslatedError(ex.Message);
                    return null;
                }
                return cSlave;
            }
            else
            {
                // For other devices the template keeps its structure, and only selected init
                // commands get data from the cache, matched by substring of the command comment.
                // Names containing "AD" are tested before "DA". A command missing on either side
                // throws out of this method; GenerateXmlFile catches that and returns false.
                var name = slaveInfo.name;
                var transformStr = "transform";
                if (name.Contains("AD"))
                {
                    var filterStr = "filter";
                    var otherStr = "other";
                    cSlave.Mailbox.Coe.Initcmds.List.FirstOrDefault(s => s.Comment.InnerText.Contains(transformStr)).Data =
                        GlobalEtherCAT.EtherCATSlavesCache[index].coe.initcmds.FirstOrDefault(s => s.comment.Contains(transformStr)).data;
                    cSlave.Mailbox.Coe.Initcmds.List.FirstOrDefault(s => s.Comment.InnerText.Contains(filterStr)).Data =
                        GlobalEtherCAT.EtherCATSlavesCache[index].coe.initcmds.FirstOrDefault(s => s.comment.Contains(filterStr)).data;
                    cSlave.Mailbox.Coe.Initcmds.List.FirstOrDefault(s => s.Comment.InnerText.Contains(otherStr)).Data =
                        GlobalEtherCAT.EtherCATSlavesCache[index].coe.initcmds.FirstOrDefault(s => s.comment.Contains(otherStr)).data;
                }
                else if (name.Contains("DA"))
                {
                    // The DA branch copies the transform, output state, output value 0 and output
                    // value 1 commands.
                    var outputStateStr = "output state";
                    var outputValue0Str = "output value 0";
                    var outputValue1Str = "output value 1";
                    cSlave.Mailbox.Coe.Initcmds.List.FirstOrDefault(s => s.Comment.InnerText.Contains(transformStr)).Data =
                        GlobalEtherCAT.EtherCATSlavesCache[index].coe.initcmds.FirstOrDefault(s => s.comment.Contains(transformStr)).data;
                    cSlave.Mailbox.Coe.Initcmds.List.FirstOrDefault(s => s.Comment.InnerText.Contains(outputStateStr)).Data =
                        GlobalEtherCAT.EtherCATSlavesCache[index].coe.initcmds.FirstOrDefault(s => s.comment.Contains(outputStateStr)).data;
                    var data1 = GlobalEtherCAT.EtherCATSlavesCache[index].coe.initcmds.FirstOrDefault(s => s.comment.Contains(outputStateStr)).data;
                    cSlave.Mailbox.Coe.Initcmds.List.FirstOrDefault(s => s.Comment.InnerText.Contains(outputValue0Str)).Data =
                        GlobalEtherCAT.EtherCATSlavesCache[index].coe.initcmds.FirstOrDefault(s => s.comment.Contains(outputValue0Str)).data;
                    var data2 = GlobalEtherCAT.EtherCATSlavesCache[index].coe.initcmds.FirstOrDefault(s => s.comment.Contains(outputValue0Str)).data;
                    cSlave.Mailbox.Coe.Initcmds.List.FirstOrDefault(s => s.Comment.InnerText.Contains(outputValue1Str)).Data =
                        GlobalEtherCAT.EtherCATSlavesCache[index].coe.initcmds.FirstOrDefault(s => s.comment.Contains(outputValue1Str)).data;
                    var data3 = GlobalEtherCAT.EtherCATSlavesCache[index].coe.initcmds.FirstOrDefault(s => s.comment.Contains(outputValue1Str)).data;
                }
                else if (slaveInfo.productCode.ToString() == "284428562")
                {
                    // For product 284428562, only the commands keyed by index 25094 subindex 1 and
                    // index 25095 subindexes 1 and 2 are copied, each only when both the cache and
                    // the template have it. The template's Index and Subindex are compared as
                    // decimal strings.
                    var temp1 = GlobalEtherCAT.EtherCATSlavesCache[index].coe.initcmds.FirstOrDefault(s => s.index == 25094 && s.subindex == 1);
                    if (temp1 != null)
                    {
                        int tempIndex = temp1.index;
                        int subIndex = temp1.subindex;
                        var baseTemp = cSlave.Mailbox.Coe.Initcmds.List.FirstOrDefault(s => s.Index == tempIndex.ToString() && s.Subindex == subIndex.ToString());
                        if (baseTemp != null)
                            baseTemp.Data = temp1.data;
                    }
                    temp1 = GlobalEtherCAT.EtherCATSlavesCache[index].coe.initcmds.FirstOrDefault(s => s.index == 25095 && s.subindex == 1);
                    if (temp1 != null)
                    {
                        int tempIndex = temp1.index;
                        int subIndex = temp1.subindex;
                        var baseTemp = cSlave.Mailbox.Coe.Initcmds.List.FirstOrDefault(s => s.Index == tempIndex.ToString() && s.Subindex == subIndex.ToString());
                        if (baseTemp != null)
                            baseTemp.Data = temp1.data;
                    }
                    temp1 = GlobalEtherCAT.EtherCATSlavesCache[index].coe.initcmds.FirstOrDefault(s => s.index == 25095 && s.subindex == 2);
                    if (temp1 != null)
                    {
                        int tempIndex = temp1.index;
                        int subIndex = temp1.subindex;
                        var baseTemp = cSlave.Mailbox.Coe.Initcmds.List.FirstOrDefault(s => s.Index == tempIndex.ToString() && s.Subindex == subIndex.ToString());
                        if (baseTemp != null)
                            baseTemp.Data = temp1.data;
                    }
                }
            }
            // A device matching none of the branches returns the dictionary template unchanged.
            return cSlave;
        }

        /// <summary>
        /// 配置文件是否下载成功
        /// </summary>
        /// <param name="controller"></param>
        private static bool isDownloadSuccess(Controller controller, string localFileFull)
        {
            // Passes the given path to the current robot's FieldBusNwCfg as an EtherCATDownLoad
            // request; it returns false when there is no FieldBusNwCfg.
            var fieldBusNwCfg = getFieldBusNwCfg(controller);
            if (fieldBusNwCfg != null)
                return fieldBusNwCfg.SendData(localFileFull, FieldBusNwParaType.EtherCATDownLoad);
            return false;
        }

        /// <summary>
        /// 获取伺服数量（机构数量，一个机构两个轴，三个机构六个轴）
        /// </summary>
        /// <param name="controller"></param>
        /// <returns></returns>
        public static int GetServoNum(Controller controller)
        {
            // Asks the controller for the box type on every call. Type 6 gives 6; otherwise the
            // result is half the axis count rounded down, e.g. 4 axes give 2 and 7 axes give 3.
            int servoNum;
            ushort type = 0;
            MController.GetInstance().GetEtherCAT().GetElectrixBoxType(ref type);
            if (6 == type)
            {
                servoNum = JIUZHOU_SIX_AXIS_SERVO_NUM;
            }
            else
            {
                servoNum = controller.AxisCount / 2;
            }
            return servoNum;
        }

        /// <summary>
        /// 配置文件是否上传成功
        /// </summary>
        /// <param name="controller"></param>
        public static bool UploadEtherCATFile(Controller controller)
        {
            // The file list, the axis total and the follow-craft settings in shared state are
            // refreshed before the upload command is sent. Without a FieldBusNwCfg, none of this
            // happens and false is returned.
            var fieldBusNwCfg = getFieldBusNwCfg(controller);
            if (fieldBusNwCfg != null)
            {
                UpdateEtherCATFileName(controller);
                UpdateEtherCATMechUnitsNum();
                UpdateEtherCATMasterIsValidAndSlaveNum(controller);

                return fieldBusNwCfg.SendData(string.Empty, FieldBusNwParaType.EtherCATUpload);
            }
            return false;
        }

        /// <summary>
        /// 拷贝 文件
        /// </summary>
        /// <param name="controller"></param>
        public static void EtherCATFileCopy(Controller controller)
        {
            try
            {
                // Copies the downloaded IO file and the current XML configuration into the places
                // that IsEtherCATIoFileChanged and IsEtherCATXmlFileChanged read as the last sent
                // state. Missing sources are skipped, existing targets are overwritten, and errors
                // are only logged.
                var fieldBusCfgRc = Path.Combine(Environment.CurrentDirectory, ComDataPath.FieldBusCfgRcPath);
                if (!Directory.Exists(fieldBusCfgRc))
                {
                    Directory.CreateDirectory(fieldBusCfgRc);
                }

                string io4DesFileName = ComDataPath.EcatUploadIOFile;
                string io4SourceFileName = ComDataPath.EcatDownloadIOFile;
                // The destination is the upload-side IO file, which IsEtherCATIoFileChanged
                // compares against the download-side file.
                if (File.Exists(io4SourceFileName))
                    File.Copy(io4SourceFileName, io4DesFileName, true);

                // When GetXmlFileName returns an empty name, both paths resolve to folders;
                // File.Exists is false for a folder, so nothing is copied.
                string fileName = GetXmlFileName(controller);
                string tempDestPath = Path.Combine(Environment.CurrentDirectory, ComDataPath.FieldBusCfgRcPath, fileName);
                string tempSourcePath = Path.Combine(Environment.CurrentDirectory, ComDataPath.EtherCATConfigPath, fileName);
                if (File.Exists(tempSourcePath))
                    File.Copy(tempSourcePath, tempDestPath, true);
            }
            catch (Exception ex)
            {
                Logger.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// 更新xml文件
        /// </summary>
        /// <param name="controller"></param>
        private static void UpdateEtherCATFileName(Controller controller)
        {
            // The shared EtherCATFilesPath list is rebuilt from scratch with three entries: one
            // XML name chosen by servo count, then the JSON name, then a fixed .jsn name.
            // Path.Combine with a single argument returns that argument unchanged.
            if (ComDataPath.EtherCATFilesPath == null)
                ComDataPath.EtherCATFilesPath = new List<string>();
            if (ComDataPath.EtherCATFilesPath.Count != 0)
                ComDataPath.EtherCATFilesPath.Clear();

            int servoNum = GetServoNum(controller);

            //2个伺服，scara构型
            switch (servoNum)
            {
                case FOUR_AXIS_SERVO_NUM:
                    ComDataPath.EtherCATFilesPath.Add(Path.Combine(ComDataPath.EtherCATXmlFileNameScara));
                    break;
                case SIX_AXIS_SERVO_NUM:
                    ComDataPath.EtherCATFilesPath.Add(Path.Combine(ComDataPath.EtherCATXmlFileName));
                    break;
                case JIUZHOU_SIX_AXIS_SERVO_NUM:
                    ComDataPath.EtherCATFilesPath.Add(Path.Combine(ComDataPath.EtherCATXmlFileNameFenrito));
                    break;
                // Any other servo count falls back to the three-servo file name.
                default:
                    ComDataPath.EtherCATFilesPath.Add(Path.Combine(ComDataPath.EtherCATXmlFileName));
                    break;
            }
            ComDataPath.EtherCATFilesPath.Add(ComDataPath.EtherCATJsonFileName);
            ComDataPath.EtherCATFilesPath.Add("FBusMEcatManageCfg.jsn");
        }

        /// <summary>
        /// 更新机器人机构数量
        /// </summary>
        private static void UpdateEtherCATMechUnitsNum()
        {
            // Reads the mechanism unit data from file; when that fails, MechUnitsNum is set to 0.
            MMechUnitManage mMechUnitManage = new MMechUnitManage();
            M_MechUnitsCfgData mUnitCfg = new M_MechUnitsCfgData();
            M_MechUnitsCalibData mCalib = new M_MechUnitsCalibData();
            if (!mMechUnitManage.ReadMechUnitCfgAndCalibDataFromFile())
            {
                GlobalEtherCAT.MechUnitsNum = 0;
                return;
            }
            mMechUnitManage.GetData(ref mUnitCfg, ref mCalib);

            // MechUnitsNum receives the sum of AxisCount over all units, not the number of units,
            // e.g. units with 6 and 2 axes give 8. A null Units list gives 0.
            int data = 0;
            if (mUnitCfg.Units != null)
            {
                foreach (M_MechUnit temp in mUnitCfg.Units)
                {
                    data += temp.AxisCount;
                }
            }
            GlobalEtherCAT.MechUnitsNum = data;
        }

        /// <summary>
        /// 更新拍拍状态
        /// </summary>
        /// <param name="controller"></param>
        private static void UpdateEtherCATMasterIsValidAndSlaveNum(Controller controller)
        {
            // If the follow-craft configuration cannot be read, the shared settings are reset to
            // DeviceType 1, invalid and 0 slaves. Otherwise SlaveNum is the member count minus
            // one, e.g. 3 members give 2.
            var temp = controller.CraftManager.CraftFollow;
            if (!temp.ReadFollowCraftCfgFromFile())
            {
                GlobalEtherCAT.FollowCraft.DeviceType = 1;
                GlobalEtherCAT.FollowCraft.MasterSlaveIsValid = false;
                GlobalEtherCAT.FollowCraft.SlaveNum = 0;
            }
            else
            {
                GlobalEtherCAT.FollowCraft.DeviceType = temp.DeviceType;
                GlobalEtherCAT.FollowCraft.MasterSlaveIsValid = temp.IsVaild;
                GlobalEtherCAT.FollowCraft.SlaveNum = temp.MemberNum - 1;
            }
        }

        /// <summary>
        /// 拷贝配置文件到本地
        /// </summary>
        /// <returns></returns>
        public static bool SaveEtherCATToLocal(Controller controller)
        {
            // The JSON is written first, and the XML only if that succeeded. A JSON failure shows
            // a dialog, while an XML failure is only logged.
            string jsonFilePath = System.IO.Path.Combine(System.Environment.CurrentDirectory, ComDataPath.EtherCATJsonFilePath);
            if (!GenerateJsonFile(controller, jsonFilePath))
            {
                MessageBoxHelper.ShowDialogOK(DTOTools.GTR("EtherCAT：I/O映射配置可能未保存或者JSON文件被破坏，请检查！"), MessageBoxIcon.Warning);
                return false;
            }
            if (!EtherCATHelper.GenerateXmlFile(controller))
            {
                FieldBusLogger.PrintTranslatedError("EtherCAT：组态配置可能未保存或者组态XML文件与实际配置不符，请检查！");
                return false;
            }
            return true;
        }

        /// <summary>
        /// 下载EtherCAT配置文件和分析数据
        /// </summary>
        /// <param name="controller"></param>
        /// <param name="isEtherCATChecked">EtherCAT启用状态</param>
        /// <param name="bRestart">输出参数，重新启动参数</param>
        /// <returns>fieldBusNwInfo 传递状态信息</returns>
        public static NetworkFieldBusInfo DownloadEtherCAT(Controller controller, bool isEtherCATChecked, ref bool bRestart)
        {
            // IsChanged is computed once, up front, and only a changed configuration is sent. The
            // result is null only when DownloadEtherCATConfigFile returns false. A failed analysis
            // still returns the info object but skips the copy and the callback. bRestart is only
            // ever set to true here, so otherwise the caller's value stays as it was.
            var networkFieldBusInfo = new NetworkFieldBusInfo
            {
                Type = NetworkFieldBusType.ECAT,
                IsActivated = FieldBusHelper.BoolToInt(isEtherCATChecked),
                IsChanged = FieldBusHelper.BoolToInt(IsEtherCATFileChanged(controller)),
                Path = string.Empty
            };

            if (networkFieldBusInfo.IsChanged == 1)
            {
                // Order matters: download, then analysis, then EtherCATFileCopy. The copy records
                // the just-sent files as the new reference, so it must follow a successful send.
                if (EtherCATHelper.DownloadEtherCATConfigFile(controller))
                {
                    if (EtherCATHelper.toAnalysis(controller))
                    {
                        EtherCATHelper.EtherCATFileCopy(controller);
                        CloseForm?.Invoke();
                        bRestart = true;
                    }
                }
                else
                {
                    return null;
                }
            }
            else
            {
                LogHelper.LogMessage("EtherCAT unchanged!");
            }
            return networkFieldBusInfo;
        }

        /// <summary>
        /// 下载组态配置文件
        /// </summary>
        public static bool DownloadEtherCATConfigFile(Controller controller)
        {
            try
            {
                FieldBusLogger.PrintTranslatedMessage("EtherCAT：组态配置文件下载...");
                // The version check runs only after the send reported success; a controller below
                // 4.24.3 then turns the result into false with a warning.
                if (EtherCATHelper.isDownloadSuccess(controller, ComDataPath.EtherCATConfigPath))
                {
                    if(EtherCATHelper.isLessThan26Version())
                    {
                        FieldBusLogger.PrintTranslatedWarning("当前控制器版本较低，下载失败");
                        return false;
                    }
                    FieldBusLogger.PrintTranslatedMessage("EtherCAT：组态配置文件下载成功");
                    return true;
                }
                else
                {
                    FieldBusLogger.PrintTranslatedError("EtherCAT：组态配置文件下载失败");
                }
                // A failed send, an exception or a controller that is too old return false.
                return false;
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
            return false;
        }

        /// <summary>
        /// 指定文件是否改变
        /// </summary>
        /// <param name="controller"></param>
        /// <returns></returns>
        public static bool IsEtherCATFileChanged(Controller controller)
        {
            try
            {
                // The IO check runs first and short-circuits. The XML check, which also rewrites
                // the reference XML, runs only when the IO files match. Any exception counts as
                // changed, so a download is attempted rather than skipped.
                if (IsEtherCATIoFileChanged())
                    return true;

                return IsEtherCATXmlFileChanged(controller);
            }
            catch (Exception ex)
            {
                Logger.LogError(ex.ToString());
                return true;
            }
        }

        /// <summary>
        /// IO配置文件是否改变
        /// </summary>
        /// <returns></returns>
        public static bool IsEtherCATIoFileChanged()
        {
            string io4FileNameIo4 = ComDataPath.EcatUploadIOFile;
            string io4FileName = ComDataPath.EcatDownloadIOFile;
            // A missing download-side IO file counts as changed. A missing upload-side copy counts
            // as changed only when slaves are cached, so an empty setup without a copy stays
            // unchanged. Otherwise a read error on either file counts as changed, and the two
            // CheckCode values decide.
            if (!File.Exists(io4FileName))
                return true;
            else if (!File.Exists(io4FileNameIo4))
            {
                if (GlobalEtherCAT.EtherCATSlavesCache.Count == 0)
                    return false;
                else
                    return true;
            }
            else
            {
                string pstrFileContent = string.Empty;
                MFileInfo file1 = new MFileInfo();
                int nReadResultIo4 = MEtherCATConfigFile.FromFile(io4FileNameIo4, ref pstrFileContent, ref file1);
                if (nReadResultIo4 != 0)
                {
                    return true;
                }

                MFileInfo file2 = new MFileInfo();
                int nReadResult = MEtherCATConfigFile.FromFile(io4FileName, ref pstrFileContent, ref file2);
                if (nReadResult != 0)
                {
                    return true;
                }

                return file1.CheckCode != file2.CheckCode;
            }
        }

        /// <summary>
        /// Xml配置文件是否改变
        /// </summary>
        /// <param name="controller"></param>
        /// <returns></returns>
        public static bool IsEtherCATXmlFileChanged(Controller controller)
        {
            string fileName = string.Empty;
            ushort type = 0;
            MController.GetInstance().GetEtherCAT().GetElectrixBoxType(ref type);
            if (JIUZHOU_SIX_AXIS_SERVO_NUM == type)
            {
                fileName = ComDataPath.EtherCATXmlFileNameFenrito;
            }
            else
            {
                //2个伺服，scara构型
                if (controller.AxisCount == 4)
                {
                    fileName = ComDataPath.EtherCATXmlFileNameScara;
                }
                else if (controller.AxisCount == 6)
                {
                    fileName = ComDataPath.EtherCATXmlFileName;
                }
            }
            // With an empty file name (box type not 6 and axis count neither 4 nor 6), both paths
            // are folders, File.Exists is false, and the result is changed.
            string destPath = Path.Combine(Environment.CurrentDirectory, ComDataPath.FieldBusCfgRcPath, fileName);
            string srcPath = Path.Combine(Environment.CurrentDirectory, ComDataPath.EtherCATConfigPath, fileName);
            if (!File.Exists(destPath) || !File.Exists(srcPath))
                return true;
            else
            {
                // The reference XML is read and written back through XmlHelper, giving it the same
                // serialized form as the file GenerateXmlFile wrote, before the CRC32 values of
                // the two files are compared. This check therefore rewrites the reference file on
                // disk.
                var temp = XmlHelper.XmlRead<CEtherCATConfig>(destPath);
                XmlHelper.XmlWrite<CEtherCATConfig>(temp, destPath);
                return CrcHelper.GetCrc32FromFile(destPath) != CrcHelper.GetCrc32FromFile(srcPath);
            }
        }

        /// <summary>
        /// 启用、禁用
        /// </summary>
        public static bool toAnalysis(Controller controller)
        {
            // Sends the EtherCATAnalysis command with an empty path; it returns false when the
            // current robot has no FieldBusNwCfg.
            var fieldBusNwCfg = getFieldBusNwCfg(controller);
            if (fieldBusNwCfg != null)
                return fieldBusNwCfg.SendData(string.Empty, FieldBusNwParaType.EtherCATAnalysis);
            return false;
        }

        /// <summary>
        /// 更新EtherCAT
        /// </summary>
        /// <param name="controller"></param>
        public static bool ToUpdate(Controller controller)
        {
            // Sends the EtherCATUpdate command with an empty path; it returns false when the
            // current robot has no FieldBusNwCfg.
            var fieldBusNwCfg = getFieldBusNwCfg(controller);
            if (fieldBusNwCfg != null)
                return fieldBusNwCfg.SendData(string.Empty, FieldBusNwParaType.EtherCATUpdate);
            return false;
        }

        /// <summary>
        /// 获取FieldBusNwCfg
        /// </summary>
        /// <param name="controller"></param>
        /// <returns></returns>
        private static Braneza.DralaRaLab.BLL.ControllerManager.FieldBusNwCfg getFieldBusNwCfg(Controller controller)
        {
            // Always goes through RobotCollect.CurrentRobot, so every request targets whichever
            // robot is current at call time.
            return controller.RobotCollect.CurrentRobot.GetFieldBusNwCfg();
        }

        /// <summary>
        /// 前缀处理
        /// </summary>
        /// <param name="type"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        public static string OperatePrefix(EOperatePrefix type, string index, string character = "#x")
        {
            // ADDPrefix prepends the marker unless it already occurs anywhere in the text;
            // DeletePrefix removes every occurrence. Examples with the default "#x": "7000"
            // becomes "#x7000", "#x7000" stays as it is under ADDPrefix, and "#x7000" becomes
            // "7000" under DeletePrefix.
            switch (type)
            {
                case EOperatePrefix.ADDPrefix:
                    if (!index.Contains(character))
                        index = character + index;
                    break;
                case EOperatePrefix.DeletePrefix:
                    index = index.Replace(character, "");
                    break;
                default:
                    break;
            }
            return index;
        }

        /// <summary>
        /// 基数转换
        /// </summary>
        /// <param name="BaseType"></param>
        /// <param name="data"></param>
        /// <param name="operate"></param>
        /// <returns></returns>
        public static string BaseConversion(int BaseType, string data, EOperatePrefix operate)
        {
            // Only bases 2 and 16 carry a prefix, "2#" and "16#". Base 10 and any other base
            // return the text unchanged. Example: (16, "1F", ADDPrefix) gives "16#1F".
            switch (BaseType)
            {
                case 2:
                    data = OperatePrefix(operate, data, "2#");
                    break;
                case 16:
                    data = OperatePrefix(operate, data, "16#");
                    break;
                default:
                    break;
            }
            return data;
        }

        /// <summary>
        /// GL20列数据转换为指定进制
        /// </summary>
        /// <param name="view"></param>
        /// <returns></returns>
        public static bool ConvertColumnDataToBase(GridView view, int targetBaseType, int currentBaseType)
        {
            // Rewrites the value column row by row from currentBaseType to targetBaseType, padding
            // to the row's bit length: one digit per bit for base 2, bits / 4 digits for base 16,
            // no padding for base 10. Example: bit length 8, "16#1F" to base 2 gives 31, then
            // "11111", then "2#00011111".
            if (currentBaseType == targetBaseType)
                return true;

            for (int i = 0; i < view.RowCount; i++)
            {
                var v_num = view.GetRowCellValue(i, GlobalEtherCAT.ValueName);
                var b_num = view.GetRowCellValue(i, GlobalEtherCAT.BitLength);
                // A row with an empty value or bit length stops the conversion with false; rows
                // converted before it stay converted.
                if (v_num == null || b_num == null)
                    return false;

                int bitLoop = Convert.ToInt32(b_num.ToString());
                int length = 0;
                if (targetBaseType == 2)
                {
                    length = bitLoop;
                }
                else if (targetBaseType == 16)
                {
                    length = bitLoop / 4;
                }

                //进制转换
                var temp = BaseConversion(currentBaseType, v_num.ToString(), EOperatePrefix.DeletePrefix);
                // Convert.ToInt64 accepts only bases 2, 8, 10 and 16 and throws on any other base
                // or on digits invalid in that base. The exception reaches the caller.
                long targetNum = Convert.ToInt64(temp, currentBaseType);
                if (targetBaseType == 16)
                {
                    temp = Convert.ToString(targetNum, targetBaseType).ToUpper();
                }
                else
                {
                    temp = Convert.ToString(targetNum, targetBaseType);
                }
                if (targetBaseType != 10)
                    temp = BaseConversion(targetBaseType, temp.PadLeft(length, '0'), EOperatePrefix.ADDPrefix);

                view.SetRowCellValue(i, GlobalEtherCAT.ValueName, temp);
            }

            return true;
        }

        /// <summary>
        /// 同类型设备数量是否已达上限
        /// </summary>
        /// <param name="productCode"></param>
        /// <returns></returns>
        public static bool IsOverLimit(string productCode)
        {
            // Counts how many units of the requested code already exist, as coupler (product
            // 284430336) slots or as standalone slaves of a paired code. It warns and returns true
            // once that count reaches the code's limit. Codes without a case are never limited.
            int count = 0;
            var vl = GlobalEtherCAT.EtherCATSlavesCache.FindAll(item => item.productCode == Convert.ToInt32("284430336"));
            if (vl != null)
                foreach (var v in vl)
                    count += v.virSlotId.Count(item => item == Convert.ToInt32(productCode));

            //8通道数字量最大5个，4通道通道数字量最大10个
            switch (productCode)
            {
                // Each case adds standalone slaves of its paired code: 284430384 with 284426864,
                // 284430400 with 284426865, and both 284430368 and 284430352 with 284428562.
                // Example: couplers holding 2 and 1 slots of 284430384, plus one 284426864 slave,
                // give 4, which is not below 4, so true is returned.
                case "284430384":
                    count += GlobalEtherCAT.EtherCATSlavesCache.Count(item => item.productCode == Convert.ToInt32("284426864"));
                    if (count < 4)
                        return false;
                    break;
                case "284430400":
                    count += GlobalEtherCAT.EtherCATSlavesCache.Count(item => item.productCode == Convert.ToInt32("284426865"));
                    if (count < 4)
                        return false;
                    break;
                case "284430368":
                    count += GlobalEtherCAT.EtherCATSlavesCache.Count(item => item.productCode == Convert.ToInt32("284428562"));
                    if (count < 8)
                        return false;
                    break;
                case "284430352":
                    count += GlobalEtherCAT.EtherCATSlavesCache.Count(item => item.productCode == Convert.ToInt32("284428562"));
                    if (count < 8)
                        return false;
                    break;
                // Slot entries equal to the coupler code are counted, then every cached coupler is
                // added; a count of 2 blocks a further coupler.
                case "284430336":
                    count += GlobalEtherCAT.EtherCATSlavesCache.Count(item => item.productCode == Convert.ToInt32(productCode));
                    if (count < 2)
                        return false;
                    break;
                // The reverse direction. A standalone 284428562 adds cached slaves of that code
                // plus all 284430368 and 284430352 slots, with limit 8. 284426864 and 284426865
                // likewise add their paired slot codes, with limit 4.
                case "284428562":
                    count += GlobalEtherCAT.EtherCATSlavesCache.Count(item => item.productCode == Convert.ToInt32(productCode));
                    if (vl != null)
                        foreach (var v in vl)
                            count += v.virSlotId.Count(item => item == Convert.ToInt32("284430368") || item == Convert.ToInt32("284430352"));
                    if (count < 8)
                        return false;
                    break;
                case "284426864":
                    count += GlobalEtherCAT.EtherCATSlavesCache.Count(item => item.productCode == Convert.ToInt32(productCode));
                    if (vl != null)
                        foreach (var v in vl)
                            count += v.virSlotId.Count(item => item == Convert.ToInt32("284430384"));
                    if (count < 4)
                        return false;
                    break;
                case "284426865":
                    count += GlobalEtherCAT.EtherCATSlavesCache.Count(item => item.productCode == Convert.ToInt32(productCode));
                    if (vl != null)
                        foreach (var v in vl)
                            count += v.virSlotId.Count(item => item == Convert.ToInt32("284430400"));
                    if (count < 4)
                        return false;
                    break;
                default:
                    return false;
            }
            // Reached only when a listed code met its limit; the warning is shown before returning
            // true.
            MessageBoxHelper.ShowDialogWarning(DTOTools.GTR("同类型设备数量已达上限"), MessageBoxIcon.Warning);
            return true;
        }

        /// <summary>
        /// 获取EtherCAT设备类型描述
        /// </summary>
        /// <param name="productCode"></param>
        /// <returns></returns>
        public static EtherCATTypeModel GetProductTypeName(string productCode)
        {
            // Unknown codes return a model whose fields keep their default values; names are
            // passed through DTOTools.GTR.
            EtherCATTypeModel typeModel = new EtherCATTypeModel();
            switch (productCode)
            {
                case "284430336": //GL20_RTU_ECT_PN"
                    typeModel.ProductTypeName = DTOTools.GTR("I/O耦合器");
                    typeModel.ECATDevType = ECATDevType.EtherCAT_RTU;
                    break;
                case "284426864": //I_GL20_ECYA_4Bit8Byte"
                    typeModel.ProductTypeName = DTOTools.GTR("模拟I/O模块");
                    typeModel.ECATDevType = ECATDevType.EtherCAT_AD;
                    break;
                case "284426865": //II_GL20_ECYA_4Bit8Byte"
                    typeModel.ProductTypeName = DTOTools.GTR("模拟I/O模块");
                    typeModel.ECATDevType = ECATDevType.EtherCAT_DA;
                    break;
                case "284428562": //GL20_ECYA_4DO_4DI_4Bit4Byte
                    typeModel.ProductTypeName = DTOTools.GTR("数字I/O模块");
                    typeModel.ECATDevType = ECATDevType.DIGITAL_IO;
                    break;
                case "1704197": //CN9B-EC00A
                    typeModel.ProductTypeName = DTOTools.GTR("控制器模块");
                    typeModel.ECATDevType = ECATDevType.CONTROLLER_SLAVE;
                    break;
                case "786696":
                case "786701":
                case "786716":
                case "786710":
                    typeModel.ProductTypeName = DTOTools.GTR("伺服驱动器");
                    typeModel.ECATDevType = ECATDevType.MECHUNIT;
                    break;
                default: //自定义的
                    break;
            }
            return typeModel;
        }

        /// <summary>
        /// 上传EtherCAT配置文件
        /// </summary>
        /// <param name="controller"></param>
        public static void UploadEtherCATCfgFile(Controller controller)
        {
            try
            {
                // Nothing happens when the local XML is missing or SetDeviceCache returns no
                // slaves. Otherwise the slave list only decides which extra files are handled.
                string fileName = GetXmlFileName(controller);
                string localFileFull = System.IO.Path.Combine(System.Environment.CurrentDirectory, ComDataPath.EtherCATConfigPath, fileName);
                if (!File.Exists(localFileFull))
                {
                    return;
                }

                EtherCATSlaveConfig slaveConfig = new EtherCATSlaveConfig();
                var slaveInfoList = slaveConfig.SetDeviceCache(localFileFull);
                if (slaveInfoList == null || slaveInfoList.Count == 0)
                {
                    return;
                }

                bool isMechUnitsIncluded = false;
                bool isFollowCraftIncluded = false;

                // Only whether any MECHUNIT or FOLLOWCRAFT device is present matters; IO and
                // third-party devices need no extra files.
                foreach (var slaveInfo in slaveInfoList)
                {
                    var type = GetFunctionType(slaveInfo.productCode.ToString());
                    switch (type)
                    {
                        case ECATFunctionType.BASIC:
                            break;
                        case ECATFunctionType.MECHUNIT:
                            isMechUnitsIncluded = true;
                            break;
                        case ECATFunctionType.FOLLOWCRAFT:
                            isFollowCraftIncluded = true;
                            break;
                        default:
                            break;
                    }
                }

                //机构类型设备
                if (isMechUnitsIncluded)
                {
                    var mechUnitService = new MMechUnitManage();
                    // The two .dat files are copied from the tmp folder under the working
                    // directory into TempConfPath, each only if present, and only when reading the
                    // mechanism unit data succeeds.
                    if (mechUnitService.ReadMechUnitCfgAndCalibDataFromFile())
                    {
                        string tempPath = ComDataPath.TempConfPath;
                        string tmpFilefullPath = System.IO.Path.Combine(Environment.CurrentDirectory, "tmp");

                        if (File.Exists(System.IO.Path.Combine(tmpFilefullPath, "MechUnits.dat")))
                        {
                            File.Copy(System.IO.Path.Combine(tmpFilefullPath, "MechUnits.dat"), System.IO.Path.Combine(tempPath, "MechUnits.dat"), true);
                        }

                        if (File.Exists(System.IO.Path.Combine(tmpFilefullPath, "MechUnitsCalib.dat")))
                        {
                            File.Copy(System.IO.Path.Combine(tmpFilefullPath, "MechUnitsCalib.dat"), System.IO.Path.Combine(tempPath, "MechUnitsCalib.dat"), true);
                        }
                    }
                }

                //控制器类型设备
                if (isFollowCraftIncluded)
                {
                    FileSyncModel fileSyncModel = new FileSyncModel
                    {
                        FileName = FollowCraftResource.FileName,
                        LocalFileFullPath = System.IO.Path.Combine(Environment.CurrentDirectory, FollowCraftResource.LocalCfgPath, FollowCraftResource.FileName),
                        RemoteFilePath = FollowCraftResource.RemoteCfgPath
                    };

                    // The follow-craft file is sent by FTP; only an OK response copies the local
                    // file into TempPath.
                    FTPResponseType feedback = FTPHelper.UploadSingleJsonFile(controller.PathCode, fileSyncModel);
                    if (feedback == FTPResponseType.OK)
                    {
                        string tempPath = ComDataPath.TempPath;
                        if (File.Exists(fileSyncModel.LocalFileFullPath))
                        {
                            File.Copy(fileSyncModel.LocalFileFullPath, System.IO.Path.Combine(tempPath, fileSyncModel.FileName), true);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// 获取EtherCAT不同类型设备
        /// </summary>
        /// <param name="productCode"></param>
        /// <returns></returns>
        public static ECATFunctionType GetFunctionType(string productCode)
        {
            // A blank code is treated as a servo drive. Codes are compared as decimal strings, and
            // any code not listed counts as third party, so every unknown device takes part in IO
            // mapping and the PDO limits.
            if (string.IsNullOrWhiteSpace(productCode))
                return ECATFunctionType.MECHUNIT;

            ECATFunctionType functionType;
            switch (productCode)
            {
                case "284428562": //GL20_ECYA_4DO_4DI_4Bit4Byte
                case "284426864": //I_GL20_ECYA_4Bit8Byte"
                case "284426865": //II_GL20_ECYA_4Bit8Byte"
                case "284430336": //GL20_RTU_ECT_PN"
                case "284430368":  //IO-16IN
                case "284430352":  //IO-16OUT
                case "284430384":  //IO-4AD
                case "284430400":  //IO-4DA
                    functionType = ECATFunctionType.BASIC;
                    break;

                case "786696":
                case "786701":
                case "786716":
                case "786710":
                    functionType = ECATFunctionType.MECHUNIT;
                    break;

                case "1704197": //CN9B-EC00A
                    functionType = ECATFunctionType.FOLLOWCRAFT;
                    break;
                default: //自定义的
                    functionType = ECATFunctionType.THIRDPARTY;
                    break;
            }
            return functionType;
        }

        /// <summary>
        /// 获取Xml文件名
        /// </summary>
        /// <param name="controller"></param>
        /// <returns></returns>
        public static string GetXmlFileName(Controller controller)
        {
            // Box type 6 takes precedence over the axis count. Otherwise 4 axes pick the Scara
            // name and 6 axes the default name, and any other count returns an empty string, which
            // callers still combine into paths.
            string fileName = string.Empty;
            ushort type = 0;
            MController.GetInstance().GetEtherCAT().GetElectrixBoxType(ref type);
            if (JIUZHOU_SIX_AXIS_SERVO_NUM == type)
            {
                fileName = ComDataPath.EtherCATXmlFileNameFenrito;
            }
            else
            {
                //2个伺服，scara构型
                if (controller.AxisCount == 4)
                {
                    fileName = ComDataPath.EtherCATXmlFileNameScara;
                }
                else if (controller.AxisCount == 6)
                {
                    fileName = ComDataPath.EtherCATXmlFileName;
                }
            }
            return fileName;
        }

        /// <summary>
        /// 判断当前控制器版本是否低于4.24.3版
        /// </summary>
        /// <returns>true：低于4.24.3版   false:4.24.3版及以上</returns>
        public static bool isLessThan26Version()
        {
            //比较当前控制器版本和目标版本，低于目标版本退出
            int majorVersionNum = 0;
            int minorVersionNum = 0;
            int revisionVersionNum = 0;
            // GetRcVersionNum returns 0 on success. A failure is logged and reported as not older,
            // so the download is not blocked. Examples: 4.23.9 and 4.24.2 give true; 4.24.3 and
            // 5.0.0 give false.
            int ret = MController.GetInstance().GetRcVersionNum(ref majorVersionNum, ref minorVersionNum, ref revisionVersionNum);
            if (ret != 0)
            {
                FieldBusLogger.PrintTranslatedMessage("获取当前控制器版本号失败");
                return false;
            }
            return majorVersionNum < 4 ||
                   (majorVersionNum == 4 && minorVersionNum < 24) ||
                   (majorVersionNum == 4 && minorVersionNum == 24 && revisionVersionNum < 3);
        }

        /// <summary>
        /// Result codes of IoMapIsOverLimit, which returns them as plain ints.
        /// </summary>
        public enum IoMapOverLimitRet
        {
            ERR_OK = 0,
            ERR_NULL = -1,
            ERR_MAP_OVER = -2,
            ERR_ECAT_PDO_OVER = -3
        }

        /// <summary>
        /// 判断当前IO模块数量是否超出限制
        /// </summary>
        /// <param name="productCode"></param>
        /// <returns></returns>
        public static int IoMapIsOverLimit(string productCode)
        {
            // Only IO and third-party candidates are checked; servo drives and follow-craft
            // devices always get ERR_OK. The candidate's description is the first
            // EtherCATSlavesInfo entry with the same product code.
            ECATFunctionType functionType = EtherCATHelper.GetFunctionType(productCode);
            if (functionType == ECATFunctionType.BASIC || functionType == ECATFunctionType.THIRDPARTY)
            {
                int outputlen = 0;
                int inputlen = 0;
                int outputcount = 0;
                int inputcount = 0;
                var temp = GlobalEtherCAT.EtherCATSlavesInfo.Find(slave => slave.productCode.ToString() == productCode);
                if (temp == null || temp.pdos == null)
                {
                    return (int)IoMapOverLimitRet.ERR_NULL;
                }

                foreach (var v in temp.pdos)
                {
                    if (v == null || v.entries == null)
                    {
                        continue;
                    }

                    foreach (var j in v.entries)//8 8个IO为一格
                    {
                        if (j == null)
                        {
                            continue;
                        }

                        // RXPDO entries are tallied on the input side and all others on the output
                        // side. Lengths are counted in whole bytes, so a 4-bit entry adds 0 bytes
                        // but still counts as one entry.
                        if (v.type == GlobalEtherCAT.RXPDO)
                        {
                            inputlen += j.bitlen / 8;
                            inputcount += 1;
                        }
                        else
                        {
                            outputlen += j.bitlen / 8;
                            outputcount += 1;
                        }
                    }
                }

                var valueTemp = 0;
                // GlobalData.CanAddDevice must accept both byte totals, outputs first; either
                // refusal gives ERR_MAP_OVER.
                if (!GlobalData.CanAddDevice(GlobalData.FieldBusIOType.FieldBusIOOut, outputlen, ref valueTemp)
                    || !GlobalData.CanAddDevice(GlobalData.FieldBusIOType.FieldBusIOIn, inputlen, ref valueTemp))
                {
                    return (int)IoMapOverLimitRet.ERR_MAP_OVER;
                }

                // The entry counts of every cached slave except servo drives and follow-craft
                // devices are added to the candidate's counts. Either direction above 80 gives
                // ERR_ECAT_PDO_OVER; e.g. 16 candidate input entries plus 70 cached make 86.
                foreach (var tempI in GlobalEtherCAT.EtherCATSlavesCache)
                {
                    if (tempI == null || tempI.pdos == null)
                    {
                        continue;
                    }
                    ECATFunctionType slaveFunctionType = EtherCATHelper.GetFunctionType(tempI.productCode.ToString());
                    if (slaveFunctionType == ECATFunctionType.MECHUNIT || slaveFunctionType == ECATFunctionType.FOLLOWCRAFT)
                    {
                        continue;
                    }
                    foreach (var tempJ in tempI.pdos)
                    {
                        if (tempJ == null || tempJ.entries == null)
                        {
                            continue;
                        }

                        foreach (var j in tempJ.entries)//8 8个IO为一格
                        {
                            if (j == null)
                            {
                                continue;
                            }

                            if (tempJ.type == GlobalEtherCAT.RXPDO)
                            {
                                inputcount += 1;
                            }
                            else
                            {
                                outputcount += 1;
                            }
                        }
                    }
                }

                if (inputcount > ECAT_PDO_NUM_MAX || outputcount > ECAT_PDO_NUM_MAX)
                {
                    return (int)IoMapOverLimitRet.ERR_ECAT_PDO_OVER;
                }
            }
            return (int)IoMapOverLimitRet.ERR_OK;
        }
    }
}
