using Newtonsoft.Json;

namespace DralaRa.Util
{
    /// <summary>
    /// JSON序列化工具
    /// </summary>
    public static class Serial
    {
        public static string ObjectToJsonString(object obj)
        {
            return JsonConvert.SerializeObject(obj, Formatting.Indented);
        }

        public static T JsonStringToObject<T>(string json)
        {
            return JsonConvert.DeserializeObject<T>(json);
        }
    }
}
