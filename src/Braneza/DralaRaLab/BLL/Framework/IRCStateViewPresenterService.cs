using Braneza.DralaRaLab.DTO.Core;

namespace Braneza.DralaRaLab.BLL.Framework
{
    /// <summary>
    /// RC状态界面呈现
    /// </summary>
    public interface IRCStateViewPresenterService:IService
    {
        /// <summary>
        /// 刷新所有所有控制器的状态
        /// </summary>
        void RefreshAllControllerState();

        /// <summary>
        /// 刷新连接状态
        /// </summary>
        /// <param name="controllerState"></param>
        void RefreshConectState(RobotControllerState controllerState);

        /// <summary>
        /// 刷新伺服使能状态
        /// </summary>
        /// <param name="controllerState"></param>
        void RefreshEnableState(RobotControllerState controllerState);

        /// <summary>
        /// 刷新报警状态
        /// </summary>
        /// <param name="controllerState"></param>
        void RefreshErrorStop(RobotControllerState controllerState);

        /// <summary>
        /// 刷新运行模式
        /// </summary>
        /// <param name="controllerState"></param>
        void RefreshRunMode(RobotControllerState controllerState);

        /// <summary>
        /// 刷新急停状态
        /// </summary>
        /// <param name="controllerState"></param>
        void RefreshEmergency(RobotControllerState controllerState);

        /// <summary>
        /// 设置连接显示与否
        /// </summary>
        void SetConnectStateShow(bool flag);
    }
}
