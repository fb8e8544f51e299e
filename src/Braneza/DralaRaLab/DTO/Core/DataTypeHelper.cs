/*
 * Converts between robot parameter types and values, and reads robot model names. GetDataType maps
 * a CLR type to a RobotParamDataType, and GetValueByString turns text into a boxed value of the
 * type an enum value names. GetRobotBodyType classes a model name as SCARA_A, SCARA_R or
 * ArticulatedArm_A. GetRobotNameInfo uses that result to fill axis count, arm length and Z maximum
 * through ref parameters, pulling the numbers out with GetArmLengthOld. All methods are static and
 * share no state.
 */
using DralaRa.Business;
using DralaRa.Util;
using Braneza.DralaRaLab.BLL.Helper;
using Braneza.DralaRaLab.DTO.Core;
using Newtonsoft.Json.Linq;
using System;
using System.Linq;
using System.Text.RegularExpressions;

namespace Braneza.DralaRaLab.DTO.Core
{
    public class DataTypeHelper
    {
        /// <summary>
        /// Matches exact types only, so the following all return UnKnown: nullable and derived
        /// types, jagged arrays, unlisted arrays such as byte[] or bool[], and a null type.
        /// </summary>
        public static RobotParamDataType GetDataType(Type type)
        {
            var dataType = RobotParamDataType.UnKnown;

            if (type == typeof(Byte))
            {
                dataType = RobotParamDataType.Byte;
            }
            else if (type == typeof(SByte))
            {
                dataType = RobotParamDataType.Sbyte;
            }
            else if (type == typeof(Int16))
            {
                dataType = RobotParamDataType.Short;
            }
            else if (type == typeof(UInt16))
            {
                dataType = RobotParamDataType.Ushort;
            }
            else if (type == typeof(Int32))
            {
                dataType = RobotParamDataType.Int;
            }
            else if (type == typeof(UInt32))
            {
                dataType = RobotParamDataType.Uint;
            }
            else if (type == typeof(float))
            {
                dataType = RobotParamDataType.Float;
            }
            else if (type == typeof(double))
            {
                dataType = RobotParamDataType.Double;
            }
            else if (type == typeof(long))
            {
                dataType = RobotParamDataType.Long;
            }
            else if (type == typeof(ulong))
            {
                dataType = RobotParamDataType.Ulong;
            }
            else if (type == typeof(Int16[]))
            {
                dataType = RobotParamDataType.ShortArray;

            }
            else if (type == typeof(UInt16[]))
            {
                dataType = RobotParamDataType.UshortArray;
            }
            else if (type == typeof(Int32[]))
            {
                dataType = RobotParamDataType.IntArray;
            }
            else if (type == typeof(UInt32[]))
            {
                dataType = RobotParamDataType.UIntArray;
            }
            else if (type == typeof(double[]))
            {
                dataType = RobotParamDataType.DoubleArray;
            }
            else if (type == typeof(float[]))
            {
                dataType = RobotParamDataType.FloatArray;
            }
            else if (type == typeof(double[,]))
            {
                dataType = RobotParamDataType.Double2DArray;
            }
            else if (type == typeof(float[,]))
            {
                dataType = RobotParamDataType.Float2DArray;
            }
            else if (type == typeof(string))
            {
                dataType = RobotParamDataType.String;
            }

            return dataType;
        }


        /// <summary>
        /// Checks run in order, so the exact numeric and String cases win over the range test for
        /// arrays. For example, text 12 with Short gives a boxed short 12. A String value has every
        /// double quote removed. UnKnown returns the text unchanged.
        /// </summary>
        public static object GetValueByString(string value, RobotParamDataType dataType)
        {
            // The Convert.ToXxx calls use the current culture and throw on text that is not a
            // number or is out of range. A null string gives 0 from those calls, but makes
            // float.Parse and the String case throw.
            if (dataType == RobotParamDataType.Byte)
                return Convert.ToByte(value);
            if (dataType == RobotParamDataType.Sbyte)
                return Convert.ToSByte(value);
            else if (dataType == RobotParamDataType.Short)
                return Convert.ToInt16(value);
            else if (dataType == RobotParamDataType.Ushort)
                return Convert.ToUInt16(value);
            else if (dataType == RobotParamDataType.Int)
                return Convert.ToInt32(value);
            else if (dataType == RobotParamDataType.Uint)
                return Convert.ToUInt32(value);
            else if (dataType == RobotParamDataType.Long)
                return Convert.ToInt64(value);
            else if (dataType == RobotParamDataType.Ulong)
                return Convert.ToUInt64(value);
            else if (dataType == RobotParamDataType.Float)
                return float.Parse(value);
            else if (dataType == RobotParamDataType.Double)
                return Convert.ToDouble(value);
            else if (dataType == RobotParamDataType.String)
                return value.Replace("\"", "");
            else if (dataType > RobotParamDataType.Float)
            {
                // Reached by any value numerically above Float that no earlier branch matched, so
                // the array kinds depend on being declared after Float. The text must be JSON such
                // as [1,2,3].
                dynamic jarray = Newtonsoft.Json.JsonConvert.DeserializeObject(value);

                // Yields an object[] of element values, not a typed array such as int[].
                return jarray.ToObject<object[]>();
            }
            return value;
        }

