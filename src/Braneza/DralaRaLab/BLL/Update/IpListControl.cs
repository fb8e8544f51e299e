using System.Collections.Generic;
using System.Windows.Forms;

namespace Braneza.DralaRaLab.BLL.Update
{
    /// <summary>
    /// 本机IP地址选择控件：列出本机的IPv4地址（EtherNetHelper.GetLocalIpv4，192.168 网段在前），
    /// 供伺服烧录时选择本机地址（ServoBurnData.GetLocalIP 在 XtraDialog 中显示它）。
    /// </summary>
    public class IpListControl : UserControl
    {
        private readonly ListBox _ipList = new ListBox();

        public IpListControl()
        {
            _ipList.Dock = DockStyle.Fill;
            Controls.Add(_ipList);
            Width = 240;
            Height = 160;

            List<string> ips = EtherNetHelper.Instance.GetLocalIpv4();
            foreach (string ip in ips)
            {
                _ipList.Items.Add(ip);
            }
            // 默认选中第一个（192.168 网段的地址排在最前）
            if (_ipList.Items.Count > 0)
            {
                _ipList.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// 可选的本机IP数量
        /// </summary>
        public int AvailIpCount
        {
            get { return _ipList.Items.Count; }
        }

        /// <summary>
        /// 选中的本机IP；未选中时为空字符串
        /// </summary>
        public string SelectIp
        {
            get { return _ipList.SelectedItem as string ?? ""; }
        }
    }
}
