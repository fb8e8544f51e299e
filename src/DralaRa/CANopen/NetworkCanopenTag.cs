/*
 * Holds the tree-node data for one CANopen network device. The constructor stores the device's
 * type, description, port and product name, and asks the given parser for the picture name and
 * device identification by protocol name. The parser must be non-null, because both lookups go
 * through it.
 */
using SyvaTia.IBusiness;
using SyvaTia.Model;
using System;
using Braneza.DralaRaLab.BLL.Helper;
using Braneza.DralaRaLab.BLL.Log;
using Newtonsoft.Json;

namespace DralaRa.CANopen
{
    /// <summary>
    /// CANopen网络设备结点Tag类
    /// </summary>
    public class NetworkCanopenTag : NodeTag
    {
        /// <summary>
        /// 带参数的构造函数
        /// </summary>
        /// <param name="devType">设备类型</param>
        /// <param name="sProtocolName">协议名称</param>
        /// <param name="deviceFileParser">设备描述解析类</param>
        /// <param name="sEdsFilePath">EDS文件路径</param>
        /// <param name="protType">端口类型（BUS端口类型）</param>
        /// <param name="nPortNo">端口编号（使用的端口位置，1开始计数）</param>
        /// <param name="sDevDescription">设备描述</param>
        /// <param name="productName">产品名称</param>
        public NetworkCanopenTag(HwDevType devType, string sProtocolName, IConfigDevTreeFileParser deviceFileParser,
            String sEdsFilePath, CommunicationPortType protType, int nPortNo, string sDevDescription, string productName)
        {
            _devType = devType;
            _sDevDescription = sDevDescription;
            // Both lookups use the same protocol name; the parser's identification replaces the
            // default one set by the field initializer.
            _sPicName = deviceFileParser.GetDevicePictureName(sProtocolName);
            _deviceIdentification = deviceFileParser.GetDeviceIdentification(sProtocolName);
            EdsFilePath = sEdsFilePath;
            _protType = protType;
            _nPortNo = nPortNo;
            ProductName = productName;
        }

        public string EdsFilePath;

        public string ProductName;

        /// <summary>
        /// CANopen设备标识
        /// </summary>
        public DeviceIdentification _deviceIdentification = new DeviceIdentification();
    }
}
