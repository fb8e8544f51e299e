namespace MelraLia
{
    public unsafe partial class MController
    {
        /// <summary>
        /// 控制器类型(0：真实控制器，1：虚拟控制器)
        /// </summary>
        public int ControllerType
        {
            get { return _controller->GetControllerType(); }
        }

        /// <summary>
        /// 写安装形态检测开关(0:关, 1:开)
        /// </summary>
        public bool MWriteInstallMonitoringState(ushort state)
        {
            return DataSerManage.Store("InstallMonitoringState", state) == 0;
        }

        /// <summary>
        /// 读安装形态检测开关(MWriteInstallMonitoringState写入的值)
        /// </summary>
        public bool MGetInstallMonitoringState(ref ushort state)
        {
            return DataSerManage.Load("InstallMonitoringState", 0, ref state) == 0;
        }
    }
}