        /// <summary>
        /// Whole-name keywords are tried first, then segment rules for names with three or more '-'
        /// parts. Null, empty and every unmatched name give SCARA_A.
        /// </summary>
        public static RobotBodyType GetRobotBodyType(string robotBodyName)
        {
            RobotBodyType robot_body_type = RobotBodyType.SCARA_A;

            if (string.IsNullOrEmpty(robotBodyName))
                return robot_body_type;

            // Upper-casing makes all later comparisons case-insensitive, which is why the model
            // names below are written in upper case.
            robotBodyName = robotBodyName.ToUpper();

            if (robotBodyName.Contains("4AXIS") || robotBodyName.Contains("SCARA_A"))
            {
                return RobotBodyType.SCARA_A;
            }
            else if (robotBodyName.Contains("6AXIS") || robotBodyName.Contains("ARTICULATEDARM_A"))
            {
                return RobotBodyType.ArticulatedArm_A;
            }
            else if (robotBodyName.Contains("SCARA_R"))
            {
                return RobotBodyType.SCARA_R;
            }

            string[] sp = robotBodyName.Split('-');
            if (sp.Length > 2)
            {
                string section_1 = sp[0];
                // A first segment longer than three characters is treated as a model code. A
                // shorter one, such as R or TS, hands the decision to the second segment.
                if (section_1.Length>3)
                {
                    //MODEL-Z1-L1-L2-D-F 
                    robotBodyName = sp[0];
                    // Unlisted model codes keep SCARA_A. For the two SCARA models the third
                    // segment decides: for example, IRB100-Z1-R400-X has R400 there and gives
                    // SCARA_R.
                    if (robotBodyName == "IRB100" || robotBodyName == "IRS111")
                    {
                        if (sp[2].Contains("R"))
                            robot_body_type = RobotBodyType.SCARA_R;
                        else
                            robot_body_type = RobotBodyType.SCARA_A;
                    }
                    else if (robotBodyName == "IRB300" || robotBodyName == "IRS311")
                        robot_body_type = RobotBodyType.ArticulatedArm_A;
                    return robot_body_type;
                }
                else
                {
                    //"Scara_Ino1" / "Scara_Ino1S1" / TS_50 / R_130  
                    robotBodyName = sp[1];
                    // Tested in order TS, SCARA, R, so a segment holding both TS and R gives
                    // SCARA_R.
                    if (robotBodyName.Contains("TS"))
                        robot_body_type = RobotBodyType.SCARA_R;
                    else if (robotBodyName.Contains("SCARA"))
                        robot_body_type = RobotBodyType.SCARA_A;
                    else if (robotBodyName.Contains("R"))
                        robot_body_type = RobotBodyType.ArticulatedArm_A;
                    else
                        robot_body_type = RobotBodyType.SCARA_A;
                    return robot_body_type;
                }
            }
            return robot_body_type;
        }


