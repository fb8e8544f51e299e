/*
 * Carries the outcome of one FtpClientHelper operation. The defaults mark failure: ErrorCode 1,
 * IsSuccess false and IsSyncPlugin false. Both lists start empty rather than null, so callers can
 * iterate them directly. Operations set ErrorCode to 0 once logon succeeds, so 1 comes back only
 * from a failed logon.
 */
using System.Collections.Generic;

namespace Braneza.DralaRaLab.BLL.PluginManager.FtpClientHelper
{
    public class Result
    {
        public Result()
        {
            this.ErrorCode = 1;
            this.IsSuccess = false;
            this.IsSyncPlugin = false;

            RecordNeedSyncPluginPackage = new List<string>();
            RecordLocalContainsControllerPluginPackage = new List<string>();
        }
        /// <summary>
        /// 错误码
        /// </summary>
        public int ErrorCode { get; set; }

        /// <summary>
        /// 错误信息
        /// </summary>
        public string Message { get; set; }

        /// <summary>
        /// 成功标志
        /// </summary>
        public bool IsSuccess { get; set; }

        /// <summary>
        /// 需要同步插件标志
        /// </summary>
        public bool IsSyncPlugin { get; set; }

        /// <summary>
        /// 哪些需要从控制器下载下来
        /// </summary>
        public List<string> RecordNeedSyncPluginPackage { get; set; }

        /// <summary>
        /// 本地已存在的插件包
        /// </summary>
        public List<string> RecordLocalContainsControllerPluginPackage { get; set; }
    }
}
