/*
 * Answers plugin questions about the robot controller. Run mode and run status come straight from
 * the MelraLia.MController singleton, and the version comes from MProcessService. Authority,
 * emergency state, debug state and IP come from the Controller passed to SetController. Until
 * SetController runs, controller is null and those members throw NullReferenceException.
 * SetController also routes the controller's connection callback into IsConnected, which otherwise
 * stays false.
 */
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.ICore;
using Braneza.DralaRaLab.BLL.Log;
using InoRobProcessManager;

namespace Braneza.DralaRaLab.BLL.PluginManager.ControllerService.Service
{
    public class ControllerInfo:IControllerInfo
    {
        private static readonly ControllerInfo Singleton = new ControllerInfo();
        private bool _isConnected = false;
        /// <summary>
        /// FtpPort is only stored here: its default is 7777 and no member of this class reads it.
        /// </summary>
        private int _ftpPort =7777;

        public bool IsConnected { get => _isConnected; set => _isConnected = value; }

        public int FtpPort { get=> _ftpPort ; set=> _ftpPort = value; }

        private Controller controller;
        public static ControllerInfo GetInstance() => Singleton;

        /// <summary>
        /// 检查当前操作模式是否Auto
        /// </summary>
        /// <returns></returns>
        public bool CheckOperationIsAutoMode()
        {
            // Auto means the RUN_MODE_REAPPEAR run mode; any other mode returns false.
            return MelraLia.MController.GetInstance().GetRunMode().GetMode() == MelraLia.M_RunMode.RUN_MODE_REAPPEAR;
        }
        /// <summary>
        /// 检查点动任务是否正在执行
        /// </summary>
        /// <returns></returns>
        public bool CheckProgramIsRuning ()
        {
            // True only while the run status equals CONTROLLER_RUN_STATUS_START; every other
            // status returns false.
            return MelraLia.MController.GetInstance().GetRunStatus() == MelraLia.MControllerRunStatus.CONTROLLER_RUN_STATUS_START;
        } 

        public bool ConfirmUserAuthority()
        {
            // Returns false only for the customer (lowest) user mode; every other mode passes.
            return controller.UserAuthority.Authority == MelraLia.M_EUSER_MODE.USER_CUSTOMER ? false : true;
        }
        public bool ConfirmCtrlAuthority()
        {
            // Asks the held controller about remote Ethernet control authority, passing true as
            // the second argument, and returns its answer unchanged.
            return controller.ConfirmCtrlAuthority(MelraLia.M_CTL_AUTHORITY.AUTHORITY_RMT_ETHERNET,true);
        }

        public int GetEmergenceState()
        {
            return controller.GetEmergenceState();
        }
        public Controller GetController() => controller;

        public string GetControllerVersion() => MProcessService.GetInstance().GetControllerVersion();
        public int GetNumFromVersion(string verison)
        {
            return MProcessService.GetInstance().GetPluginManager().GetNumFromVersion(verison);
        }
        public void SetController(Controller controller)
        {
            // Replaces the held controller; IsConnected keeps its last value until the new
            // controller invokes the callback.
            this.controller = controller;
            this.controller.ControllerIsConnectedDelegate = this.ControllerIsConnected;
        }
        private void ControllerIsConnected(bool val)
        {
            IsConnected = val;
        }

        /// <summary>
        /// Goes through GetController, so it too needs SetController to have run first.
        /// </summary>
        public string GetIPAddress()=> GetController().Ip();

        public bool CheckIsDebugState() => controller.IsDebugging;
    }
}
