/*
 * Reads and writes a controller's mechanical-lock mode through the Command layer, addressing the
 * item by combining the controller's PathCode with the MachineLockStatus global id. GetMachineLock
 * turns both read failures and unknown codes into -1, the Unknow value, so callers only receive
 * keys of LockStatusNameDict. SetMachineLock logs a translated message on failure and reports
 * success as a bool.
 */
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using System.Collections.Generic;
using System.Linq;

namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    /// <summary>
    /// 机械锁定模块
    /// </summary>
    public class MachineLock
    {
        public Controller Controller { get; private set; }
        public MachineLock(Controller controller)
        {
            this.Controller = controller;
        }

        /// <summary>
        /// 机械锁定状态
        /// </summary>
        public enum Status
        {
            Unknow = -1,
            Normal,//正常模式
            MachineLock,//机械锁定
        }

        /// <summary>
        /// Maps each Status value to its translated display text, and GetMachineLock also uses its
        /// keys as the set of accepted codes.
        /// </summary>
        public static Dictionary<int, string> LockStatusNameDict = new Dictionary<int, string>() {
                { (int)Status.Unknow, DTOTools.GTR("锁定模式未知") },
                { (int)Status.Normal, DTOTools.GTR("正常模式") },
                { (int)Status.MachineLock, DTOTools.GTR("机械锁定") }
            };

        /// <summary>
        /// 获取当前锁定状态
        /// </summary>
        /// <returns></returns>
        public int GetMachineLock()
        {
            string pathCode = Command.GetItemPathCode(this.Controller.PathCode, (uint)GlobalVariablesCoreId.MachineLockStatus);
            object data = new object();
            // A nonzero return code from GetData means the read failed.
            int ret = Command.GetData(pathCode, (uint)SystemConfigParaType.MACHINE_LOCK, ref data);
            if (ret != 0)
            {
                Logger.PrintTranslatedMessage("获取当前锁定状态失败");
                // -1 equals Status.Unknow, so callers cannot tell a failed read from an
                // unrecognised code.
                return -1;
            }
            var status = (int)data;

            // Example: a controller code of 5 is not a key here and is reported as -1.
            if (!LockStatusNameDict.Keys.Contains(status))
            {
                status = (int)Status.Unknow;
            }
            return status;
        }

        /// <summary>
        /// 设置锁定状态
        /// </summary>
        /// <param name="lockStatus"></param>
        /// <returns></returns>
        public bool SetMachineLock(int lockStatus)
        {
            string pathCode = Command.GetItemPathCode(this.Controller.PathCode, (uint)GlobalVariablesCoreId.MachineLockStatus);
            // lockStatus is sent as given, with no check against Status.
            int ret = Command.SetData(pathCode, (uint)SystemConfigParaType.MACHINE_LOCK, lockStatus);
            if (ret != 0)
            {
                Logger.PrintTranslatedMessage("设置机械锁定失败");
                return false;
            }
            return true;
        }
    }
}
