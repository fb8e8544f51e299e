/*
 * Command codes for robot parameter and servo file operations. The members after
 * RobotParamFileChanged = 2 count up implicitly, so SyncRobotParamFileToLocal is 3 and
 * SetServoData is 9. Inserting a member among them renumbers everything that follows.
 */
using System;

namespace Braneza.DralaRaLab.BLL.Core
{
    public enum RobotParamCommandType : UInt32
    {
        //同步伺服文件到控制器端
        SyncRobotParamFileToController = 0x1,

        //机械参数文件变化，无参数
        RobotParamFileChanged = 2,

            //同步伺服文件到本地
        SyncRobotParamFileToLocal,

            //启动伺服监控
        ServoMonitorStart,

        //关闭伺服监控
        ServoMonitorStop,

        //伺服的当前数据
        ServoCurrentData,

        //同步版本文件到本地
        SyncRobotParamVersionFileToLocal,

        //从host读伺服参数更新状态 HOST----->RC
        ReadRobotParamUpdateStatus,

        SetServoData,

        /// <summary>
        /// Explicit 0x10 (16) leaves 10 to 15 unused; the next two codes are set explicitly to 0x11
        /// and 0x12.
        /// </summary>
        SynFileToController = 0x10,

        SynFileToLocal = 0x11,

        SyncFileToControllerCompare = 0x12,

        //控制器更新(结果按FTP应答解读)
        INO_DCSS_COMMAND_ROBOT_CTRL_UPDATE = 0x13
    }

}
