/*
 * Keeps a controller path code and a robot name, and runs StartMonitor on a background thread that
 * Start creates and Stop releases.
 */
using System.Threading;
using Braneza.DralaRaLab.BLL.Core;

namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    /// <summary>
    /// 位置监视器
    /// </summary>
    public class PositionMonitor
    {
        private string ControllerPathCode { get; set; }

        private string RobotName { get; set; }

        private Thread MonitorThread { get; set; }

        private bool StopThread { get; set; }

        public PositionMonitor(string controllerPathCode, string robotName)
        {
            ControllerPathCode = controllerPathCode;
            RobotName = robotName;
        }

        public void Start()
        {
            // Each Start builds a new background thread, so a running monitor never keeps the
            // process alive at exit.
            MonitorThread = new Thread(StartMonitor) {IsBackground = true};
            StopThread = false;
            if (MonitorThread.ThreadState != ThreadState.Running)
            {
                MonitorThread.Start();
            }
        }

        public void Stop()
        {
            // Stop only raises the flag and drops the reference. It does not join the thread,
            // which ends only when StartMonitor returns.
            StopThread = true;
            MonitorThread = null;
        }


        private void StartMonitor()
        {
        }
    }
}
