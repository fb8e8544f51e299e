/*
 * Receives command-server requests and handles only those whose name starts with the
 * "ParameterSettingsView." prefix, answering through DralaRaLabBllCore.MsgServerCmdResp. A request
 * with no payload gets an encoded reply built from an empty object. A request with a payload is
 * matched against the known write commands, and Close is the only one. Closing is posted to the
 * view's synchronization context, so the acknowledgement is normally sent before the form closes.
 */
using DevExpress.Utils.Drawing.Helpers;
using DevExpress.Utils.Frames;
using DevExpress.Utils.MVVM;
using DevExpress.Utils.Win;
using DevExpress.XtraEditors;
using Braneza.DralaRaLab.BLL.Common;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Helper;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using System;
using System.Threading;
using System.Windows.Forms;

namespace Braneza.DralaRaLab.UI.View
{
    #region MsgServerRespForParameterSettingsView
    /// <summary>
    /// 将业务中的调用分发到各个界面
    /// </summary>
    class MsgServerRespForParameterSettingsView : IMsgServerResp
    {
        const string FieldName = "ParameterSettingsView.";

        ParameterSettingsView _view = null;
        public MsgServerRespForParameterSettingsView(ParameterSettingsView view)
        {
            _view = view;
        }

        public void DoResp(Tuple<string, object> cmdContent)
        {
            // Requests without the prefix are ignored and get no reply from this handler.
            if (!cmdContent.Item1.StartsWith(FieldName))
                return;
            if (cmdContent.Item2 == null)
            {
                var param = new object();
                string strR = StringHelper.EncoderMsgServerResp(cmdContent.Item1, param);
                DralaRaLabBllCore.MsgServerCmdResp(strR);
                return;
            }
            else
            {
                switch (cmdContent.Item1)
                {
                    case "ParameterSettingsView.Close":
                        CloseView();
                        break;
                    // Unknown write commands are logged and return early, so they never get the
                    // "=>" acknowledgement sent below.
                    default:
                        Logger.PrintMessage(UITools.GTR("未识别的写命令{0}").Replace("{0}", cmdContent.Item1 ?? ""));
                        return;
                }
                DralaRaLabBllCore.MsgServerCmdResp("=>" + cmdContent.Item1 + "\r\n");
            }
        }

        private void CloseView()
        {
            // Post queues the work and returns at once, so DoResp sends its acknowledgement first;
            // the 200 ms pause and the close of the parent form then run on the view's context.
            _view.SyncContext.Post(state =>
            {
                Thread.Sleep(200);
                var formTarget = _view.FindForm();
                if (formTarget != null)
                {
                    formTarget.Close();
                }
            }, null);
        }

    }
    #endregion
}
