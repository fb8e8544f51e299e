/*
 * Parses a CANopen EDS file, which uses INI syntax, into a table of sections and keys, then turns
 * its numbered object sections into EDSModel entries and derives device info, PDO layouts,
 * mappable-object trees and ordered SDO write lists from them. ParseIniFile runs TrimSpaceAndNote,
 * SplitPerLine and ParseIniFileLineList to fill _iniFileContent, and unless isInitDevice is set,
 * initEDSModelList then fills _edsModels and writes two JSON files. ReadString and ReadInteger
 * read _iniFileContent directly, while GetEDSPDOModel, GetPdoCobId, GetMappingParas and the
 * data-dictionary builders read _edsModels, so they need a prior ParseIniFile without
 * isInitDevice. GetSDOModel and SortSDOModel cache nodes in _edsWithNodeIdModels and change
 * DefaultValue and ParameterName on shared model objects. Most failures are logged through
 * LogHelper and returned as empty or partial results rather than thrown.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using SyvaTia.Business;
using SyvaTia.Model;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Helper;
using Braneza.DralaRaLab.DTO.Core;
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace DralaRa.CANopen
{
    /// <summary>
    /// Nothing in the class clears the section table or the model lists, so a second ParseIniFile
    /// on the same instance adds to what the first one left.
    /// </summary>
    public class IniFileProcess
    {
        /// <summary>
        /// Section table keyed by the uppercased section name without brackets; each value maps
        /// uppercased keys to the value text as written.
        /// </summary>
        private IniFileContent _iniFileContent = new IniFileContent();
        /// <summary>
        /// Fixed absolute path used when ParseIniFile gets a null or empty name.
        /// </summary>
        private string _defaultFileName = "E:\\TestDoc\\H3U-CANopen V1.0.eds";
        /// <summary>
        /// Kept only so the parse error message can name the file.
        /// </summary>
        private string _sFileName = string.Empty;

        /// <summary>
        /// Key names that getEDSModel compares without regard to case; the section table itself
        /// holds them uppercased.
        /// </summary>
        private string sParameterName = "ParameterName";
        private string sObjectType = "ObjectType";
        private string sDataType = "DataType";
        private string sAccessType = "AccessType";
        private string sDefaultValue = "DefaultValue";
        private string sPDOMapping = "PDOMapping";

        /// <summary>
        /// One model per numbered section, with DefaultValue evaluated for node 0; filled by
        /// initEDSModelList and read by the PDO, mapping and dictionary methods.
        /// </summary>
        private List<EDSModel> _edsModels = new List<EDSModel>();
        /// <summary>
        /// Copies of every model getEDSModel builds, keeping the DefaultValue text as written (for
        /// example an unevaluated $NODEID formula); serialized to the product-named JSON file.
        /// </summary>
        private List<EDSModel> _edsModelsWithNodeID = new List<EDSModel>();
        /// <summary>
        /// Cache set by GetEDSAllModel; it stays null until then, and GetSDOModel and SortSDOModel
        /// test that null to decide whether to build it.
        /// </summary>
        private List<EDSModel> _edsWithNodeIdModels;

        /// <summary>
        /// Set by ShowParseIniFileErrorInfo and not cleared by a later successful parse.
        /// </summary>
        public string ErrorMessage = string.Empty;

        /// <summary>
        /// Section and key names read when building the device summary.
        /// </summary>
        private string sFileInfo = "FileInfo";
        private string sDeviceInfo = "DeviceInfo";
        private string sFileVersion = "FileVersion";
        private string sFileRevision = "FileRevision";

        /// <summary>
        /// Reads the whole file with the system default code page, strips comments and blank lines,
        /// splits each line at '=' and fills the section table. The return value reports only the
        /// parse: even when it is false, initEDSModelList still runs (unless isInitDevice) on the
        /// sections stored before the bad line, and ErrorMessage names the file and line. A missing
        /// file throws from File.ReadAllLines.
        /// </summary>
        public bool ParseIniFile(string sFileName, bool isInitDevice = false)
        {
            if (string.IsNullOrEmpty(sFileName))
            {
                sFileName = _defaultFileName;
            }
            _sFileName = sFileName;

            string[] SLineArr = File.ReadAllLines(sFileName, Encoding.Default);

            ArrayList TrimmedStringArrayList = new ArrayList();
            List<LineSplitedStrings> LineList = new List<LineSplitedStrings>();

            // Each kept line carries its position in the file, so later errors can point back to
            // it.
            TrimSpaceAndNote(SLineArr, TrimmedStringArrayList);

            SplitPerLine(TrimmedStringArrayList, LineList);

            var value = ParseIniFileLineList(LineList);
            // Device initialisation skips building the models and writing the JSON files; the
            // section table is filled either way.
            if (!isInitDevice)
            {
                initEDSModelList();
            }

            return value;
        }

        /// <summary>
        /// Cuts each line at its first ';', wherever it is, including inside quotes, then trims it.
        /// Lines left empty are dropped, and kept ones record their 1-based position in the file.
        /// Example: '  ParameterName=Speed ; rpm' as the twelfth line becomes 'ParameterName=Speed'
        /// with LineNum 12.
        /// </summary>
        private void TrimSpaceAndNote(string[] sLineArr, ArrayList trimmedString)
        {
            for (int i = 0; i < sLineArr.Length; ++i)  //去掉前后空格、注释
            {
                string TrimmedString = sLineArr[i];

                int NotationPos = TrimmedString.IndexOf(';');
                if (NotationPos >= 0)
                {
                    TrimmedString = TrimmedString.Substring(0, NotationPos);
                }

                TrimmedString = TrimmedString.Trim();

                if (TrimmedString.Length > 0)
                {
                    IniLineInfo TrimedStringInfo = new IniLineInfo();
                    TrimedStringInfo.LineNum = i + 1;
                    TrimedStringInfo.LineString = TrimmedString;

                    trimmedString.Add(TrimedStringInfo);
                }
            }
        }

        //按等号分隔成两个字符串，分次放入链表
        private void SplitPerLine(ArrayList trimmedStringArr, List<LineSplitedStrings> lineList)
        {
            // Lines that yield no non-empty piece are dropped; every kept line keeps its position
            // for error messages.
            foreach (IniLineInfo item in trimmedStringArr)
            {
                LineSplitedStrings LineStrs = new LineSplitedStrings();

                // Only '=' separates, and only outside double quotes.
                SplitString(item.LineString, new char[] { '=' }, LineStrs);

                if (LineStrs.LineSplitedStringList.Count > 0)
                {
                    LineStrs.LineNum = item.LineNum;
                    lineList.Add(LineStrs);
                }
            }
        }

        /// <summary>
        /// Walks the characters, toggling a quoted flag on each double quote and cutting at a
        /// separator only while unquoted. Each piece is trimmed, empty pieces are dropped and quote
        /// marks stay in the text. Examples: 'Name = "a=b"' gives [Name, "a=b"]; 'Key=' gives only
        /// [Key]; 'a=b=c' gives three pieces, which ParseIniFileLineList rejects. The return value
        /// is always true.
        /// </summary>
        private bool SplitString(string sSplitedString, char[] seperator, LineSplitedStrings strList)
        {
            bool bInQuotationMarks = false;

            int nFirstCharPosInWord = 0;
            for (int i = 0; i < sSplitedString.Length; ++i)
            {
                char ch = sSplitedString[i];

                //找分割符

                bool bIsSeperator = false;

                foreach (char item in seperator)
                {
                    if (item == ch)
                    {
                        bIsSeperator = true;
                    }
                }

                if (ch == '\"')
                {
                    if (!bInQuotationMarks)
                    {
                        bInQuotationMarks = true;
                    }
                    else
                    {
                        bInQuotationMarks = false;
                    }
                }

                if (bIsSeperator && !bInQuotationMarks)
                {
                    string sSingleWord = sSplitedString.Substring(nFirstCharPosInWord, i - nFirstCharPosInWord).Trim();

                    // An empty piece, such as the one before a leading '=', is not added, so
                    // '=value' yields just [value].
                    if (sSingleWord != null && sSingleWord != "")
                    {
                        strList.LineSplitedStringList.Add(sSingleWord);
                    }

                    nFirstCharPosInWord = i + 1;
                }
            }

            // Text after the last separator, or the whole line when there was none, becomes the
            // final piece.
            if (nFirstCharPosInWord != sSplitedString.Length)
            {
                string sSingleWord = sSplitedString.Substring(nFirstCharPosInWord).Trim();

                if (sSingleWord != null && sSingleWord != "")
                {
                    strList.LineSplitedStringList.Add(sSingleWord);
                }
            }

            return true;
        }

        /// <summary>
        /// Expects every line outside a section body to be a '[name]' header of at least three
        /// characters; anything else ends the parse with false. Inside a section, two-piece lines
        /// become key/value pairs, single-piece lines that are not headers (such as 'Key=' with no
        /// value) are skipped, and more than two pieces is an error. A section is stored only once
        /// its body ends, so a failing line keeps the earlier sections and drops the current one.
        /// </summary>
        private bool ParseIniFileLineList(List<LineSplitedStrings> lineList)
        {
            for (int i = 0; i < lineList.Count; ++i)
            {
                LineSplitedStrings li = lineList[i];

                string firstPara = li.LineSplitedStringList[0];

                // A first piece of one or two characters cannot form a header with a name, for
                // example '[]'.
                if (firstPara.Length < 3)
                {
                    ShowParseIniFileErrorInfo(li.LineNum);

                    return false;
                }

                NameValueCollection section = new NameValueCollection();

                if ((li.LineSplitedStringList.Count == 1) && (firstPara[0] == '[') && (firstPara[firstPara.Length - 1] == ']'))
                {
                    ++i;
                    for (; i < lineList.Count; ++i) //  新建Section  处理k=v的情况
                    {
                        li = lineList[i];

                        // A single piece is either the next header or a key with an empty value.
                        if (li.LineSplitedStringList.Count == 1) //可能是个新的Section开始
                        {
                            string sSectionName = li.LineSplitedStringList[0];

                            if ((sSectionName[0] == '[') && (sSectionName[sSectionName.Length - 1] == ']'))
                            {
                                // Steps back so the outer loop's ++i lands on this header and
                                // starts the next section from it.
                                --i;
                                break;
                            }
                            continue;
                        }

                        if (li.LineSplitedStringList.Count != 2)
                        {
                            ShowParseIniFileErrorInfo(li.LineNum);

                            return false;
                        }

                        string key = li.LineSplitedStringList[0];
                        string value = li.LineSplitedStringList[1];

                        // Keys are uppercased so ReadString finds them in any case; a repeated key
                        // replaces the earlier value.
                        section[key.ToUpper()] = value;
                    }
                }
                else
                {
                    ShowParseIniFileErrorInfo(li.LineNum);

                    return false;
                }

                // Example: '[1018sub1]' is stored as '1018SUB1'.
                _iniFileContent[firstPara.Substring(1, firstPara.Length - 2).ToUpper()] = section;
            }
            return true;
        }

        /// <summary>
        /// Records the failure for callers in ErrorMessage and writes it to the log; the caller
        /// stops parsing.
        /// </summary>
        private void ShowParseIniFileErrorInfo(int nLineNum)
        {
            ErrorMessage = string.Format(DTOTools.GTR("解析EDS文件失败，文件：{0}，行号：{1}"), _sFileName, nLineNum);
            LogHelper.LogMessage(ErrorMessage);
        }

        /// <summary>
        /// Fills the device summary from FileInfo, DeviceInfo and the 1000 and 1018 object
        /// sections, all through ReadString, so absent entries come back empty. Any exception is
        /// logged and null is returned instead of a partial result.
        /// </summary>
        public CANopenDeviceInfo GetCanOpenDeviceInfo()
        {
            CANopenDeviceInfo result = new CANopenDeviceInfo();

            try
            {
                var majorRevision = ReadString(sFileInfo, sFileVersion, string.Empty);
                var subRevision = ReadString(sFileInfo, sFileRevision, string.Empty);
                if (subRevision != null && majorRevision != null)
                {
                    // Example: FileVersion 1 and FileRevision 2 give '1.2'.
                    result.FileVersion = $"{majorRevision}.{subRevision}";
                }
                result.VendorName = ReadString(sDeviceInfo, "VendorName", string.Empty);
                // The text of object 1000's DefaultValue, kept unconverted.
                result.DeviceType = ReadString("1000", sDefaultValue, string.Empty);

                // Section names are matched as '1018SUB1' and so on, because ReadString
                // uppercases; each result is a decimal string.
                result.VendorNumber = TransferDeviceHexStringToDecimal("1018sub1", "VendorNumber");
                result.ProductNumber = TransferDeviceHexStringToDecimal("1018sub2", "ProductNumber");
                result.RevisionNumber = TransferDeviceHexStringToDecimal("1018sub3", "RevisionNumber");

                result.ProductName = ReadString(sDeviceInfo, "ProductName", string.Empty);
                result.OrderCode = ReadString(sDeviceInfo, "OrderCode", string.Empty);
                // RevisionNumber is always a number string here, so the FileRevision test decides.
                // Example: RevisionNumber '65538' (0x00010002) with FileVersion '1.2' gives
                // '16#00010002,1.2'.
                if (result.RevisionNumber != string.Empty && subRevision != string.Empty)
                {
                    uint iRevisionNumber = Convert.ToUInt32(result.RevisionNumber);
                    result.Version = $"16#{iRevisionNumber:X8},{result.FileVersion}";
                }
                result.Description = ReadString(sFileInfo, "Description", string.Empty);


                // Both counts are capped at 8 by the helpers.
                result.NrOfRXPDO = getNrOfRxPDO();
                result.NrOfTXPDO = getNrOfTxPDO();

                return result;
            }
            catch (Exception e)
            {
                LogHelper.LogMessage(e.ToString());
            }

            return null;
        }

        /// <summary>
        /// RPDO数量
        /// </summary>
        /// <returns></returns>
        private int getNrOfRxPDO()
        {
            // A missing or unparsable count gives 0; values above 8 are cut to 8, while a negative
            // count passes unchanged and makes the PDO loops run zero times.
            int nrOfRxPDO = ReadInteger(sDeviceInfo, "NrOfRXPDO", 0);
            nrOfRxPDO = nrOfRxPDO > 8 ? 8 : nrOfRxPDO;

            return nrOfRxPDO;
        }

        /// <summary>
        /// TPDO数量
        /// </summary>
        /// <returns></returns>
        private int getNrOfTxPDO()
        {
            // Same rule as for receive PDOs: a missing count gives 0 and anything above 8 becomes
            // 8.
            int nrOfTxPDO = ReadInteger(sDeviceInfo, "NrOfTXPDO", 0);
            nrOfTxPDO = nrOfTxPDO > 8 ? 8 : nrOfTxPDO;

            return nrOfTxPDO;
        }

        /// <summary>
        /// Turns every section for which IsStartByNum holds into a model for node 0, logging and
        /// skipping any section that throws. It then writes _edsModels through FBusFileHelper and
        /// _edsModelsWithNodeID to '&lt;ProductName&gt;.json' under the configured field-bus
        /// folder.
        /// </summary>
        private void initEDSModelList()
        {
            foreach (KeyValuePair<string, NameValueCollection> item in _iniFileContent.SectionCollection)
            {
                try
                {
                    if (!item.Key.IsStartByNum())
                    {
                        continue;
                    }

                    EDSModel model = getEDSModel(item);
                    // getEDSModel also appends a copy to _edsModelsWithNodeID just before
                    // returning, so a section that throws reaches neither list and the two lists
                    // grow in step.
                    _edsModels.Add(model);
                }
                catch (Exception ex)
                {
                    LogHelper.LogMessage(ex.ToString());
                }
            }

            FBusFileHelper.WriteCanopenJsonEdsData(JsonConvert.SerializeObject(_edsModels, Formatting.Indented));

            var productName = ReadString(sDeviceInfo, "ProductName", string.Empty);
            // Resolves the target against the current directory; a ProductName that leads outside
            // that folder, such as one holding '..\', fails the prefix test below and nothing is
            // written.
            string baseDirectory = Path.GetFullPath(Path.Combine(Environment.CurrentDirectory, ComDataPath.FieldBusCfgJsonPath));
            string currentFilePath = Path.GetFullPath(Path.Combine(baseDirectory, productName + ".json"));
            // The trailing separator keeps a sibling folder whose name merely begins with the base
            // folder's name from passing the test.
            string basePrefix = baseDirectory.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            if (!currentFilePath.StartsWith(basePrefix, StringComparison.OrdinalIgnoreCase))
            {
                LogHelper.LogMessage(string.Format("Invalid ProductName for config file: {0}", productName));
                return;
            }
            string directory = Path.GetDirectoryName(currentFilePath);
            if (!Directory.Exists(directory))
            {
                Directory.CreateDirectory(directory);
            }
            // Written with the default code page, the same one used to read the EDS file.
            File.WriteAllText(currentFilePath, JsonConvert.SerializeObject(_edsModelsWithNodeID, Formatting.Indented), Encoding.Default);
        }

        /// <summary>
        /// Builds one model from a section. A key containing 'SUB' splits into its first four
        /// characters and the text from position 7: '1018SUB2' gives Index '1018' and SubIndex
        /// '02'. A plain key keeps SubIndex null when nodeId is 0 and gets '00' otherwise, so main
        /// entries in _edsModels have a null SubIndex, while GetEDSAllModel's default of -1 gives
        /// '00'.
        /// </summary>
        private EDSModel getEDSModel(KeyValuePair<string, NameValueCollection> item, int nodeId = 0)
        {
            EDSModel model = new EDSModel();
            if (item.Key.Contains("SUB"))
            {
                model.Index = item.Key.Substring(0, 4);
                model.SubIndex = GetSubIndex(item.Key.Substring(7));
            }
            else
            {
                model.Index = item.Key;
                if (nodeId != 0)
                {
                    model.SubIndex = "00";
                }
            }

            var initValue = string.Empty;
            NameValueCollection objCollection = item.Value;
            // Iterating a NameValueCollection yields its keys, which are uppercased here, hence
            // the case-insensitive comparisons.
            foreach (object key in objCollection)
            {
                string sKey = key.ToString();
                string sValue = objCollection[sKey];
                if (sKey.Equals(sParameterName, StringComparison.OrdinalIgnoreCase))
                {
                    model.ParameterName = sValue;
                }
                else if (sKey.Equals(sObjectType, StringComparison.OrdinalIgnoreCase))
                {
                    // The prefix is cut and the remaining digits are read in base 10: '0x7' gives
                    // 7.
                    sValue = sValue.IsHexNumber() ? sValue.Substring(2) : sValue;
                    model.ObjectType = Convert.ToInt32(sValue);
                }
                else if (sKey.Equals(sDataType, StringComparison.OrdinalIgnoreCase))
                {
                    // Example: '0x0007' is 7, giving UDINT and DataLength '32'; an unlisted code
                    // falls back to INT and '16'.
                    var iValue = Convert.ToInt32(sValue, sValue.IsHexNumber() ? 16 : 10);
                    model.DataType = GetIECDataTypeString(iValue);
                    int length = GetIecTypeLen(model.DataType);
                    model.DataLength = length.ToString();
                }
                else if (sKey.Equals(sAccessType, StringComparison.OrdinalIgnoreCase))
                {
                    if (!string.IsNullOrEmpty(sValue))
                    {
                        model.AccessType = sValue.ToUpper();
                    }
                }
                else if (sKey.Equals(sDefaultValue, StringComparison.OrdinalIgnoreCase))
                {
                    // initValue keeps the text as written so that the copy below can restore it.
                    initValue = sValue;
                    model.DefaultValue = sValue;
                    if (!string.IsNullOrEmpty(sValue))
                    {
                        long result = 0;
                        // With nodeId 0, '$NODEID+0x180' becomes '384'; text that does not parse
                        // stays in DefaultValue as written.
                        if (ParseEdsDefaultValue(sValue.Trim().ToUpper(), nodeId, out result))
                        {
                            model.DefaultValue = result.ToString();
                        }
                    }
                }
                else if (sKey.Equals(sPDOMapping, StringComparison.OrdinalIgnoreCase))
                {
                    model.PDOMapping = sValue;
                }
                else
                {
                    // Each unrecognised key overwrites Remark, so only the last one survives.
                    model.Remark = sKey + "_" + sValue;
                }
            }

            // The JSON round trip builds a separate object, so later changes to the returned model
            // do not reach _edsModelsWithNodeID.
            var newPd = JsonConvert.DeserializeObject<EDSModel>(JsonConvert.SerializeObject(model));
            newPd.DefaultValue = initValue;
            _edsModelsWithNodeID.Add(newPd);

            return model;
        }

        /// <summary>
        /// 必须为十六进制字符串
        /// </summary>
        /// <param name="section"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        private string TransferDeviceHexStringToDecimal(string section, string key)
        {
            // The object section's DefaultValue comes first, the DeviceInfo key is the fallback,
            // and '0' is the last resort.
            string value = ReadString(section, sDefaultValue, string.Empty);
            if (value == string.Empty)
            {
                value = ReadString(sDeviceInfo, key, "0");
            }

            // A value that fails TryParse yields '0'. Example: '0x0000ABCD' drops its first two
            // characters, is read as hex and returns '43981'.
            uint iValue = 0;
            if (value.IsHexNumber())
            {
                uint.TryParse(value.Substring(2), System.Globalization.NumberStyles.HexNumber, null, out iValue);
            }
            else
            {
                uint.TryParse(value, out iValue);
            }

            return iValue.ToString();
        }

        /// <summary>
        /// Counts every stored section, including non-object ones such as FileInfo.
        /// </summary>
        public int GetFileContentLength()
        {
            return _iniFileContent.SectionCollection.Count;
        }

        /// <summary>
        /// The section name is uppercased before the lookup, so any case matches.
        /// </summary>
        public NameValueCollection ReadSectionValues(string section)
        {
            NameValueCollection newValues = new NameValueCollection();

            String upperSec = section.ToUpper();
            NameValueCollection sectionValues = _iniFileContent[upperSec];

            return sectionValues;
        }

        /// <summary>
        /// Both names are uppercased to match how ParseIniFileLineList stored them; a missing
        /// section, a null section or a missing key each return sDefault. Example:
        /// ReadString("DeviceInfo", "NrOfRXPDO", "0") reads key NROFRXPDO of section DEVICEINFO.
        /// </summary>
        public string ReadString(string section, string key, string sDefault)
        {
            if (!_iniFileContent.HasKey(section.ToUpper()))
            {
                return sDefault;
            }

            NameValueCollection sectionValues = _iniFileContent[section.ToUpper()];

            if (sectionValues == null)
            {
                return sDefault;
            }

            string sValue = sectionValues[key.ToUpper()];

            if (sValue == null)
            {
                return sDefault;
            }

            return sValue;
        }

        /// <summary>
        /// Reads the text through ReadString with the default as fallback, then parses it as hex
        /// when IsHexNumber accepts it and as decimal otherwise. Text that does not parse or
        /// overflows an int is logged and Default is returned. Example: '0x8' gives 8, while '1.5'
        /// gives Default.
        /// </summary>
        public int ReadInteger(string section, string key, int Default)
        {
            string strDefault = Convert.ToString(Default);
            string result = ReadString(section, key, strDefault);

            try
            {
                return Convert.ToInt32(result, result.IsHexNumber() ? 16 : 10);
            }
            catch (Exception ex)
            {
                LogHelper.LogMessage(ex.Message);
            }

            return Default;
        }

        /// <summary>
        /// Unlike ReadString, the name is not uppercased here, so only the stored uppercase form
        /// matches, for example 'DEVICEINFO'.
        /// </summary>
        public bool HasSectionKey(string strSec)
        {
            bool bHas = _iniFileContent.SectionCollection.ContainsKey(strSec);

            return bHas;
        }

        #region 私有方法

        /// <summary>
        /// Maps the section's DataType code to a bit length through the same tables getEDSModel
        /// uses; it returns 0 when the section or DataType is missing or the code text does not
        /// parse.
        /// </summary>
        public int ReadDataLength(string section)
        {
            int dbDataLength = 0;

            try
            {
                string dataTypeStr = ReadString(section, sDataType, string.Empty);
                if (string.IsNullOrEmpty(dataTypeStr))
                {
                    return dbDataLength;
                }
                int iValue = Convert.ToInt32(dataTypeStr, dataTypeStr.IsHexNumber() ? 16 : 10);
                var iecType = GetIECDataTypeString(iValue);
                dbDataLength = GetIecTypeLen(iecType);
            }
            catch (Exception ex)
            {
                LogHelper.LogMessage(ex.Message);
            }

            return dbDataLength;
        }

        /// <summary>
        /// Merges the Mandatory, Optional and Manufacturer object lists into one map from object
        /// index to its subindex names. ToDictionary throws if the same index appears in two lists.
        /// </summary>
        public Dictionary<string, List<string>> GetIndexesFromSectionObjects()
        {
            Dictionary<string, List<string>> MandatoryDic = GetIndexByEdsObjects(EdsObjectsType.Mandatory);
            Dictionary<string, List<string>> OptionDic = GetIndexByEdsObjects(EdsObjectsType.Options);
            Dictionary<string, List<string>> ManufacturerDic = GetIndexByEdsObjects(EdsObjectsType.Manufacturer);
            return MandatoryDic.Concat(OptionDic).Concat(ManufacturerDic).ToDictionary(k => k.Key, v => v.Value);
        }

        /// <summary>
        /// Reads an object-list section such as MandatoryObjects, whose entries are
        /// 'SupportedObjects' plus numbered lines naming object indexes. If SupportedObjects
        /// differs from the entry count minus that one line, it returns an empty map. For each
        /// listed object it collects every section name containing the converted key: the bare
        /// section adds '0' and a 'xxxxSUBn' section adds the text after its seventh character.
        /// Example: if the key is '1018' and sections 1018, 1018SUB1 and 1018SUB2 exist, the result
        /// is '1018' → ['0','1','2'].
        /// </summary>
        private Dictionary<string, List<string>> GetIndexByEdsObjects(EdsObjectsType objType)
        {
            Dictionary<string, List<string>> dic = new Dictionary<string, List<string>>();
            NameValueCollection myObjs = new NameValueCollection();
            string sectionName = GetEdsObjsTypeName(objType);
            myObjs = ReadSectionValues(sectionName);
            if (ReadInteger(sectionName, "SupportedObjects", 0) != (myObjs.Count - 1))
            {
                return dic;
            }
            foreach (var obj in myObjs.Keys)
            {
                if (!obj.ToString().Equals("SupportedObjects", StringComparison.OrdinalIgnoreCase))
                {
                    var myObj = myObjs[obj.ToString()];
                    var key = myObj.HexToDecimalString();
                    // The test is containment, not equality, so any section name holding the key
                    // text anywhere is included.
                    var subKeys = _iniFileContent.SectionCollection.Keys.Where(k => k.Contains(key)).ToList();
                    List<string> paraNames = new List<string>();
                    if (subKeys == null)
                    {
                        dic.Add(key, new List<string>());
                    }
                    else
                    {
                        foreach (string subKey in subKeys)
                        {
                            if (subKey == key)
                            {
                                paraNames.Add("0");
                            }
                            else
                            {
                                // Names of seven characters or fewer are skipped, and so is a
                                // suffix already collected.
                                if (subKey.Length > 7 && !paraNames.Contains(subKey.Substring(7)))
                                    paraNames.Add(subKey.Substring(7));
                            }
                        }
                        dic.Add(key, paraNames);
                    }
                }
            }
            return dic;
        }

        /// <summary>
        /// Any value other than Mandatory or Manufacturer maps to OptionalObjects.
        /// </summary>
        private string GetEdsObjsTypeName(EdsObjectsType objType)
        {
            if (objType == EdsObjectsType.Mandatory) return "MandatoryObjects";
            else if (objType == EdsObjectsType.Manufacturer) return "ManufacturerObjects";
            else return "OptionalObjects";
        }

        /// <summary>
        /// 获取EDS文件所有有效的节点
        /// </summary>
        /// <param name="nodeId"></param>
        /// <returns></returns>
        private List<EDSModel> GetEDSAllModel(int nodeId = -1)
        {
            // Rebuilds the list from every numbered section for this node, keeps only models whose
            // DataType produced a DataLength, and replaces the cache. With the default -1, main
            // entries get SubIndex '00' and $NODEID formulas add -1. Each call also appends copies
            // to _edsModelsWithNodeID through getEDSModel.
            List<EDSModel> models = new List<EDSModel>();
            foreach (KeyValuePair<string, NameValueCollection> item in _iniFileContent.SectionCollection)
            {
                try
                {
                    if (!item.Key.IsStartByNum())
                    {
                        continue;
                    }
                    EDSModel model = getEDSModel(item, nodeId);

                    if (!string.IsNullOrEmpty(model.DataLength))
                    {
                        models.Add(model);
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.LogMessage(ex.ToString());
                }
            }

            // Overwritten on each call, so a later call replaces any cache a caller has already
            // read.
            _edsWithNodeIdModels = models;

            return models;
        }

        /// <summary>
        /// 获取所有节点SDO
        /// </summary>
        /// <param name="nodeId"></param>
        /// <param name="isReacquire">是否重新获取最新的</param>
        /// <returns></returns>
        public List<EDSModel> GetSDOModel(int nodeId, bool isReacquire = false)
        {
            //所有eds中节点数据
            List<EDSModel> temp = new List<EDSModel>();
            // Reacquire rebuilds from the sections; otherwise the cache from an earlier call is
            // reused, even if it was built for another node.
            if (isReacquire)
            {
                temp = GetEDSAllModel(nodeId);
            }
            else
            {
                temp = _edsWithNodeIdModels != null ? _edsWithNodeIdModels : GetEDSAllModel(nodeId);
            }

            //必选SDO
            Dictionary<string, List<string>> MandatoryDic = GetIndexByEdsObjects(EdsObjectsType.Mandatory);
            List<EDSModel> mandatorySDOs = new List<EDSModel>();
            // Result order: mandatory objects except 1001, the PDO disable and clear entries, the
            // PDO communication and mapping entries, 1006, then 1005, 1016 and 1017. An object
            // matching more than one group appears more than once, as the same instance.
            mandatorySDOs.AddRange(temp.Where(m => MandatoryDic.Keys.Contains(m.Index) && m.Index != "1001"));
            //必须节点SDO
            List<EDSModel> endModelsTemp = GetInitSDOData(temp);
            // GetInitSDOData has already changed DefaultValue and ParameterName on these instances
            // inside temp, so mandatory entries that are the same objects show the changed values
            // too.
            mandatorySDOs.AddRange(endModelsTemp);
            //PDO SDO
            List<EDSModel> pdo = GetEDSPDOs(GetEDSAllModel(nodeId), nodeId, isReacquire);
            // The PDO entries come from a fresh GetEDSAllModel, so they are new instances
            // untouched by GetInitSDOData, and the cache now points at that fresh list.
            List<EDSModel> sortedPDOSDOs = SortData(pdo);
            mandatorySDOs.AddRange(sortedPDOSDOs);
            mandatorySDOs.AddRange(temp.Where(m => m.Index == "1006"));
            List<string> indexes = new List<string>() { "1005", "1016", "1017" };
            mandatorySDOs.AddRange(temp.Where(m => indexes.Contains(m.Index)));
            // Only the first 1006 entry in the result gets the fixed value; later duplicates keep
            // theirs.
            if (mandatorySDOs.Where(d => d.Index == "1006").FirstOrDefault() != null)
            {
                mandatorySDOs.Where(d => d.Index == "1006").FirstOrDefault().DefaultValue = 200000.ToString();
            }

            // Sub 01 of 1016 gets a fixed value, and sub 00 of 1016 is then removed from the list.
            var oSub = mandatorySDOs.Where(d => d.Index == "1016" && d.SubIndex == "01").FirstOrDefault();
            if (oSub != null)
            {
                oSub.DefaultValue = 750.ToString();
            }

            mandatorySDOs.RemoveAll(p => p.Index == "1016" && p.SubIndex == "00");

            // 1017 is optional, so its value is set only when a 1017 entry exists.
            var oHeartbeat = mandatorySDOs.Where(d => d.Index == "1017").FirstOrDefault();
            if (oHeartbeat != null)
            {
                oHeartbeat.DefaultValue = 300.ToString();
            }
            return mandatorySDOs;
        }

        /// <summary>
        /// 过时的代码
        /// </summary>
        /// <param name="temp"></param>
        /// <returns></returns>
        private List<EDSModel> SortDataOld(List<EDSModel> temp)
        {
            // Groups by index prefix and subindex in this order: 14xx sub01, 14xx sub02, 16xx
            // sub00, other 16xx, then the same four groups for 18xx and 1Axx.
            List<EDSModel> alldata = new List<EDSModel>();
            alldata.AddRange(temp.Where(p => p.Index.StartsWith("14") && p.SubIndex == "01").ToList());
            alldata.AddRange(temp.Where(p => p.Index.StartsWith("14") && p.SubIndex == "02").ToList());
            alldata.AddRange(temp.Where(p => p.Index.StartsWith("16") && p.SubIndex == "00").ToList());
            alldata.AddRange(temp.Where(p => p.Index.StartsWith("16") && p.SubIndex != "00").ToList());
            alldata.AddRange(temp.Where(p => p.Index.StartsWith("18") && p.SubIndex == "01").ToList());
            alldata.AddRange(temp.Where(p => p.Index.StartsWith("18") && p.SubIndex == "02").ToList());
            alldata.AddRange(temp.Where(p => p.Index.StartsWith("1A") && p.SubIndex == "00").ToList());
            alldata.AddRange(temp.Where(p => p.Index.StartsWith("1A") && p.SubIndex != "00").ToList());

            return alldata;
        }

        /// <summary>
        /// 过时的代码
        /// </summary>
        /// <param name="temp"></param>
        /// <returns></returns>
        private List<EDSModel> SortDataOld2(List<EDSModel> temp)
        {
            // Works on the fixed indexes 1400/1401, 1600/1601, 1800/1801 and 1A00/1A01 with fixed
            // subindex sets, so other PDO numbers and mapping entries beyond those listed are left
            // out.
            List<EDSModel> alldata = new List<EDSModel>();

            foreach (EDSModel data in temp)
            {
                //Communication setting parameters of RPDO
                if (data.Index == "1400" || data.Index == "1401")
                {
                    if (data.SubIndex == "02")
                    {
                        alldata.Add(data);
                    }
                }
            }

            foreach (EDSModel data in temp)
            {
                //Mapping parameters of RPDO
                if (data.Index == "1600")
                {
                    if (data.SubIndex == "01" || data.SubIndex == "02" || data.SubIndex == "03")
                    {
                        alldata.Add(data);
                    }
                }
            }

            foreach (EDSModel data in temp)
            {
                //Mapping parameters of RPDO
                if (data.Index == "1601")
                {
                    if (data.SubIndex == "01" || data.SubIndex == "02")
                    {
                        alldata.Add(data);
                    }
                }
            }

            foreach (EDSModel data in temp)
            {
                //Mapping parameters of RPDO
                if (data.Index == "1600" || data.Index == "1601")
                {
                    if (data.SubIndex == "00")
                    {
                        alldata.Add(data);
                    }
                }
            }

            foreach (EDSModel data in temp)
            {
                //Communication setting parameters of RPDO
                if (data.Index == "1400" || data.Index == "1401")
                {
                    if (data.SubIndex == "01")
                    {
                        alldata.Add(data);
                    }
                }
            }

            foreach (EDSModel data in temp)
            {
                //Communication parameters of TPDO
                if (data.Index == "1800" || data.Index == "1801")
                {
                    if (data.SubIndex == "02" || data.SubIndex == "03" || data.SubIndex == "05")
                    {
                        alldata.Add(data);
                    }
                }
            }

            foreach (EDSModel data in temp)
            {
                //Mapping parameters of TPDO
                if (data.Index == "1A00")
                {
                    if (data.SubIndex == "01" || data.SubIndex == "02" || data.SubIndex == "03")
                    {
                        alldata.Add(data);
                    }
                }
            }

            foreach (EDSModel data in temp)
            {
                //Mapping parameters of TPDO
                if (data.Index == "1A01")
                {
                    if (data.SubIndex == "01" || data.SubIndex == "02")
                    {
                        alldata.Add(data);
                    }
                }
            }

            foreach (EDSModel data in temp)
            {
                //Mapping parameters of TPDO
                if (data.Index == "1A00" || data.Index == "1A01")
                {
                    if (data.SubIndex == "00")
                    {
                        alldata.Add(data);
                    }
                }
            }

            foreach (EDSModel data in temp)
            {
                //Communication parameters of TPDO
                if (data.Index == "1800" || data.Index == "1801")
                {
                    if (data.SubIndex == "01")
                    {
                        alldata.Add(data);
                    }
                }
            }


            return alldata;
        }

        /// <summary>
        /// Reorders PDO entries into eight groups: receive communication sub02, receive mapping
        /// entries, receive mapping counts (sub00), receive communication sub01, then the same four
        /// for transmit. Each group keeps input order, so every mapping table's entries come before
        /// its count and every sub01 comes after the mappings. Other 14xx and 18xx subindexes, such
        /// as 03 or 05, and mapping entries with a null SubIndex are not carried over.
        /// </summary>
        private List<EDSModel> SortData(List<EDSModel> temp)
        {
            List<EDSModel> alldata = new List<EDSModel>();

            foreach (EDSModel data in temp)
            {
                //Communication setting parameters of RPDO
                if ((data.Index.StartsWith("14") && data.SubIndex == "02"))
                {
                    alldata.Add(data);
                }
            }

            foreach (EDSModel data in temp)
            {
                //Mapping parameters of RPDO
                if ((data.Index.StartsWith("16") && data.SubIndex != "00" && data.SubIndex != null))
                {
                    alldata.Add(data);
                }
            }

            foreach (EDSModel data in temp)
            {
                //Mapping parameters of RPDO
                if ((data.Index.StartsWith("16") && data.SubIndex == "00" ))
                {
                    alldata.Add(data);
                }
            }

            foreach (EDSModel data in temp)
            {
                //Communication setting parameters of RPDO
                if ((data.Index.StartsWith("14") && data.SubIndex == "01"))
                {
                    alldata.Add(data);
                }
            }

            foreach (EDSModel data in temp)
            {
                //Communication parameters of TPDO
                if ((data.Index.StartsWith("18") && data.SubIndex == "02"))
                {
                    alldata.Add(data);
                }
            }

            foreach (EDSModel data in temp)
            {
                //Mapping parameters of TPDO
                if ((data.Index.StartsWith("1A") && data.SubIndex != "00" && data.SubIndex != null))
                {
                    alldata.Add(data);
                }
            }

            foreach (EDSModel data in temp)
            {
                //Mapping parameters of TPDO
                if ((data.Index.StartsWith("1A") && data.SubIndex == "00"))
                {
                    alldata.Add(data);
                }
            }

            foreach (EDSModel data in temp)
            {
                //Communication parameters of TPDO
                if ((data.Index.StartsWith("18") && data.SubIndex == "01"))
                {
                    alldata.Add(data);
                }
            }

            return alldata;
        }

        /// <summary>
        /// 获取所有节点PDO
        /// </summary>
        /// <param name="models"></param>
        /// <param name="nodeId"></param>
        /// <returns></returns>
        private List<EDSModel> GetEDSPDOs(List<EDSModel> models, int nodeId, bool isReacquire)
        {
            // Reacquire takes the mapping length from GlobalCANopen instead of the EDS mapping
            // counts.
            if (isReacquire) return GetEDSPDOsReacquire(models, nodeId);

            // For each receive PDO n below the capped count, the mapping table is 0x1600+n, and
            // its count comes from _edsModels through GetMappingParas, not from models. When the
            // count is non-zero, the communication entries of 0x1400+n (subindexes other than 00
            // and null) are added, then mapping sub00 through sub<count>. Example: with 2 receive
            // PDOs, the second having 3 mapped entries, 1401's entries are added, then 1601 sub00
            // to sub03. Transmit PDOs follow from 0x1800 and 0x1A00.
            List<EDSModel> alldata = new List<EDSModel>();
            try
            {
                int rpdoCount = getNrOfRxPDO();
                int recvIndex = 0x1400;
                int recvMappingIndex = 0x1600;
                for (int i = recvIndex; i < recvIndex + rpdoCount; i++)
                {
                    EDSModel model = new EDSModel();
                    // Example: i = 0x1401 gives 0x1600 - 0x1400 + 0x1401 = 0x1601, written '1601'.
                    string recvMappIndex = (recvMappingIndex - recvIndex + i).ToString("X");
                    model.MappingParas = GetMappingParas(recvMappIndex);
                    if (model.MappingParas.Count != 0)
                    {
                        string index = i.ToString("X");
                        var pds = models.Where(e => e.Index == index && e.SubIndex != null && e.SubIndex != "00").ToList();
                        alldata.AddRange(pds);

                        // j runs from 0 to the count inclusive, so it covers sub00 plus every
                        // entry. A subindex missing from models is skipped.
                        for (int j = 0; j <= model.MappingParas.Count; j++)
                        {
                            var pdoMapping = models.Where(e => e.Index == recvMappIndex && e.SubIndex == j.ToString("00")).FirstOrDefault();
                            if (pdoMapping != null) alldata.Add(pdoMapping);
                        }
                    }
                }
                int txPDOCount = getNrOfTxPDO();
                int tpdoIndex = 0x1800;
                int txMappingIndex = 0x1A00;

                for (int i = tpdoIndex; i < tpdoIndex + txPDOCount; i++)
                {
                    EDSModel model = new EDSModel();
                    // Same offset rule: i = 0x1801 gives mapping table '1A01'.
                    string tableIndex = (txMappingIndex - tpdoIndex + i).ToString("X");
                    model.MappingParas = GetMappingParas(tableIndex);
                    if (model.MappingParas.Count != 0)
                    {
                        string index = i.ToString("X");
                        var pds = models.Where(e => e.Index == index && e.SubIndex != null && e.SubIndex != "00").ToList();
                        alldata.AddRange(pds);

                        for (int j = 0; j <= model.MappingParas.Count; j++)
                        {
                            var pdoMapping = models.Where(e => e.Index == tableIndex && e.SubIndex == j.ToString("00")).FirstOrDefault();
                            if (pdoMapping != null) alldata.Add(pdoMapping);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.LogMessage(ex.ToString());
            }

            return alldata;
        }

        /// <summary>
        /// Same shape as GetEDSPDOs, but every receive PDO uses the RPDO count of the GlobalCANopen
        /// entry for nodeId, and every transmit PDO its TPDO count, as the number of mapping
        /// subindexes. If no entry has that nodeID, FirstOrDefault gives null, the dereference
        /// throws, and the catch logs it and returns what was gathered so far.
        /// </summary>
        private List<EDSModel> GetEDSPDOsReacquire(List<EDSModel> models, int nodeId)
        {
            List<EDSModel> alldata = new List<EDSModel>();
            try
            {
                int rpdoCount = getNrOfRxPDO();
                int iniRecvIndex = 0x1400;
                int iniRecvMappingIndex = 0x1600;
                for (int i = iniRecvIndex; i < iniRecvIndex + rpdoCount; i++)
                {
                    int pdolen = 0;
                    string recvMappIndex = (iniRecvMappingIndex - iniRecvIndex + i).ToString("X");
                    pdolen = GlobalCANopen.CANOpenPDOs.FirstOrDefault(p => p.nodeID == nodeId).RPDO.Count;
                    if (pdolen != 0)
                    {
                        string index = i.ToString("X");
                        var pds = models.Where(e => e.Index == index && e.SubIndex != null && e.SubIndex != "00").ToList();
                        alldata.AddRange(pds);

                        for (int j = 0; j <= pdolen; j++)
                        {
                            var pdoMapping = models.Where(e => e.Index == recvMappIndex && e.SubIndex == j.ToString("00")).FirstOrDefault();
                            if (pdoMapping != null) alldata.Add(pdoMapping);
                        }
                    }
                }

                int txPDOCount = getNrOfTxPDO();
                int tpdoIndex = 0x1800;
                int txMappingIndex = 0x1A00;

                for (int i = tpdoIndex; i < tpdoIndex + txPDOCount; i++)
                {
                    int pdolen = 0;
                    string tableIndex = (txMappingIndex - tpdoIndex + i).ToString("X");
                    pdolen = GlobalCANopen.CANOpenPDOs.FirstOrDefault(p => p.nodeID == nodeId).TPDO.Count;
                    if (pdolen != 0)
                    {
                        string index = i.ToString("X");
                        var pds = models.Where(e => e.Index == index && e.SubIndex != null && e.SubIndex != "00").ToList();
                        alldata.AddRange(pds);

                        for (int j = 0; j <= pdolen; j++)
                        {
                            var pdoMapping = models.Where(e => e.Index == tableIndex && e.SubIndex == j.ToString("00")).FirstOrDefault();
                            if (pdoMapping != null) alldata.Add(pdoMapping);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.LogMessage(ex.ToString());
            }

            return alldata;
        }

        /// <summary>
        /// Pads to two characters and uppercases: '' gives '00', '1' gives '01', 'a' gives '0A' and
        /// '1a' gives '1A'; longer text is kept whole.
        /// </summary>
        private string GetSubIndex(string subindex)
        {
            string result = "";
            if (string.IsNullOrEmpty(subindex))
            {
                result = "00";
            }
            else if (subindex.Length == 1)
            {
                result = "0" + subindex;
            }
            else
            {
                result = subindex;
            }

            return result.ToUpper();
        }

        /// <summary>
        /// 获取必须节点需要初始化的SDO
        /// 1400,1401,1800,1801,1600,1601,1a00,1a01
        /// </summary>
        /// <param name="models"></param>
        /// <returns></returns>
        private List<EDSModel> GetInitSDOData(List<EDSModel> models)
        {
            // Collects sub01 of each communication object and sub00 of each mapping object for the
            // capped PDO counts, and changes them in place on the given models.
            List<EDSModel> endModelsTemp = new List<EDSModel>();
            int rpdoCount = getNrOfRxPDO();
            //1400,1401,1800,1801

            List<string> indexs1400 = new List<string>();
            // With counts capped at 8, counting in decimal gives the same text as the hex index
            // names: 2 receive and 2 transmit PDOs give 1400, 1401, 1800 and 1801.
            for (int i = 1400; i < 1400 + rpdoCount; i++)
            {
                indexs1400.Add(i.ToString());
            }
            int txPDOCount = getNrOfTxPDO();
            for (int i = 1800; i < 1800 + txPDOCount; i++)
            {
                indexs1400.Add(i.ToString());
            }
            //1600,1601,1a00,1a01
            List<string> indexs1600 = new List<string>();
            for (int i = 1600; i < 1600 + rpdoCount; i++)
            {
                indexs1600.Add(i.ToString());
            }
            // Hex formatting is needed here because the index holds a letter; 2 transmit PDOs give
            // 1A00 and 1A01.
            for (int i = 0x1A00; i < 0x1A00 + txPDOCount; i++)
            {
                indexs1600.Add(i.ToString("X"));
            }
            foreach (var item in indexs1400)
            {
                //(Valid = 0 , PDO not used) = 1 。即bit31置1
                var oSub = models.Where(m => m.Index == item && m.SubIndex == "01").FirstOrDefault();
                if (oSub != null)
                {
                    // Example: DefaultValue '386' (0x182) becomes 0x80000182 and is stored as
                    // '2147484034'. DefaultValue must be decimal text that fits a uint, or Convert
                    // throws out of this method.
                    var firstSubIndexValue = (Convert.ToUInt32(oSub.DefaultValue) & 0x7FFFFFFF) | 0x80000000;
                    oSub.DefaultValue = firstSubIndexValue.ToString();
                    oSub.ParameterName = "Disable PDO";
                    endModelsTemp.Add(oSub);
                }
            }
            foreach (var item in indexs1600)
            {
                //map列表赋值为0，用于清除映射信息
                var oSub = models.Where(m => m.Index == item && m.SubIndex == "00").FirstOrDefault();
                if (oSub != null)
                {
                    // In GetSDOModel the PDO group uses fresh instances, so the sub00 written
                    // there after the entries still carries the EDS count.
                    oSub.DefaultValue = "00";
                    oSub.ParameterName = "Clear PDO mapping";
                    endModelsTemp.Add(oSub);
                }
            }

            // Sorting by index text puts 1400… before 1600…, then 1800… and 1A00…, and keeps
            // insertion order within one index.
            endModelsTemp = endModelsTemp.OrderBy(d => d.Index).ToList();
            return endModelsTemp;
        }

        /// <summary>
        /// Maps data type codes to IEC type names; any code not listed becomes INT.
        /// </summary>
        private string GetIECDataTypeString(int nDataType)
        {
            switch (nDataType)
            {
                case 0x0002: return "SINT";
                case 0x0003: return "INT";
                case 0x0004: return "DINT";
                case 0x0005: return "USINT";
                case 0x0006: return "UINT";
                case 0x0007: return "UDINT";
                case 0x000F: return "LINT";
                case 0x001B: return "LWORD";
                default: return "INT";
            }
        }

        /// <summary>
        /// Bit length for each IEC name; unknown names give 16.
        /// </summary>
        private int GetIecTypeLen(string sType)
        {
            switch (sType)
            {
                case "BOOL": return 1;
                case "SINT": return 8;
                case "INT": return 16;
                case "DINT": return 32;
                case "LINT": return 64;
                case "USINT": return 8;
                case "UINT": return 16;
                case "UDINT": return 32;
                case "LWORD": return 64;
                default: return 16;
            }
        }
        /// <summary>
        /// Accepts a plain number or a sum of one number and $NODEID in either order, split at the
        /// first '+'. The number is read as hex when IsHexNumber accepts it and as decimal
        /// otherwise, and nNodeId is added only when $NODEID is present. Examples with node 3:
        /// '0x200+$NODEID' gives 515, '$NODEID + 0x180' gives 387, '0x40' gives 64. $NODEID without
        /// a '+', or with anything but a single number on the other side, returns false.
        /// </summary>
        private bool ParseEdsDefaultValue(string sUpperDefaultValue, int nNodeId, out long nEdsDefaultValue)
        {
            nEdsDefaultValue = 0;
            //默认值有需要解析的，如0x100 * (PDO Use NODE ID - 1) + 0x80 + $NODEID
            int iPosOfNodeId = sUpperDefaultValue.IndexOf("$NODEID");
            string sRealDefaultValue = "";

            if (iPosOfNodeId >= 0)
            {
                int iPosOfPlus = sUpperDefaultValue.IndexOf('+');
                if (iPosOfPlus < 0)
                {
                    return false;
                }

                string sFormerPart = sUpperDefaultValue.Substring(0, iPosOfPlus).Trim();
                string sBackPart = sUpperDefaultValue.Substring(iPosOfPlus + 1).Trim();

                // A '+' before $NODEID means the number is on the left and $NODEID must be the
                // whole right part; otherwise $NODEID must be the whole left part.
                if (iPosOfPlus < iPosOfNodeId)
                {
                    if (sBackPart != "$NODEID")
                    {
                        return false;
                    }

                    sRealDefaultValue = sFormerPart;
                }
                else
                {
                    if (sFormerPart != "$NODEID")
                    {
                        return false;
                    }

                    sRealDefaultValue = sBackPart;
                }
            }
            else
            {
                sRealDefaultValue = sUpperDefaultValue;
            }

            long llTmpValue = 0;

            try
            {
                llTmpValue = Convert.ToInt64(sRealDefaultValue, sRealDefaultValue.IsHexNumber() ? 16 : 10);
            }
            catch (Exception)
            {
                return false;
            }

            if (iPosOfNodeId >= 0)
            {
                nEdsDefaultValue = nNodeId + llTmpValue;
            }
            else
            {
                nEdsDefaultValue = llTmpValue;
            }

            return true;
        }
        /// <summary>
        /// Reads the text as one number (hex when IsHexNumber accepts it) and always adds nNodeId.
        /// Example: '0x180' with node 2 gives 386, and so does '384' with node 2.
        /// </summary>
        private bool ParseEdsDefaultValueNew(string sUpperDefaultValue, int nNodeId, out long nEdsDefaultValue)
        {
            nEdsDefaultValue = 0;
            string sRealDefaultValue = "";

            sRealDefaultValue = sUpperDefaultValue;

            long llTmpValue = 0;

            try
            {
                llTmpValue = Convert.ToInt64(sRealDefaultValue, sRealDefaultValue.IsHexNumber() ? 16 : 10);
            }
            catch (Exception)
            {
                return false;
            }

            nEdsDefaultValue = nNodeId + llTmpValue;

            return true;
        }

        #region 一次性校验和初始化
        /// <summary>
        /// Builds the ordered SDO write list for a node from the caller's sdoDatas plus the EDS
        /// mandatory objects. Order: mandatory objects with a default (not 1001, not CONST, not
        /// 'Number of Entries', index starting with '1'), the PDO communication sub01 and mapping
        /// sub00 entries from sdoDatas, the remaining PDO entries in SortData order, then 0x1006
        /// and 0x1005/0x1016/0x1017 from sdoDatas. The list is written to JSON as built and
        /// returned renumbered from 1.
        /// </summary>
        public List<CANopen_SDO> SortSDOModel(int nodeId, List<CANopen_SDO> sdoDatas)
        {
            List<CANopen_SDO> sortedModels = new List<CANopen_SDO>();

            //必选SDO
            Dictionary<string, List<string>> mandatoryDic = GetIndexByEdsObjects(EdsObjectsType.Mandatory);
            // Uses the cache when present, whatever node it was built for; only a null cache
            // triggers GetEDSAllModel(nodeId).
            List<EDSModel> mandatorySDOs = (_edsWithNodeIdModels != null
                ? _edsWithNodeIdModels
                : GetEDSAllModel(nodeId)).Where(m => mandatoryDic.Keys.Contains(m.Index) && m.Index != "1001").ToList();
            // Each surviving entry has a DefaultValue, which getSDOFromEDSModel formats into the
            // SDO data.
            mandatorySDOs = mandatorySDOs.Where(d => !d.ParameterName.Equals("Number of Entries", StringComparison.OrdinalIgnoreCase) && d.AccessType != "CONST" && d.Index.StartsWith("1") && !string.IsNullOrEmpty(d.DefaultValue)).ToList();
            sortedModels.AddRange(getSDOFromEDSModel(mandatorySDOs));
            //配旗标头SDO
            sortedModels.AddRange(GetInitSDOData(sdoDatas));
            //PDO SDO
            List<CANopen_SDO> data = SortData(sdoDatas.Except(sortedModels).ToList());
            // Entries of sdoDatas already placed are left out by Except before sorting.
            sortedModels.AddRange(data);
            // These come from sdoDatas as given and may also appear earlier among the mandatory
            // objects.
            sortedModels.AddRange(sdoDatas.Where(m => m.index == "0x1006"));
            List<string> indexs = new List<string>() { "0x1005", "0x1016", "0x1017" };
            sortedModels.AddRange(sdoDatas.Where(m => indexs.Contains(m.index)));

            FBusFileHelper.WriteCanopenJsonEdsData(JsonConvert.SerializeObject(sortedModels));

            return ReSortSDOModel(sortedModels);
        }

        /// <summary>
        /// 必须节点需要初始化的SDO 
        /// 1400,1401,1800,1801,1600,1601,1a00,1a01
        /// </summary>
        /// <param name="models"></param>
        /// <returns></returns>
        private List<CANopen_SDO> GetInitSDOData(List<CANopen_SDO> models)
        {
            // Same selection as the EDSModel overload, matched on '0x'-prefixed index text and
            // integer subindex, but here the entries are only picked, not changed.
            List<CANopen_SDO> endModelsTemp = new List<CANopen_SDO>();
            int rpdoCount = getNrOfRxPDO();
            //1400,1401,1800,1801

            List<string> indexs1400 = new List<string>();
            for (int i = 1400; i < 1400 + rpdoCount; i++)
            {
                indexs1400.Add(i.ToString());
            }
            int txPDOCount = getNrOfTxPDO();
            for (int i = 1800; i < 1800 + txPDOCount; i++)
            {
                indexs1400.Add(i.ToString());
            }
            //1600,1601,1a00,1a01
            List<string> indexs1600 = new List<string>();
            for (int i = 1600; i < 1600 + rpdoCount; i++)
            {
                indexs1600.Add(i.ToString());
            }
            for (int i = 0x1A00; i < 0x1A00 + txPDOCount; i++)
            {
                indexs1600.Add(i.ToString("X"));
            }
            foreach (var item in indexs1400)
            {
                var oSub = models.Where(m => m.index == "0x" + item && m.subIndex == 0x01).FirstOrDefault();
                if (oSub != null)
                {
                    endModelsTemp.Add(oSub);
                }
            }
            foreach (var item in indexs1600)
            {
                var oSub = models.Where(m => m.index == "0x" + item && m.subIndex == 0x00).FirstOrDefault();
                if (oSub != null)
                {
                    endModelsTemp.Add(oSub);
                }
            }

            endModelsTemp = endModelsTemp.OrderBy(d => d.index).ToList();
            return endModelsTemp;
        }

        /// <summary>
        /// Same eight groups as the EDSModel version, on '0x'-prefixed index text; the
        /// mapping-entry groups are also ordered by index, and OrderBy keeps the input order of
        /// subindexes within one index. Example: 0x1601 sub1, 0x1600 sub2, 0x1600 sub1 come out as
        /// 0x1600 sub2, 0x1600 sub1, 0x1601 sub1.
        /// </summary>
        private List<CANopen_SDO> SortData(List<CANopen_SDO> temp)
        {
            List<CANopen_SDO> alldata = new List<CANopen_SDO>();

            alldata.AddRange(temp.Where(p => p.index.StartsWith("0x14") == true && p.subIndex == 2));
            List<CANopen_SDO> cc = temp.Where(p => p.index.StartsWith("0x16") == true && p.subIndex != 0).ToList();
            cc = cc.OrderBy(p => p.index).ToList();
            alldata.AddRange(cc);
            alldata.AddRange(temp.Where(p => p.index.StartsWith("0x16") == true && p.subIndex == 0));
            alldata.AddRange(temp.Where(p => p.index.StartsWith("0x14") == true && p.subIndex == 1));
            alldata.AddRange(temp.Where(p => p.index.StartsWith("0x18") == true && p.subIndex == 2));
            List<CANopen_SDO> dd = temp.Where(p => p.index.StartsWith("0x1A") == true && p.subIndex != 0).ToList();
            dd = dd.OrderBy(p => p.index).ToList();
            alldata.AddRange(dd);
            alldata.AddRange(temp.Where(p => p.index.StartsWith("0x1A") == true && p.subIndex == 0));
            alldata.AddRange(temp.Where(p => p.index.StartsWith("0x18") == true && p.subIndex == 1));

            return alldata;
        }

        /// <summary>
        /// Converts models to SDOs numbered from 1: index gets a '0x' prefix and SubIndex is read
        /// as hex ('0A' gives 10, null gives 0). size is DataLength bits over 8 ('32' gives 4, null
        /// gives 0).
        /// </summary>
        private static List<CANopen_SDO> getSDOFromEDSModel(List<EDSModel> data)
        {
            List<CANopen_SDO> sortedModels = new List<CANopen_SDO>();
            for (int i = 0; i < data.Count; i++)
            {
                int dataLen = Convert.ToInt32(data[i].DataLength);
                // Formatted from the default text and the bit-length text.
                var value = CANopenSlaverHelper.FormatSDOValue(data[i].DefaultValue, data[i].DataLength);
                sortedModels.Add(new CANopen_SDO()
                {
                    index = "0x" + data[i].Index,
                    subIndex = Convert.ToInt32(data[i].SubIndex, 16),
                    name = data[i].ParameterName,
                    size = dataLen / 8,
                    number = i + 1,
                    data = value,
                    sdoType = 0,
                    byFrom = 0
                });
            }
            return sortedModels;
        }

        /// <summary>
        /// Copies each SDO into a new object numbered by its final position, with sdoType and
        /// byFrom reset to 0, so the caller's objects keep their own numbers.
        /// </summary>
        private static List<CANopen_SDO> ReSortSDOModel(List<CANopen_SDO> data)
        {
            List<CANopen_SDO> sortedModels = new List<CANopen_SDO>();
            for (int i = 0; i < data.Count; i++)
            {
                sortedModels.Add(new CANopen_SDO()
                {
                    index = data[i].index,
                    subIndex = data[i].subIndex,
                    name = data[i].name,
                    size = data[i].size,
                    number = i + 1,
                    data = data[i].data,
                    sdoType = 0,
                    byFrom = 0
                });
            }
            return sortedModels;
        }
        #endregion
        /// <summary>
        /// 获取节点PDO
        /// </summary>
        /// <param name="nodeId"></param>
        /// <returns></returns>
        public List<EDSModel> GetEDSPDOModel(int nodeId)
        {
            // Builds one summary model per receive PDO and then per transmit PDO, up to the capped
            // counts, each with its name, communication properties, mapping object and mapped
            // entries, all looked up in _edsModels. Index text is a two-character prefix ('14',
            // '16', '18', '1A') followed by the PDO number in the ComConst.HexTwoCharacters
            // format. Any exception is logged and the PDOs built so far are returned.
            List<EDSModel> alldata = new List<EDSModel>();
            try
            {
                int rpdoCount = getNrOfRxPDO();
                int recvIndex = 1400;
                int recvMappingIndex = 1600;
                string iniRecvDefaultData = "0x23F";
                for (int i = 0; i < rpdoCount; i++)
                {
                    // 1400 / 100 is 14, so only the prefix text '14' comes from this value.
                    var index = (recvIndex / 100).ToString() + i.ToString(SyvaTia.Model.ComConst.HexTwoCharacters);
                    EDSModel model = new EDSModel();
                    model.Index = index;
                    model.PdoType = PdoType.RPDO;

                    var item = _edsModels.Where(e => e.Index == index).FirstOrDefault();
                    if (item != null)
                    {
                        model.ParameterName = item.ParameterName;
                    }

                    model.PDOProperties = GetPdoProperties(index, nodeId);
                    // From the fifth PDO on, the COB-ID is replaced by 0x23F, plus the decimal
                    // text of (i-4)*100 read as hex, plus nodeId. Example with node 2: i = 4 gives
                    // 0x241, and i = 5 gives 0x23F + 0x100 + 2 = 0x341.
                    if (i >= 4 && model.PDOProperties != null)
                    {
                        var iNum = Convert.ToInt32(iniRecvDefaultData, 16) + Convert.ToInt32(((i - 4) * 100).ToString(), 16) + nodeId;
                        model.PDOProperties.COB_ID = iNum.ToString("X");
                    }

                    var recvMappIndex = (recvMappingIndex / 100).ToString() + i.ToString(SyvaTia.Model.ComConst.HexTwoCharacters);
                    model.IoMapping = GetIoMapping(recvMappIndex);
                    model.MappingParas = GetMappingParas(recvMappIndex);
                    alldata.Add(model);
                }

                int txPDOCount = getNrOfTxPDO();
                int tpdoIndex = 1800;
                string txMappingIndex = "1A";
                string iniTxDefaultData = "0x1BF";

                for (int i = 0; i < txPDOCount; i++)
                {
                    var index = (tpdoIndex / 100).ToString() + i.ToString(SyvaTia.Model.ComConst.HexTwoCharacters);
                    EDSModel model = new EDSModel();
                    model.Index = index;
                    model.PdoType = PdoType.TPDO;
                    var item = _edsModels.Where(e => e.Index == index).FirstOrDefault();
                    if (item != null)
                    {
                        model.ParameterName = item.ParameterName;
                    }

                    model.PDOProperties = GetPdoProperties(index, nodeId);
                    // Same rule with base 0x1BF: node 2 gives 0x1C1 for i = 4 and 0x2C1 for i = 5.
                    if (i >= 4 && model.PDOProperties != null)
                    {
                        var iNum = Convert.ToInt32(iniTxDefaultData, 16) + Convert.ToInt32(((i - 4) * 100).ToString(), 16) + nodeId;
                        model.PDOProperties.COB_ID = iNum.ToString("X");
                    }
                    // Mapping index text is '1A' plus the PDO number in the same two-character
                    // format.
                    var tableIndex = txMappingIndex + i.ToString(SyvaTia.Model.ComConst.HexTwoCharacters);
                    model.IoMapping = GetIoMapping(tableIndex);
                    model.MappingParas = GetMappingParas(tableIndex);
                    alldata.Add(model);
                }
            }
            catch (Exception ex)
            {
                LogHelper.LogMessage(ex.ToString());
            }

            return alldata;
        }

        /// <summary>
        /// 读取pdo单个Model
        /// </summary>
        /// <param name="index"></param>
        /// <param name="subIndex"></param>
        /// <returns></returns>
        public EDSModel GetEDSPDOModel(string index, string subIndex)
        {
            // Exact text match; main entries in _edsModels have a null SubIndex, so only a null
            // subIndex finds them.
            return _edsModels.Where(e => e.Index == index && e.SubIndex == subIndex).FirstOrDefault();
        }

        /// <summary>
        /// Takes sub01 of the given communication object and returns the last three hex digits of
        /// its value plus nodeId. _edsModels holds defaults already evaluated for node 0, so
        /// '$NODEID+0x180' reads '384' there; ParseEdsDefaultValueNew adds node 2 to give 386 =
        /// 0x182, returned as '182'. A result of 0x80000182 is also cut to '182'. Returns empty
        /// when the entry, its default or the parse is missing.
        /// </summary>
        public string GetPdoCobId(string index, int nodeId)
        {
            string result = string.Empty;
            EDSModel item = _edsModels.Where(e => e.Index == index && e.SubIndex == "01").FirstOrDefault();
            if (item != null && !string.IsNullOrEmpty(item.DefaultValue))
            {
                long data = 0;
                bool parseResult = false;
                if (!item.DefaultValue.ToUpper().Contains("NODEID"))
                {
                    parseResult = ParseEdsDefaultValueNew(item.DefaultValue.Trim().ToUpper(), nodeId, out data);
                }
                else
                {
                    parseResult = ParseEdsDefaultValue(item.DefaultValue.Trim().ToUpper(), nodeId, out data);
                }
                if (parseResult)
                {
                    string tempResult = data.ToString("X");
                    if (tempResult.Length > 3)
                    {
                        tempResult = tempResult.Substring(tempResult.Length - 3);
                    }
                    result = tempResult;
                }
            }

            return result;
        }

        /// <summary>
        /// Builds COB_ID as GetPdoCobId does, then reads TransmissionType, InhibitTime and
        /// EventTimer from sub02, sub03 and sub04. For those three, the text after an accepted hex
        /// prefix, or else the whole text, must parse as a decimal int, or the property keeps its
        /// initial value; a missing subindex also leaves its property as initialised.
        /// </summary>
        private PDOProperties GetPdoProperties(string index, int nodeId)
        {
            PDOProperties properties = new PDOProperties();
            EDSModel item = _edsModels.Where(e => e.Index == index && e.SubIndex == "01").FirstOrDefault();
            if (item != null && !string.IsNullOrEmpty(item.DefaultValue))
            {
                long data = 0;
                bool parseResult = false;
                if (!item.DefaultValue.ToUpper().Contains("NODEID"))
                {
                    parseResult = ParseEdsDefaultValueNew(item.DefaultValue.Trim().ToUpper(), nodeId, out data);
                }
                else
                {
                    parseResult = ParseEdsDefaultValue(item.DefaultValue.Trim().ToUpper(), nodeId, out data);
                }
                if (parseResult)
                {
                    string tempResult = data.ToString("X");
                    if (tempResult.Length > 3)
                    {
                        tempResult = tempResult.Substring(tempResult.Length - 3);
                    }
                    properties.COB_ID = tempResult;
                }
            }

            // Transmission type comes from sub02.
            EDSModel transType = _edsModels.Where(e => e.Index == index && e.SubIndex == "02").FirstOrDefault();
            if (transType != null)
            {
                int value = 0xff;
                if (int.TryParse(transType.DefaultValue.IsHexNumber() ? transType.DefaultValue.Substring(2) : transType.DefaultValue, out value))
                {
                    properties.TransmissionType = value;
                }
            }

            // Inhibit time comes from sub03.
            EDSModel inhibitTime = _edsModels.Where(e => e.Index == index && e.SubIndex == "03").FirstOrDefault();
            if (inhibitTime != null)
            {
                int value = 0x00;
                if (int.TryParse(inhibitTime.DefaultValue.IsHexNumber() ? inhibitTime.DefaultValue.Substring(2) : inhibitTime.DefaultValue, out value))
                {
                    properties.InhibitTime = value;
                }
            }

            // Event timer comes from sub04.
            EDSModel eventTimer = _edsModels.Where(e => e.Index == index && e.SubIndex == "04").FirstOrDefault();
            if (eventTimer != null)
            {
                int value = 0xff;
                if (int.TryParse(eventTimer.DefaultValue.IsHexNumber() ? eventTimer.DefaultValue.Substring(2) : eventTimer.DefaultValue, out value))
                {
                    properties.EventTimer = value;
                }
            }

            return properties;
        }

        /// <summary>
        /// Returns the first model with that index in _edsModels order, whatever its subindex.
        /// </summary>
        private EDSModel GetIoMapping(string index)
        {
            var item = _edsModels.Where(e => e.Index == index).FirstOrDefault();

            return item;
        }

        /// <summary>
        /// Reads the mapping count from sub00, or from the main entry when there is no sub00, caps
        /// it at ComConst.PDOMaxMapCount, then decodes each sub01…subN default into the mapped
        /// object's index, subindex and bit length. Each default must be decimal text; it is
        /// formatted as '0x' plus ComConst.HexCharacters and cut at fixed positions. Example with
        /// an eight-digit format: 536871176 is 0x20000108 and gives Index '2000', SubIndex '01',
        /// DataLength '8'.
        /// </summary>
        private List<EDSModel> GetMappingParas(string index)
        {
            List<EDSModel> list = new List<EDSModel>();
            int count = 0;
            EDSModel item = _edsModels.Where(e => e.Index == index && e.SubIndex == "00").FirstOrDefault();
            if (item == null)
            {
                item = _edsModels.Where(e => e.Index == index && string.IsNullOrEmpty(e.SubIndex)).FirstOrDefault();
            }
            if (item != null)
            {
                int tmp = 0;
                // A count that is not plain decimal text, such as an unevaluated formula, leaves
                // count at 0 and the list empty.
                if (Int32.TryParse(item.DefaultValue, out tmp))
                {
                    count = tmp;
                }
            }

            count = count > SyvaTia.Model.ComConst.PDOMaxMapCount ? SyvaTia.Model.ComConst.PDOMaxMapCount : count;
            for (int i = 0; i < count; i++)
            {
                EDSModel pdoItem = _edsModels.Where(e => e.Index == index && e.SubIndex == (i + 1).ToString("00")).FirstOrDefault();
                if (pdoItem != null)
                {
                    try
                    {
                        EDSModel model = new EDSModel();
                        string tmpStr = pdoItem.DefaultValue;
                        tmpStr = "0x" + Convert.ToUInt64(tmpStr).ToString(SyvaTia.Model.ComConst.HexCharacters);
                        string indexData = tmpStr.Substring(2, 4).ToUpper();
                        model.Index = indexData; //0x1111
                        string subindexData = tmpStr.Substring(6, 2).ToUpper();
                        model.SubIndex = subindexData; //0x22
                        model.DataLength = Convert.ToInt64(tmpStr.Substring(8), 16).ToString(); //0x20
                        // The name comes from the mapped object's own subindex entry, or from its
                        // main entry when no such subsection exists.
                        var tempItem = _edsModels.Where(e => e.Index == indexData && e.SubIndex == subindexData).FirstOrDefault();
                        if (tempItem == null)
                        {
                            tempItem = _edsModels.Where(e => e.Index == indexData && string.IsNullOrEmpty(e.SubIndex)).FirstOrDefault();
                        }
                        if (tempItem != null)
                        {
                            model.ParameterName = tempItem.ParameterName;
                        }

                        list.Add(model);
                    }
                    catch (Exception ex)
                    {
                        // An entry that fails to decode is logged and left out; the remaining ones
                        // are still read.
                        LogHelper.LogMessage(ex.ToString());
                    }

                }
            }

            return list;
        }

        /// <summary>
        /// Returns the ManufacturerObjects plus OptionalObjects SupportedObjects counts, each 0
        /// when missing.
        /// </summary>
        private int GetEdsPdoNumber()
        {
            int pdoNumber = 0;
            int pdoNumber1 = ReadInteger("MandatoryObjects", "SupportedObjects", 0);
            pdoNumber += pdoNumber1;

            pdoNumber1 = ReadInteger("ManufacturerObjects", "SupportedObjects", 0);
            pdoNumber1 += ReadInteger("OptionalObjects", "SupportedObjects", 0);

            return pdoNumber1;
        }

        /// <summary>
        /// 判断是否为PDO RECV
        /// </summary>
        /// <param name="nIndex"></param>
        /// <returns></returns>
        private bool IsRecvPDO(int nIndex)
        {
            // True for 0x1400 up to 0x15FF.
            if (nIndex >= 0x1400 && nIndex < 0x1600)
            {
                return true;
            }

            return false;
        }

        //判断是否是PDOSend

        private bool IsSendPDO(int nIndex)
        {
            // True for 0x1600 up to 0x17FF.
            if (nIndex >= 0x1600 && nIndex < 0x1800)
            {
                return true;
            }

            return false;
        }

        //判断是否是PDORecv  MAPPING
        private bool IsRecvPDOMapping(int nIndex)
        {
            // True for 0x1800 up to 0x19FF.
            if (nIndex >= 0x1800 && nIndex < 0x1A00)
            {
                return true;
            }

            return false;
        }

        //判断是否PDOSend  MAPPING   1A00H - 1BFFH
        private bool IsSendPDOMapping(int nIndex)
        {
            if (nIndex >= 0x1A00 && nIndex < 0x1C00)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Builds a flat tree of objects that can be mapped into the given PDO direction. Parents
        /// are main entries (null SubIndex) of numbered objects whose first digit is above 1, in
        /// index-text order; children point at their parent's new GUID through ParentID and are
        /// labelled like '2000sub1'. Children with PDOMapping '0' are dropped, RPDO also drops RO,
        /// RWR and CONST access, and TPDO drops WO and RWW.
        /// </summary>
        public List<EDSDataDictionary> GetEDSDataDicFromPDO(PdoType pdoType)
        {
            //从头读这里总是会有一行是空的，序号为1500，目不确定是不是真实存在的还是解析时出的差错，目前直接剔除
            List<EDSDataDictionary> TreeList = new List<EDSDataDictionary>();
            try
            {
                // Example: '2000' and '6040' pass, '1018' does not.
                List<EDSModel> temp = _edsModels.Where(m => !string.IsNullOrEmpty(m.Index) && m.Index.IsStartByNum() && Convert.ToInt32(m.Index.Substring(0, 1)) > 1).ToList();
                if (temp == null || temp.Count == 0)
                {
                    return TreeList;
                }

                temp = temp.OrderBy(p => p.Index).ToList();
                Dictionary<string, List<string>> dic = GetIndexesFromSectionObjects();

                foreach (var item in temp)
                {
                    if (item.SubIndex == null)
                    {
                        try
                        {
                            string guid = Guid.NewGuid().ToString();
                            EDSDataDictionary eDSDataDictionary = new EDSDataDictionary();

                            //父节点构建---主索引
                            eDSDataDictionary = getDicModelFromEdsModel(item);
                            eDSDataDictionary.ID = guid;
                            eDSDataDictionary.Index = item.Index;
                            // An index missing from all three object lists throws
                            // KeyNotFoundException here; the inner catch logs it and skips that
                            // object.
                            List<string> paraNames = dic[item.Index];
                            //子节点构建1200
                            List<EDSDataDictionary> eDSDataDictionaries = new List<EDSDataDictionary>();
                            foreach (string subIndex in paraNames)
                            {
                                // Subindex names from the object lists are read as hex and padded
                                // to match SubIndex: '1' gives '01', 'a' gives '0A'.
                                var child = _edsModels.Where(m => m.Index == item.Index && m.SubIndex == Convert.ToInt32(subIndex, 16).ToString("X2")).FirstOrDefault();
                                if (child != null)
                                {
                                    EDSDataDictionary eDSDataDictionary1 = new EDSDataDictionary();
                                    eDSDataDictionary1 = getDicModelFromEdsModel(child);
                                    eDSDataDictionary1.ID = Guid.NewGuid().ToString();
                                    eDSDataDictionary1.ParentID = guid;
                                    eDSDataDictionary1.Index = item.Index + "sub" + subIndex;
                                    eDSDataDictionaries.Add(eDSDataDictionary1);
                                }
                            }

                            if (eDSDataDictionaries.Count > 0)
                            {
                                eDSDataDictionaries = eDSDataDictionaries.Where(p => p.PDOMapping != "0").ToList();

                                if (pdoType == PdoType.RPDO)
                                {
                                    //不可被映射
                                    eDSDataDictionaries = eDSDataDictionaries.Where(p => !p.AccessType.Equals("RO", StringComparison.OrdinalIgnoreCase)).ToList();
                                    //不可被映射
                                    eDSDataDictionaries = eDSDataDictionaries.Where(p => !p.AccessType.Equals("RWR", StringComparison.OrdinalIgnoreCase)).ToList();
                                    eDSDataDictionaries = eDSDataDictionaries.Where(p => !p.AccessType.Equals("CONST", StringComparison.OrdinalIgnoreCase)).ToList();
                                }
                                else
                                {
                                    eDSDataDictionaries = eDSDataDictionaries.Where(p => !p.AccessType.Equals("WO", StringComparison.OrdinalIgnoreCase)).ToList();
                                    //不可被映射
                                    eDSDataDictionaries = eDSDataDictionaries.Where(p => !p.AccessType.Equals("RWW", StringComparison.OrdinalIgnoreCase)).ToList();
                                }

                                // A parent whose children were all filtered out is left out
                                // entirely.
                                if (eDSDataDictionaries.Count == 0)
                                    continue;

                                // Parent first, then its children, so the list reads as a tree
                                // through ID and ParentID.
                                TreeList.Add(eDSDataDictionary);
                                TreeList.AddRange(eDSDataDictionaries);
                            }
                            else if (eDSDataDictionary.PDOMapping != "0")
                            {
                                TreeList.Add(eDSDataDictionary);
                            }
                        }
                        catch (Exception ex)
                        {
                            LogHelper.LogMessage(ex.ToString());
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.LogMessage(ex.ToString());
            }

            return TreeList;
        }

        /// <summary>
        /// Copies the display fields and rewrites the default value as hex text; a null model gives
        /// an empty entry.
        /// </summary>
        private EDSDataDictionary getDicModelFromEdsModel(EDSModel item)
        {
            EDSDataDictionary eDSDataDictionary = new EDSDataDictionary();
            if (item == null)
            {
                return eDSDataDictionary;
            }

            eDSDataDictionary.PDOMapping = item.PDOMapping;
            eDSDataDictionary.ParameterName = item.ParameterName;
            eDSDataDictionary.AccessType = item.AccessType;
            if (!string.IsNullOrEmpty(item.DefaultValue))
            {
                // A negative decimal is shown in hex as its two's complement in the object's bit
                // length. Example: "-10" of a 16-bit object gives "0xFFF6".
                if (!item.DefaultValue.StartsWith("-"))
                {
                    // Non-negative decimal text becomes hex: '384' gives '0x180'. Text that is
                    // neither hex nor a whole number, such as an unevaluated formula, throws to
                    // the caller's catch.
                    eDSDataDictionary.DefaultValue = item.DefaultValue.IsHexNumber() ? item.DefaultValue : "0x" + Convert.ToUInt64(item.DefaultValue).ToString("X");
                }
                else
                {
                    int bits;
                    int.TryParse(item.DataLength, out bits);
                    long value = Convert.ToInt64(item.DefaultValue);
                    // Without a usable length (0, missing or 64 bits) the full 64-bit form is
                    // shown: '-1' gives '0xFFFFFFFFFFFFFFFF'.
                    eDSDataDictionary.DefaultValue = "0x" + (bits > 0 && bits < 64 ? value & ((1L << bits) - 1) : value).ToString("X");
                }
            }
            eDSDataDictionary.DataType = item.DataType;
            eDSDataDictionary.DataLength = item.DataLength;
            return eDSDataDictionary;
        }

        /// <summary>
        /// //从头读这里总是会有一行是空的，序号为1500，目不确定是不是真实存在的还是解析时出的差错，目前直接剔除
        /// </summary>
        public List<EDSDataDictionary> GetEDSDataDicFromSDO()
        {
            //从头读这里总是会有一行是空的，序号为1500，目不确定是不是真实存在的还是解析时出的差错，目前直接剔除
            List<EDSDataDictionary> TreeList = new List<EDSDataDictionary>();
            // Same tree as GetEDSDataDicFromPDO but without the PDOMapping test: children with RO,
            // RWR or CONST access are dropped, a parent whose children are all dropped is left
            // out, and a parent with no child entries is always listed.
            try
            {
                List<EDSModel> temp = _edsModels.Where(m => !string.IsNullOrEmpty(m.Index) && m.Index.IsStartByNum() && Convert.ToInt32(m.Index.Substring(0, 1)) > 1).ToList();
                if (temp == null || temp.Count == 0)
                {
                    return TreeList;
                }

                temp = temp.OrderBy(p => p.Index).ToList();
                Dictionary<string, List<string>> dic = GetIndexesFromSectionObjects();

                foreach (var item in temp)
                {
                    if (item.SubIndex == null)
                    {
                        try
                        {
                            string guid = Guid.NewGuid().ToString();
                            EDSDataDictionary eDSDataDictionary = new EDSDataDictionary();

                            //父节点构建---主索引
                            eDSDataDictionary = getDicModelFromEdsModel(item);
                            eDSDataDictionary.ID = guid;
                            eDSDataDictionary.Index = item.Index;
                            // Throws for an index absent from the object lists; the inner catch
                            // logs it and skips that object.
                            List<string> paraNames = dic[item.Index];
                            //子节点构建1200
                            List<EDSDataDictionary> eDSDataDictionaries = new List<EDSDataDictionary>();
                            foreach (string subIndex in paraNames)
                            {
                                var child = _edsModels.Where(m => m.Index == item.Index && m.SubIndex == Convert.ToInt32(subIndex, 16).ToString("X2")).FirstOrDefault();
                                if (child != null)
                                {
                                    EDSDataDictionary eDSDataDictionary1 = new EDSDataDictionary();
                                    eDSDataDictionary1 = getDicModelFromEdsModel(child);
                                    eDSDataDictionary1.ID = Guid.NewGuid().ToString();
                                    eDSDataDictionary1.ParentID = guid;
                                    eDSDataDictionary1.Index = item.Index + "sub" + subIndex;
                                    eDSDataDictionaries.Add(eDSDataDictionary1);
                                }
                            }

                            if (eDSDataDictionaries.Count > 0)
                            {
                                // AccessType must be set on each child, since Equals is called on
                                // it; a null one throws and the inner catch skips the whole
                                // object.
                                eDSDataDictionaries = eDSDataDictionaries.Where(p => !p.AccessType.Equals("RO", StringComparison.OrdinalIgnoreCase)).ToList();
                                eDSDataDictionaries = eDSDataDictionaries.Where(p => !p.AccessType.Equals("RWR", StringComparison.OrdinalIgnoreCase)).ToList();
                                eDSDataDictionaries = eDSDataDictionaries.Where(p => !p.AccessType.Equals("CONST", StringComparison.OrdinalIgnoreCase)).ToList();

                                if (eDSDataDictionaries.Count == 0)
                                    continue;

                                TreeList.Add(eDSDataDictionary);
                                TreeList.AddRange(eDSDataDictionaries);
                            }
                            else
                            {
                                // Objects without subsections are listed regardless of their
                                // access type.
                                TreeList.Add(eDSDataDictionary);
                            }
                        }
                        catch (Exception ex)
                        {
                            LogHelper.LogMessage(ex.ToString());
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.LogMessage(ex.ToString());
            }

            return TreeList;
        }

        #endregion
    }
}
