/*
 * Holds FrameMain's static lock objects, its delegate types and its restart option enum, plus the
 * handler that answers message-server commands addressed to the main window.
 * MsgServerRespForMainView ignores any command that does not start with "MainView.". A null
 * payload marks a read: the value comes from a FrameMain property, is encoded and is sent back. A
 * non-null payload marks a write that closes the window or all tabbed editors and is acknowledged
 * with "=>" plus the command name. Window work is posted through FrameMain's SyncContext rather
 * than done directly inside DoResp.
 */
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking2010.Customization;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraRichEdit;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Framework;
using Braneza.DralaRaLab.BLL.PluginManager;
using Braneza.DralaRaLab.BLL.Update;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using System;
using System.Windows.Forms;
using Braneza.DralaRaLab.BLL.Helper;
using Microsoft.VisualBasic;
using Timer = System.Windows.Forms.Timer;
using System.Threading;
using Braneza.DralaRaLab.BLL.Common;
using Newtonsoft.Json.Linq;
using Braneza.DralaRaLab.BLL.Log;
using MelraLia;

namespace Braneza.DralaRaLab.UI.View
{
    public partial class FrameMain : RibbonForm, IMainView
    {
        #region 字段
        public static readonly HelpProvider HelpProvider = new HelpProvider();
        /// <summary>
        /// One lock per kind of status update; because they are static, each is shared by all
        /// FrameMain instances.
        /// </summary>
        private static readonly object speedUpdateLock = new object();
        private static readonly object mechUnitStatusUpdateLock = new object();
        private static readonly object toolWobjLoadUpdateLock = new object();
        private static readonly object positionUpdateLock = new object();
        private static readonly object mechLockUpdateLock = new object();

        #endregion

        private delegate DialogResult DelMessageBox(string info, string caption, MessageBoxButtons btnType, MessageBoxIcon icon);
        private delegate DialogResult DelMessageBox2(string caption, string info, string[] btnType);
        private delegate void DelWithdrawalPermission(String title,object obj, bool isModal);

        /// <summary>
        /// Explicit interface implementation that maps IView.Name onto the form's own Name
        /// property.
        /// </summary>
        string IView.Name { get => base.Name; set => base.Name = value; }

        public enum RestartConfigEnum
        {
            Nope = 0,
            Query,
            Directly
        }
    }

    /// <summary>
    /// 响应 mscomponent stdmua 及插件开发的交互通知
    /// </summary>
    internal class MsgServerRespForMainView : IMsgServerResp
    {
        /// <summary>
        /// Every handled command must start with this prefix; other commands return at once, with
        /// no reply and no log entry.
        /// </summary>
        private const string FieldName = "MainView.";
        private FrameMain _mainView = null;

        public MsgServerRespForMainView(FrameMain mainView)
        {
            _mainView = mainView;
        }

        public void DoResp(Tuple<string, object> cmdContent)
        {
            if (!cmdContent.Item1.StartsWith(FieldName))
                return;

            // A null payload is treated as a read request; for example, "MainView.WorkMode" is
            // answered with the current IdeWorkModeStr.
            if (cmdContent.Item2 == null)
            {
                object objCmdValue = new object();
                switch (cmdContent.Item1)
                {
                    case "MainView.WorkMode":
                        objCmdValue = _mainView.IdeWorkModeStr;
                        break;
                    case "MainView.BreakpointFlag":
                        objCmdValue = _mainView.IsShowBreakpointFlag;
                        break;
                    case "MainView.UserAuthority":
                        objCmdValue = _mainView.UserModeStr;
                        break;
                    case "MainView.CtrlAuthority":
                        objCmdValue = _mainView.CtrlAuthorityStr;
                        break;
                    case "MainView.SafetyDoorStatus":
                        objCmdValue = _mainView.SafetyDoorStatus;
                        break;
                    // Unknown reads are logged and return before any reply is built, so the sender
                    // gets no response.
                    default:
                        Logger.PrintMessage(UITools.GTR("未识别的读命令{0}").Replace("{0}", cmdContent.Item1 ?? ""));
                        return;
                }

                // Both the command name and its value go into the encoded reply.
                string respString = StringHelper.EncoderMsgServerResp(cmdContent.Item1, objCmdValue);
                DralaRaLabBllCore.MsgServerCmdResp(respString);
            }
            else
            {
                switch (cmdContent.Item1)
                {
                    case "MainView.Close":
                        CloseMainView();
                        break;
                    case "MainView.CloseTabbedViews":
                        CloseTabbedViews();
                        break;
                    default:
                        Logger.PrintMessage(UITools.GTR("未识别的写命令{0}").Replace("{0}", cmdContent.Item1 ?? ""));
                        return;
                }

                // Writes are acknowledged as, for example, "=>MainView.Close\r\n"; this is sent
                // right after the work is posted, not after it has run.
                DralaRaLabBllCore.MsgServerCmdResp("=>" + cmdContent.Item1 + "\r\n");
            }
        }

        //关闭主窗口
        private void CloseMainView()
        {
            // The close is posted rather than called from DoResp; inside the callback the thread
            // sleeps 200 ms before Close.
            _mainView.SyncContext.Post(state =>
            {
                Thread.Sleep(200);
                _mainView.Close();
            }, null);
        }
        //关闭所有编辑器窗口
        private void CloseTabbedViews()
        {
            _mainView.SyncContext.Post(state =>
            {
                // If no tabbed-view service is registered, nothing is closed, but DoResp has
                // already sent its acknowledgment.
                var tabbedControlViewPresenterService =
                    ServiceLocator.Instance().GetService<ITabbedControlViewPresenterService>();
                if (tabbedControlViewPresenterService == null)
                    return;
                else
                    tabbedControlViewPresenterService.CloseAllDocumnets();
            }, null);
        }
    }
}
