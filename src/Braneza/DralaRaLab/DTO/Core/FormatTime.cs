/*
 * Holds the shared date-time text format: 24-hour clock, seconds included.
 */
using DralaRa.Util;

namespace Braneza.DralaRaLab.DTO.Core
{
    public class FormatTime
    {
        public const string Time = "yyyy-MM-dd HH:mm:ss";
    }
}
