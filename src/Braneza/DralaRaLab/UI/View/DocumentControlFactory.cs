/*
 * Maps string names to view types and builds views by name on the main form's UI thread. A single
 * private instance, created by the static field initializer, fills the name-to-type dictionary in
 * its constructor and registers itself with the ServiceLocator as IDocumentService. Callers reach
 * that instance through Instance. CreateDocumentBy and CreatePluginDocumentBy resolve Parent from
 * the main view presenter if it is unset, call themselves again through Parent.Invoke when called
 * off the UI thread, and then look the name up and build the view with Activator, passing their
 * second argument to the view's constructor. AddDocumentType and RemoveDocumentType edit the same
 * dictionary, so they change what later create calls can build, and the latest view built by
 * either create method is kept in one shared field.
 */
using Braneza.DralaRaLab.BLL.Framework;
using Braneza.DralaRaLab.BLL.Helper;
using DevExpress.XtraBars.Ribbon;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Braneza.DralaRaLab.DTO.Core;

namespace Braneza.DralaRaLab.UI.View
{
    /// <summary>
    /// Maps document names to view types and creates views by name. The one instance registers
    /// itself as IDocumentService when it is built.
    /// </summary>
    public class DocumentControlFactory : IDocumentService
    {
        /// <summary>
        /// Has the same signature as CreateDocumentBy, so that method can be handed to
        /// Control.Invoke, which takes a Delegate plus an argument array and returns the delegate's
        /// result as object.
        /// </summary>
        private delegate object CreateDocumentDelegate(string type, DocumentInfo param);
        /// <summary>
        /// Built at class initialisation, so the ServiceLocator registration in the constructor
        /// happens on first use of the class.
        /// </summary>
        private static readonly DocumentControlFactory Singleton = new DocumentControlFactory();
        /// <summary>
        /// Resolved from the main view presenter on first use when not set; every later creation
        /// marshals through this form.
        /// </summary>
        public static Form Parent { get; set; }


        /// <summary>
        /// Holds the last view created on the UI thread.
        /// </summary>
        private object _document;
        /// <summary>
        /// Every call returns the same object, so all callers share one name map, one Parent form
        /// and one _document field.
        /// </summary>
        public static IDocumentService Instance()
        {
            return Singleton;
        }

        /// <summary>
        /// Does nothing, because the private constructor has already filled the map and registered
        /// the service.
        /// </summary>
        public void StartUp()
        {

        }

        /// <summary>
        /// Does nothing: the map, the registration and the cached Parent all remain in place after
        /// it is called.
        /// </summary>
        public void TearDown()
        {


        }

        /// <summary>
        /// Each call builds a new view instance. Nothing is cached by name, so asking twice for the
        /// same name gives two separate objects.
        /// </summary>
        public object CreateDocumentBy(string type, DocumentInfo param)
        {
            // Parent is needed before any other check, because creation has to run on its UI
            // thread.
            if (Parent == null)
            {
                // Parent is a static property, so this lookup runs only until a form is stored.
                // Later calls, including plug-in ones, then reuse that form.
                IMainViewPresenterService mainPresenterService = ServiceLocator.Instance().GetService<IMainViewPresenterService>();
                // The as cast yields null when the main form object is not a Form.
                Parent = mainPresenterService.GetMainForm() as Form;
            }
            // Invoke runs the creation synchronously on the UI thread and passes back that call's
            // result.
            if (Parent.InvokeRequired)
            {
                // On the UI thread the call runs again, sees InvokeRequired as false and takes the
                // creation path below. An exception thrown there comes back out of Invoke to this
                // caller.
                return Parent.Invoke(new CreateDocumentDelegate(CreateDocumentBy), type, param);
            }

            //创建对话框改为显示状态，防止切换语言是框要保持最大化
            if (type == "ManualDocumentView")
            {
                // Runs before the argument checks, so the form is maximized even if creation then
                // fails.
                Parent.WindowState = FormWindowState.Maximized;
            }
            // A null type or param throws ArgumentNullException; an unknown name throws
            // InvalidOperationException.
            if (type == null || param == null)
            {
                // ArgumentNullException takes this single string as the parameter name. The text
                // "type or param is null" therefore appears as ParamName, and the check does not
                // say which of the two was null.
                throw new System.ArgumentNullException(string.Format("{0} or {1} is null", "type", "param"));
            }
            // The dictionary uses the default string comparer, which is case-sensitive. For
            // example, "codeeditorview" is not found even though "CodeEditorView" is registered.
            if (!DocumentType.ContainsKey(type))
            {
                throw new System.InvalidOperationException("Can not find specified document type");
            }
            // A name registered through AddDocumentType with a null type reaches Activator as null
            // here, and Activator throws ArgumentNullException.
            Type viewType = DocumentType[type];

