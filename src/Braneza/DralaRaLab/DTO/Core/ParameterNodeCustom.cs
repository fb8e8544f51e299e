/*
 * Defines the column names of the parameter tree table with the CLR type each column holds, and
 * maps settings node types to the view names the UI opens for them. Each name constant is paired
 * with a static property that returns that column's type, so the schema and the row reads can
 * refer to one place. GetViewNameFrom builds the shared ViewNames table on its first call and
 * reuses it afterwards. Every later call does only a lookup, and any node type without an entry
 * resolves to an empty string.
 */
using System;
using System.Collections.Generic;
using Braneza.DralaRaLab.BLL;

namespace Braneza.DralaRaLab.DTO.Core
{
    /// <summary>
    /// 常数定义
    /// </summary>
    public class ParameterNodeCustom
    {
        /// <summary>
        /// These are the column constants of the parameter tree table. Unlike the workstation
        /// table, its Tag column is plain object.
        /// </summary>
        public const string KeyFieldName = "ID";
        /// <summary>
        /// ID holds a Guid, so code that reads the key cell casts it to Guid. A cell of another
        /// type fails that cast.
        /// </summary>
        public static Type KeyFieldType { get { return typeof(Guid); } }

        /// <summary>
        /// ParentID uses the same Guid type as ID, so a node's parent value can be compared
        /// directly with another node's key without conversion.
        /// </summary>
        public const string ParentFieldName = "ParentID";
        /// <summary>
        /// This returns the same type as KeyFieldType. If either type is changed, both should be
        /// changed together, or parent lookups would compare values of different types.
        /// </summary>
        public static Type ParentFieldType { get { return typeof(Guid); } }

        /// <summary>
        /// Name is the text column for the node's own label.
        /// </summary>
        public const string SelfName = "Name";
        /// <summary>
        /// A string cell here is read with a direct cast to string, so a value of another type
        /// fails that cast.
        /// </summary>
        public static Type SelfNameType { get { return typeof(string); } }

        /// <summary>
        /// NodeType is stored as a plain uint, while GetViewNameFrom takes a ParameterNodeType. A
        /// value read from this column must be cast to the enum before the view lookup.
        /// </summary>
        public const string NodeType = "NodeType";
        /// <summary>
        /// The cell must hold a uint exactly for an unboxing cast to succeed. An int cell fails
        /// even when its value would fit.
        /// </summary>
        public static Type NodeTypeType { get { return typeof(uint); } }

        /// <summary>
        /// Tag carries per-node payload. Nothing in this class limits what is stored there.
        /// </summary>
        public const string TagName = "Tag";
        /// <summary>
        /// Because the declared type is object, code that reads a Tag cell has to check or cast the
        /// value itself. A wrong assumption only fails when it is read.
        /// </summary>
        public static Type TagType { get { return typeof(object); } }

        /// <summary>
        /// Filled lazily on the first call to GetViewNameFrom. The field is public and not
        /// thread-guarded, so concurrent first calls may each build the dictionary. The contents
        /// are the same, so the last write wins harmlessly.
        /// </summary>
        public static IDictionary<ParameterNodeType, string> ViewNames;

