namespace Braneza.DralaRaLab.BLL.Core
{
    /// <summary>
    /// Nodes, data, commands and callbacks the wildcard traceability page uses: a node id has the
    /// node's value, the others the value the system configuration node answers.
    /// </summary>
    public enum PathType : uint
    {
        System_Config = NodeItemType.SYS_CONFIG,
        RobotStatus_Config = NodeItemType.GENERAL_MATCH,
        RuntimeInfo = NodeItemType.SYS_CONFIG,
        RobotTypeMatch = SystemConfigParaType.BODY_WILDCARD_INFO_STATUS,
        OneKeyIntegration = CommandType.SYNC_WILDCARD_INFO,
        WildcardTraceabilityFinish = CallbackID.WILDCARD_FINISH,
    }

    public static class Enums
    {
        /// <summary>How a command runs: Priority3 is queued and run on the node's worker (its finish callback reports the result).</summary>
        public enum Priority : uint
        {
            Priority3 = CommandXqtMode.ASYNC,
        }

        /// <summary>Result codes of the wildcard information sync (SystemConfig.SyncWildcardInformation: -1 log-on, -2 folder, -3 download).</summary>
        public enum POST_RESULT
        {
            Success = 0,
            Failed = -1,
            NeedInital = -2,
            ParmChecksumErr = -3,
        }
    }
}
