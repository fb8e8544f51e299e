/*
 * Converts between the robot parameter and servo data type enums, maps restart descriptions and
 * size labels to numbers, and decodes servo readings sent as hex strings into doubles.
 * GetServoValueFromResult picks a parser by the item's data type. The 16-, 32- and 64-bit parsers
 * go through hex2Bytes, which parses the whole string as one unsigned 64-bit number and lets
 * BitConverter reinterpret its leading bytes. The 8-bit parsers use Convert.ToInt32 and a
 * narrowing cast. Every parser reports failure by returning false rather than throwing, and the
 * caller then keeps 0.
 */
using Braneza.DralaRaLab.DTO.Core;
using System;
using System.Linq;
using System.Text;

namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    public class RobotParamServoHelper
    {
        /// <summary>
        /// Matches description against the GTR result of three fixed labels and returns 0, 1 or 2
        /// in that order; any other text, including null, falls through to 0, the same as the first
        /// label.
        /// </summary>
        public static int GetRestartFlag(string description)
        {
            if (description == DTOTools.GTR("不用重启")) return 0;
            if (description == DTOTools.GTR("需要重启")) return 1;
            if (description == DTOTools.GTR("特殊处理")) return 2;
            return 0;
        }

        //参数类型转换
        public static ServoDataType GetServoDataType(RobotParamDataType robotParamDataType)
        {
            // Unlisted enum values keep the i8 default. The ten listed cases are exact inverses of
            // those in GetRobotParamDataType, whose fallback is Int instead, so an unlisted value
            // does not round-trip.
            ServoDataType type = ServoDataType.i8;
            switch (robotParamDataType)
            {
                case RobotParamDataType.Int:
                    type = ServoDataType.i32;
                    break;
                case RobotParamDataType.Short:
                    type = ServoDataType.i16;
                    break;
                case RobotParamDataType.Sbyte:
                    type = ServoDataType.i8;
                    break;
                case RobotParamDataType.Float:
                    type = ServoDataType.float32;
                    break;
                case RobotParamDataType.Double:
                    type = ServoDataType.double64;
                    break;
                case RobotParamDataType.Uint:
                    type = ServoDataType.u32;
                    break;
                case RobotParamDataType.Ushort:
                    type = ServoDataType.u16;
                    break;
                case RobotParamDataType.Byte:
                    type = ServoDataType.u8;
                    break;
                case RobotParamDataType.Long:
                    type = ServoDataType.i64;
                    break;
                case RobotParamDataType.Ulong:
                    type = ServoDataType.u64;
                    break;
            }
            return type;
        }

        //参数类型转换
        public static RobotParamDataType GetRobotParamDataType(ServoDataType servoDataType)
        {
            RobotParamDataType type = RobotParamDataType.Int;
            switch (servoDataType)
            {
                case ServoDataType.i8:
                    type = RobotParamDataType.Sbyte;
                    break;
                case ServoDataType.i32:
                    type = RobotParamDataType.Int;
                    break;
                case ServoDataType.float32:
                    type = RobotParamDataType.Float;
                    break;
                case ServoDataType.i16:
                    type = RobotParamDataType.Short;
                    break;
                case ServoDataType.u16:
                    type = RobotParamDataType.Ushort;
                    break;
                case ServoDataType.double64:
                    type = RobotParamDataType.Double;
                    break;
                case ServoDataType.u32:
                    type = RobotParamDataType.Uint;
                    break;
                case ServoDataType.u8:
                    type = RobotParamDataType.Byte;
                    break;
                case ServoDataType.i64:
                    type = RobotParamDataType.Long;
                    break;
                case ServoDataType.u64:
                    type = RobotParamDataType.Ulong;
                    break;
            }
            return type;
        }

        /// <summary>
        /// Derives a byte count from a label by substring, tested in the order 16, 32, 8. So "u16"
        /// gives 2, "float32" gives 4, "u8" gives 1, and a label with none of these, such as
        /// "double64", gives 0; a null label throws NullReferenceException.
        /// </summary>
        public static uint GetTargetsize(string targetsize)
        {
            if (targetsize.Contains("16"))
                return 2;
            else if (targetsize.Contains("32"))
                return 4;
            else if (targetsize.Contains("8"))
                return 1;
            return 0;
        }


        //获取电机参数
        public static double GetServoValueFromResult(ServoResultItem servoMoniData)
        {
            // Starts at 0 and is overwritten only when the parser chosen by datatype succeeds, so
            // a parse failure, an unknown datatype and a genuine zero reading all return 0.
            double value = 0;
            switch (servoMoniData.datatype)
            {
                case ServoResultItemDataType.ITEM_U8:
                    byte tempValue = 0;
                    if (hex2Uint8(servoMoniData.value, out tempValue))
                        value = tempValue;
                    break;
                case ServoResultItemDataType.ITEM_I8:
                    sbyte tempInt8 = 0;
                    if (hex2Int8(servoMoniData.value, out tempInt8))
                        value = tempInt8;
                    break;
                case ServoResultItemDataType.ITEM_U16:
                    ushort tempUint16 = 0;
                    if (hex2Uint16(servoMoniData.value, out tempUint16))
                        value = tempUint16;
                    break;
                case ServoResultItemDataType.ITEM_I16:
                    short tempInt16 = 0;
                    if (hex2Int16(servoMoniData.value, out tempInt16))
                        value = tempInt16;
                    break;
                case ServoResultItemDataType.ITEM_U32:
                    uint tempUint32 = 0;
                    if (hex2Uint32(servoMoniData.value, out tempUint32))
                        value = tempUint32;
                    break;
                case ServoResultItemDataType.ITEM_I32:
                    int tempInt32 = 0;
                    if (hex2Int32(servoMoniData.value, out tempInt32))
                        value = tempInt32;
                    break;
                case ServoResultItemDataType.ITEM_U64:
                    ulong tempInt64 = 0;
                    if (hex2Uint64(servoMoniData.value, out tempInt64))
                        value = tempInt64;
                    break;
                case ServoResultItemDataType.ITEM_I64:
                    long tempInt644 = 0;
                    if (hex2Int64(servoMoniData.value, out tempInt644))
                        value = tempInt644;
                    break;
                case ServoResultItemDataType.ITEM_FLOAT:
                    float tempFloat = 0;
                    if (hex2Float(servoMoniData.value, out tempFloat))
                        value = tempFloat;
                    break;
                case ServoResultItemDataType.ITEM_DOUBLE:
                    double tempDouble = 0;
                    if (hex2Double(servoMoniData.value, out tempDouble))
                        value = tempDouble;
                    break;
            }
            return value;
        }

        #region  内部方法
        //将16进制串转化为字节数组
        private static byte[] hex2Bytes(string hexString)
        {
            // Trims, upper-cases and strips an optional 0X prefix, because AllowHexSpecifier
            // rejects the prefix. Then up to 16 hex digits are parsed as a ulong; longer or
            // non-hex input throws and becomes null, as do null, empty and prefix-only strings.
            // GetBytes returns the 8 bytes in machine byte order, so on a little-endian host
            // "0x1234" becomes 34 12 00 00 00 00 00 00.
            try
            {
                if (string.IsNullOrEmpty(hexString))
                    return null;
                hexString = hexString.Trim().ToUpper();
                if (hexString.StartsWith("0X"))
                    hexString = hexString.Substring(2);
                if (hexString.Length == 0)
                    return null;
                ulong longresult = ulong.Parse(hexString, System.Globalization.NumberStyles.AllowHexSpecifier);
                return BitConverter.GetBytes(longresult);
            }
            catch
            {
                return null;
            }
        }

        //将16进制转化为byte
        private static bool hex2Uint8(string hexString, out byte s)
        {
            s = 0;
            try
            {
                // Convert.ToInt32 with base 16 accepts an optional 0x prefix, and the narrowing
                // cast keeps the low 8 bits in an unchecked context. So "1FF" (511) gives 255
                // here, and "80" read by hex2Int8 gives -128.
                int integralValue = Convert.ToInt32(hexString, 16);
                s = (byte)integralValue;
                return true;
            }
            catch
            {
                return false;
            }
        }

        //将16进制转化为sbyte
        private static bool hex2Int8(string hexString, out sbyte s)
        {
            s = 0;
            try
            {
                int integralValue = Convert.ToInt32(hexString, 16);
                s = (sbyte)integralValue;
                return true;
            }
            catch
            {
                return false;
            }
        }

        //将16进制转化为ushort
        private static bool hex2Uint16(string hexString, out ushort s)
        {
            s = 0;
            try
            {
                // Reads only the first two bytes, so on a little-endian host higher digits are
                // dropped: "0x12345" gives 0x2345. A null from hex2Bytes makes BitConverter throw,
                // which the catch turns into false.
                var b = hex2Bytes(hexString);
                s = BitConverter.ToUInt16(b, 0);
                return true;
            }
            catch
            {
                return false;
            }
        }

        //将16进制转化为short
        private static bool hex2Int16(string hexString, out short s)
        {
            s = 0;
            try
            {
                // "FFFF" becomes 0xFFFF, whose two low bytes read as a signed short give -1, while
                // "7FFF" gives 32767.
                var b = hex2Bytes(hexString);
                s = BitConverter.ToInt16(b, 0);
                return true;
            }
            catch
            {
                return false;
            }
        }

        //将16进制转化为uint
        private static bool hex2Uint32(string hexString, out uint s)
        {
            s = 0;
            try
            {
                var b = hex2Bytes(hexString);
                s = BitConverter.ToUInt32(b, 0);
                return true;
            }
            catch
            {
                return false;
            }
        }

        //将16进制转化为int
        private static bool hex2Int32(string hexString, out int s)
        {
            s = 0;
            try
            {
                var b = hex2Bytes(hexString);
                // "FFFFFFFF" gives -1 here while hex2Uint32 gives 4294967295 from the same string;
                // both keep only the low four bytes.
                s = BitConverter.ToInt32(b, 0);
                return true;
            }
            catch
            {
                return false;
            }
        }

        //将16进制转化为ulong
        private static bool hex2Uint64(string hexString, out ulong s)
        {
            s = 0;
            try
            {
                var b = hex2Bytes(hexString);
                s = BitConverter.ToUInt64(b, 0);
                return true;
            }
            catch
            {
                return false;
            }
        }

        //将16进制转化为long
        private static bool hex2Int64(string hexString, out long s)
        {
            s = 0;
            try
            {
                var b = hex2Bytes(hexString);
                // All eight bytes are used, so "FFFFFFFFFFFFFFFF" gives -1, and a 17th digit makes
                // ulong.Parse overflow and the method return false.
                s = BitConverter.ToInt64(b, 0);
                return true;
            }
            catch
            {
                return false;
            }
        }

        //将16进制转化为float
        private static bool hex2Float(string hexString, out float s)
        {
            s = 0;
            try
            {
                // The parsed bits are reinterpreted, not converted: "3F800000" is the IEEE 754
                // single-precision pattern for 1.0, whereas "1" yields the smallest positive
                // denormal.
                var b = hex2Bytes(hexString);
                s = BitConverter.ToSingle(b, 0);
                return true;
            }
            catch
            {
                return false;
            }
        }

        //将16进制转化为double
        private static bool hex2Double(string hexString, out double s)
        {
            s = 0;
            try
            {
                // All eight bytes are read as an IEEE 754 double, so "3FF0000000000000" gives 1.0.
                var b = hex2Bytes(hexString);
                s = BitConverter.ToDouble(b, 0);
                return true;
            }
            catch
            {
                return false;
            }
        }
        #endregion
    }
}
