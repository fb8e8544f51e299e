/*
 * Declares the stdcall exports of the native burn library. The manager calls them in this order:
 * set the file path, read the chip list, choose the files to burn, set the local IP, set the
 * run-after and log options, set a remote IP per station, then run the burn while another thread
 * polls its progress. String parameters use the default ANSI marshalling because no CharSet is set
 * on the imports. Bool results use the default 4-byte Win32 BOOL marshalling.
 */
using System;
using System.Runtime.InteropServices;

namespace Braneza.DralaRaLab.BLL.Update
{
    public class ServoBurnLibrary
    {
        public const string DllName = "EOEBurnPrj.dll";
        
        /// <summary>
        /// Fixed byte length of each text field in FileMsg. It must match the native layout, or
        /// every struct read after the first one is offset.
        /// </summary>
        public const int STRINGSIZE = 32;

        [DllImport(DllName, CallingConvention = CallingConvention.StdCall)]
        public static extern void SetRemoteIP(string RemoteIP);
        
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

        //获取烧录进度
        //参数:BurnProcess-返回当前芯片烧录进度;ChipNumber-返回当前正在UPLoad的文件对应的芯片ID;返回:无
        [DllImport(DllName, CallingConvention = CallingConvention.StdCall)]
        public static extern void GetBurnProcess(ref uint BurnProcess, ref uint ChipNumber);

        /// <summary>
        /// The manager calls this on a background thread and treats its return as the end of one
        /// station's burn, while the progress export is polled from a second thread. The pointer is
        /// a caller-allocated buffer, len bytes long, that receives error text.
        /// </summary>
        [DllImport(DllName, CallingConvention = CallingConvention.StdCall)]
        public static extern bool EOEBurn(IntPtr pErrMsg, int len);

        /// <summary>
        /// The sequential layout is 32 + 32 + 4 = 68 bytes per entry. The manager uses this size to
        /// step through the array that GetFileMsg fills.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct FileMsg
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = STRINGSIZE)]
            public byte[] PType;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = STRINGSIZE)]
            public byte[] CType;
            public uint ChipNumber;
        }

    }
}
