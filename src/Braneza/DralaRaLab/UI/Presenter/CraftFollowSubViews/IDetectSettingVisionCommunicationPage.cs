/*
 * Contract for the vision communication page. The presenter reads and writes the endpoint, the
 * send and receive strings, the frame header, separator and terminator, and the connection state.
 * It can also show a test string and set focus.
 */
using System.Threading;

namespace Braneza.DralaRaLab.UI.Presenter.CraftFollowSubViews
{
    public interface IDetectSettingVisionCommunicationPage:IView
    {
        /// <summary>
        /// Code running on another thread can Post or Send through this context to update the
        /// page's controls.
        /// </summary>
        SynchronizationContext SyncContext { get; }
        /// <summary>IP地址</summary>
        string VisionIP { get; set; }
        /// <summary>端口号</summary>
        int VisionPortNum { get; set; }
        /// <summary>发送字符串</summary>
        string SendString { get; set; }
        /// <summary>接收字符串</summary>
        string ReceiveString { get; set; }
        /// <summary>帧头</summary>
        string FrameHeader { get; set; }
        /// <summary>分隔符</summary>
        string Separate { get; set; }
        /// <summary>帧尾</summary>
        string Terminator { get; set; }
        /// <summary>连接状态</summary>
        bool ConSts { get; set; }

        void SetFocusControl();
        void ShowTestString(string str);
    }
}
