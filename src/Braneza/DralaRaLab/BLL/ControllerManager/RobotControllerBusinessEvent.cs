/*
 * Binds one controller to a table of callback handlers keyed by callback id, and registers a
 * subset of those ids with the command layer for the controller's path code. Each registered
 * callback goes through CallBack, which looks up the handler and calls Handle with the event's
 * argument. The class also owns the position-monitor dictionary that the connection handler
 * reaches through its ControllerBusiness property.
 */
using System.Collections.Generic;
using Braneza.DralaRaLab.BLL.Core;


namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    public class RobotControllerBusinessEvent : BusinessEvent
    {
        public int RunMode { get; set; }

        public Controller Controller
        {
            get;
            private set;
        }

        public IDictionary<string, PositionMonitor> PositionMonitors
        {
            get;
            set;
        }

        public RobotControllerBusinessEvent(Controller controller)
        {
            Controller = controller;
            // The dictionary is created before InitHandlers, and registration comes after it, so
            // no registered callback can arrive before the handler table is filled.
            PositionMonitors = new Dictionary<string, PositionMonitor>();
            InitHandlers();
            RegisterCallBack();
        }

        public sealed override void InitHandlers()
        {
            // Only the connection handler is given a back-reference to this event.
            Handlers.Add(CallbackID.CONNECT_STATUS, new ConnectStatusChangeHandler(Controller) { ControllerBusiness = this });
            Handlers.Add(CallbackID.ERROR_STOP_ID, new ErrorStopHandler(Controller));
            Handlers.Add(CallbackID.WARNING_NO, new WarningEventHandler(Controller));
            Handlers.Add(CallbackID.LINE_NUMBER, new LineNumberChangeHandler(Controller));
            Handlers.Add(CallbackID.ENABLE, new EnableStatusChangeHandler(Controller));
            Handlers.Add(CallbackID.EMERGENCY_STOP, new EmergencyStopChangeHandler(Controller));
            Handlers.Add(CallbackID.MODE_SWITCH, new ModeSwitchHandler(Controller));
        }

        /// <summary>
        /// The controller item's connection, enable and mode-switch callbacks reach their handlers; the
        /// alarm, warning and emergency-stop callbacks are the control panel's, which reports them itself.
        /// </summary>
        public sealed override void RegisterCallBack()
        {
            foreach (CallbackID id in new[] { CallbackID.CONNECT_STATUS, CallbackID.ENABLE, CallbackID.MODE_SWITCH })
                Command.RegisterItemCallback(Controller.PathCode, (uint)id, (sender, e) => CallBack((uint)id, e.ObjArg));
        }
        
        public override int CallBack(uint callbackId, object objParameter)
        {
            // The unsigned id is cast through int to CallbackID. Ids without a handler are
            // ignored, and 0 is returned on every path.
            if (!Handlers.ContainsKey((CallbackID) (int) callbackId))
            {
                return 0;
            }

            IBusinessEventHandler handler = Handlers[(CallbackID) (int) callbackId];
            handler.Handle(objParameter);

            return 0;
        }

        
    }
}
