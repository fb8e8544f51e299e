/*
 * Wraps XtraMessageBox.Show in static shortcuts that fix the button set for each kind of prompt
 * and return the DialogResult the user picks. In most groups, one overload supplies a default
 * caption by passing a fixed Chinese string through DTOTools.GTR, and the other shows a
 * caller-given title unchanged. The Translated group at the end also passes the message text, and
 * any given caption, through DTOTools.GTR before showing. The earlier methods show the message
 * text exactly as passed.
 */
using DevExpress.XtraEditors;
using Braneza.DralaRaLab.DTO.Core;
using System.Windows.Forms;

namespace SyvaTia.Business
{
    /// <summary>
    /// Holds no state. Every method is a direct call to XtraMessageBox.Show, so each one returns
    /// only after the dialog is closed.
    /// </summary>
    public class MessageBoxHelper
    {
        /// <summary>  
        /// 是否消息弹窗，一般错误处理
        /// </summary>  
        public static DialogResult ShowDialogYesNo(string text, MessageBoxIcon icon = MessageBoxIcon.Exclamation)
        {
            // Returns Yes or No. The default caption goes through DTOTools.GTR on every call.
            return XtraMessageBox.Show(text, DTOTools.GTR("提示"), MessageBoxButtons.YesNo, icon);
        }
        public static DialogResult ShowDialogYesNo(string text, string title, MessageBoxIcon icon = MessageBoxIcon.Exclamation)
        {
            // The title is shown exactly as given; it is not passed through GTR.
            return XtraMessageBox.Show(text, title, MessageBoxButtons.YesNo, icon);
        }

        /// <summary>  
        /// 是否或取消消息弹窗，一般错误处理
        /// </summary>  
        public static DialogResult ShowDialogYesNoCancel(string text, MessageBoxIcon icon = MessageBoxIcon.Exclamation)
        {
            // Callers must handle three possible results: Yes, No or Cancel.
            return XtraMessageBox.Show(text, DTOTools.GTR("提示"), MessageBoxButtons.YesNoCancel, icon);
        }
        public static DialogResult ShowDialogYesNoCancel(string text, string title, MessageBoxIcon icon = MessageBoxIcon.Exclamation)
        {
            return XtraMessageBox.Show(text, title, MessageBoxButtons.YesNoCancel, icon);
        }

        /// <summary>  
        /// 确定或取消消息弹窗,一般输出结果，用返回结果判断
        /// </summary>  
        public static DialogResult ShowDialogOKCancel(string text, MessageBoxIcon icon = MessageBoxIcon.Exclamation)
        {
            // Returns OK or Cancel, so callers can branch on the result.
            return XtraMessageBox.Show(text, DTOTools.GTR("提示"), MessageBoxButtons.OKCancel, icon);
        }
        public static DialogResult ShowDialogOKCancel(string text, string title, MessageBoxIcon icon = MessageBoxIcon.Exclamation)
        {
            return XtraMessageBox.Show(text, title, MessageBoxButtons.OKCancel, icon);
        }

        /// <summary>
        /// 必须确定消息弹窗
        /// </summary>
        public static DialogResult ShowDialogOK(string text, MessageBoxIcon icon = MessageBoxIcon.Exclamation)
        {
            // Shows only an OK button. The icon defaults to Exclamation, as in the groups above.
            return XtraMessageBox.Show(text, DTOTools.GTR("提示"), MessageBoxButtons.OK, icon);
        }
        public static DialogResult ShowDialogOK(string text, string title, MessageBoxIcon icon = MessageBoxIcon.Exclamation)
        {
            return XtraMessageBox.Show(text, title, MessageBoxButtons.OK, icon);
        }


        public static DialogResult ShowDialogWarning(string text, MessageBoxIcon icon = MessageBoxIcon.Exclamation)
        {
            // Uses the same buttons and default icon as ShowDialogOK; only the fixed caption
            // string passed to GTR differs.
            return XtraMessageBox.Show(text, DTOTools.GTR("警告"), MessageBoxButtons.OK, icon);
        }
        public static DialogResult ShowDialogWarning(string text, string title, MessageBoxIcon icon = MessageBoxIcon.Exclamation)
        {
            // With an explicit title, this behaves exactly like ShowDialogOK with a title.
            return XtraMessageBox.Show(text, title, MessageBoxButtons.OK, icon);
        }