            // The view type needs a public constructor taking a DocumentInfo, or Activator throws
            // at this point.
            _document = Activator.CreateInstance(viewType, param);
            // On the off-thread path this same object travels back to the original caller as the
            // return value of Parent.Invoke.
            return _document;
        }

        /// <summary>
        /// A plug-in's view, registered under its name by AddDocumentType, built with its Plugin
        /// document on the main form's UI thread, as CreateDocumentBy builds a view.
        /// </summary>
        public object CreatePluginDocumentBy(string type, object param)
        {
            // Resolves the main form the same way as CreateDocumentBy and shares the same static
            // Parent, so whichever method runs first sets it for both.
            if (Parent == null)
            {
                IMainViewPresenterService mainPresenterService = ServiceLocator.Instance().GetService<IMainViewPresenterService>();
                Parent = mainPresenterService.GetMainForm() as Form;
            }
            // Off the UI thread, the call is run again on the form's thread and its result is
            // returned, the same as in CreateDocumentBy.
            if (Parent.InvokeRequired)
            {
                // A Func is used because param is typed as object here. Invoke passes type and
                // param through its argument array and returns the result of the call made on the
                // UI thread.
                return Parent.Invoke(new Func<string, object, object>(CreatePluginDocumentBy), type, param);
            }
            // Unlike CreateDocumentBy, no name changes the window state, so the argument checks
            // come straight after the thread switch.
            if (type == null || param == null)
            {
                throw new System.ArgumentNullException(string.Format("{0} or {1} is null", "type", "param"));
            }
            // Plug-in views are looked up in the same dictionary as the built-in views, so a
            // plug-in name can also be created through CreateDocumentBy if its constructor accepts
            // a DocumentInfo.
            if (!DocumentType.ContainsKey(type))
            {
                throw new System.InvalidOperationException("Can not find specified document type");
            }
            // Activator picks a public constructor that accepts the runtime type of param and
            // throws MissingMethodException if none matches. An exception thrown inside the view's
            // constructor arrives wrapped in a TargetInvocationException.
            _document = Activator.CreateInstance(DocumentType[type], param);
            // This overwrites _document, so the field holds whichever view either create method
            // built most recently.
            return _document;
        }

