namespace DralaRa.DeviceNet
{
    /// <summary>
    /// Holds the text of a trimmed line along with its 1-based line number, used in error messages.
    /// </summary>
    public class IniLineInfo
    {
        /// <summary>
        /// 行号
        /// </summary>
        public int LineNum = 0;
        /// <summary>
        /// 行字符
        /// </summary>
        public string LineString = "";
    }
}
