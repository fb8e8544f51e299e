using Braneza.DralaRaLab.BLL.Framework;
using Braneza.DralaRaLab.DTO.Core;
using System;

namespace Braneza.DralaRaLab.BLL.Log
{
    /// <summary>
    /// Static facade over the field-bus pane. The service is looked up again on every call, so a
    /// pane registered late is still reached; if none is registered the call does nothing.
    /// </summary>
    public class FieldBusLogger
    {

        private static IFieldBusViewPresenterService fieldBusService { get; set; }
        /// <summary>
        /// Write message to field bus window realtime.
        /// Message format is "time [message type] message".
        /// </summary>
        /// <param name="msg">string.The message you want to write.</param>
        public static void PrintMessage(string msg)
        {
            // A missing service surfaces as a NullReferenceException and is swallowed, so printing
            // never throws to the caller. Unlike Logger, no repeat filter is applied here.
            try
            {

                GetFieldBusService();
                fieldBusService.PrintText(InoLogLevel.Message, msg);
            }
            catch (NullReferenceException ex)
            { }
        }
        public static void PrintTranslatedMessage(string msg)
        {
            // The text is translated through GTR before printing; the same holds for the other
            // Translated variants.
            PrintMessage(DTOTools.GTR(msg));

        }
        /// <summary>
        /// Write warning message to field bus window realtime.
        /// Message format is "time [message type] message".
        /// </summary>
        /// <param name="msg">string.The message you want to write.</param>
        public static void PrintWarning(string msg)
        {
            try
            {

                GetFieldBusService();
                fieldBusService.PrintText(InoLogLevel.Warning, msg);
            }
            catch (NullReferenceException ex)
            { }
        }

        public static void PrintTranslatedWarning(string msg)
        {
            PrintWarning(DTOTools.GTR(msg));
        }

        /// <summary>
        /// Write error message to field bus window realtime.
        /// Message format is "time [message type] message".
        /// </summary>
        /// <param name="msg">string.The message you want to write.</param>
        public static void PrintError(string msg)
        {
            try
            {

                GetFieldBusService();
                fieldBusService.PrintText(InoLogLevel.Error, msg);
            }
            catch (NullReferenceException ex)
            { }
        }
        public static void PrintTranslatedError(string msg)
        {
            PrintError(DTOTools.GTR(msg));
        }
        /// <summary>
        /// Get Field Bus Service.
        /// </summary>
        private static void GetFieldBusService()
        {
            // Overwrites the cached reference each time, including with null if the service has
            // gone.
            fieldBusService = ServiceLocator.Instance().GetService<IFieldBusViewPresenterService>();
        }
    }
}
