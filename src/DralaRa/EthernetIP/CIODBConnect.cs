/*
 * Reads an EtherNet/IP device description (an INI-style EDS file) into the device and connection
 * objects the rest of the program uses, and declares the records that hold a configured slave.
 * GetDeviceInfo first returns any entry already held in GlobalEthernetIP.EIPSlavesConfigInfo for
 * the same path. Otherwise it loads the file into the shared InifileParseHelper, reads the Device
 * section and then calls getConnectInfo, which must run after that load because it reads the same
 * helper. getConnectInfo splits each Connection entry of the Connection Manager section with
 * splitConnFields and decodes its two hex bit masks into option lists. It resolves RPI and sizes
 * through getValueRange, which may follow Param and Assem references and recurse. A missing
 * required field or an exception yields null for the whole device rather than a partial result.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using SyvaTia.Business;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Framework;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Newtonsoft.Json;
using SyvaTia.IBusiness;
using SyvaTia.Model;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace DralaRa.EthernetIP
{
    /// <summary>
    /// Holds the section names, default limits and the INI parser shared by its methods; the parser
    /// keeps the last loaded file, and getConnectInfo and getValueRange read whatever it holds.
    /// </summary>
    public class EdsFileAnalyse
    {
        string sFileInfo = "File";
        string sDeviceInfo = "Device";
        string sDeviceClassification = "Device Classification";
        string sParams = "Params";
        string sAssembly = "Assembly";
        /// <summary>
        /// Connection entries are read from the Connection Manager section under keys Connection1,
        /// Connection2 and so on.
        /// </summary>
        string sConnection = "Connection Manager";
        string sConnectionName = "Connection";
        string sCapacity = "Capacity";

        /// <summary>
        /// Number of bytes expected from each decoded hex bit mask.
        /// </summary>
        int connByteSize = 4;
        /// <summary>
        /// Default, lower and upper RPI handed to getValueRange for the RPI field; maxRPI is also
        /// the fallback upper bound of any Param range that leaves its maximum empty.
        /// </summary>
        uint RPIValue = 50;
        uint minRPI = 5;
        uint maxRPI = 300000000;
        /// <summary>
        /// Default range for the data and configuration sizes; minSize is also the default value
        /// and the fallback minimum and default of a Param range.
        /// </summary>
        uint minSize = 0;
        uint maxSize = 1444;
        uint minTime = 0;
        uint maxTime = 50;
        /// <summary>
        /// Parser shared by all methods; ParseIniFile in GetDeviceInfo loads it, and the later
        /// ReadString, ReadInteger and ReadNameValue calls read from that loaded file.
        /// </summary>
        public IniFileParse InifileParseHelper = new IniFileParse();

        /// <summary>
        /// Gives the device for a file path, either an object already held in the shared slave list
        /// or a new one parsed from the file; isNew tells the caller which of the two it got.
        /// </summary>
        public EthernetIPDeviceInfo GetDeviceInfo(string sEdsFilePath, out bool isNew)
        {
            // The lookup compares the path string exactly, so the same file written as a different
            // path string is parsed again.
            EthernetIPDeviceInfo eipDevInfo = GlobalEthernetIP.EIPSlavesConfigInfo.Find(item => item.EdsFilePath == sEdsFilePath);
            if (eipDevInfo != null)
            {
                isNew = false;
                return eipDevInfo;
            }
            // isNew is true from here on, even when parsing then fails and null is returned.
            isNew = true;
            eipDevInfo = new EthernetIPDeviceInfo();
            eipDevInfo.EdsFilePath = sEdsFilePath;
            // A file the parser cannot load gives null.
            if (InifileParseHelper.ParseIniFile(sEdsFilePath))
            {
                try
                {
                    eipDevInfo.VendorName = InifileParseHelper.ReadString(sDeviceInfo, "VendName", string.Empty);
                    eipDevInfo.VendorCode = InifileParseHelper.ReadInteger(sDeviceInfo, "VendCode", 0);
                    eipDevInfo.ProductCode = InifileParseHelper.ReadInteger(sDeviceInfo, "ProdCode", 0);
                    eipDevInfo.ProductName = InifileParseHelper.ReadString(sDeviceInfo, "ProdName", string.Empty);


                    eipDevInfo.ProdType = InifileParseHelper.ReadInteger(sDeviceInfo, "ProdType", 0);

                    // These five identity values are required; ReadInteger and ReadString default
                    // to 0 and empty when a key is missing, so 0 or empty is treated the same as
                    // absent and rejects the file.
                    if (eipDevInfo.VendorName == string.Empty
                    || eipDevInfo.VendorCode == 0
                    || eipDevInfo.ProductCode == 0
                    || eipDevInfo.ProductName == string.Empty
                    || eipDevInfo.ProdType == 0)
                    {
                        return null;
                    }
                    // Revisions, type text and class are optional and keep 0 or empty when absent.
                    eipDevInfo.MajRev = InifileParseHelper.ReadInteger(sDeviceInfo, "MajRev", 0);
                    eipDevInfo.MinRev = InifileParseHelper.ReadInteger(sDeviceInfo, "MinRev", 0);
                    eipDevInfo.Description = InifileParseHelper.ReadString(sDeviceInfo, "ProdTypeStr", string.Empty);
                    eipDevInfo.ClassName = InifileParseHelper.ReadString(sDeviceClassification, "Class1", string.Empty);

                    // Must follow ParseIniFile because getConnectInfo reads the same helper; a
                    // null list, meaning some connection failed to decode, rejects the whole
                    // device.
                    eipDevInfo.ConnInfoList = getConnectInfo();

                    if (eipDevInfo.ConnInfoList == null)
                    {
                        return null;
                    }
                    return eipDevInfo;
                }
                catch (Exception ex)
                {
                    // Exceptions while reading are logged and turned into null, the same result as
                    // a rejected file.
                    SyvaTia.Business.LogHelper.LogException(ex);
                    return null;
                }
            }
            else
            {
                return null;
            }
        }


        /// <summary>
        /// Builds one EthernetConnInfo per non-empty Connection entry. The loop count is the number
        /// of name-value pairs in the section, and keys are tried as Connection1 up to ConnectionN
        /// with N that count. Any exception, such as a bad hex field or a line with fewer than 12
        /// fields, makes the whole result null, not just that connection.
        /// </summary>
        private List<EthernetConnInfo> getConnectInfo()
        {
            try
            {
                List<EthernetConnInfo> EthernetConnInfos = new List<EthernetConnInfo>();
                var sectionList = InifileParseHelper.ReadNameValue(sConnection);
                // A null section list returns null, while a section with no entries falls through
                // to an empty list.
                if (sectionList == null)
                    return null;

                for (int k = 0; k < sectionList.Count; k++)
                {
                    EthernetConnInfo connInfo = new EthernetConnInfo();
                    var strConn = InifileParseHelper.ReadString(sConnection, sConnectionName + (k + 1).ToString(), string.Empty);
                    // An empty or absent entry is skipped without affecting the others.
                    if (strConn == string.Empty)
                        continue;
                    // The connection line is split on commas outside quotes, so quoted text keeps
                    // its commas. The fixed indexes below count on this.
                    string[] sInfo = splitConnFields(strConn);

                    // Surrounding quotes are stripped from each field, so a quoted name or path is
                    // stored without them.
                    for (int j = 0; j < sInfo.Length; j++)
                    {
                        if (sInfo[j] != string.Empty)
                            sInfo[j] = sInfo[j].TrimStart('"').TrimEnd('"');
                    }

                    // The first field is a hex bit mask; Convert.ToInt32 with base 16 accepts an
                    // optional 0x prefix, and BitConverter lays the number out low byte first on a
                    // little-endian machine, so 0x04010002 gives bytes 02, 00, 01, 04.
                    byte[] bytes = BitConverter.GetBytes(Convert.ToInt32(sInfo[0], 16));

                    //判断连接class解析是否存在问题 4个字节 暂定分布为：连接选项  触发类型 扫描状态    扫描类型 4个字节  1+1+1+1  分别进行处理
                    if (bytes.Length != connByteSize)
                    {
                        return null;
                    }
                    // Bits 0 to 2 of byte 2 each add a trigger type, so a connection can list
                    // several; with 0x04010002 byte 2 is 0x01, giving only CYCLIC.
                    connInfo.TriggerType = new List<EipTriggerType>();
                    if ((bytes[2] & 0x01) != 0)
                    {
                        connInfo.TriggerType.Add(EipTriggerType.CYCLIC);
                    }
                    if ((bytes[2] & 0x02) != 0)
                    {
                        connInfo.TriggerType.Add(EipTriggerType.CHANGEOFSTATE);
                    }
                    if ((bytes[2] & 0x04) != 0)
                    {
                        connInfo.TriggerType.Add(EipTriggerType.APPLICATIONTRIGGERED);
                    }

                    // Bits 0 to 3 of byte 3 add transport types; with 0x04010002 byte 3 is 0x04,
                    // giving only EXCLUSIVE_OWNER.
                    connInfo.TransType = new List<EipTransportType>();
                    if ((bytes[3] & 0x01) != 0)
                    {
                        connInfo.TransType.Add(EipTransportType.LISTEN_ONLY);
                    }
                    if ((bytes[3] & 0x02) != 0)
                    {
                        connInfo.TransType.Add(EipTransportType.INPUT_ONLY);
                    }
                    if ((bytes[3] & 0x04) != 0)
                    {
                        connInfo.TransType.Add(EipTransportType.EXCLUSIVE_OWNER);
                    }
                    if ((bytes[3] & 0x08) != 0)
                    {
                        connInfo.TransType.Add(EipTransportType.REDUNDANT_OWNER);
                    }

                    // Both direction objects and their lists are created before the second mask is
                    // decoded, so the bit tests below can add to them.
                    connInfo.OutputData = new EthernetConnDataInfo();
                    connInfo.InputData = new EthernetConnDataInfo();
                    connInfo.OutputData.FixVariable = new List<EipFixVariable>();
                    connInfo.InputData.FixVariable = new List<EipFixVariable>();

                    // The second field is another hex mask covering both directions, lower bits of
                    // a byte for output and higher bits for input; byte 3 is not read. Example:
                    // 0x44240405 gives bytes 05, 04, 24, 44, so output and input are both FIX,
                    // output uses the 32-bit format, input the data format, output is point to
                    // point and input multicast.
                    bytes = BitConverter.GetBytes(Convert.ToInt32(sInfo[1], 16));
                    if (bytes.Length != connByteSize)
                    {
                        return null;
                    }
                    //  Data  O->T  取bytes[0]后四位数据   1     2        4
                    if ((bytes[0] & 0x01) != 0)//固定
                    {
                        connInfo.OutputData.FixVariable.Add(EipFixVariable.FIX);
                    }
                    if ((bytes[0] & 0x02) != 0)//可变
                    {
                        connInfo.OutputData.FixVariable.Add(EipFixVariable.VARIABLE);
                    }
                    if ((bytes[0] & 0x04) != 0)//固定
                    {
                        connInfo.InputData.FixVariable.Add(EipFixVariable.FIX);
                    }
                    if ((bytes[0] & 0x08) != 0)//可变
                    {
                        connInfo.InputData.FixVariable.Add(EipFixVariable.VARIABLE);
                    }

                    //  Data  O->T 传输数据格式     取bytes[1]的后四位数据  00（数据格式） 0011--0x03（无数据包报头）  0100-0x4（32位模式报头）  1111（自由格式）
                    byte tp = (byte)(bytes[1] & 0x0F);
                    // Only 0, 3 and 4 in the low nibble map to named formats; any other value,
                    // such as 0x0F, counts as free format.
                    if (tp == 0x00)
                        connInfo.OutputData.TransferFormat = EipTransform.TRANSFORM_FORMAT_DATA;
                    else if (tp == 0x03)
                        connInfo.OutputData.TransferFormat = EipTransform.TRANSFORM_FORMAT_Heart;
                    else if (tp == 0x04)
                        connInfo.OutputData.TransferFormat = EipTransform.TRANSFORM_FORMAT_32Bit;
                    else
                        connInfo.OutputData.TransferFormat = EipTransform.TRANSFORM_FORMAT_FREE;

                    // The high nibble is masked in place, not shifted, so it is compared with 0x30
                    // and 0x40.
                    tp = (byte)(bytes[1] & 0xF0);
                    if (tp == 0x00)
                        connInfo.InputData.TransferFormat = EipTransform.TRANSFORM_FORMAT_DATA;
                    else if (tp == 0x30)
                        connInfo.InputData.TransferFormat = EipTransform.TRANSFORM_FORMAT_Heart;
                    else if (tp == 0x40)
                        connInfo.InputData.TransferFormat = EipTransform.TRANSFORM_FORMAT_32Bit;
                    else
                        connInfo.InputData.TransferFormat = EipTransform.TRANSFORM_FORMAT_FREE;


                    //  Data  O->T 连接类型  取bytes[2]的后四位数据  1（不确定类型）   2（多点广播）    4（点对点）
                    connInfo.OutputData.ConnType = new List<EipConType>();
                    connInfo.InputData.ConnType = new List<EipConType>();
                    // Here byte 2 of the second mask is read: bits 0 to 2 give output connection
                    // types and bits 4 to 6 the input ones, unlike byte 2 of the first mask, which
                    // held trigger types.
                    if ((bytes[2] & 0x01) != 0)
                    {
                        connInfo.OutputData.ConnType.Add(EipConType.NULL_CONN_TYPE);
                    }
                    if ((bytes[2] & 0x02) != 0)
                    {
                        connInfo.OutputData.ConnType.Add(EipConType.MULTICAST);
                    }
                    if ((bytes[2] & 0x04) != 0)
                    {
                        connInfo.OutputData.ConnType.Add(EipConType.POINT_TO_POINT);
                    }

                    //T->O 类型
                    if ((bytes[2] & 0x10) != 0)
                    {
                        connInfo.InputData.ConnType.Add(EipConType.NULL_CONN_TYPE);
                    }
                    if ((bytes[2] & 0x20) != 0)
                    {
                        connInfo.InputData.ConnType.Add(EipConType.MULTICAST);
                    }
                    if ((bytes[2] & 0x40) != 0)
                    {
                        connInfo.InputData.ConnType.Add(EipConType.POINT_TO_POINT);
                    }

                    //  Data  O->T 优先级   0（低优先级）  1（较高优先级）   2（有序的）   3（紧急的）
                    connInfo.OutputData.ConnPriority = new List<EipConPriority>();
                    connInfo.InputData.ConnPriority = new List<EipConPriority>();

                    // Every priority is always offered in both directions; neither mask is
                    // consulted.
                    connInfo.OutputData.ConnPriority.Add(EipConPriority.CONN_PRI_LOW);
                    connInfo.OutputData.ConnPriority.Add(EipConPriority.CONN_PRI_HIGH);
                    connInfo.OutputData.ConnPriority.Add(EipConPriority.CONN_PRI_SCHEDULED);
                    connInfo.OutputData.ConnPriority.Add(EipConPriority.CONN_PRI_URGENT);
                    //T->O优先级
                    connInfo.InputData.ConnPriority.Add(EipConPriority.CONN_PRI_LOW);
                    connInfo.InputData.ConnPriority.Add(EipConPriority.CONN_PRI_HIGH);
                    connInfo.InputData.ConnPriority.Add(EipConPriority.CONN_PRI_SCHEDULED);
                    connInfo.InputData.ConnPriority.Add(EipConPriority.CONN_PRI_URGENT);


                    //RPI
                    connInfo.RPI = getValueRange(minRPI, maxRPI, RPIValue, sInfo[2], 1000);
                    //长度
                    connInfo.OutputData.DataSize = getValueRange(minSize, maxSize, minSize, sInfo[3], 1, sInfo[4]);
                    // Field 2 gave the RPI above, divided by 1000 when numeric, so 10000 becomes
                    // 10 and is locked; fields 3 and 4 gave the output size. Here fields 6 and 7
                    // give the input size and 8 and 9, 10 and 11 the two configuration sizes, each
                    // using the first field of a pair and falling back to the second when the
                    // first is empty.
                    connInfo.InputData.DataSize = getValueRange(minSize, maxSize, minSize, sInfo[6], 1, sInfo[7]);
                    connInfo.AgentCfgSize = getValueRange(minSize, maxSize, minSize, sInfo[8], 1, sInfo[9]);
                    connInfo.TargetCfgSize = getValueRange(minSize, maxSize, minSize, sInfo[10], 1, sInfo[11]);

                    //禁止时间
                    connInfo.OutputData.ForbiddenTime = getValueRange(minTime, maxTime, minTime, string.Empty);
                    // Forbidden time has no file field: an empty key returns value 0 with range 0
                    // to 50, editable.
                    connInfo.InputData.ForbiddenTime = getValueRange(minTime, maxTime, minTime, string.Empty);

                    // Name and route path are counted from the end of the line, so extra fields in
                    // the middle do not shift them: the name is third from last and the path last,
                    // with its spaces removed.
                    int len = sInfo.Length;
                    connInfo.ConnName = sInfo[len - 3].Trim();

                    connInfo.ConnRoutePath = sInfo[len - 1].Replace(" ", "");
                    EthernetConnInfos.Add(connInfo);
                }

                return EthernetConnInfos;
            }

            catch (Exception ex)
            {
                SyvaTia.Business.LogHelper.LogException(ex);
                return null;
            }
        }


        /// <summary>
        /// Splits a connection line on commas but rejoins pieces that belong to one quoted text.
        /// When a trimmed piece starts with a quote, following pieces are appended with the comma
        /// put back until the trimmed text ends with a quote; the length check keeps a lone quote
        /// from counting as both opening and closing. Example: 0x1,"a,b",x gives three fields 0x1,
        /// "a,b" and x. An unclosed quote takes in the rest of the line, and whitespace around
        /// fields is kept.
        /// </summary>
        private static string[] splitConnFields(string line)
        {
            string[] parts = line.Split(',');
            List<string> fields = new List<string>();
            for (int m = 0; m < parts.Length; m++)
            {
                string temp = parts[m];
                if (temp.Trim().StartsWith("\""))
                {
                    while (!(temp.Trim().Length > 1 && temp.Trim().EndsWith("\"")) && m + 1 < parts.Length)
                    {
                        m++;
                        temp += "," + parts[m];
                    }
                }
                fields.Add(temp);
            }
            return fields.ToArray();
        }

        /// <summary>
        /// 默认范围值参数：param
        /// 默认常规值：default
        /// 第二段连接值：str
        /// </summary>
        private ValueRange getValueRange(uint minPreValue, uint maPrexValue, uint preValue, string keyStr, int divNum = 1, string strNext = "")
        {

            // Resolves one range field. An empty key falls back once to strNext, and with both
            // empty the defaults come back editable. A plain number becomes the value divided by
            // divNum and is locked, keeping the default bounds. Any other key is looked up in
            // Params when it contains Param, else in Assembly when it contains Assem; a missing
            // entry returns the defaults.
            ValueRange valueRange = new ValueRange
            {
                value = preValue,
                minValue = minPreValue,
                maxValue = maPrexValue,
                Editable = true
            };

            if (keyStr == string.Empty)
            {
                if (strNext == string.Empty)
                {
                    return valueRange;
                }
                else
                {
                    // The fallback call passes no divNum, so it divides by 1; the RPI call, which
                    // uses 1000, passes no strNext.
                    return getValueRange(minPreValue, maPrexValue, preValue, strNext);
                }
            }
            else
            {
                if (uint.TryParse(keyStr, out uint result))
                {
                    // Example: keyStr 10000 with divNum 1000 gives value 10; the bounds stay as
                    // passed.
                    valueRange.value = (uint)(Convert.ToUInt32(keyStr) / divNum);
                    valueRange.Editable = false;
                    return valueRange;
                }
                else
                {
                    string strInfo = string.Empty;
                    if (keyStr.Contains("Param"))
                    {
                        strInfo = InifileParseHelper.ReadString(sParams, keyStr, string.Empty);
                    }
                    else if (keyStr.Contains("Assem"))
                    {
                        strInfo = InifileParseHelper.ReadString(sAssembly, keyStr, string.Empty);
                    }

                    if (strInfo == string.Empty)
                    {
                        return valueRange;
                    }
                    // The entry is split on commas and quoted pieces are joined back without the
                    // commas between them, so each quoted text counts as one field for the indexes
                    // below.
                    string[] tempArray = strInfo.Split(',');
                    List<string> sInfo = new List<string>();
                    for (int m = 0; m < tempArray.Length; m++)
                    {
                        if (tempArray[m].StartsWith("\""))
                        {
                            string temp = tempArray[m];
                            while (!tempArray[m].EndsWith("\""))
                            {
                                m++;
                                temp += tempArray[m];
                            }
                            sInfo.Add(temp);
                        }
                        else
                        {
                            sInfo.Add(tempArray[m]);
                        }
                    }

                    // Bounds and value start at 0 and are built from the entry, not from the
                    // defaults passed in.
                    uint minValue = 0;
                    uint maxValue = 0;
                    uint value = 0;
                    //范围参数
                    if (keyStr.Contains("Param"))
                    {

                        // For a Param entry fields 9, 10 and 11 hold minimum, maximum and default;
                        // each is read as hex when CommonProc.IsHexNumber says so, else as
                        // decimal, and empty ones fall back to 0, maxRPI and 0. Example: 2000,
                        // 3200000 and 10000 with divNum 1000 give 2, 3200 and 10.
                        minValue = sInfo[9] == string.Empty ? minSize : Convert.ToUInt32(sInfo[9], CommonProc.IsHexNumber(sInfo[9]) ? 16 : 10);
                        maxValue = sInfo[10] == string.Empty ? maxRPI : Convert.ToUInt32(sInfo[10], CommonProc.IsHexNumber(sInfo[10]) ? 16 : 10); ;
                        value = sInfo[11] == string.Empty ? minSize : Convert.ToUInt32(sInfo[11], CommonProc.IsHexNumber(sInfo[11]) ? 16 : 10); ;
                    }
                    else if (keyStr.Contains("Assem"))
                    {
                        // An Assem entry of six fields or fewer has no member list: field 2, if
                        // present, becomes the value, and the default bounds are returned without
                        // dividing by divNum.
                        if (sInfo.Count <= 6)
                        {
                            valueRange.value = sInfo[2] == string.Empty ? valueRange.value : Convert.ToUInt32(sInfo[2]);
                            return valueRange;
                        }

                        // isFirst stays true only when field 2 gives no total size; then member
                        // sizes are added up, otherwise field 2 is the value and members only add
                        // to the bounds.
                        bool isFirst = true;
                        if (sInfo[2] != string.Empty)
                        {
                            value = Convert.ToUInt32(sInfo[2]);
                            isFirst = false;
                        }

                        // From field 6 on, fields come in pairs of a member bit size and a member
                        // reference. A bit size is divided by 8, so 16 bits adds 2; a member
                        // without one adds its reference's value instead. Every member adds its
                        // reference's minimum and maximum, and an empty reference adds the
                        // defaults passed in, such as 0 and 1444 for sizes. Example: pairs (16,
                        // Param1) and (empty, Param2 with default 4) give value 2 + 4 = 6.
                        for (int index = 6; index < sInfo.Count; index += 2)
                        {
                            bool isHave = isFirst;
                            if (isFirst)
                            {
                                if (sInfo[index] != string.Empty)
                                {
                                    isHave = false;
                                    value += Convert.ToUInt32(sInfo[index]) / 8;
                                }
                            }
                            var temp = getValueRange(valueRange.minValue, valueRange.maxValue, valueRange.value, sInfo[index + 1]);
                            if (isHave)
                                value += temp.value;
                            minValue += temp.minValue;
                            maxValue += temp.maxValue;
                        }
                    }

                    // The resolved range is editable, and all three numbers are divided by divNum
                    // with integer division.
                    return new ValueRange
                    {
                        value = (uint)(value / divNum),
                        minValue = (uint)(minValue / divNum),
                        maxValue = (uint)(maxValue / divNum),
                        Editable = true
                    };
                }
            }
        }
    }

    /// <summary>
    /// Device identity and connection options that GetDeviceInfo reads from one file; GetDeviceInfo
    /// returns an instance already in GlobalEthernetIP.EIPSlavesConfigInfo when EdsFilePath
    /// matches, and the parser does not set NodeID.
    /// </summary>
    public class EthernetIPDeviceInfo
    {
        /// <summary>
        /// 节点ID
        /// </summary>
        public int NodeID { get; set; }

        /// <summary>
        /// 设备eds文件路径
        /// </summary>
        public string EdsFilePath { get; set; }

        /// <summary>
        /// 供应商/品牌/绑定
        /// </summary>
        public string VendorName { get; set; }

        /// <summary>
        /// 供应商代码
        /// </summary>
        public long VendorCode { get; set; }

        /// <summary>
        /// 产品名称/模块
        /// </summary>
        public string ProductName { get; set; }

        /// <summary>
        /// 产品代码
        /// </summary>
        public long ProductCode { get; set; }

        /// <summary>
        /// 设备类型
        /// </summary>
        public int ProdType { get; set; }

        /// <summary>
        /// 描述
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// 主版本
        /// </summary>
        public int MajRev { get; set; }

        /// <summary>
        /// 次版本
        /// </summary>
        public int MinRev { get; set; }

        /// <summary>
        /// 分类
        /// </summary>
        public string ClassName { get; set; }

        /// <summary>
        /// 连接信息列表
        /// </summary>
        public List<EthernetConnInfo> ConnInfoList { get; set; }
    }


    /// <summary>
    /// One Connection entry as read by getConnectInfo: the list properties hold every option the
    /// file allows, and each ValueRange carries a value, its bounds and whether the value may be
    /// changed.
    /// </summary>
    public class EthernetConnInfo
    {
        /// <summary>
        /// 连接名称
        /// </summary>
        public string ConnName { get; set; }

        /// <summary>
        /// 连接路径
        /// </summary>
        public string ConnRoutePath { get; set; }

        /// <summary>
        /// 可支持触发类型列表
        /// </summary>
        public List<EipTriggerType> TriggerType { get; set; }

        /// <summary>
        /// 可支持传输类型列表
        /// </summary>
        public List<EipTransportType> TransType { get; set; }

        /// <summary>
        /// RPI值对象
        /// </summary>
        public ValueRange RPI { get; set; }

        /// <summary>
        /// 输出数据对象
        /// </summary>
        public EthernetConnDataInfo OutputData { get; set; }

        /// <summary>
        /// 输入数据对象
        /// </summary>
        public EthernetConnDataInfo InputData { get; set; }

        /// <summary>
        /// 代理配置大小
        /// </summary>
        public ValueRange AgentCfgSize { get; set; }

        /// <summary>
        /// 目标配置大小
        /// </summary>
        public ValueRange TargetCfgSize { get; set; }
    }

    /// <summary>
    /// 连接数据信息
    /// </summary>
    public class EthernetConnDataInfo
    {
        /// <summary>
        /// 数据大小
        /// </summary>
        public ValueRange DataSize { get; set; }

        /// <summary>
        /// 可支持连接类型列表
        /// </summary>
        public List<EipConType> ConnType { get; set; }

        /// <summary>
        /// 可支持连接优先级列表
        /// </summary>
        public List<EipConPriority> ConnPriority { get; set; }

        /// <summary>
        /// 可支持固定/可变列表
        /// </summary>
        public List<EipFixVariable> FixVariable { get; set; }

        /// <summary>
        /// 传输格式 
        /// </summary>
        public EipTransform TransferFormat { get; set; }

        /// <summary>
        /// 禁止时间
        /// </summary>
        public ValueRange ForbiddenTime { get; set; }
    }

    /// <summary>
    /// 取值范围 
    /// </summary>
    public class ValueRange
    {
        /// <summary>
        /// 当前取值
        /// </summary>
        public uint value { get; set; }

        /// <summary>
        /// 最小值
        /// </summary>
        public uint minValue { get; set; }

        /// <summary>
        /// 最大值
        /// </summary>
        public uint maxValue { get; set; }

        /// <summary>
        /// 是否可编辑 
        /// </summary>
        public bool Editable { get; set; }
    }


    /// <summary>
    /// Document of configured slaves; u16ConfigDevices and stEipSlvCfgArr are separate properties,
    /// and nothing here keeps the count equal to the list length.
    /// </summary>
    public class EthernetIPDoc
    {
        /// <summary>
        /// 如果ARM更新不同的文件版本
        /// </summary>
        public string Version { get; set; }
        /// <summary>
        /// 当前文件是否是有效（是否已配置）
        /// </summary>
        public ushort IsValid { get; set; }

        /// <summary>
        /// 名字区
        /// </summary>
        public string strEthernetIP { get; set; }
        /// <summary>
        /// 配置的从站设备数目
        /// </summary>
        public ushort u16ConfigDevices { get; set; }


        /// <summary>
        /// Configured slaves, each an EIPDeviceInfo with its chosen connections.
        /// </summary>
        public List<EIPDeviceInfo> stEipSlvCfgArr { get; set; }



    }


    /// <summary>
    /// A configured slave: unlike EthernetIPDeviceInfo, whose codes are long and whose options are
    /// lists, this record uses uint codes, ushort flags and connections holding single chosen
    /// settings.
    /// </summary>
    public class EIPDeviceInfo
    {
        /// <summary>
        /// 中见关系，key是真实
        /// </summary>
        public ushort u16SlaveIndex { get; set; }

        /// <summary>
        /// 供应商代码
        /// </summary>
        public uint u32VendorCode { get; set; }


        /// <summary>
        /// 产品代码
        /// </summary>
        public uint u32ProductCode { get; set; }
        /// <summary>
        /// 设备型号字符串数组，此处用于显示
        /// </summary>
        public string cProductName { get; set; }


        /// <summary>
        /// 当前从站节点IP地址数组；取值为IP地址的字符串形式
        /// </summary>
        public string cSlvDvcIPArr { get; set; }
        /// <summary>
        /// 当前从站在表中是否已配置组态过，初始化为false
        /// </summary>
        public ushort i8DvcIsConfig { get; set; }

        /// <summary>
        /// Which identity values the compatibility check compares; see EIPCompatibility.
        /// </summary>
        public EIPCompatibility stEipCompaCheck { get; set; }


        /// <summary>
        /// 连接的结构体数组
        /// </summary>
        public List<EIP_CONNECTION_INFO> stEipConnsCfgArr { get; set; }
    }




    /// <summary>
    /// One configured connection: where EthernetConnInfo lists the options a file allows, this
    /// holds single values, such as one trigger type and one transport type, and plain numbers
    /// instead of ValueRange objects.
    /// </summary>
    public class EIP_CONNECTION_INFO
    {
        /// <summary>
        /// 实例 x
        /// </summary>
        public ushort u8Instance { get; set; }

        /// <summary>
        /// 从站连接表,4种，基础IO不可编辑，此字段=0，拓展IO可以编辑，此字段=1，
        /// 为1时表示此satellite添加后可编辑，为0时表示在编辑状态下不允许被删除，
        /// 比如用于映射IO，对控制器生成映射名和映射地址，就不可编辑。
        /// </summary>
        public ushort i8ConnIsConfig { get; set; }

        /// <summary>
        /// 从站连接名字数组，用于显示名字
        /// </summary>
        public string cConnNameArr { get; set; }

        /// <summary>
        /// 间隔包的发送周期; RTC(μs);RPI：定义从站将更新两次数据包之间的间隔。
        /// 如果某个应用需要每10ms执行一次循环数据的读写访问，这就需要将 RPI 设置为10ms
        /// </summary>
        public uint u32RPI { get; set; }

        /// <summary>
        /// 路径编码的首地址
        /// </summary>
        public string cConnRoutePath { get; set; }

        /// <summary>
        /// byte路径的大小
        /// </summary>
        public ushort u8ConnRouteSize { get; set; }

        /// <summary>
        /// 触发机制
        /// </summary>
        public EipTriggerType eTriggerType { get; set; }

        /// <summary>
        /// 传输体制
        /// </summary>
        public EipTransportType eTransportType { get; set; }

        /// <summary>
        /// 连接超时【3,25】
        /// </summary>
        public ushort u16TimeoutMultiplier { get; set; }


        /// <summary>
        /// Output and input directions share the DATACommon layout.
        /// </summary>
        public DATACommon stOutputData { get; set; }
        public DATACommon stInputData { get; set; }




        /// <summary>
        /// 代理配置大小
        /// </summary>
        public ushort u16AgentCfgSize { get; set; }

        /// <summary>
        /// 目标配置大小
        /// </summary>
        public ushort u16TargetCfgSize { get; set; }


    }



    /// <summary>
    /// Compatibility settings of a slave; each u8Use flag pairs with the value property that
    /// follows it.
    /// </summary>
    public class EIPCompatibility
    {

        //每个字节值为 0 或者 1 表示当前选项是否选中
        /// <summary>
        /// 是否 使能兼容性，用于后续的，如果不选中，默认true。兼容性检查
        /// </summary>
        public ushort u8CompatibilityCheck { get; set; }//0：禁止兼容性检查；1：默认兼容性检查


        /// <summary>
        /// 使用 设备类型
        /// </summary>
        public ushort u8UseDeviceType { get; set; }
        //0：忽略此参数
        //1：定义此参数

        /// <summary>
        /// 设备类型
        /// </summary>
        public uint u32DeviceType { get; set; }


        /// <summary>
        /// 使用ID
        /// </summary>
        public ushort u8UseVendorID { get; set; } //0：忽略此参数；1：定义此参数；



        /// <summary>
        /// 供应商代码【1,65535】
        /// </summary>
        public uint u32VendorID { get; set; } //定义 VendorID



        /// <summary>
        /// 使用产品代码
        /// </summary>
        public ushort u8UseProductID { get; set; }//0：忽略此参数 1：定义此参数


        /// <summary>
        /// 产品代码【1,65535】
        /// </summary>
        public uint u32ProductID { get; set; }


        /// <summary>
        /// 使用主版本
        /// </summary>
        public ushort u8UseMajorVer { get; set; }//0：忽略此参数;1：定义此参数


        /// <summary>
        /// 主版本【1,255】
        /// </summary>
        public ushort u16MajorVer { get; set; }

        /// <summary>
        /// 使用次版本
        /// </summary>
        public ushort u8UseSecondVer { get; set; }//0：忽略此参数;1：定义此参数


        /// <summary>
        /// 次版本【0,255】
        /// </summary>
        public ushort u16SecondVer { get; set; }


    }


    /// <summary>
    /// Settings of one data direction, the counterpart of EthernetConnDataInfo but with one chosen
    /// connection type, priority, fixed or variable choice and format, and ushort sizes instead of
    /// ValueRange.
    /// </summary>
    public class DATACommon
    {


        /// <summary>
        /// 数据大小
        /// </summary>
        public ushort u16DataSize { get; set; }

        /// <summary>
        /// 间隔包偏移地址
        /// </summary>
        public ushort u16OffsetAddr { get; set; }

        /// <summary>
        /// 应用优先级；SATELLITE ->M0
        /// </summary>
        public EipConPriority eConnPri { get; set; }



        /// <summary>
        /// 变量类型；   M0-（SATELLITE） NET->M0
        /// </summary>
        public EipMapVariable eMapVar { get; set; }

        /// <summary>
        /// 连接类型
        /// </summary>
        public EipConType eConnType { get; set; }

        /// <summary>
        /// 固定可变
        /// </summary>
        public EipFixVariable eFixVariable { get; set; }

        /// <summary>
        /// 传输格式
        /// </summary>
        public EipTransform eTransFormat { get; set; }

        /// <summary>
        /// 禁止时间
        /// </summary>
        public ushort u16ForbiddenTime { get; set; }


    }
}
