/*
 * Json.NET converter for double and float that writes numbers as plain decimal text instead of
 * Json.NET's default double output, and reads them back with invariant-culture conversion.
 * JsonHelper adds it to the settings for every JSON write.
 */
using Newtonsoft.Json;
using System;
using System.Globalization;

namespace Braneza.DralaRaLab.BLL.Helper
{
    /// <summary>
    /// Json转换器
    /// </summary>
    public class JsonConventerCustom : JsonConverter
    {
        /// <summary>
        /// double类型
        /// </summary>
        Type doubleType = typeof(double);

        /// <summary>
        /// float类型
        /// </summary>
        Type floatType = typeof(float);

        /// <summary>
        /// 使用指定的精度
        /// </summary>
        string format = "0." + new string('#', 339);

        /// <summary>
        /// 是否能够转换
        /// </summary>
        /// <param name="objectType"></param>
        /// <returns></returns>
        public override bool CanConvert(Type objectType)
        {
            // Only double and float themselves are handled; other numeric types keep Json.NET's
            // default handling.
            if (objectType == doubleType || objectType == floatType)
                return true;
            else
                return false;
        }

        /// <summary>
        /// 反序列化
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="objectType"></param>
        /// <param name="existingValue"></param>
        /// <param name="serializer"></param>
        /// <returns></returns>
        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            // reader.Value is whatever the reader parsed, such as a double or a long. It is
            // converted to the requested type with the invariant culture, so string values are
            // parsed with '.' as the decimal separator.
            return Convert.ChangeType(reader.Value, objectType, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// 序列化
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="value"></param>
        /// <param name="serializer"></param>
        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            Type type = value.GetType();
            if (type == doubleType)
            {
                double d = (double)value;
                // NaN, infinities and values beyond decimal's range (about 7.9e28) go through
                // WriteValue. Everything else is converted to decimal, which keeps at most 15
                // significant digits. So 0.1 + 0.2 (0.30000000000000004 as a double) is written as
                // 0.3, and 1E-05 is written as 0.00001.
                if (double.IsNaN(d) || Math.Abs(d) >= (double)decimal.MaxValue)
                    writer.WriteValue(d);
                else
                    writer.WriteRawValue(Convert.ToDecimal(value).ToString(CultureInfo.InvariantCulture));
            }
            else if (type == floatType)
            {
                // A float is converted to decimal and printed with the format field. Its up to 339
                // optional fractional digits print the number with no exponent and no trailing
                // zeros.
                writer.WriteRawValue(Convert.ToDecimal(value).ToString(format, CultureInfo.InvariantCulture));
            }
        }
    }
}
