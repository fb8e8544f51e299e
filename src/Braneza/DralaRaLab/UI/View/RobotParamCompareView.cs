/*
 * Lets the user pick a software package zip, unpacks it into a Compare folder under the robot
 * library, then pushes one chosen robot type's parameters to the connected controller and asks the
 * controller to compare them. btnSelectFile_Click does a two-stage extraction and validation,
 * which leaves selectFilePath and upZipPath pointing at the result. btnDownload_Click depends on
 * those two fields, so a successful selection must come before a download. A package that fails
 * the folder or file checks clears both fields, so a later download stops at its first checks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraPdfViewer.Commands;
using ICSharpCode.SharpZipLib.Zip;
using Braneza.DralaRaLab.BLL.Config;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Framework;
using Braneza.DralaRaLab.BLL.Helper;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;

namespace Braneza.DralaRaLab.UI.View
{
    public partial class RobotParamCompareView : DevExpress.XtraEditors.XtraUserControl
    {

        private string selectFilePath { get; set; }
        public Controller Controller { get; set; }

        /// <summary>
        /// Built once, when the control is created, from the process's current directory at that
        /// moment; both extraction stages write under this folder.
        /// </summary>
        private string robotParamTempAbsPath = Path.Combine(Environment.CurrentDirectory, Path.Combine(RobotParamCommonData.RobotLibrary, "Compare"));
        /// <summary>
        /// After a successful selection this ends as Compare/&lt;zip name without
        /// extension&gt;/params_package, and btnDownload_Click resolves parameter paths from it.
        /// </summary>
        private string upZipPath;
        /// <summary>
        /// Blocks re-entry into btnDownload_Click. The async handler gives control back to the UI
        /// at each await, so the button can be clicked again while a sync is still running.
        /// </summary>
        private bool isSyncing = false;

        /// <summary>
        /// 机型选择
        /// </summary>
        private RobotTypeSelectView _robCfgView = null;
        /// <summary>
        /// Filled from the picker only after the user confirms a non-empty name; it names the robot
        /// subfolder that is renamed and copied during download.
        /// </summary>
        private string _selectRobotName = string.Empty;


        public RobotParamCompareView(DocumentInfo param)
        {
            // The cast runs before the controls exist. It throws if Tag holds another type; a null
            // Tag leaves Controller null until isAllowSyncToController dereferences it.
            Controller = (Controller)param.Tag;
            this.InitializeComponent();
            _robCfgView = new RobotTypeSelectView();
            // Read-only, so the path can only come from the file dialog and stays matched with
            // selectFilePath.
            textEditFileName.ReadOnly = true;
            this.InitData(param);
        }

        private void InitData(DocumentInfo param)
        {
            this.Name = param.Name;
            this.Text = param.Text;

            this.labelRobotName.Text = IdeConfig.Data.RobotStructName;
        }


        private async void btnSelectFile_Click(object sender, EventArgs e)
        {
            var mainService = ServiceLocator.Instance().GetService<IMainViewPresenterService>();
            try
            {
                using (IInoFileDlg dlg = mainService.CreateOpenFileDlg())
                {
                    dlg.Caption = "选择软件版本包";
                    dlg.ButtonOpenText = "确定";
                    dlg.FileFilters = new List<string>()
                    {
                        string.Format("选择软件版本包({0})", ".zip"),
                    };
                    DialogResult res = dlg.ShowDialog();
                    if (res != DialogResult.OK)
                        return;

                    // Stores the full path for the later checks and extraction; the text box shows
                    // only the bare file name.
                    this.selectFilePath = Path.Combine(dlg.CurDiertory, dlg.FileName);
                    this.textEditFileName.Text = dlg.FileName;
                }

                if (!File.Exists(this.selectFilePath))
                {
                    CommFunClass.ShowDialogOK("所选择的文件不存在，请重新选择！", MessageBoxIcon.Asterisk);
                    return;
                }

                FileInfo fileInfo = new FileInfo(this.selectFilePath);
                // Files larger than 314572800 bytes are rejected before any extraction work
                // starts.
                if (fileInfo.Length > 314572800L)
                {
                    CommFunClass.ShowDialogOK("指定的文件太大，不是正常的软件版本包文件", MessageBoxIcon.Asterisk);
                    return;
                }
                // Clears results from any earlier selection before the wait form opens.
                FileHelper.DeleteAndCreateDirectory(robotParamTempAbsPath);
                upZipPath = string.Empty;

                WaitFormCustom waitFormCustom = new WaitFormCustom(this.ParentForm);
                waitFormCustom.ShowForm("软件版本包解压", "解压中...");
                string errorMsg = string.Empty;
                // Extraction runs off the UI thread. Errors are passed back through errorMsg, not
                // thrown, and they are checked before ret.
                bool ret = await Task.Run(() => {
                    try
                    {
                        upZipPath = robotParamTempAbsPath;
                        FileHelper.DeleteAndCreateDirectory(upZipPath);
                        FastZip fastZip = new FastZip();
                        fastZip.ExtractZip(selectFilePath, upZipPath, "");
                        return true;
                    }
                    catch (Exception ex)
                    {
                        waitFormCustom.CloseForm();
                        Logger.LogError($"机型参数对比，导入版本包文件{selectFilePath}，解压文件异常：{ex}");
                        errorMsg = "机型参数对比，解压文件" + selectFilePath + "异常：" + ex.Message;
                        return false;
                    }
                });
                if (!string.IsNullOrWhiteSpace(errorMsg))
                {
                    CommFunClass.ShowError(errorMsg);
                    return;
                }
                if (ret)
                {
                    // 解压版本文件中的机型文件压缩包
                    upZipPath = Path.Combine(robotParamTempAbsPath, Path.GetFileNameWithoutExtension(this.selectFilePath));
                    string fileName = Path.Combine(upZipPath, "params_package.zip");
                    ret = await Task.Run(() => {
                        try
                        {
                            FastZip fastZip = new FastZip();
                            fastZip.ExtractZip(fileName, upZipPath, "");
                            return true;
                        }
                        catch (Exception ex)
                        {
                            waitFormCustom.CloseForm();
                            Logger.LogError($"机型参数对比，解压文件{fileName}异常：{ex}");
                            errorMsg = "机型参数对比，解压文件" + fileName + "异常：" + ex.Message;
                            return false;
                        }
                    });
                }
                waitFormCustom.CloseForm();
                if (!string.IsNullOrWhiteSpace(errorMsg))
                {
                    CommFunClass.ShowError(errorMsg);
                    return;
                }

                this.upZipPath = Path.Combine(this.upZipPath, "params_package");
                string paramParentPath = Path.Combine(this.upZipPath, RobotParamCommonData.RobotParamBodyPath); ;
                // The body-path folder must exist inside the inner package. Otherwise the package
                // is rejected and both paths are cleared.
                if (!Directory.Exists(paramParentPath))
                {
                    CommFunClass.ShowDialogOK("导入失败：导入的文件不是正常的版本包！", MessageBoxIcon.Asterisk);
                    this.selectFilePath = this.upZipPath = string.Empty;
                    return;
                }

                paramParentPath = Path.Combine(this.upZipPath, RobotParamCommonData.RobotParamStandardDirName);
                // The standard folder must hold every file in CheckFileList and every folder in
                // CheckFolderList. If that folder is missing, Directory.GetFiles throws, and the
                // outer catch reports the exception.
                if (!IsFilesAllExist(paramParentPath))
                {
                    CommFunClass.ShowDialogOK("导入失败：导入的文件不是正常的版本包【新机型参数】！", MessageBoxIcon.Asterisk);
                    this.selectFilePath = this.upZipPath = string.Empty;
                    return;
                }

                CommFunClass.ShowDialogOK("软件版本包解压成功！", MessageBoxIcon.Asterisk);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
                CommFunClass.ShowDialogOK("导入软件版本包异常" + ex.Message, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// 版本包文件完整性检查
        /// </summary>
        /// <returns></returns>
        private bool IsFilesAllExist(string targetDir)
        {
            // Only bare file names are compared, so a required file placed in a subfolder does not
            // count.
            List<string> listFile = Directory.GetFiles(targetDir).ToList();
            List<string> listFileName = new List<string>();
            foreach (var item in listFile)
            {
                listFileName.Add(Path.GetFileName(item));
            }

            // 文件的检测
            foreach (var item in RobotParamCommonData.CheckFileList)
            {
                // List.Contains uses ordinal string equality, so names must match exactly,
                // including case. The check stops at the first missing entry.
                if (listFileName.Contains(item) == false)
                {
                    return false;
                }
            }

            // 文件夹的检测
            List<string> listFolder = FileHelper.GetAllDirNames(targetDir);
            foreach (var item in RobotParamCommonData.CheckFolderList)
            {
                if (listFolder.Contains(item) == false)
                {
                    return false;
                }
            }

            return true;
        }

        private async void btnDownload_Click(object sender, EventArgs e)
        {
            // The flag is reset in finally, so each early return inside the try also releases it.
            if (isSyncing)
            {
                CommFunClass.ShowDialogOK("正在对比中，请稍后再试！", MessageBoxIcon.Asterisk);
                return;
            }
            isSyncing = true;

            WaitFormCustom waitFormCustom = new WaitFormCustom(this.ParentForm);
            try
            {
                if (!isAllowSyncToController())
                    return;

                string paramParentPath = Path.Combine(this.upZipPath, RobotParamCommonData.RobotParamBodyPath);
                // Returns false when the user cancels. The picker then stays in its last state and
                // nothing is moved or copied.
                if (!popupRobotSelectView(paramParentPath, this.labelRobotName.Text))
                {
                    return;
                }

                this._selectRobotName = _robCfgView.SelectRobotName;
                RobotParamFileModel model = RobotParamHelper.GetRobotFilePath(paramParentPath, this._selectRobotName);
                // A null result means no usable parameter file set was found for that robot name
                // under paramParentPath.
                if (model == null)
                {
                    CommFunClass.ShowDialogOK("机型" + this._selectRobotName + "的参数文件有误！", MessageBoxIcon.Asterisk);
                    return;
                }

                this.selectFilePath = model.RobotParamUIFilePath;
                Logger.PrintMessage("选择的机型是" + this._selectRobotName);

                //将选中机型下参数文件重命名为标准参数文件名
                File.Move(model.RobotParamFilePath, Path.Combine(paramParentPath, this._selectRobotName, RobotParamCommonData.RobotParamFileName));
                //选中机型参数文件夹复制到Temp下面
                string tempPath = Path.Combine(Environment.CurrentDirectory, Path.Combine(RobotParamCommonData.RobotLibrary, "Temp"));
                // Copies the whole selected robot folder, now holding the renamed file, into
                // RobotLibrary/Temp.
                FileHelper.CopyDirectory(Path.Combine(paramParentPath, _selectRobotName), tempPath);
                

                waitFormCustom.ShowForm("同步机型参数到控制器...", "正在同步并对比...");
                // Only the sync call runs on a worker thread; Controller and the two false flags
                // are passed through as they are.
                bool ret = await Task.Run(() => {
                    return CommonHelper.IsSyncRobotParamToControllerSuccess(this.Controller, false, false);
                });
                if (ret)
                {
                    waitFormCustom.UpdateDescription("通知控制器比对参数...");
                    // Runs on the UI thread after the await, and 0 is the only result treated as
                    // success.
                    int tempRet = CommonHelper.RobotParamFileCompare(this.Controller);
                    waitFormCustom.CloseForm();
                    if (tempRet == 0)
                    {
                        Logger.PrintMessage("通知控制器对比参数成功！");
                        // A successful compare request closes this view. A failure leaves it open
                        // with the extracted files still in place.
                        UIHelper.CloseView(this);
                    }
                    else
                    {
                        CommFunClass.ShowError("机型参数同步到控制器成功，但是通知控制器对比失败！");
                    }

                }
                else
                {
                    waitFormCustom.CloseForm();
                    CommFunClass.ShowError("机型参数同步到控制器失败！");
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
                waitFormCustom.CloseForm();
                CommFunClass.ShowError("机型参数同步到控制器对比异常:" + ex.Message);
                return;
            }
            finally
            {
                isSyncing = false;
            }
        }

        private bool isAllowSyncToController()
        {
            // Connection is checked first, so a disconnected controller is reported even when no
            // file has been chosen.
            if (!this.Controller.IsConnected())
            {
                CommFunClass.ShowDialogOK("控制器未连接，请先连接控制器！", MessageBoxIcon.Asterisk);
                return false;
            }
            if (string.IsNullOrEmpty(this.selectFilePath))
            {
                CommFunClass.ShowDialogOK("请先选择一个文件！", MessageBoxIcon.Asterisk);
                return false;
            }
            if (!File.Exists(this.selectFilePath))
            {
                CommFunClass.ShowDialogOK("文件:" + this.selectFilePath + " 不存在", MessageBoxIcon.Asterisk);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns true only after the user confirms OK with a non-empty SelectRobotName.
        /// </summary>
        private bool popupRobotSelectView(string paramParentPath, string currentRobotName)
        {
            // Reloads the robot names and shows the picker again each time OK is pressed with
            // nothing selected. Only Cancel or a real selection ends the loop.
            while (true)
            {
                if (this._robCfgView != null)
                {
                    this._robCfgView.InitRobotNames(paramParentPath, currentRobotName);
                }
                else
                {
                    CommFunClass.ShowDialogOK("导入失败：参数包解析后没有找到机型！", MessageBoxIcon.Asterisk);
                    return false;
                }

                // The same RobotTypeSelectView instance is reused for every dialog, so its
                // selection persists between downloads.
                DialogResult popRet = XtraDialog.Show(this._robCfgView, "机型选择", MessageBoxButtons.OKCancel);
                if (popRet != DialogResult.OK)
                {
                    CommFunClass.ShowDialogOK("导入失败：用户选择了取消！", MessageBoxIcon.Asterisk);
                    return false;
                }

                if (!string.IsNullOrEmpty(this._robCfgView.SelectRobotName))
                {
                    break;
                }
            }

            return true;
        }
    }
}
