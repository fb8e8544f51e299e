/*
 * Turns the last error code recorded for a path into a message. Parse prints the controller's
 * description when the code is nonzero and the description is not empty. If there is no usable
 * description, it prints the default message, unless that is blank. When the description is null,
 * nothing is printed at all. Any exception prints a translated generic error and is logged.
 * GetErrInfo does the same lookup but returns the description or null and swallows exceptions.
 */
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Log;

namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    public class ErrorAnalyser
    {
        public static void Parse(string pathCode, string defaultErrorMsg)
        {
            try
            {
                uint lasterrorCode = Command.GetLastErrorCode(pathCode);
                string comErrorMessage = Command.QueryErrorCodeDesc(lasterrorCode);
                if (comErrorMessage == null)
                {
                    return;
                }

                // A code of 0 with a description falls through to the default message.
                if (comErrorMessage.Length > 0 && lasterrorCode != 0)
                {
                    Logger.PrintError(comErrorMessage);
                    return;
                }

                if (!string.IsNullOrWhiteSpace(defaultErrorMsg))
                    Logger.PrintError(defaultErrorMsg);
            }
            catch (System.Exception ex)
            {
                Logger.PrintTranslatedError("无法解析的运行时错误");
                Logger.LogException(ex);
            }
        }

        public static string GetErrInfo(string pathCode)
        {
            try
            {
                uint lasterrorCode = Command.GetLastErrorCode(pathCode);

                string comErrorMessage = Command.QueryErrorCodeDesc(lasterrorCode);
                if (!string.IsNullOrWhiteSpace(comErrorMessage)
                    && comErrorMessage.Length > 0
                    && lasterrorCode != 0)
                    return comErrorMessage;

                return null;
            }
            catch (System.Exception)
            {
                return null;
            }
        }
    }
}
