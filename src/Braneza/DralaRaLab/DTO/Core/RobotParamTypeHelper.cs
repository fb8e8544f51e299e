/*
 * Converts robot parameter values between text and typed values or Json.NET tokens, checks numeric
 * ranges, classifies parameter data types and nodes, and works out a robot body's kind, axis
 * count, arm length and Z stroke from its model name. GetValueByString and GetRobotParamValueType
 * depend on the declared order of RobotParamDataType. The model-name methods split the name on
 * hyphens or underscores and test fixed prefixes and segments. GetRobotBodyUIType tries the hyphen
 * naming rule first and falls back to prefix matching, and GetRobotNameInfo builds on
 * GetRobotBodyType and GetArmLengthOld. GetRobotName and GetRobotNameDic read a colon-separated
 * name mapping file line by line; the class has no fields, so nothing is kept between calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace Braneza.DralaRaLab.DTO.Core
{
    public class RobotParamTypeHelper
    {
        /// <summary>
        /// 通过字符串获取数值类型数据
        /// </summary>
        /// <param name="value"></param>
        /// <param name="dataType"></param>
        /// <returns></returns>
        public static  object GetValueByString(string value, RobotParamDataType dataType)
        {
            // Array types share the branch of their element type, so they parse a single element:
            // IntArray with "42" gives a boxed int 42. Convert.ToXxx returns 0 for a null string
            // while float.Parse throws, and all number parsing uses the current culture.
            if (dataType == RobotParamDataType.Byte)
            {
                return Convert.ToByte(value);
            }
            else if (dataType == RobotParamDataType.Sbyte)
            {
                return Convert.ToSByte(value);
            }
            else if (dataType == RobotParamDataType.Short || dataType == RobotParamDataType.ShortArray)
            {
                return Convert.ToInt16(value);
            }
            else if (dataType == RobotParamDataType.Ushort || dataType == RobotParamDataType.UshortArray)
            {
                return Convert.ToUInt16(value);
            }
            else if (dataType == RobotParamDataType.Int || dataType == RobotParamDataType.IntArray)
            {
                return Convert.ToInt32(value);
            }
            else if (dataType == RobotParamDataType.Uint || dataType == RobotParamDataType.UIntArray)
            {
                return Convert.ToUInt32(value);
            }
            else if (dataType == RobotParamDataType.Long)
            {
                return Convert.ToInt64(value);
            }
            else if (dataType == RobotParamDataType.Ulong)
            {
                return Convert.ToUInt64(value);
            }
            else if (dataType == RobotParamDataType.Float || dataType == RobotParamDataType.FloatArray)
            {
                return float.Parse(value);
            }
            else if (dataType == RobotParamDataType.Double || dataType == RobotParamDataType.DoubleArray)
            {
                return Convert.ToDouble(value);
            }
            else if (dataType == RobotParamDataType.String)
            {
                // Removes every double quote, not only the outer pair, so quotes inside the text
                // are dropped as well.
                return value.Replace("\"", "");
            }
            else if (dataType > RobotParamDataType.String)
            {
                dynamic jsonValue = Newtonsoft.Json.JsonConvert.DeserializeObject(value);
                return jsonValue.ToObject<object[]>();
            }
            // Any other type returns the input string unchanged.
            return value;
        }

        /// <summary>
        /// 校验数值是否超过范围
        /// </summary>
        /// <param name="value"></param>
        /// <param name="dataType"></param>
        /// <returns></returns>
        public static bool IsValueOverRange(double value, RobotParamDataType dataType,out string error)
        {
            // Returns true, with error set to the allowed interval, when value lies outside the
            // chosen type's range: Byte with 300 gives true and "[0,255]". Array and 2D types use
            // their element's range, and a fraction inside the range, such as 1.5 for Int, is not
            // reported.
            if (dataType == RobotParamDataType.Byte)
            {
                if (value < byte.MinValue || value > byte.MaxValue)
                {
                   
                    error = string.Format("[{0},{1}]", byte.MinValue, byte.MaxValue);
                    return true;
                }
            }
            else if (dataType == RobotParamDataType.Sbyte)
            {
                if (value < sbyte.MinValue || value > sbyte.MaxValue)
                {
                   
                    error = string.Format("[{0},{1}]", sbyte.MinValue, sbyte.MaxValue);
                    return true;
                }
            }
            else if (dataType == RobotParamDataType.Short || dataType == RobotParamDataType.ShortArray)
            {
                if (value < short.MinValue || value > short.MaxValue)
                {
                    error = string.Format("[{0},{1}]", short.MinValue, short.MaxValue);
                    return true;
                }
            }
            else if (dataType == RobotParamDataType.Ushort || dataType == RobotParamDataType.UshortArray)
            {
                if (value < ushort.MinValue || value > ushort.MaxValue)
                {
                    error = string.Format("[{0},{1}]", ushort.MinValue, ushort.MaxValue);
                    return true;
                }
            }
            else if (dataType == RobotParamDataType.Int || dataType == RobotParamDataType.IntArray)
            {
                if (value < int.MinValue || value > int.MaxValue)
                {
                    error = string.Format("[{0},{1}]", int.MinValue, int.MaxValue);
                    return true;
                }
            }
            else if (dataType == RobotParamDataType.Uint || dataType == RobotParamDataType.UIntArray)
            {
                if (value < uint.MinValue || value > uint.MaxValue)
                {
                    error = string.Format("[{0},{1}]", uint.MinValue, uint.MaxValue);
                    return true;
                }
            }
            else if (dataType == RobotParamDataType.Long)
            {
                if (value < long.MinValue || value > long.MaxValue)
                {
                    error = string.Format("[{0},{1}]", long.MinValue, long.MaxValue);
                    return true;
                }
            }
            else if (dataType == RobotParamDataType.Ulong)
            {
                if (value < ulong.MinValue || value > ulong.MaxValue)
                {
                    error = string.Format("[{0},{1}]", ulong.MinValue, ulong.MaxValue);
                    return true;
                }
            }
            else if (dataType == RobotParamDataType.Float || dataType == RobotParamDataType.FloatArray || dataType == RobotParamDataType.Float2DArray)
            {
                if (value < float.MinValue || value > float.MaxValue)
                {
                    error = string.Format("[{0},{1}]", float.MinValue, float.MaxValue);
                    return true;
                }
            }
            else if (dataType == RobotParamDataType.Double || dataType == RobotParamDataType.DoubleArray || dataType == RobotParamDataType.Double2DArray)
            {
                // No finite double lies beyond double.MinValue or double.MaxValue, so this branch
                // only catches infinities; NaN fails every comparison and is never reported as out
                // of range.
                if (value < double.MinValue || value > double.MaxValue)
                {
                    error = string.Format("[{0},{1}]", double.MinValue, double.MaxValue);
                    return true;
                }
            }
            // Types with no branch, such as String, always pass with an empty error; every path
            // assigns error before returning, as the out parameter requires.
            error = "";
            return false;
        }
        /// <summary>
        /// 通过字符串数组获取实际类型数组
        /// </summary>
        /// <param name="value"></param>
        /// <param name="dataType"></param>
        /// <returns></returns>
        public static object GetValueByStringArray(string[] value, RobotParamDataType dataType)
        {
            // result starts as a boxed 0 and keeps that value when dataType matches no branch;
            // serializing 0 and casting the parsed value to JArray then throws
            // InvalidCastException.
            object result = 0;
            if (dataType == RobotParamDataType.ShortArray)
            {
                // ConvertAll parses the elements in order, and one malformed or out-of-range
                // element throws FormatException or OverflowException for the whole call.
                result = value.ToList().ConvertAll(p => Convert.ToInt16(p)).ToArray();
            }
            else if (dataType == RobotParamDataType.UshortArray)
            {
                result = value.ToList().ConvertAll(p => Convert.ToUInt16(p)).ToArray();
            }
            else if (dataType == RobotParamDataType.IntArray)
            {
                result = value.ToList().ConvertAll(p => Convert.ToInt32(p)).ToArray();
            }
            else if (dataType == RobotParamDataType.UIntArray)
            {
                result = value.ToList().ConvertAll(p => Convert.ToUInt32(p)).ToArray();
            }
            else if (dataType == RobotParamDataType.DoubleArray)
            {
                result = value.ToList().ConvertAll(p => Convert.ToDouble(p)).ToArray();
            }
            else if (dataType == RobotParamDataType.FloatArray)
            {
                result = value.ToList().ConvertAll(p => Convert.ToSingle(p)).ToArray();
            }
            else if (dataType == RobotParamDataType.StringArray)
            {
                // Convert.ToString keeps each string as it is, so StringArray only changes the
                // container type.
                result = value.ToList().ConvertAll(p => Convert.ToString(p)).ToArray();
            }
            // Serializing and reparsing turns the typed array into a Json.NET JArray: IntArray
            // with "1" and "2" gives a JArray holding the integer tokens 1 and 2.
            return (JArray)Newtonsoft.Json.JsonConvert.DeserializeObject(Newtonsoft.Json.JsonConvert.SerializeObject(result));
        }
        /// <summary>
        /// 通过字符串的二维数组获取实际数组
        /// </summary>
        /// <param name="stringArray"></param>
        /// <param name="dataType"></param>
        /// <returns></returns>
        public static object GetValueByStringTwoArray(string[,] stringArray, RobotParamDataType dataType)
        {
            // A null grid returns null before any parsing. As in the one-dimensional version,
            // result stays a boxed 0 for other types and the JArray cast then fails.
            if (stringArray == null)
                return null;
            object result = 0;
            if (dataType == RobotParamDataType.Double2DArray)
            {
                // The target grid copies both dimensions of the input, and double.Parse throws on
                // any null or malformed cell, parsing with the current culture.
                double[,] valueArray = new double[stringArray.GetLength(0), stringArray.GetLength(1)];
                for (int i = 0; i < stringArray.GetLength(0); ++i)
                {
                    for (int j = 0; j < stringArray.GetLength(1); j++)
                    {
                        valueArray[i, j] = double.Parse(stringArray[i, j]);
                    }
                }
                result = valueArray;
            }
            else if (dataType == RobotParamDataType.Float2DArray)
            {
                float[,] valueArray = new float[stringArray.GetLength(0), stringArray.GetLength(1)];
                for (int i = 0; i < stringArray.GetLength(0); ++i)
                {
                    for (int j = 0; j < stringArray.GetLength(1); j++)
                    {
                        valueArray[i, j] = float.Parse(stringArray[i, j]);
                    }
                }
                result = valueArray;
            }
            // Json.NET writes a rectangular array as nested rows, so a 2x3 grid becomes a JArray
            // of two JArrays of three numbers each.
            return (JArray)Newtonsoft.Json.JsonConvert.DeserializeObject(Newtonsoft.Json.JsonConvert.SerializeObject(result));
        }
        /// <summary>
        /// 字符串数组转双精度类型数组 可以用object 返回麻烦
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static double[] GetValueByStringArray(string[] value)
        {
            return value.ToList().ConvertAll(p => Convert.ToDouble(p)).ToArray();
        }

        /// <summary>
        ///  获取机器本体类型，是scara机型还是六轴型号
        /// </summary>
        /// <param name="machineName"></param>
        /// <returns></returns>
        private static RobotBodyUIType GetMachineType(string machineName)
        {
            // Lowercases the name, then tests in order: prefix "scara", then prefix "articulated",
            // then "test" anywhere. Null, empty or unmatched names stay VirtualContainer. For
            // example, "Scara_A" gives SCARA and "4AXIS_TEST" gives Test.
            RobotBodyUIType robotType = RobotBodyUIType.VirtualContainer;
            if (string.IsNullOrEmpty(machineName))
                return robotType;
            machineName = machineName.ToLower();
            if (machineName.StartsWith("scara"))//机型名如Scara_A 开始的是scara系列，后继需要不同机型换一下
                robotType = RobotBodyUIType.SCARA;
            else if (machineName.StartsWith("articulated"))//ArticulatedArm_A
                robotType = RobotBodyUIType.ArticulatedArm;
            else if (machineName.Contains("test"))
                robotType = RobotBodyUIType.Test;
            return robotType;
        }
        private static RobotBodyUIType GetRobotBodyTypeByNamingRule(string robotBodyName)
        {
            // Uppercases the name and splits it on hyphens. A name with no hyphen skips all
            // matching and returns VirtualContainer, which makes GetRobotBodyUIType fall back to
            // prefix matching.
            RobotBodyUIType robotType = RobotBodyUIType.VirtualContainer;
            if (string.IsNullOrEmpty(robotBodyName))
                return robotType;
            robotBodyName = robotBodyName.ToUpper();
            string[] machineInfoArr = robotBodyName.Split('-');
            if (machineInfoArr.Length > 1)
            {
                // A first segment longer than three characters, other than the one excluded code,
                // is matched as a whole model code; shorter first segments go to the
                // second-segment rules. For example, "IRS305-3-BB49R17T24" has the first segment
                // IRS305, which is in the articulated list.
                if (machineInfoArr[0].Length > 3 && machineInfoArr[0] != "IRGF")
                {
                    switch (machineInfoArr[0])
                    {
                        case "IRB100":
                        case "IRS111":
                        case "IRS112":
                        case "IRS13":
                        // These guarded cases ignore the switch value and test the whole
                        // uppercased name, so any first segment reaching them counts as SCARA when
                        // the name starts with that prefix.
                        case var llIRIndex1 when robotBodyName.StartsWith("IR-C"):
                        case var hrtaIndex1 when robotBodyName.StartsWith("HRTA"):
                            robotType = RobotBodyUIType.SCARA;
                            break;
                        case "IRB300":
                        case "IRS311":
                        case "IRS305":
                            robotType = RobotBodyUIType.ArticulatedArm;
                            break;
                        default:
                            // An unlisted long code is Test only if it contains TEST; otherwise
                            // the result stays VirtualContainer.
                            if (machineInfoArr[0].Contains("TEST"))
                                robotType = RobotBodyUIType.Test;
                            break;
                    }
                    return robotType;
                }
                else
                {
                    switch (machineInfoArr[1])
                    {
                        // Order matters: an S anywhere in the second segment is checked before R,
                        // so a segment holding both, such as RS, counts as SCARA.
                        case var llIRIndex2 when machineInfoArr[1].Contains("S") || robotBodyName.StartsWith("IR-C"):
                            robotType = RobotBodyUIType.SCARA;
                            break;
                        case var llIRIndex3 when machineInfoArr[1].Contains("R"):
                            robotType = RobotBodyUIType.ArticulatedArm;
                            break;
                        default:
                            if (machineInfoArr[1].Contains("TEST"))
                                robotType = RobotBodyUIType.Test;
                            break;
                    }
                    return robotType;
                }
            }
            return robotType;
        }
        /// <summary>
        /// Names that IsOldRobotName accepts are tested directly. The others are first translated
        /// through the mapping file with GetRobotName(name, false), then classified with the same
        /// prefix tests as GetMachineType.
        /// </summary>
        private static RobotBodyUIType GetRobotBodyTypeByNameMapping(string robotBodyName)
        {
            RobotBodyUIType robotType = RobotBodyUIType.VirtualContainer;
            string robotNameInController = string.Empty;
            if (IsOldRobotName(robotBodyName))
            {
                robotNameInController = robotBodyName;
            }
            else
            {
                robotNameInController = GetRobotName(robotBodyName, false);
            }
            robotNameInController = robotNameInController.ToLower();
            if (robotNameInController.StartsWith("scara"))
                robotType = RobotBodyUIType.SCARA;
            else if (robotNameInController.StartsWith("articulated"))
                robotType = RobotBodyUIType.ArticulatedArm;
            else if (robotNameInController.Contains("test"))
                robotType = RobotBodyUIType.Test;
            return robotType;
        }
        /// <summary>
        /// 获取机器体，是混合的还是scara机型；还是六轴型号
        /// </summary>
        /// <param name="robotBodyName"></param>
        /// <returns></returns>
        public static RobotBodyUIType GetRobotBodyUIType(string robotBodyName)
        {
            // The hyphen rules win whenever they give a definite type, and only VirtualContainer
            // triggers the prefix fallback. For example, "Scara_A" has no hyphen, so the first
            // call returns VirtualContainer and GetMachineType then returns SCARA.
            RobotBodyUIType robotType = GetRobotBodyTypeByNamingRule(robotBodyName);
            if (robotType == RobotBodyUIType.VirtualContainer)
            {
                return GetMachineType(robotBodyName);
            }
            return robotType;
        }
        /// <summary>
        /// 判断机型命名规则类型
        /// </summary>
        /// <param name="robotBodyName"></param>
        /// <returns></returns>
        public static RobotNameRuleType GetRobotNameRuleType(string robotBodyName)
        {
            // Defaults to OldRule for null, empty or hyphen-free names. With a hyphen, a first
            // segment of up to three characters means NewRule: "ABC-R1" is NewRule and "IRS305-3"
            // is OldRule.
            RobotNameRuleType robotType = RobotNameRuleType.OldRule;
            if (!string.IsNullOrEmpty(robotBodyName))
            {
                robotBodyName = robotBodyName.ToUpper();
                string[] machineInfoArr = robotBodyName.Split('-');
                if (machineInfoArr.Length > 1)
                {
                    if (machineInfoArr[0].Length > 3)
                    {
                        robotType = RobotNameRuleType.OldRule;
                    }
                    else
                    {
                        robotType = RobotNameRuleType.NewRule;
                    }
                }
            }
            return robotType;
        }

        /// <summary>
        /// 通过控制器里的名字判断机型 SCARA_A ,ARTICULATEDARM_A  ,SCARA_R
        /// </summary>
        /// <param name="robotBodyName"></param>
        /// <returns></returns>
        public static RobotBodyType GetRobotBodyType(string robotBodyName)
        {
            // SCARA_A is the result for null, empty and every name that no rule below recognises.
            RobotBodyType robotType = RobotBodyType.SCARA_A;
            if (string.IsNullOrEmpty(robotBodyName))
                return robotType;
            robotBodyName = robotBodyName.ToUpper();
            //是四轴还是六轴在前边开始判断，是要的
            if (robotBodyName.Contains("4AXIS")|| robotBodyName.Contains("SCARA_A") )
            {
                return RobotBodyType.SCARA_A;
            }
            else if (robotBodyName.Contains("6AXIS")|| robotBodyName.Contains("ARTICULATEDARM_A"))
            {
                return RobotBodyType.ArticulatedArm_A;
            }
            else if (robotBodyName.Contains("SCARA_R"))//新增通过先判断名字是否存在，存在的话直接取
            {
                return RobotBodyType.SCARA_R;
            }
            else
            {
                // Unlike GetRobotBodyTypeByNamingRule, this path needs at least three hyphen
                // segments, because the SCARA family reads the third one; a name with only two
                // segments returns SCARA_A.
                string[] machineInfoArr = robotBodyName.Split('-');
                if (machineInfoArr.Length > 2)
                {
                    if (machineInfoArr[0].Length > 3 && machineInfoArr[0] != "IRGF")
                    {
                        switch (machineInfoArr[0])
                        {
                            case "IRB100":
                            case "IRS111":
                            case "IRS112":
                            case "IRS13":
                            case var hrtaIndex2 when robotBodyName.StartsWith("HRTA")://新增
                                // For the SCARA-family codes, an R anywhere in the third segment
                                // selects SCARA_R. For example, first segment IRS111 with third
                                // segment BB49R17T24 gives SCARA_R.
                                if (machineInfoArr[2].Contains("R"))
                                    robotType = RobotBodyType.SCARA_R;
                                else
                                    robotType = RobotBodyType.SCARA_A;
                                break;
                            case "IRB300":
                            case "IRS311":
                            case "IRS305":
                                robotType = RobotBodyType.ArticulatedArm_A;
                                break;
                        }
                        // A long first segment that is in neither list keeps the SCARA_A default.
                        return robotType;
                    }
                    else//IRG-机型规则
                    {
                        switch (machineInfoArr[1])
                        {
                            // Cases are tried top to bottom, TS before SCARA before R. A second
                            // segment containing both TS and R gives SCARA_R, and one containing
                            // SCARA gives SCARA_A even though SCARA itself contains R.
                            case var llIRIndex4 when machineInfoArr[1].Contains("TS"):
                                robotType = RobotBodyType.SCARA_R;
                                break;
                            case var llIRIndexS when machineInfoArr[1].Contains("SCARA"):
                                robotType = RobotBodyType.SCARA_A;
                                break;
                            case var llIRIndex5 when machineInfoArr[1].Contains("R"):
                                robotType = RobotBodyType.ArticulatedArm_A;
                                break;
                            case var llIRIndex6 when robotBodyName.StartsWith("IR-C"):
                                robotType = RobotBodyType.SCARA_A;
                                break;
                            default:
                                robotType = RobotBodyType.SCARA_A;
                                break;
                        }
                        return robotType;
                    }
                }
                return robotType;
            }
        }
        /// <summary>
        /// 通过机型类型获取控制器里固件名字
        /// </summary>
        /// <param name="robotBodyType"></param>
        /// <returns></returns>
        public static string GetFwFileNameFromType(RobotBodyType robotBodyType)
        {
            // Returns the firmware file name for the three known body types and an empty string
            // for any other enum value.
            string fwFileName = "";
            switch (robotBodyType)
            {
                case RobotBodyType.SCARA_A:
                    fwFileName = "Scara_A.FW";
                    break;
                case RobotBodyType.SCARA_R:
                    fwFileName = "Scara_R.FW";
                    break;
                case RobotBodyType.ArticulatedArm_A:
                    fwFileName = "ArticulatedArm_A.FW";
                    break;
            }
            return fwFileName;
        }

        public static bool IsOldRobotName(string robotBodyName)
        {
            // The prefix test is case-sensitive: only a non-empty name starting with IR or HRTA
            // returns false, and everything else, including null and empty, returns true.
            if (!string.IsNullOrEmpty(robotBodyName)&&(robotBodyName.StartsWith("IR") ||robotBodyName.StartsWith("HRTA")))
            {
                return false;
            }
            return true;
        }
        public static bool IsPfRobotName(string robotBodyName)
        {
            // The test is case-sensitive, so "SCARA_A" returns false while "Scara_A" returns true.
            if (!string.IsNullOrEmpty(robotBodyName) && (robotBodyName.StartsWith("Scara")||robotBodyName.StartsWith("ArticulatedArm")))
            {
                return true;
            }
            return false;
        }
        public static string GetRobotName(string robotName, bool isNeedNewName)
        {
            // Without the mapping file the name comes back unchanged; otherwise the file's
            // encoding is detected by EncodingType.GetType before the text is read.
            string filePath = RobotParamCommonData.RobotNameMappingListPath;
            if (!System.IO.File.Exists(filePath))
            {
                return robotName;
            }
            System.Text.Encoding encoding = Braneza.DralaRaLab.BLL.Helper.EncodingType.GetType(filePath);
            string text = System.IO.File.ReadAllText(filePath, encoding);
            // Splitting on each newline character separately turns a CRLF ending into an extra
            // empty entry, which the check below skips.
            string[] lineStr = text.Split(System.Environment.NewLine.ToCharArray());
            foreach (string line in lineStr)
            {
                if (string.IsNullOrEmpty(line))
                {
                    continue;
                }
                // Only lines with exactly one colon are used. Both sides are compared exactly,
                // with no trimming or case folding, so a space around the colon prevents a match.
                string[] nameArr = line.Split(':');
                if (nameArr.Length == 2)
                {
                    // isNeedNewName sets the direction: true matches the left side and returns the
                    // right, false matches the right side and returns the left. The first matching
                    // line wins, and no match returns the input.
                    if (isNeedNewName)
                    {
                        if (nameArr[0] == robotName)
                            return nameArr[1];
                    }
                    else {
                        if (nameArr[1] == robotName)
                            return nameArr[0];
                    }
                }
            }
            return robotName;
        }
        /// <summary>
        /// 获取字符串中所有的数字 频繁调用性能差
        /// 
        /// </summary> IRS305-3-BB49R17T24-S1S8-ED-L3-FB01
        /// <param name="robotName"></param>
        /// <param name="pAxisNo"></param>
        /// <param name="pArmLength"></param>
        /// <param name="pZMax"></param>
        public static void GetRobotNameInfo(string robotName, ref int pAxisNo,ref int pArmLength,ref int pZMax)
        {
            // The ref outputs are written only when parsing reaches them, so callers should set
            // them first; a null or empty name leaves all three untouched.
            if (string.IsNullOrEmpty(robotName))
            {
                return;
            }
            // The two test names are rewritten to full names with a spec part so that they yield
            // sizes: 4AXIS_TEST becomes Scara_A_3-40Z25, which gives arm 400 and Z 250.
            if (robotName == "4AXIS_TEST")
            {
                robotName = "Scara_A_3-40Z25";
            }
            if (robotName == "6AXIS_TEST")
            {
                robotName = "ArticulatedArm_A_3-600";
            }
            if (robotName.ToUpper().StartsWith("SCARA"))
            {
                // Bare names without a spec part, compared case-sensitively, receive a default
                // spec so that arm length and Z can still be parsed.
                if (robotName == "Scara_A" || robotName == "Scara_A_Ino1" || robotName == "Scara_A_Ino1S1")
                {
                    robotName = "Scara_A_3-40Z15";
                }
                pAxisNo = 4;
                // Worked example: Scara_A_3-40Z15 splits on underscores into three parts, and the
                // third, 3-40Z15, splits on the hyphen to 40Z15. GetArmLengthOld returns (40,
                // 150), so the arm length is scaled by 10 to 400 while Z stays 150.
                string[] robotNames = robotName.Split('_');//Scara_A_3-40Z151
                if (robotNames.Length > 2)//若有三段
                {
                    robotName = robotNames[2];//获取3-40Z15
                    string[] specNames = robotName.Split('-');
                    if (specNames.Length > 1)
                    {
                        Tuple<int, int> armLengthZMax = GetArmLengthOld(specNames[1]);
                        pArmLength = armLengthZMax.Item1 * 10;
                        pZMax = armLengthZMax.Item2;
                    }
                }
            }
            else if (robotName.ToUpper().StartsWith("ARTICULATEDARM"))
            {
                if (robotName== "ArticulatedArm_A")
                {
                    robotName = "ArticulatedArm_A_3-600";
                }
                pAxisNo = 6;
                string[] robotNames = robotName.Split('_');
                if (robotNames.Length > 2)
                {
                    robotName = robotNames[2];
                    string[] specNames = robotName.Split('-');
                    if (specNames.Length > 1)
                    {
                        Tuple<int, int> armLengthZMax = GetArmLengthOld(specNames[1]);
                        // The articulated arm length is taken unscaled: ArticulatedArm_A_3-600
                        // gives the section 600, GetArmLengthOld returns (600, 0), and so
                        // pArmLength is 600 and pZMax is 0.
                        pArmLength = armLengthZMax.Item1;
                        pZMax = armLengthZMax.Item2;
                    }
                }
            }
            else
            {
                // Other names take their axis count from GetRobotBodyType, where only
                // ArticulatedArm_A means six axes, and their size from the third hyphen segment.
                RobotBodyType robotBodyType = GetRobotBodyType(robotName);
                if (robotBodyType == RobotBodyType.ArticulatedArm_A)
                    pAxisNo = 6;
                else
                    pAxisNo = 4;
                string[] specNames = robotName.Split('-');
                if (specNames.Length > 2)
                {
                    // For example, IRS305-3-BB49R17T24-S1S8 gives the section BB49R17T24. Its
                    // first digit run, 49, becomes an arm length of 490, and with no Z in the
                    // section pZMax becomes 0.
                    Tuple<int, int> armLengthZMax = GetArmLengthOld(specNames[2]);
                    pArmLength = armLengthZMax.Item1 * 10;
                    pZMax = armLengthZMax.Item2;
                }
            }
        }
        /// <summary>
        /// Takes the first run of digits as the arm length. Only when the section contains an
        /// uppercase Z and a second run exists does it take the second run times 10 as Z; both
        /// values default to 0.
        /// </summary>
        private static Tuple<int, int> GetArmLengthOld(string section)
        {
            int armLength = 0;
            int zmax = 0;
            string rep = @"[0-9]+";
            // A new Regex is built on every call.
            System.Text.RegularExpressions.Regex reg = new System.Text.RegularExpressions.Regex(rep, System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.Singleline);
            System.Text.RegularExpressions.MatchCollection matches = reg.Matches(section);
            if (matches != null && matches.Count > 0)
            {
                string strValue = matches[0].Groups[0].Value;
                // TryParse leaves the value at 0 when a digit run is too long for an int.
                if (int.TryParse(strValue, out int intValue))
                {
                    armLength = intValue;
                }
                // The position of Z is not checked against the runs: in 40Z15 the runs are 40 and
                // 15, which gives zmax 150.
                if (section.Contains("Z") && matches.Count > 1)
                {
                    string strValueZMax = matches[1].Groups[0].Value;
                    if (int.TryParse(strValueZMax, out int intValueZMax))
                    {
                        zmax = intValueZMax * 10;
                    }
                }
            }
            return new Tuple<int, int>(armLength, zmax);
        }
        /// <summary>
        /// 要求根据数值类型返回参数类型，复合参数，简单参数，数组型参数
        /// </summary>
        /// <param name="dataType"></param>
        /// <returns></returns>
        public static RobotParamValueType GetRobotParamValueType(RobotParamDataType dataType)
        {
            // The boundaries come from enum order. Everything before StringArray is Simple,
            // StringArray up to the value before Float2DArray is Array, and Float2DArray and all
            // later values are TwoArray.
            if (dataType < RobotParamDataType.StringArray)//要求顺序，数值型放到String前。
            {
                return RobotParamValueType.Simple;
            }
            else if (dataType < RobotParamDataType.Float2DArray)
            {
                return RobotParamValueType.Array;
            }
            return RobotParamValueType.TwoArray;
        }
        /// <summary>
        /// 判断是否是字符串类型参数
        /// </summary>
        /// <param name="dataType"></param>
        /// <returns></returns>
        public static bool IsStringType(RobotParamDataType dataType)
        {
            // Only String and StringArray return true.
            if (dataType == RobotParamDataType.String || dataType == RobotParamDataType.StringArray)
                return true;
            return false;
        }
        /// <summary>
        /// 判断参数节点参数类型
        /// </summary>
        /// <param name="robotParam"></param>
        /// <returns></returns>
        public static RobotParamNodeType GetRobotParamNodeType(RobotParamNode robotParam)
        {
            // A null node is classed as a leaf. The leaf flag is checked before the parent, so a
            // leaf directly under the root parent ID is still LeafNode.
            if (robotParam == null)
                return RobotParamNodeType.LeafNode;
            if (robotParam.IsLeafParam)
            {
                return RobotParamNodeType.LeafNode;
            }
            else if (robotParam.Parent == RobotParamCommonData.RootNodeParentID)
            {
                return RobotParamNodeType.RootNode;
            }
            return RobotParamNodeType.ChildNode;
        }
        public static Dictionary<string, List<string>> GetRobotNameDic(ref int robotCount)
        {
            Dictionary<string, List<string>> robotDic = new Dictionary<string, List<string>>();
            // Reads a path fixed under the current directory. Without the file it returns an empty
            // dictionary, leaves robotCount as it is and writes nothing.
            string filePath = System.IO.Path.Combine(Environment.CurrentDirectory, "Config\\UpdateConfig\\robotname_mapping.list");
            if (!System.IO.File.Exists(filePath))
            {
                return robotDic;
            }
            System.Text.Encoding encoding = Braneza.DralaRaLab.BLL.Helper.EncodingType.GetType(filePath);
            string text = System.IO.File.ReadAllText(filePath, encoding);
            string[] lineStr = text.Split(System.Environment.NewLine.ToCharArray());
            foreach (string line in lineStr)
            {
                if (string.IsNullOrEmpty(line))
                {
                    continue;
                }
                // robotCount adds to the caller's value, one per non-empty line, including lines
                // later skipped for not having exactly one colon.
                robotCount = robotCount + 1;
                string[] nameArr = line.Split(':');
                if (nameArr.Length == 2)
                {
                    // Each Replace removes every occurrence anywhere in the left name. SXL and the
                    // two-digit tokens go before S1 to S9, since removing S1 first would leave the
                    // last digit of S10 to S17 behind. For example, AS12B becomes AB.
                    nameArr[0] = nameArr[0].Replace("SXL", "").Replace("S10", "").Replace("S11", "").Replace("S12", "").Replace("S13", "").Replace("S14", "").Replace("S15", "").Replace("S16", "").Replace("S17", "").Replace("S1", "").Replace("S2", "").Replace("S3", "").Replace("S4", "").Replace("S5", "").Replace("S6", "").Replace("S7", "").Replace("S8", "").Replace("S9", "");
                    // Left names that are equal after stripping share one key, and their right
                    // names are collected in file order.
                    if (robotDic.ContainsKey(nameArr[0]))
                    {
                        robotDic[nameArr[0]].Add(nameArr[1]);
                    }
                    else
                    {
                        robotDic.Add(nameArr[0], new List<string>() { nameArr[1] });
                    }
                }
            }
            // The grouping is also written as indented JSON to tempDic.list, in the same folder as
            // the mapping file, through JsonHelper.WriteDataToFileNoEncrypt.
            Braneza.DralaRaLab.BLL.Helper.JsonHelper.WriteDataToFileNoEncrypt(robotDic, System.IO.Path.Combine(Environment.CurrentDirectory, "Config\\UpdateConfig\\tempDic.list"), Newtonsoft.Json.Formatting.Indented);
            return robotDic;
        }

    }
}