        /// <summary>
        /// Each ref parameter is written only on paths that reach it. The caller's values therefore
        /// survive null or empty names, and names that do not split into enough parts.
        /// </summary>
        public static void GetRobotNameInfo(string robotName,ref int pAxisNo, ref int pArmLength, ref int pZMax)
        {
            if (string.IsNullOrEmpty(robotName))
                return;

            #region 测试机器人
            if (robotName == "4AXIS_TEST")
            {
                robotName = "Scara_A_3-40Z25";
            }
            if (robotName == "6AXIS_TEST")
            {
                robotName = "ArticulatedArm_A_3-600";
            }
            #endregion

            // The prefix test ignores case but the name substitutions below do not. So SCARA_A is
            // not replaced, and because it splits into only two '_' parts, arm length and Z
            // maximum stay untouched.
            if (robotName.ToUpper().StartsWith("SCARA"))
            {
                #region SCARA机器人处理
                if (robotName == "Scara_A" || robotName == "Scara_A_Ino1" || robotName == "Scara_A_Ino1S1")
                {
                    robotName = "Scara_A_3-40Z15";
                }
                pAxisNo = 4;
                // For example, Scara_A_3-40Z15 splits into Scara, A and 3-40Z15. Its '-' parts are
                // 3 and 40Z15, and GetArmLengthOld returns (40, 150), so pArmLength becomes 400
                // and pZMax 150.
                string[] sp = robotName.Split('_');
                if (sp.Length > 2)
                {
                    robotName = sp[2];
                    string[] array = robotName.Split('-');
                    if (array.Length > 1)
                    {
                        var tuple = GetArmLengthOld(array[1]);
                        pArmLength = tuple.Item1 * 10;
                        pZMax = tuple.Item2;
                    }
                }
                #endregion
            }
            else if (robotName.ToUpper().StartsWith("ARTICULATEDARM"))
            {
                #region 6轴
                if (robotName == "ArticulatedArm_A")
                {
                    robotName = "ArticulatedArm_A_3-600";
                }
                pAxisNo = 6;
                string[] sp = robotName.Split('_');
                if (sp.Length > 2)
                {
                    robotName = sp[2];
                    string[] array = robotName.Split('-');
                    if (array.Length > 1)
                    {
                        var tuple = GetArmLengthOld(array[1]);
                        // Unlike the other paths, the length is not multiplied by 10:
                        // ArticulatedArm_A_3-600 gives 600. pZMax is set to 0 because 600 has no
                        // Z.
                        pArmLength = tuple.Item1;
                        pZMax = tuple.Item2;
                    }
                }
                #endregion
            }
            #region "MODEL-Z1-L1-L2-D-F" 或"R-400-A-P" 或 "TS-100-B"
            else
            {
                // Axis count comes from the body type: 6 for ArticulatedArm_A, otherwise 4, which
                // includes GetRobotBodyType's SCARA_A default.
                var robot_body_type = GetRobotBodyType(robotName);
                if(robot_body_type == RobotBodyType.ArticulatedArm_A)
                    pAxisNo = 6;
                else
                    pAxisNo = 4;

                // For example, ABCD-Z1-L25-X passes L25 and gets (25, 0), so pArmLength becomes
                // 250 and pZMax 0. A third segment without digits gives 0 for both.
                string[] sp = robotName.Split('-');
                if (sp.Length >2)
                {
                    var tuple = GetArmLengthOld(sp[2]);
                    pArmLength = tuple.Item1 * 10;
                    pZMax = tuple.Item2;
                }
            }
            #endregion
        }

        /// <summary>
        /// Returns the first digit run and ten times the second: 40Z15 gives (40, 150) and 600
        /// gives (600, 0). A missing run, or one too long for int, leaves 0.
        /// </summary>
        private static Tuple<int,int> GetArmLengthOld(string section)
        {
            int pArmLength = 0;
            int pZMax = 0;
           

            string sRegexStr = "[0-9]+";
            Regex regex = new Regex(
                sRegexStr,
                RegexOptions.IgnoreCase | RegexOptions.Singleline);

            MatchCollection mc = regex.Matches(section);
            if(mc!=null&&mc.Count>0)
            {
                string numberStr = mc[0].Groups[0].Value;

                if(int.TryParse(numberStr,out int length))
                {
                    pArmLength = length;
                }

                // The second number counts only when the segment has an upper-case Z, since
                // Contains is case-sensitive. IgnoreCase on the digit pattern changes nothing.
                if (section.Contains("Z")&& mc.Count > 1)
                {
                    string numberStr2 = mc[1].Groups[0].Value;
                    if (int.TryParse(numberStr2, out int pZMaxNum))
                    {
                        pZMax = pZMaxNum * 10;
                    }
                }
            }

            
            return new Tuple<int, int> (pArmLength,pZMax);
        }

    }
}
