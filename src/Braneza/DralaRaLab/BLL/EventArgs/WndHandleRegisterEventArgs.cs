using System;

namespace Braneza.DralaRaLab.BLL.EventArgs
{
    /// <summary>
    /// 代理执行调试窗体句柄注册事件
    /// </summary>
    public class WndHandleRegisterEventArgs : System.EventArgs
    {
        /// <summary>
        /// 窗体句柄
        /// </summary>
        public IntPtr WndHandle { get; private set; }

        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="wndHandle">窗体句柄</param>
        public WndHandleRegisterEventArgs(IntPtr wndHandle)
        {
            // The handle is stored as given; IntPtr.Zero is not rejected.
            WndHandle = wndHandle;
        }
    }
}