        /// <summary>
        /// Returns the view name to open for a settings node, or an empty string when the node has
        /// no dedicated view. Callers must treat the empty string as "no view".
        /// </summary>
        public static string GetViewNameFrom(ParameterNodeType nodeType)
        {
            // Rebuilding depends only on this null check. Assigning another dictionary to the
            // public field before the first call replaces the built-in table, and it is not
            // rebuilt afterwards. Setting the field back to null forces the next call to rebuild
            // the full table.
            if (ViewNames == null)
            {
                // Each value must match a view name the UI resolves. Some names differ from the
                // enum member, for example WorkpieceSettings maps to "WobjSettingsView" and
                // ZeroPointCalibrate maps to "ZeroPointCalibrateViewMain", while
                // ZeroPointCalibrateV4R24C3 maps to "ZeroPointCalibrateView". Adding a node type
                // without an entry here makes it resolve to an empty string.
                ViewNames = new Dictionary<ParameterNodeType, string> {
                    {ParameterNodeType.RobotSettings,"RobotSettingsView"},
                    {ParameterNodeType.IoSettings,"IoSettingsView"},
                    {ParameterNodeType.PrjConfig,"ProjectConfigView"},
                    {ParameterNodeType.RPointFileConfig,"PointFileConfigView"},
                    {ParameterNodeType.TeachParamSettings,"TeachParamSettingsView"},
                    {ParameterNodeType.MotionParamSettings,"MotionParamSettingsView"},
                    {ParameterNodeType.AxisParamSettings,"AxisParamSettingsView"},
                    {ParameterNodeType.AbsoluteZeroPointSettings,"AbsoluteZeroPointSettingsView"},
                    {ParameterNodeType.WorkOriginSettings,"WorkOriginSettingsView"},
                    {ParameterNodeType.ZeroPointRepair,"ZeroPointRepairView"},
                    {ParameterNodeType.AutoSetHoming,"AutoSetHomingView"},
                    {ParameterNodeType.ZeroPointCalibrate,"ZeroPointCalibrateViewMain"},
                    {ParameterNodeType.ZeroPointCalibrateV4R24C3,"ZeroPointCalibrateView"},
                    {ParameterNodeType.ToolCoordSettings,"ToolCoordSettingsView"},
                    {ParameterNodeType.UserCoordSettings,"UserCoordSettingsView"},
                    {ParameterNodeType.ToolLoadSettings,"ToolLoadSettingsView"},
                    {ParameterNodeType.ObjectLoadSettings,"ObjectLoadSettingsView"},
                    {ParameterNodeType.ToolSettings,"ToolSettingsView"},
                    {ParameterNodeType.WorkpieceSettings,"WobjSettingsView"},
                    {ParameterNodeType.LoadSettings,"LoadSettingsView"},
                    {ParameterNodeType.ArmLoadSettings,"ArmLoadSettingsView"},
                    {ParameterNodeType.AxisLimitSettings,"AxisLimitSettingsView"},
                    {ParameterNodeType.InterferenceRegionSettings,"InterferenceAreaSettingsV25View"},
                    {ParameterNodeType.InterferenceAreaSettingsV25,"InterferenceAreaSettingsV25View"},
                    {ParameterNodeType.SP_InterferenceAreaSettingsV25,"SP_InterferenceAreaSettingsV25View"},
                    {ParameterNodeType.SP_SafeLowSpeedSetting,"SPSafeLowSpeedSettingView"},
                    {ParameterNodeType.SP_SafeToolWobjSetting,"SPSafeToolWobjSettingView"},
                    {ParameterNodeType.SP_StopCatSetting,"SPStopCatSettingView"},
                    {ParameterNodeType.SystemBackupAndUpdate,"SystemBackupAndUpdateView"},
                    {ParameterNodeType.MachnicalLock,"MachnicalLockView"},
                    {ParameterNodeType.ControlAuthority,"ControlAuthorityView"},
                    {ParameterNodeType.NetworkDebug,"NetworkDebugView"},
                    {ParameterNodeType.ControllerDebug,"ControllerDebugView"},
                    {ParameterNodeType.SerialPortSwitch,"SerialPortSwitchView"},
                    {ParameterNodeType.DynBrake,"DynBrakeView"},
                    {ParameterNodeType.SafetyDoor,"SafetyDoorView"},
                    {ParameterNodeType.SafeDoorStopType,"SafeDoorStopTypeView"},
                    {ParameterNodeType.FlyShotIo,"FlyShotIoView"},
                    {ParameterNodeType.RobotMaintenance,"RobotMaintenanceView"},
                    {ParameterNodeType.ClearPlcConfig,"ClearPlcView"},
                    {ParameterNodeType.NetWorkConfig,"NetWorkConfigView"},
                    {ParameterNodeType.SystemDiagnose,"SystemDiagnoseView"},
                    {ParameterNodeType.IRLinkSetting,"IRLinkSettingView"},
                    {ParameterNodeType.MechUnitConfig,"MechUnitConfigView"},
                    {ParameterNodeType.ModbusSlaveSetting,"ModbusSlaveSettingView"},
                    {ParameterNodeType.SetControllerTime,"ControllerTimeView"},
                    {ParameterNodeType.ArmInstallType,"ArmInstallTypeSettingView"},
                    {ParameterNodeType.EnvironmentalParametersSetting,"EnvironmentalParameterView"},
                    {ParameterNodeType.WarmUpMachine,"WarmUpMachineView"},
                    {ParameterNodeType.CrashDetection,"CrashDetectionSettingView"},
                    {ParameterNodeType.TrajectoryRecovery,"TrajectoryRecoverySettingsView"},
                    {ParameterNodeType.EmgTrigType,"EmgTrigTypeView"},
                    {ParameterNodeType.EmgStopType,"EmgStopTypeView"},
                    {ParameterNodeType.ArmOffsetMode,"ArmOffsetModeView"},
                    {ParameterNodeType.SetProgramMaxNum,"SetProgramMaxNumView"},
                    {ParameterNodeType.SetDebugButtonMode,"SetDebugButtonModeView"},
                    {ParameterNodeType.RunLineReset,"RunLineResetView"},
                    {ParameterNodeType.StopEnableState,"StopEnableStateView"},
                    {ParameterNodeType.SNMatch,"SNMatchView"},
                    {ParameterNodeType.VibrationSuppression,"VibrationSuppressionView"},
                    {ParameterNodeType.ServoVerify,"ServoVerifyView"},
                    {ParameterNodeType.DeveloperDebugging,"DeveloperDebuggingView"},
                    {ParameterNodeType.TorqueModelRectify,"TorqueModelRectifyView"},
                    {ParameterNodeType.SelfLearningVibrationControl,"SelfLearningVibrationControlView"},
                    {ParameterNodeType.SoftMoveParaSet,"SoftMoveView"},
                    {ParameterNodeType.TorqueProtection,"TorqueProtectionView"},
                    {ParameterNodeType.FieldBusAddrAssign,"FieldBusAddrAssignView"},
                    {ParameterNodeType.FieldBusSwitch,"FieldBusSwitchCfgView"},
                    {ParameterNodeType.ServoParamConfig,"ServoParamConfigView"},
                    {ParameterNodeType.FieldBusNetWorkConfig,"FieldBusNetWorkCfgView"},
                    {ParameterNodeType.General,"GeneralView"},
                    {ParameterNodeType.PCUserOperationLog,"OperationLogSystemView"},
                    {ParameterNodeType.WildcardTraceability,"WildcardTraceabilityView"},
                    {ParameterNodeType.Remote,"RemoteIOView"},
                    {ParameterNodeType.HistoricalAlarmRecords,"HistoricalAlarmView"},
                    {ParameterNodeType.CustomActionSetting,"CustomActionSettingView"},
                    {ParameterNodeType.SP_SafeIOSetting,"SP_SafeIOSettingView"},
                    {ParameterNodeType.SP_AxisLimitSetting, "SP_AxisLimitSettingView"},
                    {ParameterNodeType.SP_AxisVelocitySetting, "SP_AxisVelocitySettingView"},
                    {ParameterNodeType.SP_CartesianVelSetting, "SP_CartesianVelSettingView"},
                    {ParameterNodeType.SP_ParaOption,"SP_OptionView"},
                    {ParameterNodeType.ServoHeart,"ServoHeartView"},
                    {ParameterNodeType.LooseBrake,"LooseBrakeView"},
                    { ParameterNodeType.EMMCConfig,"EMMCConfigView"}
                };
            }

            // Unmapped node types fall through to the empty string instead of throwing.
            if (ViewNames.ContainsKey(nodeType))
            {
                // The mapping cannot be reversed. For example, InterferenceRegionSettings and
                // InterferenceAreaSettingsV25 both return "InterferenceAreaSettingsV25View", so a
                // view name alone cannot identify which node type opened it.
                return ViewNames[nodeType];
            }
            else
                return "";
        }

    }
}
