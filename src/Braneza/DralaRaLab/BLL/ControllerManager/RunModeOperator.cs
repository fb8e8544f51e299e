/*
 * Switches the controller's run mode, and sends the change only when the mode read back from the
 * controller differs from the requested one. SetRunMode first calls NeedExecute, which queries the
 * current mode, and then sends the set command; failures are passed to ErrorAnalyser.
 */
using System;
using System.Windows.Forms;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Framework;
using Braneza.DralaRaLab.DTO.Core;

namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    /// <summary>
    /// 运行模式操作类
    /// </summary>
    public class RunModeOperator
    {
        private Controller Controller { get; set; }

        /// <summary>
        /// 运行模式操作类构造函数
        /// </summary>
        /// <param name="controller"></param>
        public RunModeOperator(Controller controller)
        {
            this.Controller = controller;
        }

        /// <summary>
        /// 设置运行模式
        /// </summary>
        /// <param name="runMode">运行模式（0-手动，1-教导，9-自动）</param>
        /// <returns>成功返回true，失败返回false</returns>
        public bool SetRunMode(int runMode)
        {
            //1.首先判断是否需要执行设置模式操作
            if (!this.NeedExecute(runMode))
                return true;

            // A non-negative code counts as success. On failure, the error is parsed only if the
            // controller is still connected.
            if (Command.SendCommand(this.Controller.PathCode, (uint)PlcCommandType.INO_DCSS_COMMAND_SET_RUN_MODE, runMode) >= 0)
                return true;

            if (this.Controller.IsConnected())
                ErrorAnalyser.Parse(this.Controller.PathCode, DTOTools.GTR("模式切换失败"));
            return false;
        }

        /// <summary>
        /// 判断是否需要执行
        /// </summary>
        /// <returns>需要执行为true，否则为false</returns>
        private bool NeedExecute(int runMode)
        {
            var robotStatusService = ServiceLocator.Instance().GetService<IWorkstationViewPresenterService>();
            // If the presenter service is not registered, this returns false, so SetRunMode
            // reports success without querying or sending anything.
            if (robotStatusService == null) { return false; }

            object result = new object();
            int resultCode = Command.GetData(this.Controller.PathCode, (uint)PlcCommandType.INO_DCSS_COMMAND_GET_RUN_MODE_RES, ref result);

            if (resultCode < 0)
            {
                ErrorAnalyser.Parse(this.Controller.PathCode, DTOTools.GTR("无法获取当前运行模式"));
                // Neither this method nor SetRunMode catches the exception, so a failed read
                // reaches the caller instead of returning false.
                throw new InvalidOperationException("Can not get current run mode.");
            }
                
            // The reply is unboxed as int. For example, a current mode of 0 with a request of 9
            // returns true and the command is sent, while a request of 0 returns false.
            int currentRunMode = (int)result;
            return currentRunMode != runMode;
        }
    }
}
