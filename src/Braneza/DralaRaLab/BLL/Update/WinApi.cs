/*
 * Declares a P/Invoke binding to user32 HideCaret, which hides the text caret of the window whose
 * handle is passed.
 */
using System;
using System.Runtime.InteropServices;

namespace Braneza.DralaRaLab.BLL.Update
{
    public class WinApi
    {
        /// <summary>
        /// 隐藏文本框光标
        /// </summary>
        /// <param name="hWnd">文本框指针</param>
        /// <returns>是否成功</returns>
        [DllImport("user32.dll", EntryPoint = "HideCaret")]
        public static extern bool HideCaret(IntPtr hWnd);
    }
}
