using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;

namespace Braneza.DralaRaLab.UI.View
{
    /// <summary>
    /// Checks the result code of a data service call the sampling page makes.
    /// </summary>
    public static class FileMonitorResultCheck
    {
        /// <summary>
        /// True when the call failed (any code but NO_ERROR); the failure is logged with the
        /// operation's name and the code.
        /// </summary>
        public static bool CheckResult_NotOpSucceeded(this int result, string operation)
        {
            if (result == (int)ErrorCode.NO_ERROR)
                return false;
            Logger.PrintError(operation + DTOTools.GTR("失败") + ", " + result);
            return true;
        }
    }
}
