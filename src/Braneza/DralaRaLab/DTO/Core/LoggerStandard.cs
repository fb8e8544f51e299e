/*
 * Maps five log levels to display colours: Message and Print share dark blue, Error is red,
 * Warning dark orange.
 */
using System.Collections.Generic;
using System.Drawing;

namespace Braneza.DralaRaLab.DTO.Core
{
    public class LoggerStandard
    {
        public static readonly Dictionary<InoLogLevel, Color> ColorDict = new Dictionary<InoLogLevel, Color>() { { InoLogLevel.Message, Color.DarkBlue },
            { InoLogLevel.Print, Color.DarkBlue }, { InoLogLevel.Error, Color.Red }, { InoLogLevel.Warning, Color.DarkOrange },
            { InoLogLevel.Normal, Color.Black } };
    }
}
