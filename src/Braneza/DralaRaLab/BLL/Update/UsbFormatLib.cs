using System.Runtime.InteropServices;//DllImport
namespace Braneza.DralaRaLab.BLL.Update
{
    /// <summary>
    /// P/Invoke declarations for UsbFormat.dll, which must be found at run time, or the first call
    /// throws DllNotFoundException.
    /// </summary>
    public class UsbFormatLib
    {
        /// <summary>
        /// 动态链接库名称
        /// </summary>
        public const string FormatUsbDllName = "UsbFormat.dll";

        /// <summary>
        /// 获取操作系统版本
        /// </summary>
        /// <returns>操作系统版本号 (WIN98,ME=98,WIN2000=2000,WIN XP= XP,WIN 2003= 2003,WIN 2008,VISTA=08,WIN 7=07,WIN 8/8.1=08,null,WIN 10=10,WIN 11=11)</returns>
        [DllImport(FormatUsbDllName, EntryPoint = "GetWinOsVer", CallingConvention = CallingConvention.Cdecl)]
        public static extern int GetWinOsVer();

        /// <summary>
        /// 识别U盘大小
        /// </summary>
        /// <param name="dec_c">碟符</param>
        /// <returns>1(大于16GB); 2(小于8GB); 0(获取失败)</returns>
        [DllImport(FormatUsbDllName, EntryPoint = "CheckUdiskOver8G", CallingConvention = CallingConvention.Cdecl)]
        public static extern int CheckUdiskOver8G(char dec_c);

        /// <summary>
        /// 格式化U盘
        /// </summary>
        /// <param name="dev_c">碟符</param>
        /// <param name="windows_version">操作系统版本号</param>
        /// <param name="flag_l8g">U盘大小标志位</param>
        /// <returns>0(success); 1(bad parameter); 2(access denide); 4(lock fial); 5(unload fail); 6(format fail); 7(set label fail)</returns>
        [DllImport(FormatUsbDllName, EntryPoint = "SetUsbFormat", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SetUsbFormat(char dev_c, int windows_version, int flag_l8g);
    }
}
