/*
 * Plain data holder that pairs an EDS file path with device info and a list of keyword entries;
 * nothing here fills in or checks these properties.
 */
using System.Collections.Generic;
using SyvaTia.Model;

namespace DralaRa.CANopen.EDS
{
    public class EDSDeviceModel
    {
        /// <summary>
        /// eds文件绝对路径
        /// </summary>
        public string EdsFilePath { get; set; }

        public CANopenDeviceInfo DeviceInfo { get; set; }

        /// <summary>
        /// EDS文件关键字及值
        /// </summary>
        public List<EDSModel> EdsKeyValue { get; set; }
    }
}
