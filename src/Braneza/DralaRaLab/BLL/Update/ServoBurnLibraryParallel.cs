using System;
using System.Runtime.InteropServices;

namespace Braneza.DralaRaLab.BLL.Update
{
    /// <summary>
    /// A second set of declarations against the same library, adding overloads that take a device
    /// number. It shares the library's native state with ServoBurnLibrary, since both load the same
    /// file in one process.
    /// </summary>
    public class ServoBurnLibraryParallel
    {
        public const string DllName = "EOEBurnPrj.dll";
        
        public const int STRINGSIZE = 32;

        public static void SetRemoteIP(string RemoteIP) { SetRemoteIP(RemoteIP, 0); }

        #region   烧录新增加
        /// <summary>
        /// The library's one GetBurnProcess export takes the file and device numbers; this overload
        /// reads the progress of file ChipNumber in device 0 through it.
        /// </summary>
        public static void GetBurnProcess(ref uint BurnProcess, ref uint ChipNumber) { GetBurnProcess(ref BurnProcess, ChipNumber, 0); }

        /// <summary>
        /// The library's one EOEBurn export takes the device selection; this overload burns device 0.
        /// </summary>
        public static bool EOEBurn(IntPtr pErrMsg, int len) { return EOEBurn(pErrMsg, len, 1); }

        /// <summary>
        /// The library's one SetRemoteIP export takes the device number; the overload without it
        /// sets device 0 through this one.
        /// </summary>
        [DllImport(DllName, CallingConvention = CallingConvention.StdCall)]
        public static extern void SetRemoteIP(string RemoteIP,uint uDevNumber);
        #endregion

        [DllImport(DllName, CallingConvention = CallingConvention.StdCall)]
        public static extern void SetLocalIP(string LocalIP);

        [DllImport(DllName, CallingConvention = CallingConvention.StdCall)]
        public static extern void SetRunAfterFinish(bool bRun = true);

        // 设置升级文件路径。参数:pFilePath-文件全路径.返回:升级文件信息是否有效。
        [DllImport(DllName, CallingConvention = CallingConvention.StdCall)]
        public static extern bool SetBurnFilePath(string filePath);

        [DllImport(DllName, CallingConvention = CallingConvention.StdCall)]
        public static extern bool SetLogFilePath(string pLogPath);

        //选择烧录芯片
        [DllImport(DllName, CallingConvention = CallingConvention.StdCall)]
        public static extern bool SetBurnFile(string pBurnFile);

        // 获取升级文件中可升级芯片信息
        // 参数:flashInfoArray-返回获取到的可升级FLASH信息;
        //        len-有几个可升级芯片信息;返回:无
        [DllImport(DllName, CallingConvention = CallingConvention.StdCall)]
        public static extern void GetFileMsg(IntPtr flashInfoArray, ref int len);

        /// <summary>
        /// Progress is queried for a given file number and device, and only the percentage is
        /// returned.
        /// </summary>
        [DllImport(DllName, CallingConvention = CallingConvention.StdCall)]
        public static extern void GetBurnProcess(ref uint BurnProcess, uint FileNumber, uint uDevNumber);
        
        /// <summary>
        /// 针对指定设备执行烧录
        /// </summary>
        /// <returns>True :成功   False:失败</returns>
        [DllImport(DllName, CallingConvention = CallingConvention.StdCall)]
        public static extern
        bool EOEBurn(IntPtr pErrMsg, int len, uint uDevSel);
        
        /// <summary>
        /// Same layout as ServoBurnLibrary.FileMsg, so records read with either struct have the
        /// same size and fields.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct FileMsgParallel
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = STRINGSIZE)]
            public byte[] PType;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = STRINGSIZE)]
            public byte[] CType;
            public uint ChipNumber;
        }

    }
}
