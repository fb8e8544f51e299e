/*
 * Handles a controller connection-status callback. It reads the controller's address and port
 * through the command layer, decides from the event value whether the controller is connected, and
 * asks the main view service, when one is registered, to refresh for that state.
 * ControllerBusiness is set by the owning business event when the handler is created, giving the
 * handler the shared position-monitor dictionary.
 */
using System;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Framework;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;

namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    public class ConnectStatusChangeHandler : BusinessEventHandler 
    {
        public ConnectStatusChangeHandler(Controller controller) : base(controller) 
        {
        }

        private string Ip
        {
            get;
            set;
        }

        private int PortNumber
        {
            get;
            set;
        }

        private string RobotName
        {
            get;
            set;
        }

        /// <summary>
        /// Set by RobotControllerBusinessEvent through an object initializer; it holds the
        /// PositionMonitors dictionary shared with that event.
        /// </summary>
        public RobotControllerBusinessEvent ControllerBusiness
        {
            get;
            set;
        }

        /// <summary>
        /// Reads the controller's address and port, then has the main window refresh its views for
        /// the new connection state; a failure is logged and not rethrown, so the callback source
        /// never sees it.
        /// </summary>
        public override void Handle(object eventParam)
        {
            try
            {
                Ip = GetIp();
                PortNumber = GetPortNumber();
                // Convert.ToUInt32 accepts any boxed integral or convertible value, and a negative
                // one throws into the catch below. Only the Connected value counts as connected;
                // every other status maps to RcDisconnect.
                bool connected = System.Convert.ToUInt32(eventParam) == (uint)ICore.ConnectStatus.Connected;
                // ContainsService is checked first, so a missing main view service is not treated
                // as an error.
                if (ServiceLocator.Instance().ContainsService<IMainViewPresenterService>())
                    ServiceLocator.Instance().GetService<IMainViewPresenterService>().ViewShowRefresh(Controller,
                        (uint)(connected ? ViewShowRefreshType.Types.RcConnect : ViewShowRefreshType.Types.RcDisconnect));
            }
            catch (Exception exp)
            {
                Braneza.DralaRaLab.BLL.Log.Logger.PrintTranslatedError("连接状态更新失败");
                Braneza.DralaRaLab.BLL.Log.Logger.LogException(exp);
            }
        }

        private string GetIp()
        {
            // The placeholder is passed by reference for GetData to fill.
            object objValue = new object();

            if (Controller == null || objValue == null)
            {
                return string.Empty;
            }

            Command.GetData(Controller.PathCode, CommandConstants.GetCommandsConnCtrlIP, ref objValue);
            // The cast requires the reply to be a string. Any other type throws
            // InvalidCastException, which Handle catches and logs.
            var ip = (string)objValue;
            return ip;
        }

        private ushort GetPortNumber()
        {
            object objValue = new object();

            if (Controller == null || objValue == null)
            {
                // Without a controller, the default port constant is returned and no query is
                // made.
                return CommandConstants.DefaultPortNumber;
            }

            Command.GetData(Controller.PathCode, CommandConstants.GetCommandsConnCtrlPort, ref objValue);
            // Unboxing needs exactly a boxed ushort; a boxed int, for example, throws
            // InvalidCastException into Handle's catch.
            var portnumber = (ushort)objValue;
            return portnumber;
        }

        private void UpdatePositionMonitor(ControllerConnectStatus connectStatus)
        {
            if(connectStatus == ControllerConnectStatus.BREAK)
            {
                ClearPositionMonitor();
            }
            else
            {
                StartPositionMonitor();
            }
        }

        private void StartPositionMonitor()
        {
            if (ControllerBusiness.PositionMonitors.ContainsKey(RobotName))
            {
                PositionMonitor monitor = ControllerBusiness.PositionMonitors[RobotName];
                monitor.Start();
            }
            else
            {
                PositionMonitor monitor = new PositionMonitor(Controller.PathCode, RobotName);
                ControllerBusiness.PositionMonitors[RobotName] = monitor;
                monitor.Start();
            }
        }

        private void ClearPositionMonitor()
        {
            ControllerBusiness.PositionMonitors.Clear();
        }

        private void UpdateWorkstationFlag(ControllerConnectStatus connectStatus)
        {
            if(connectStatus != ControllerConnectStatus.BREAK)
            {
                return;
            }
            try
            {
                Controller.SetRunMode((int)RobotControllerRunMode.Unknown);
                Controller.IsDebugging = false;
            }
            catch (Exception)
            {
                Logger.PrintTranslatedError("更新工作站标志失败");
            }
        }
    }
}
