/*
 * Lets the user reset, export and import the function-safety parameter set from the UI. Each
 * operation runs access checks and a confirmation prompt, then hands the work to the
 * safety-parameter manager obtained from MelraLia.MController while a modal waiting form is shown.
 * Export and import first get a path from the private dialog helpers. These return null on cancel
 * or invalid input, so the public methods can simply stop. A manager return value of 0 counts as
 * success and is the only case that shows a completion message. Each operation opens the waiting
 * form before calling the manager and closes it afterwards, except a successful reset, whose form
 * is closed by the SafeResetStatusChanged handler registered in the constructor.
 */
using DevExpress.XtraEditors;
using Braneza.DralaRaLab.BLL.Common;
using Braneza.DralaRaLab.BLL.Config;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.EventArgs;
using Braneza.DralaRaLab.BLL.Framework;
using Braneza.DralaRaLab.BLL.Helper;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using DralaRa.Business;
using DralaRa.Model;
using DralaRa.Util;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using DralaRa.EtherCAT;
using TelveRia;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public class SP_OptionPresenter : SafeParaSettingBasePresenter<ISPOptionView>
    {
        #region fields
        /// <summary>
        /// Used only in the dialogs' file filters and in messages; it is not appended to the chosen
        /// file name here.
        /// </summary>
        public const string FileExt = ".json";
        /// <summary>
        /// Pre-filled in the export dialog; its 20 characters fit the dialog's edit mask.
        /// </summary>
        public const string DefaultConfigFileName = "FunctionSafeParaFile";

        #endregion

        #region  plublic
        public SP_OptionPresenter(ISPOptionView view)
               : base(view)
        {
            // This handler closes the waiting form that SafeParaReset leaves open after a
            // successful reset call.
            MelraLia.MController.GetInstance().GetSafeParaSettingMgr().SafeResetStatusChanged +=
            (object sender, System.EventArgs arg) =>
            {
                FormsManage.CloseWaitingForm();
            };
        }

        public void SafeParaReset()
        {
            #region FuncCheck
            // When CheckAccess fails, the method returns before any prompt or waiting form is
            // shown.
            if (!CheckAccess())
            {
                return;
            }
            #endregion

            var result = XtraMessageBox.Show(DTOTools.GTR("是否初始化功能安全参数?"), DTOTools.GTR("提示"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            if (result != DialogResult.Yes)
            {
                return;
            }

            FormsManage.CreateWaitingForm(DTOTools.GTR("初始化功能安全配置"), DTOTools.GTR("正在初始化功能安全参数配置中, 请稍后"));

            //复位
            var ret = MelraLia.MController.GetInstance().GetSafeParaSettingMgr().MSafeParaReset(0);

            // A nonzero result closes the waiting form here and ends. A zero result leaves the
            // form open until the SafeResetStatusChanged handler closes it.
            if (ret != 0)
            {
                FormsManage.CloseWaitingForm();
                return;
            }
        }

        public void SafeParaExport()
        {
            // The operation is logged before the access and debug checks, so it is recorded even
            // when those checks stop the export.
            Logger.LogOperation(DTOTools.GTR("导出功能安全配置"));

            #region FuncCheck
            if (!CheckAccess())
            {
                return;
            }
            #endregion

            #region debugCheck
            // Export is refused while the active controller is debugging; the warning goes to the
            // log rather than a dialog.
            if (ControllerManager.GetActiveController().IsDebugging)
            {
                Logger.PrintTranslatedWarning("调试状态下，操作无效");
                return;
            }
            #endregion


            string filepath = SetExportFileFullName();
            // A null path means cancel or a rejected name, and the helper has already reported any
            // reason.
            if (filepath == null) return;

            string query = DTOTools.GTR("确认导出功能安全配置?");

            DialogResult result = XtraMessageBox.Show(DTOTools.GTR("确认导出功能安全配置?"), DTOTools.GTR("提示"),
                MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            if (result != DialogResult.Yes)
            {
                return;
            }

            //加载等待窗口
            string operation = DTOTools.GTR("功能安全");

            // The placeholder is replaced after translation, so a translated template must still
            // contain "{0}".
            FormsManage.CreateWaitingForm(DTOTools.GTR("导出{0}配置中").Replace("{0}", operation),
                DTOTools.GTR("{0}参数正在传输, 请稍后").Replace("{0}", operation));

            int ret = MelraLia.MController.GetInstance().GetSafeParaSettingMgr().MExportFunctionSafeParaFile(filepath);

            // The form is closed whatever the result. A nonzero result shows no message here.
            FormsManage.CloseWaitingForm();

            if (ret == 0)
            {
                XtraMessageBox.Show(DTOTools.GTR("导出功能安全配置成功"), DTOTools.GTR("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        public void SafeParaImport()
        {
            Logger.LogOperation(DTOTools.GTR("导入功能安全配置"));

            #region FuncCheck
            if (!CheckAccess())
            {
                return;
            }
            #endregion


            #region debugCheck
            // Import is blocked during debugging in the same way as export.
            if (ControllerManager.GetActiveController().IsDebugging)
            {
                Logger.PrintTranslatedWarning("调试状态下，操作无效");
                return;
            }
            #endregion


            string filepath = GetImportFileFullName();
            if (filepath == null) return;

            DialogResult result = XtraMessageBox.Show(DTOTools.GTR("确认导入功能安全配置?"), DTOTools.GTR("提示"),MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (result != DialogResult.Yes)
            {
                return;
            }

            //加载等待窗口
            string operation = DTOTools.GTR("功能安全");
            FormsManage.CreateWaitingForm(DTOTools.GTR("导入{0}配置中").Replace("{0}", operation),
                DTOTools.GTR("{0}参数正在传输, 请稍后").Replace("{0}", operation));

            int ret = MelraLia.MController.GetInstance().GetSafeParaSettingMgr().MImportFunctionSafeParaFile(filepath);

            // The form is closed before the result is checked, so a failure leaves no form open.
            FormsManage.CloseWaitingForm();

            if (ret == 0)
            {
                // Only the success message tells the user that a cabinet restart is needed for the
                // import to take effect.
                XtraMessageBox.Show(DTOTools.GTR("导入功能安全配置成功，重启电控柜生效"), DTOTools.GTR("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        #endregion


        #region private

        /// <summary>
        /// 获取导出工程的文件名
        /// </summary>
        /// <returns></returns>
        private string SetExportFileFullName()
        {
            // It remains null unless every check below passes.
            string filepath = null;

            string defaultdir = RcProject.GetDefaultProjectDir();

            string deffilename = DefaultConfigFileName;

            IMainViewPresenterService service_ = ServiceLocator.Instance().GetService<IMainViewPresenterService>();

            using (IInoFileDlg dlg = service_.CreateSaveFileDlg())
            {
                try
                {

                    dlg.Caption = DTOTools.GTR("导出功能安全配置");
                    dlg.DefaultDirectory = defaultdir;
                    dlg.FolderOnly = false;
                    dlg.FileFilters = new List<string>() { string.Format(DTOTools.GTR("文件({0})"), FileExt) };
                    dlg.ButtonOpenText = DTOTools.GTR("导出");
                    // The mask accepts a letter followed by 0–25 letters, digits or underscores,
                    // so names run from 1 to 26 characters. For example, "1abc" fails at its first
                    // character.
                    dlg.EditMask = "[A-Za-z][A-Za-z0-9_]{0,25}";
                    dlg.Info = DTOTools.GTR("※配置文件名以字母开头，且只含有字母、数字及下滑线");
                    dlg.FileName = deffilename;

                    if (dlg.ShowDialog() != DialogResult.OK)
                        return null;

                    // An OK with a blank name is reported in both the log and a message box.
                    if (string.IsNullOrWhiteSpace(dlg.FileName))
                    {
                        Logger.PrintTranslatedMessage("未选择有效导出路径.");
                        System.Windows.Forms.MessageBox.Show(DTOTools.GTR("未选择有效导出路径."));
                        return null;
                    }

                    //检查配置文件路径

                    filepath = System.IO.Path.Combine(dlg.CurDiertory, dlg.FileName);

                    string fn = System.IO.Path.GetFileName(filepath);
                    string errstr = string.Empty;
                    // The file name part is validated with IsValidConfigLicenseName. On failure,
                    // errstr is only logged, with no dialog.
                    if (!StringHelper.IsValidConfigLicenseName(fn, ref errstr))
                    {
                        Logger.PrintTranslatedMessage(errstr);
                        return null;
                    }

                    // An existing file is never overwritten; the export is refused instead.
                    if (File.Exists(filepath))
                    {
                        //存在同名文件
                        Logger.PrintTranslatedMessage("选择路径下存在同名文件, 导出无效");
                        System.Windows.Forms.MessageBox.Show(DTOTools.GTR("选择路径下存在同名文件, 导出无效"));
                        return null;
                    }
                    else return filepath;
                }
                catch (Exception ex)
                {
                    // Any exception from dialog setup or validation is logged and treated like a
                    // cancel.
                    Logger.LogException(ex);
                    return null;
                }
            }
        }

        /// <summary>
        /// 获取导入的文件名
        /// </summary>
        /// <returns></returns>
        private string GetImportFileFullName()
        {
            string filepath = null;

            string defaultdir = RcProject.GetDefaultProjectDir();
            IMainViewPresenterService service_ = ServiceLocator.Instance().GetService<IMainViewPresenterService>();

            // Unlike the export dialog, this one sets no edit mask or default file name.
            using (IInoFileDlg dlg = service_.CreateOpenFileDlg())
            {
                dlg.Caption = DTOTools.GTR("导入功能安全配置");
                dlg.ButtonOpenText = DTOTools.GTR("确定");
                dlg.FileFilters = new List<string>() { string.Format(DTOTools.GTR("文件({0})"), FileExt) };
                dlg.DefaultDirectory = defaultdir;

                if (dlg.ShowDialog() != DialogResult.OK)
                    return null;

                if (string.IsNullOrWhiteSpace(dlg.FileName))
                {
                    // The warning names the expected extension so the user knows which files
                    // qualify.
                    string queryWarning = string.Format(DTOTools.GTR("请选择配置文件(配置文件以\"{0}\"为扩展名)"),
                        FileExt);

                    Logger.PrintMessage(queryWarning);
                    System.Windows.Forms.MessageBox.Show(queryWarning);
                    return null;
                }
                filepath = System.IO.Path.Combine(dlg.CurDiertory, dlg.FileName);
                //check validality of file name
                string fn = System.IO.Path.GetFileName(filepath);
                string errstr = string.Empty;
                // Import validates the name with IsValidActivateLicenseName, a different check
                // from the one export uses. The file's existence is not checked here.
                if (!StringHelper.IsValidActivateLicenseName(fn, ref errstr))
                {
                    Logger.PrintTranslatedMessage(errstr);
                    return null;
                }
                // The combined directory and file name is returned unchanged for the manager's
                // import call.
                return filepath;
            }
        }

        #endregion
    }
}
