namespace Braneza.DralaRaLab.DTO.Core
{
    /// <summary>
    /// 控制器状态: what the status bar shows of the controller (IRCStateViewPresenterService). Each
    /// refresh sets the field it is about.
    /// </summary>
    public class RobotControllerState
    {
        /// <summary>通讯: connected to the controller</summary>
        public bool Communication { get; set; }

        /// <summary>使能</summary>
        public bool Enable { get; set; }

        /// <summary>错误停止</summary>
        public bool ErrorStop { get; set; }

        /// <summary>警告</summary>
        public bool Warning { get; set; }

        /// <summary>运行模式: 2 is automatic, any other value manual</summary>
        public int RunMode { get; set; }

        /// <summary>急停</summary>
        public bool EmergencyStop { get; set; }
    }
}
