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

        /// <summary>
        /// Handlers must be in place before callbacks arrive, so InitHandlers runs in the
        /// constructor.
        /// </summary>
        public RobotControllerBusinessEvent(Controller controller)
        {
            Controller = controller;
            PositionMonitors = new Dictionary<string, PositionMonitor>();
            InitHandlers();
            RegisterCallBack();
        }

        public sealed override void InitHandlers()
        {
            // Only the connect handler gets this event object, because it manages the shared
            // PositionMonitors.
            Handlers.Add(CallbackID.ConnStausChanged, new ConnectStatusChangeHandler(Controller) { ControllerBusiness = this });
            Handlers.Add(CallbackID.ErrorStopId, new ErrorStopHandler(Controller));
            Handlers.Add(CallbackID.WarningId, new WarningEventHandler(Controller));
            Handlers.Add(CallbackID.LineNumberChanged, new LineNumberChangeHandler(Controller));
            Handlers.Add(CallbackID.EnableStatusChanged, new EnableStatusChangeHandler(Controller));
            Handlers.Add(CallbackID.EmergencyStopChanged, new EmergencyStopChangeHandler(Controller));
            // Each CallbackID maps to one handler; adding a duplicate id makes Add throw during
            // construction.
            Handlers.Add(CallbackID.ModeSwitch, new ModeSwitchHandler(Controller));
        }

        public sealed override void RegisterCallBack()
        {
            
        }
        
        /// <summary>
        /// Unknown ids are ignored; the return value is always 0, whatever the handler did.
        /// </summary>
        public override int CallBack(uint callbackId, object objParameter)
        {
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