        /// <summary>  
        /// 错误消息弹窗
        /// </summary>  
        public static DialogResult ShowDialogError(string text)
        {
            // The Error icon is fixed here and cannot be changed by the caller, unlike the other
            // groups.
            return XtraMessageBox.Show(text, DTOTools.GTR("错误"), MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        public static DialogResult ShowDialogError(string text, string caption)
        {
            return XtraMessageBox.Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// The icon defaults to Information, unlike the Exclamation default above. The result is
        /// Abort, Retry or Ignore.
        /// </summary>
        public static DialogResult ShowDialogAboReIgn(string text, MessageBoxIcon icon = MessageBoxIcon.Information)
        {
            return XtraMessageBox.Show(text, DTOTools.GTR("提示"), MessageBoxButtons.AbortRetryIgnore, icon);
        }
        public static DialogResult ShowDialogAboReIgn(string text, string title, MessageBoxIcon icon = MessageBoxIcon.Information)
        {
            return XtraMessageBox.Show(text, title, MessageBoxButtons.AbortRetryIgnore, icon);
        }

        public static DialogResult ShowDialogRetryCancel(string text, MessageBoxIcon icon = MessageBoxIcon.Information)
        {
            // The icon defaults to Information, and the result is Retry or Cancel.
            return XtraMessageBox.Show(text, DTOTools.GTR("提示"), MessageBoxButtons.RetryCancel, icon);
        }
        public static DialogResult ShowDialogRetryCancel(string text, string title, MessageBoxIcon icon = MessageBoxIcon.Information)
        {
            return XtraMessageBox.Show(text, title, MessageBoxButtons.RetryCancel, icon);
        }

        #region v1.8.0版本重构通用翻译

        /// <summary>  
        /// 是否消息弹窗，一般错误处理
        /// </summary>  
        public static DialogResult ShowDialogOKTranslated(string text, MessageBoxIcon icon = MessageBoxIcon.Exclamation)
        {
            // Unlike ShowDialogOK, the message itself goes through DTOTools.GTR, so callers pass
            // the string they would otherwise hand to GTR.
            text = DTOTools.GTR(text);
            return XtraMessageBox.Show(text, DTOTools.GTR("提示"), MessageBoxButtons.OK, icon);
        }
        public static DialogResult ShowDialogOKTranslated(string text, string caption, MessageBoxIcon icon = MessageBoxIcon.Exclamation)
        {
            text = DTOTools.GTR(text);
            // The caption also goes through GTR here, whereas the untranslated overloads show a
            // given title unchanged.
            caption = DTOTools.GTR(caption);
            return XtraMessageBox.Show(text, caption, MessageBoxButtons.OK, icon);
        }

        /// <summary>  
        /// 是否消息弹窗，一般错误处理
        /// </summary>  
        public static DialogResult ShowDialogYesNoTranslated(string text, MessageBoxIcon icon = MessageBoxIcon.Exclamation)
        {
            text = DTOTools.GTR(text);
            // Shows Yes and No buttons, with the message passed through GTR first.
            return XtraMessageBox.Show(text, DTOTools.GTR("提示"), MessageBoxButtons.YesNo, icon);
        }
        public static DialogResult ShowDialogYesNoTranslated(string text, string caption, MessageBoxIcon icon = MessageBoxIcon.Exclamation)
        {
            text = DTOTools.GTR(text);
            caption = DTOTools.GTR(caption);
            return XtraMessageBox.Show(text, caption, MessageBoxButtons.YesNo, icon);
        }

        /// <summary>  
        /// 错误消息弹窗
        /// </summary>  
        public static DialogResult ShowDialogErrorTranslated(string text)
        {
            text = DTOTools.GTR(text);
            // Uses the same fixed Error icon and default caption as ShowDialogError, with the
            // message passed through GTR first.
            return XtraMessageBox.Show(text, DTOTools.GTR("错误"), MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        public static DialogResult ShowDialogErrorTranslated(string text, string caption)
        {
            text = DTOTools.GTR(text);
            caption = DTOTools.GTR(caption);
            return XtraMessageBox.Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        #endregion
    }
}
