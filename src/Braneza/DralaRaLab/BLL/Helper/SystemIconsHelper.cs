using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace Braneza.DralaRaLab.BLL.Helper
{
    /// <summary>
    /// 系统图标: the shell's icon for a file, as the file manager lists it.
    /// </summary>
    public static class SystemIconsHelper
    {
        /// <summary>
        /// SHFILEINFO结构, filled by WinApi.SHGetFileInfo.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        public struct Shfileinfo
        {
            public IntPtr hIcon;
            public int iIcon;
            public uint dwAttributes;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
            public string szDisplayName;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
            public string szTypeName;
        }

        /// <summary>
        /// 根据文件名取得小图标; the plain application icon when the shell has none for it (as a shell always
        /// gives one, the file list adds it to its image list as it is).
        /// </summary>
        public static Icon GetIconByFileName(string fileName)
        {
            Shfileinfo info = new Shfileinfo();
            IntPtr found = WinApi.SHGetFileInfo(fileName, 0, ref info, (uint)Marshal.SizeOf(info), WinApi.ShgfiIcon | WinApi.ShgfiSmallicon);
            if (found == IntPtr.Zero || info.hIcon == IntPtr.Zero)
            {
                return SystemIcons.Application;
            }
            return Icon.FromHandle(info.hIcon);
        }
    }
}
