using System;

namespace Braneza.DralaRaLab.DTO.Core
{
    public class ViewShowRefreshType
    {
        /// <summary>
        /// These are bit flags, so several refresh reasons can be combined, for example
        /// RcConnect|RcEnable = 0x24. All sets every bit, including bits for values added later.
        /// </summary>
        public enum Types:UInt32 
        {
            /// <summary>
            /// 未知
            /// </summary>
            None = 0x00,
            /// <summary>
            /// 用户权限
            /// </summary>
            UserAuthority = 0x01,
            /// <summary>
            /// 控制器代码
            /// </summary>
            ControlAuthority = 0x02,
            /// <summary>
            /// 连接状态
            /// </summary>
            RcConnect = 0x04,
            /// <summary>
            /// 断开状态
            /// </summary>
            RcDisconnect = 0x08,
            /// <summary>
            /// 调试状态
            /// </summary>
            DebuggingStatus = 0x10
            ,RcEnable = 0x20
            ,RcModeType = 0x40,
            /// <summary>
            /// 全部
            /// </summary>
            All = 0xFFFFFFFF
        }
    }
}