        /// <summary>
        /// Private, so the static Singleton is the only instance and the service registration at
        /// the end runs once. Each key may appear only once: the collection initializer calls Add,
        /// which throws ArgumentException on a repeated key, and that would make the type's static
        /// initialisation fail with TypeInitializationException.
        /// </summary>
        private DocumentControlFactory()
        {
            // Keys are lookup names and need not equal the type name. For example,
            // "WorkpieceCsParamView" creates GripLoadParamView and "PHMManager" creates
            // PHMManagerView.
            this.DocumentType = new Dictionary<string, System.Type>{
                { "CodeEditorView" ,typeof(CodeEditorView)},
                { "RobotControllerAttrView" ,typeof(RobotControllerAttrView)},
                {"PositionVarInProgramFileView",typeof(PositionVarInProgramFileView)},
                {"SimulatorView",typeof(SimulatorView)},
                { "ManualDocumentView",typeof(ManualDocumentView)},
                { "ParameterSettingsView",typeof(ParameterSettingsView)},
                { "RobotSettingsView",typeof(RobotSettingsView)},
                { "ToolCoordSettingsView",typeof(ToolCoordSettingsView)},
                { "UserCoordSettingsView",typeof(UserCoordSettingsView)},
                { "ArmLoadSettingsView",typeof(ArmLoadSettingsView)},
                { "ToolLoadSettingsView",typeof(ToolLoadSettingsView)},
                { "ObjectLoadSettingsView",typeof(ObjectLoadSettingsView)},
                { "AxisParamSettingsView",typeof(AxisParamSettingsView)},
                { "MotionParamSettingsView",typeof(MotionParamSettingsView)},
                { "TeachParamSettingsView",typeof(TeachParamSettingsView)},
                { "IoSettingsView",typeof(IoSettingsView)},
                { "ProjectConfigView",typeof(ProjectConfigView)},
                { "PointFileConfigView",typeof(PointFileConfigView)},
                { "AxisLimitSettingsView",typeof(AxisLimitSettingsView)},
                { "InterferenceAreaSettingsV25View",typeof(InterferenceAreaSettingsV25View)},
                { "AbsoluteZeroPointSettingsView",typeof(AbsoluteZeroPointSettingsView)},
                { "WorkOriginSettingsView",typeof(WorkOriginSettingsView)},
                { "ZeroPointRepairView",typeof(ZeroPointRepairView)},
                { "AutoSetHomingView",typeof(AutoSetHomingView)},
                { "ZeroPointCalibrateViewMain", typeof(ZeroPointCalibrateViewMain)},
                { "ZeroPointCalibrateView", typeof(ZeroPointCalibrateView)},
                {"SystemBackupAndUpdateView",typeof(SystemBackupAndUpdateView) },
                {"MachnicalLockView",typeof(MachnicalLockView)},
                { "ControlAuthorityView", typeof(ControlAuthorityView)},
                { "NetworkDebugView",typeof(NetworkDebugView)},
                { "ControllerDebugView", typeof(ControllerDebugView)},
                { "SerialPortSwitchView", typeof(SerialPortSwitchView)},
                { "IoLabelView", typeof(IoLabelView)},
                { "UserDefineWarningView", typeof(UserDefineWarningView)},
                { "UserLoginView", typeof(UserLoginView)},
                { "MonitorIoView", typeof(MonitorIoView) },
                { "MonitorServoStatusView", typeof(MonitorServoStatusView) },
                { "MonitorCommunicationStatusView", typeof(MonitorCommunicationStatusView) },
                { "TaskManagerView", typeof(TaskManagerView) },
                { "CommunicationManagerView", typeof(CommunicationManagerView) },
                { "GlobalRobPosVarView", typeof(GlobalRobPosVarView) },
                { "GlobalJPosVarView", typeof(GlobalJPosVarView) },
                { "AxisControlViewV22", typeof(AxisControlViewV22) },
                {"AlignView", typeof(AlignView)},
                {"PosFormatSettingView", typeof(PosFormatSettingView) },
                {"StartPageView", typeof(StartPageView) },
                {"GetProjectFromControllerView", typeof(GetProjectFromControllerView) },
                {"AdLabelView", typeof(AdLabelView) },
                { "MonitorAdView", typeof(MonitorAdView) },
                { "ProgressView", typeof(ProgressView) },
                {"SynchronizeToRcView", typeof(SynchronizeToRcView) },
                {"ServoBurnView", typeof(ServoBurnView) },
                {"VersionInfoView", typeof(VersionInfoView) },
                {"ModuleActivateView",typeof(ModuleActivateView)},
                //Rb2.5
                {"LocalSettingView",typeof(LocalSettingView)},
                {"NewTaskView",typeof(NewTaskView)},
                {"ProgSetAsTaskView",typeof(ProgSetAsTaskView)},
                {"ToolCsParamView",typeof(ToolCsParamView)},
                {"UserCsParamView",typeof(UserCsParamView)},
                {"WorkpieceCsParamView",typeof(GripLoadParamView)},
                {"RobotJointSettingView",typeof(RobotJointSettingView)},
                {"DynBrakeView",typeof(DynBrakeView) },
                {"SafetyDoorView",typeof(SafetyDoorView)},
                {"SafeDoorStopTypeView",typeof(SafeDoorStopTypeView) },
                {"FlyShotIoView",typeof(FlyShotIoView) },
                {"CraftFollowView",typeof(CraftFollowView) },
                {"ClearPlcView",typeof(ClearPlcView) },
                {"NetWorkConfigView",typeof(NetWorkConfigView)},
                {"VisionCalibrationView",typeof(VisionCalibrationView)},
                { "MonitorGlobalVarView",typeof(MonitorGlobalVarView)},
                { "ControlAuthoritySubView",typeof(ControlAuthoritySubView) },
                {"MonitorCurrentWorkingConditionView",typeof(MonitorCurrentWorkingConditionView) },
                {"MonitorLoadView",typeof(MonitorLoadView)},
                {"MonitorCraftFollowView",typeof(MonitorCraftFollowViewR25) },
                {"SystemDiagnoseView",typeof(SystemDiagnoseView) },
                {"IRLinkSettingView",typeof(IRLinkSettingView) },
                {"MechUnitConfigView",typeof(MechUnitConfigView) },
                {"ModbusSlaveSettingView",typeof(ModbusSlaveSettingView) },
                {"ControllerTimeView",typeof(ControllerTimeView) },
                {"ArmInstallTypeSettingView",typeof(ArmInstallTypeSettingView) },
                {"EnvironmentalParameterView",typeof(EnvironmentalParameterView) },
                {"WarmUpMachineView",typeof(WarmUpMachineView) },
                {"CrashDetectionSettingView",typeof(CrashDetectionSettingView) },
                {"TrajectoryRecoverySettingsView",typeof(TrajectoryRecoverySettingsView) },
                {"BRDLabelView",typeof(BRDLabelView) },
                {"EmgTrigTypeView",typeof(EmgTrigTypeView) },
                {"EmgStopTypeView",typeof(EmgStopTypeView) },
                {"ArmOffsetModeView",typeof(ArmOffsetModeView)},
                {"SetProgramMaxNumView",typeof(SetProgramMaxNumView)},
                {"SetDebugButtonModeView",typeof(SetDebugButtonModeView)},
                {"RunLineResetView",typeof(RunLineResetView)},
                {"StopEnableStateView",typeof(StopEnableStateView)},
                {"SNMatchView",typeof(SNMatchView)},
                {"VibrationSuppressionView",typeof(VibrationSuppressionView) },
                {"SoftMoveView",typeof(SoftMoveView) },
                {"TorqueProtectionView",typeof(TorqueProtectionView) },
                {"ServoVerifyView",typeof(ServoVerifyView) },
                {"DeveloperDebuggingView",typeof(DeveloperDebuggingView) },
                {"ProjectsManagerView",typeof(ProjectsManagerView) },
                {"TorqueModelRectifyView",typeof(TorqueModelRectifyView) },
                {"SelfLearningVibrationControlView",typeof(SelfLearningVibrationControlView) },
                {"FieldBusAddrAssignView",typeof(FieldBusAddrAssignView) },
                {"FieldBusSwitchCfgView",typeof(FieldBusSwitchCfgView) },
                {"MonitorBusConnStatusView",typeof(MonitorBusConnStatusView) },
                {"RobotMaintenanceView",typeof(RobotMaintenanceView) },
                {"BrakeSubView",typeof(BrakeSubView) },
                //v25
                {"ToolSettingsView",typeof(ToolSettingsView) },
                {"WobjSettingsView",typeof(WobjSettingsView) },
                {"LoadSettingsView",typeof(LoadSettingsView) },
                {"ControllerStatusView",typeof(ControllerStatusView) },
                {"GeneralView",typeof(GeneralView) },
                {"RemoteIOView",typeof(RemoteIOView) },
                {"DSPTrackView",typeof(DSPTrackView) },
                {"OperationLogSystemView",typeof(OperationLogSystemView) },
                {"TrackVisualizationView",typeof(TrackVisualizationView) },
                {"Track3DVisualizationView",typeof(Track3DVisualizationView) },
                {"HistoricalAlarmView",typeof(HistoricalAlarmView) },
                {"FindAndReplaceView",typeof(FindAndReplaceView) },
                {"LanguageView",typeof(LanguageView) },
                {"ToolParamView",typeof(ToolParamView) },
                {"WobjParamView",typeof(WobjParamView) },
                {"LoadParamView",typeof(LoadParamView) },
                {"ParamSaveSelectView",typeof(ParamSaveSelectView) },
                {"RobotParamView",typeof(RobotParamView) },
                {"RobotLibraryManagerView",typeof(RobotLibraryManagerView) },
                {"RobotParamManagerView",typeof(RobotParamManagerView) },
                {"RobotParamSimpleView",typeof(RobotParamSimpleView) },
                {"RobotParamArrayView",typeof(RobotParamArrayView) },
                {"RobotParamTwoArrayView",typeof(RobotParamTwoArrayView) },
                {"RobotParamServoView",typeof(RobotParamServoView) },
                {"RobotParamServoUploadView",typeof(RobotParamServoUploadView) },
                {"RobotDataManagerView",typeof(RobotDataManagerView) },
                {"RobotParamDebugView",typeof(RobotParamDebugView) },
                {"RobotParamDownloadView",typeof(RobotParamDownloadView) },
                {"RobotParamExportView",typeof(RobotParamExportView) },
                {"RobotParamAddView",typeof(RobotParamAddView) },
                {"RobotParamAddBatchView",typeof(RobotParamAddBatchView) },
                {"RobotParamModifyView",typeof(RobotParamModifyView) },
                {"RobotParamDeleteView",typeof(RobotParamDeleteView) },
                {"RobotParamAddArrayView",typeof(RobotParamAddArrayView) },
                {"RobotParamAddTwoArrayView",typeof(RobotParamAddTwoArrayView) },
                {"RobotParamAddNodeView",typeof(RobotParamAddNodeView) },
                {"RobotParamAddChildNodeView",typeof(RobotParamAddChildNodeView) },
                {"RobotParamAddBatchChildNodeView",typeof(RobotParamAddBatchChildNodeView) },
                {"RobotParamAddBatctNodeView",typeof(RobotParamAddBatctNodeView) },
                {"RobotParamInOutExcelView",typeof(RobotParamInOutExcelView) },
                {"ServoParamConfigView",typeof(ServoParamConfigView) },
                {"WildcardTraceabilityView",typeof(WildcardTraceabilityView) },
                {"RobotParamCopyBatchView",typeof(RobotParamCopyBatchView) },
                {"FieldBusNetWorkCfgView",typeof(FieldBusNetWorkCfgView) },
                {"NwCfgView",typeof(NwCfgView) },
                {"RobotParamCompareView",typeof(RobotParamCompareView) },
                {"CustomActionSettingView",typeof(CustomActionSettingView) },
                {"PluginManagerView",typeof(PluginManagerView) },
                {"VirtualControllerAttrView",typeof(VirtualControllerAttrView) },
                {"SP_SafeIOSettingView",typeof(SP_SafeIOSettingView) },
                {"SP_AxisLimitSettingView",typeof(SP_AxisLimitSettingView) },
                { "SP_AxisVelocitySettingView",typeof(SP_AxisVelocitySettingView) },
                {"SP_InterferenceAreaSettingsV25View",typeof(SP_InterferenceAreaSettingsV25View) },
                { "SP_CartesianVelSettingView",typeof(SP_CartesianVelSettingView) },
                { "SPSafeLowSpeedSettingView",typeof(SPSafeLowSpeedSettingView) },
                { "SPSafeToolWobjSettingView",typeof(SPSafeToolWobjSettingView) },
                { "SPStopCatSettingView",typeof(SPStopCatSettingView) },
                {"SP_OptionView",typeof(SP_OptionView) },
                //远程维护
                {"FileMonitorView",typeof(FileMonitorView) },
                {"RealTimeMonitorView",typeof(RealTimeMonitorView)},
                {"PHMManager",typeof(PHMManagerView)},
                { "ServoHeartView",typeof(ServoHeartView) },
                { "LooseBrakeView",typeof(LooseBrakeView) },
                {"EMMCConfigView",typeof(EMMCConfigView) }
            };
            // Registers this instance so that other code resolving IDocumentService reaches the
            // same map.
            ServiceLocator.Instance().AddService<IDocumentService>(this);
        }

