/*
 * Static helpers that show a DevExpress XtraMessageBox and return the DialogResult the user chose.
 * The "Translated" overloads run the text, and any caption passed in, through DTOTools.GTR before
 * display. When no caption is given, they use the fixed caption string "提示", also passed through
 * GTR. OK-only dialogs default to the Information icon, and OK/Cancel dialogs default to Question.
 */
using DevExpress.XtraEditors;
using Braneza.DralaRaLab.DTO.Core;
using System.Windows.Forms;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public class DevMessageboxHelper
    {
        public static DialogResult Show(string text)
        {
            return XtraMessageBox.Show(text);
        }

        /// <summary>
        /// Shows the text and caption exactly as passed, with no GTR translation.
        /// </summary>
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return XtraMessageBox.Show(text, caption, buttons, icon);
        }

        /// <summary>
        /// Shows an error dialog with only an OK button; the caption is not translated.
        /// </summary>
        public static DialogResult ShowError(string text, string caption)
        {
            return XtraMessageBox.Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static DialogResult ShowDialogOKTranslated(string text, MessageBoxIcon icon = MessageBoxIcon.Information)
        {
            text = DTOTools.GTR(text);
            return XtraMessageBox.Show(text, DTOTools.GTR("提示"), MessageBoxButtons.OK, icon);
        }

        public static DialogResult ShowDialogOKTranslated(string text, string caption, MessageBoxIcon icon = MessageBoxIcon.Information)
        {
            text = DTOTools.GTR(text);
            caption = DTOTools.GTR(caption);
            return XtraMessageBox.Show(text, caption, MessageBoxButtons.OK, icon);
        }

        public static DialogResult ShowDialogOKCancelTranslated(string text, MessageBoxIcon icon = MessageBoxIcon.Question)
        {
            text = DTOTools.GTR(text);
            return XtraMessageBox.Show(text, DTOTools.GTR("提示"), MessageBoxButtons.OKCancel, icon);
        }

        public static DialogResult ShowDialogOKCancelTranslated(string text, string caption, MessageBoxIcon icon = MessageBoxIcon.Question)
        {
            text = DTOTools.GTR(text);
            caption = DTOTools.GTR(caption);
            return XtraMessageBox.Show(text, caption, MessageBoxButtons.OKCancel, icon);
        }
    }
}
