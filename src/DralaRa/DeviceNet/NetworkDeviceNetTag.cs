/*
 * Tree node tag for one DeviceNet slave entry. It holds the slave's EDS path, product name and
 * identification alongside the base node fields, and takes its picture name and identification
 * from the device file parser.
 */
using SyvaTia.IBusiness;
using SyvaTia.Model;

namespace DralaRa.DeviceNet
{
    /*
       * 节点数据类型
       * PublicVariableTag  : 全局公共变量
       * DataSourceTag      : 通讯协议
       * RobotTaskTag       : 工程所在目录下的TASK
       * ProjectRepositoryTag : 工程资源
       * HardWareRoot       : 硬件组态（不使用）
       * NetWorkBusRoot     : 现场总线组态(不使用)
       * NetWorkPortLeafNode  ：端口节点
       * PLCCardBoxTag     :包含 Controller_IF1,Controller_IF2
       * DeviceTag  按照协议分类的根节点，表示当前协议一类设备
       * EquipmentModelTag : 从站设备树的叶子节点，表示单个具体设备的一个型号
       * MasterSlaveDeviceTag : 主从站关系树的从站设备，从站设备的信息含从站地址
       * */


    public class NetworkDeviceNetTag : NodeTag
    {
        public string EdsFilePath = null;
        public string ProductName = null;
        /// <summary>
        /// The constructor replaces this with the identification the parser returns for the
        /// protocol name.
        /// </summary>
        public DeviceIdentification _deviceIdentification = new DeviceIdentification();

        public NetworkDeviceNetTag(HwDevType devType, string sProtocolName, IConfigDevTreeFileParser deviceFileParser, string sEdsFilePath, CommunicationPortType protType, int nPortNo, string sDevDescription,
            string productName)
        {
            _devType = devType;
            _sDevDescription = sDevDescription;
            // The picture name and the identification are looked up through the parser by protocol
            // name, so deviceFileParser must not be null. The other arguments are stored as
            // passed.
            _sPicName = deviceFileParser.GetDevicePictureName(sProtocolName);                               //根据类型，获取图片名称，不包括路径
            _deviceIdentification = deviceFileParser.GetDeviceIdentification(sProtocolName);
            EdsFilePath = sEdsFilePath;
            _protType = protType;
            _nPortNo = nPortNo;
            ProductName = productName;
        }
    }
}
