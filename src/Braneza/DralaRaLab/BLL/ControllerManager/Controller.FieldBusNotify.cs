namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    /// <summary>
    /// Field-bus notifications and the remote server address of the communication services.
    /// </summary>
    public partial class Controller
    {
        /// <summary>总线协议激活状态需重新读取时触发</summary>
        public event System.EventHandler ReSetFieldBusActived;

        /// <summary>客户端模式下最近一次连接的远程服务器IP</summary>
        public string RemoteServerIp { get; set; }

        /// <summary>通知各视图总线配置已改变(地址分配写入后)</summary>
        public void RefreshFieldBusCfgChangedShow()
        {
            FieldBusCfgChanged?.Invoke(this, System.EventArgs.Empty);
        }
    }
}
