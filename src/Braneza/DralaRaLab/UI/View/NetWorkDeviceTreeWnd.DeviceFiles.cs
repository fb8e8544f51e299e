using SyvaTia.IBusiness;
using SyvaTia.Model;

namespace Braneza.DralaRaLab.UI.View
{
    public partial class NetWorkDeviceTreeWnd
    {
        /// <summary>
        /// 网络中是否有此总线的设备使用该设备描述文件
        /// </summary>
        private bool DeviceFileReferenced(string filePath, DevBusType busType)
        {
            foreach (INetworkDevice dev in _nwForm.NetworkConfigProj.GetNetworkDevices())
            {
                if (dev.BusType == busType && dev is INetworkCanOpen edsDev && edsDev.EdsFilePath == filePath)
                    return true;
            }
            return false;
        }
    }
}