        /// <summary>
        /// An existing name is overwritten, so a later registration replaces the built-in view for
        /// that name.
        /// </summary>
        public void AddDocumentType(string viewName, System.Type type)
        {
            // A null viewName throws ArgumentNullException here. A null type is accepted and
            // stored, and only fails later when a view is created under that name.
            if (DocumentType.ContainsKey(viewName))
            {
                // Replacing a name changes only the views created afterwards. Views already built
                // keep their old type.
                DocumentType[viewName] = type;
            }
            else
            {
                // New names become available at once to both create methods, because they share
                // this dictionary.
                DocumentType.Add(viewName, type);
            }
        }

        /// <summary>
        /// An empty map or an unknown name is a no-op.
        /// </summary>
        public void RemoveDocumentType(string viewName)
        {
            // Returns before ContainsKey runs, so on an empty map even a null name returns
            // quietly. On a non-empty map a null name throws ArgumentNullException from
            // ContainsKey.
            if (DocumentType.Count < 0 || DocumentType.Count == 0) return;
            // After a built-in name is removed, later create calls for it throw
            // InvalidOperationException until AddDocumentType registers the name again.
            if (DocumentType.ContainsKey(viewName)) DocumentType.Remove(viewName);
        }

        /// <summary>
        /// Shared by every caller through the single instance; changes made through Add or Remove
        /// apply to all later CreateDocumentBy calls.
        /// </summary>
        private IDictionary<string, System.Type> DocumentType { get; set; }
    }
}
