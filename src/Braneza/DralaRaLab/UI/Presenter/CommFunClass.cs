using Braneza.DralaRaLab.DTO.Core;
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Braneza.DralaRaLab.UI.Presenter
{
    /// <summary>
    /// The message boxes of the presenters and views, with fixed button sets; the overloads without
    /// a title use a translated caption. Also holds the bookkeeping of the message boxes that
    /// controller tasks ask for (MainViewPresenter).
    /// </summary>
    public static class CommFunClass
    {
        public static string StrPrompt { get { return DTOTools.GTR("提示"); } }

        public static string StrWarning { get { return DTOTools.GTR("警告"); } }

        public static string StrError { get { return DTOTools.GTR("错误"); } }

        /// <summary>
        /// The titles ("Task_&lt;id&gt;:&lt;caption&gt;") of the task message boxes now open.
        /// </summary>
        public static List<string> CmdMsgBoxTitleNames = new List<string>();

        /// <summary>
        /// The answer of a task message box as the value written back to the controller.
        /// </summary>
        public static Dictionary<DialogResult, CmdMsgBoxDialogResult> DialogResultDic = new Dictionary<DialogResult, CmdMsgBoxDialogResult>()
        {
            { DialogResult.OK, CmdMsgBoxDialogResult.OK },
            { DialogResult.Abort, CmdMsgBoxDialogResult.ABORT },
            { DialogResult.Retry, CmdMsgBoxDialogResult.RETRY },
            { DialogResult.Ignore, CmdMsgBoxDialogResult.IGNORE },
            { DialogResult.Cancel, CmdMsgBoxDialogResult.CANCEL },
            { DialogResult.Yes, CmdMsgBoxDialogResult.YES },
            { DialogResult.No, CmdMsgBoxDialogResult.NO },
        };

        /// <summary>
        /// The message box (text, title, icon) shown for each button set a controller task asks for.
        /// </summary>
        public static Dictionary<CmdMsgBoxBtnTypes, Func<string, string, MessageBoxIcon, DialogResult>> MsgBoxHandlers = new Dictionary<CmdMsgBoxBtnTypes, Func<string, string, MessageBoxIcon, DialogResult>>()
        {
            { CmdMsgBoxBtnTypes.OK, ShowDialogOK },
            { CmdMsgBoxBtnTypes.ABORT_RETRY_IGN, (text, title, icon) => XtraMessageBox.Show(text, title, MessageBoxButtons.AbortRetryIgnore, icon) },
            { CmdMsgBoxBtnTypes.OK_CANCEL, ShowDialogOKCancel },
            { CmdMsgBoxBtnTypes.RETRY_CANCEL, (text, title, icon) => XtraMessageBox.Show(text, title, MessageBoxButtons.RetryCancel, icon) },
            { CmdMsgBoxBtnTypes.YES_NO, ShowDialogYesNo },
            { CmdMsgBoxBtnTypes.YES_NO_CANCEL, ShowDialogYesNoCancel },
        };

        public static DialogResult ShowDialogOK(string text, MessageBoxIcon icon = MessageBoxIcon.Exclamation)
        {
            return ShowDialogOK(text, StrPrompt, icon);
        }

        public static DialogResult ShowDialogOK(string text, string title, MessageBoxIcon icon = MessageBoxIcon.Exclamation)
        {
            return XtraMessageBox.Show(text, title, MessageBoxButtons.OK, icon);
        }

        public static DialogResult ShowDialogOKCancel(string text, MessageBoxIcon icon = MessageBoxIcon.Exclamation)
        {
            return ShowDialogOKCancel(text, StrPrompt, icon);
        }

        public static DialogResult ShowDialogOKCancel(string text, string title, MessageBoxIcon icon = MessageBoxIcon.Exclamation)
        {
            return XtraMessageBox.Show(text, title, MessageBoxButtons.OKCancel, icon);
        }

        public static DialogResult ShowDialogYesNo(string text, MessageBoxIcon icon = MessageBoxIcon.Exclamation)
        {
            return ShowDialogYesNo(text, StrPrompt, icon);
        }

        public static DialogResult ShowDialogYesNo(string text, string title, MessageBoxIcon icon = MessageBoxIcon.Exclamation)
        {
            return XtraMessageBox.Show(text, title, MessageBoxButtons.YesNo, icon);
        }

        public static DialogResult ShowDialogYesNoCancel(string text, MessageBoxIcon icon = MessageBoxIcon.Exclamation)
        {
            return ShowDialogYesNoCancel(text, StrPrompt, icon);
        }

        public static DialogResult ShowDialogYesNoCancel(string text, string title, MessageBoxIcon icon = MessageBoxIcon.Exclamation)
        {
            return XtraMessageBox.Show(text, title, MessageBoxButtons.YesNoCancel, icon);
        }

        public static DialogResult ShowDialogWarning(string text, MessageBoxIcon icon = MessageBoxIcon.Exclamation)
        {
            return ShowDialogWarning(text, StrWarning, icon);
        }

        public static DialogResult ShowDialogWarning(string text, string title, MessageBoxIcon icon = MessageBoxIcon.Exclamation)
        {
            return XtraMessageBox.Show(text, title, MessageBoxButtons.OK, icon);
        }

        public static DialogResult ShowDialogError(string text)
        {
            return XtraMessageBox.Show(text, StrError, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// 错误消息弹窗
        /// </summary>
        public static DialogResult ShowError(string text)
        {
            return XtraMessageBox.Show(text, StrError, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static DialogResult ShowError(string text, string title)
        {
            return XtraMessageBox.Show(text, title, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
