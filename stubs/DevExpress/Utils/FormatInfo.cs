// Stand-in for DevExpress.Utils.FormatInfo (DevExpress WinForms): a display format (FormatType + FormatString).
using System;

namespace DevExpress.Utils
{
    public class FormatInfo
    {
        public FormatType FormatType { get; set; }
        public string FormatString { get; set; } = "";

        /// <summary>Formats a value the way the display format says.</summary>
        public string GetDisplayText(object value)
        {
            if (value == null || value is DBNull) return "";
            if (FormatType == FormatType.None || string.IsNullOrEmpty(FormatString)) return value.ToString();
            string fmt = FormatString.Contains("{") ? FormatString : "{0:" + FormatString + "}";
            try { return string.Format(fmt, value); }
            catch (FormatException) { return value.ToString(); }
        }
    }
}
