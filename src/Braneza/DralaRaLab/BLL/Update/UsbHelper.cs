/*
 * Lists removable drives, and formats a USB drive through the native UsbFormat library by passing
 * it the detected Windows version and size flag.
 */
using System.Collections.Generic;
using System.IO;

namespace Braneza.DralaRaLab.BLL.Update
{
    public class UsbHelper
    {
        /// <summary>
        /// 获取USB设备
        /// </summary>
        public static List<string> GetUsbDisk()
        {
            //可卸载设备列表
            List<string> ret = new List<string>();
            //获取计算机所有设备
            DriveInfo[] allDives = DriveInfo.GetDrives();
            //逐一校验设备类型
            foreach (DriveInfo dive in allDives)
            {
                //判断是否是可卸载设备
                if (dive.DriveType == DriveType.Removable)
                {
                    // Names come from DriveInfo, such as "E:\", upper-cased. FormatUsbDisk takes
                    // only the drive letter character.
                    ret.Add(dive.Name.ToUpper());
                }
            }
            return ret;
        }

        /// <summary>
        /// USB设备格式化函数
        /// </summary>
        /// <param name="uName">设备符</param>
        /// <returns>错误码(零为成功)</returns>
        public static int FormatUsbDisk(char uName)
        {
            //获取操作系统版本
            int version = UsbFormatLib.GetWinOsVer(); 
            //识别U盘大小(标志位判断8GB)                   
            int type = UsbFormatLib.CheckUdiskOver8G(uName);                      
            //格式化U盘
            int ret = UsbFormatLib.SetUsbFormat(uName, version, type);            
            // The native result is returned unchanged; the library's comment gives 0 as success.
            return ret;
        }
    }
}
