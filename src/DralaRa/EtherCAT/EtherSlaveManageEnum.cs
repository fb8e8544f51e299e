/*
 * Defines byte-backed enumerations for EtherCAT slave management: whether management is on, a
 * function switch, whether changes are supported, and the slave's communication state.
 */
namespace DralaRa.EtherCAT
{
    public class EtherSlaveManageEnum
    {
        /// <summary>
        /// 管理功能状态
        /// </summary>
        public enum SlaveManageState : byte
        {
            /// <summary>
            /// 关闭管理功能
            /// </summary>
            ManageDisable = 0,
            /// <summary>
            /// 打开管理功能
            /// </summary>
            ManageEnable = 1
        }

        /// <summary>
        /// On and off values for a management function switch, stored in one byte.
        /// </summary>
        public enum SlaveManageFuntionSwitch : byte
        {
            FuntionSwitchOff = 0,
            FuntionSwitchOn = 1
        }

        /// <summary>
        /// Whether a slave supports a change, as 0 or 1.
        /// </summary>
        public enum SlaveSupportState : byte
        {
            ChangedNotsupport = 0,
            ChangedSupport = 1
        }

        /// <summary>
        /// Communication states from disconnected through init, pre-op, safe-op and normal run,
        /// plus a separate state.
        /// </summary>
        public enum SlaveComState : byte
        {
            SlaveDisconnect = 0x00,  // 从站未连接中
            SlaveInit = 0x01,  // 从站初始化中
            SlavePreOp = 0x02, // 从站准备操作阶段
            SlaveSafeOp = 0x04,// 从站安全运行阶段
            SlaveNormal = 0x08,// 从站正常运行阶段
            SlaveSeparate = 0x09 // 从站分离状态
        }

    }
}
