/*
 * Declares cdecl P/Invoke entry points into BurnTool.Native.dll, plus the signature of the
 * callback the library calls back through. Each call goes straight to native code with no managed
 * wrapper.
 */
using System;
using System.Runtime.InteropServices;

namespace Braneza.DralaRaLab.BLL.Update
{
   public class BurnCardHelper
    {
        private const string dllName = "BurnTool.Native.dll";

        /// <summary>
        /// A delegate passed to OnInit must stay referenced on the managed side for as long as
        /// native code may call it, or the garbage collector can reclaim it.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        public delegate int MessageCallBackFunc(char szDisk, [MarshalAs(UnmanagedType.LPStr)]String lpMessage, UInt32 nMessageType);//烧录信息回调函数

        [DllImport("BurnTool.Native.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern Boolean OnInit(IntPtr hWnd, MessageCallBackFunc pFun);//初始化烧录模块

        [DllImport("BurnTool.Native.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SetImagePath(String lpImageFileName);//设置镜像文件路径名

        [DllImport("BurnTool.Native.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern Boolean BurnCard(Char chDisk, UInt32 nMode);//启动烧录

        [DllImport("BurnTool.Native.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int MessageCallBack(IntPtr hWnd, UInt32 wParam, Int64 lParam);

    }
}
