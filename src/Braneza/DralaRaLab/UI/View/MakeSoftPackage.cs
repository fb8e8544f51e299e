//********************************************************************
// 【1、文件基本信息】
// 2023-11-4
// 制作版本包，导入已有版本包并制作新的版本包
// 窗口程序
//********************************************************************
using DevExpress.XtraEditors;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Helper;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.BLL.PluginManager;
using Braneza.DralaRaLab.BLL.Update;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Braneza.DralaRaLab.UI.View
{
    public partial class MakeSoftPackage : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// 软件包文件目录
        /// </summary>
        private string _softPackageFilePath = string.Empty;
        /// <summary>
        /// File name with extension, taken from the dialog's SafeFileName. btnConfirm_Click refuses
        /// to run while it is empty, and it becomes the default save name in ExportRobotPackage. A
        /// failed extraction clears the path but not this field; the confirm check still fails
        /// because File.Exists is false for an empty path.
        /// </summary>
        private string _softPackageFileName = string.Empty;
        /// <summary>
        /// 参数包文件目录
        /// </summary>
        private string _paramPackageFilePath = string.Empty;
        /// <summary>
        /// 版本包导入后解压的目录地址
        /// </summary>
        private string _outputSoftPackageDir = string.Empty;

        /// <summary>
        /// 构造函数
        /// </summary>
        public MakeSoftPackage()
        {
            // Must come before initUI, which reads buttonParamPath and so needs the
            // designer-created controls to exist.
            InitializeComponent();
            initUI();
        }


        /// <summary>
        /// 初始化窗口界面
        /// </summary>
        private void initUI()
        {
            //窗口位置，居中显示
            this.StartPosition = FormStartPosition.CenterScreen;
            //图标
            this.Icon = global::Braneza.DralaRaLab.UI.View.Properties.Resources.Logo;
            //框体名称
            this.Text = UITools.GTR("制作版本包");

            // The designer starts with radioButton_Existing checked, so the external-package path
            // editor is hidden to match that choice.
            buttonParamPath.Visible = false;//选择外部参数包控件隐藏
        }

        /// <summary>
        /// 使用库中参数包勾选按钮被触发
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radioButton_Existing_Click(object sender, EventArgs e)
        {
            // Only the editor's visibility changes here. _paramPackageFilePath keeps any earlier
            // selection, but btnConfirm_Click checks and uses it only while radioButton_External
            // is checked.
            if (radioButton_Existing.Checked == true)
            {
                buttonParamPath.Visible = false;//选择外部参数包控件隐藏
            }
        }

        /// <summary>
        /// 导入外部参数包被触发
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radioButton_External_Click(object sender, EventArgs e)
        {
            if (radioButton_External.Checked == true)
            {
                // Shows the editor so the user can pick a parameter package; nothing is loaded
                // until buttonParamPath_Click runs.
                buttonParamPath.Visible = true;//选择外部参数包控件显示
            }
        }

        /// <summary>
        /// 选择版本包按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonEditPath_Click(object sender, EventArgs e)
        {
            // The using block disposes the dialog on every path, including the early returns
            // inside the try.
            using (System.Windows.Forms.OpenFileDialog f = new System.Windows.Forms.OpenFileDialog())
            {
                // Any exception in selection or extraction is only logged; the user gets no
                // message from this catch.
                try
                {
                    f.Title = UITools.GTR("导入版本包"); //窗口标题
                    // The all-files filter lets any file through. A non-zip or malformed file is
                    // rejected later, by the decompression or by PackageVerification.
                    f.Filter = "*.zip|*.zip" + "|" + UITools.GTR("所有文件") + "(*.*)|*.*";//过滤器
                    if (f.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        // The fields and the editor text are set before validation. If extraction
                        // fails they are reset below, so a later confirm cannot use a package that
                        // failed to import.
                        _softPackageFilePath = f.FileName;
                        _softPackageFileName = f.SafeFileName;
                        buttonSoftPath.Text = _softPackageFilePath;

                        if (string.IsNullOrWhiteSpace(_softPackageFilePath))
                        {
                            CommFunClass.ShowDialogOK(UITools.GTR("请先导入版本包！"), MessageBoxIcon.Asterisk);
                            return;
                        }

                        // Guards against a path that no longer exists by the time the dialog
                        // closes, before any temp folder is wiped.
                        if (!File.Exists(_softPackageFilePath))
                        {
                            CommFunClass.ShowDialogOK(UITools.GTR("版本包:{0}不存在！").Replace("{0}", _softPackageFilePath), System.Windows.Forms.MessageBoxIcon.Asterisk);
                            return;
                        }
                        //有解压
                        string retMsg = string.Empty;
                        // Runs synchronously on the UI thread. It returns only after extraction
                        // and verification finish, and it fills retMsg with the failure reason.
                        if (!zipDecompress(ref retMsg))
                        {
                            _softPackageFilePath = string.Empty;
                            buttonSoftPath.Text = string.Empty;
                            CommFunClass.ShowDialogOK(UITools.GTR("版本包解压失败，{0}").Replace("{0}", retMsg), MessageBoxIcon.Asterisk);
                            return;
                        }

                        //提示成功
                        CommFunClass.ShowDialogOK(UITools.GTR("版本包导入成功！"), MessageBoxIcon.Asterisk);
                    }
                }
                catch (Exception expCopy)
                {
                    // Exceptions thrown outside the decompression task, such as in the dialog or a
                    // message box, end up here.
                    Logger.LogException(expCopy);
                }
            }
        }

        /// <summary>
        /// 版本包压缩包解压
        /// </summary>
        /// <param name="retMsg">失败原因输出</param>
        /// <returns></returns>
        private bool zipDecompress(ref string retMsg)
        {
            //阻塞进度条
            WaitFormCustom pWait = new WaitFormCustom(this);
            // The wait form stays up while the background task runs and is closed again after
            // task.Result returns, whichever way the task ends.
            pWait.ShowForm(UITools.GTR("导入版本包"), UITools.GTR("正在导入并解析..."));
            //解压路径
            string strReleasePath = RobotParamCommonData.RobotParamTempSoftPackagePath;
            // 解压失败的原因-目录过深
            bool isPathTooLong = false;
            // isPathTooLong and errMsg are captured by the lambda and written on the worker
            // thread. They are read only after task.Result has waited for the task, which orders
            // the writes before the reads.
            string errMsg = string.Empty;
            // The work runs on a thread-pool thread, but task.Result below blocks the calling UI
            // thread until it finishes.
            var task = Task.Run(() =>
            {
                try
                {
                    // The extraction folder is wiped first. Leftovers from an earlier import would
                    // otherwise change the folder count that PackageVerification requires to be
                    // exactly one.
                    if (Directory.Exists(strReleasePath))
                    {
                        FileHelper.DeleteDir(strReleasePath, true);
                    }
                    Directory.CreateDirectory(strReleasePath);

                    //保存在哪个路径
                    _outputSoftPackageDir = Path.Combine(strReleasePath, Path.GetFileNameWithoutExtension(_softPackageFilePath));

                    // A false result without an exception leaves errMsg empty, so the caller's
                    // message then carries no reason.
                    bool bRet = Braneza.DralaRaLab.BLL.Update.ZipHelper.Decompress(_softPackageFilePath, strReleasePath);

                    return bRet;
                }
                catch (Exception ex)
                {
                    pWait.CloseForm();
                    // A path-length failure is only flagged here. It is reported with its own
                    // dialog below, not through retMsg.
                    if (ex is PathTooLongException)
                    {
                        isPathTooLong = true;

                    }
                    else
                    {
                        errMsg = ex.Message;
                        Logger.LogMessage(ex.ToString());
                    }
                    return false;
                }
            });
            // Blocks until the task completes and yields the lambda's return value; the catch in
            // the lambda turns exceptions into false.
            bool blnSuccess = task.Result;

            pWait.CloseForm();

            //提示路径过长问题
            if (isPathTooLong)
            {
                DevMessageboxHelper.Show(UITools.GTR("软件版本包解压后由于路径+文件名过长导致解析失败，请将本软件放置在较浅目录中再次尝试"));
                // retMsg is not set on this path, so the caller's own failure dialog follows with
                // an empty reason.
                return false;
            }

            if (blnSuccess)
            {
                // PackageVerification returns 0 on success and -1 otherwise, setting retMsg.
                if (0 != PackageVerification(strReleasePath, ref retMsg))
                {
                    return false;
                }
                // Verification has just required exactly one folder in the extraction path, so the
                // first directory is that version folder. It replaces the guess made inside the
                // task.
                _outputSoftPackageDir = Directory.GetDirectories(strReleasePath)[0];
                // Any params_package.zip already in the package is removed. btnConfirm_Click later
                // copies a new one to this exact name with File.Copy without overwrite, which
                // would throw if the file still existed.
                string delFile = Path.Combine(_outputSoftPackageDir, "params_package.zip");
                if (!string.IsNullOrWhiteSpace(delFile) && File.Exists(delFile))
                {
                    File.Delete(delFile);
                }
            }
            else
            {
                // Carries the exception message, or an empty string when Decompress simply
                // returned false.
                retMsg = errMsg;
            }
            return blnSuccess;
        }

        /// <summary>
        /// 校验版本包
        /// </summary>
        /// <param name="strReleasePath">解压后路径</param>
        /// <param name="retMsg">不通过原因</param>
        /// <returns></returns>
        public int PackageVerification(string strReleasePath, ref string retMsg)
        {
            // The package must hold exactly one top-level folder. For example, an archive with two
            // top-level folders gives a count of 2, the message reports 2, and -1 is returned.
            FolderObj folderObj = new FolderObj();
            folderObj.LoadFolder(strReleasePath);
            if (1 != folderObj.FolderList.Count)
            {
                // Closes the wizard's wait form, not the WaitFormCustom that the caller opened.
                WizardManager.Instance.CloseWaitForm();
                retMsg = UITools.GTR("版本压缩包内版本文件夹数目为{0}，不是正常的版本包").Replace("{0}", folderObj.FolderList.Count.ToString());
                return -1;
            }
            string versionName = folderObj.FolderList[0].Name;
            string versionPath = Path.Combine(strReleasePath, versionName);
            // The folder is checked again by name after listing, in case the FolderObj entry does
            // not resolve to a real directory.
            if (!Directory.Exists(versionPath))
            {
                WizardManager.Instance.CloseWaitForm();
                retMsg = UITools.GTR("未发现合规的版本软件包，请确认指定的文件是否被破坏");
                return -1;
            }
            // The version folder's contents are checked against the RcVerFileIntegrity lists.
            if (!IsRcFilesAllExist(versionPath))
            {
                retMsg = UITools.GTR("指定版本软件包的内容不符合机器人软件版本包的基本构成，请确认该文件是否被破坏");
                WizardManager.Instance.CloseWaitForm();
                return -1;
            }
            // 0 means the package passed; every failure path returns -1 with retMsg set.
            return 0;
        }
        /// <summary>
        /// 版本内文件是否有效
        /// </summary>
        /// <param name="verFolder"></param>
        /// <returns></returns>
        private bool IsRcFilesAllExist(string verFolder)
        {
            // Only files directly in the version folder are considered; subfolders are not
            // searched. Names are compared exactly with List.Contains, so the match is
            // case-sensitive.
            List<string> files = Directory.GetFiles(verFolder).ToList();
            List<string> pureFileNames = new List<string>();
            foreach (var filePath in files)
            {
                pureFileNames.Add(Path.GetFileName(filePath));
            }
            // Finding any single name from CheckList_OldVer rejects the folder.
            foreach (var oldVerfile in RcVerFileIntegrity.Instance.CheckList_OldVer)
            {
                if (pureFileNames.Contains(oldVerfile))
                {
                    return false;
                }
            }
            // Every name in CheckList_SW must be present; one missing name rejects the folder.
            foreach (var swFile in RcVerFileIntegrity.Instance.CheckList_SW)
            {
                if (!pureFileNames.Contains(swFile))
                {
                    return false;
                }
            }

            // Every name in CheckList must also be present. With all three lists empty, any folder
            // passes.
            foreach (var verFile in RcVerFileIntegrity.Instance.CheckList)
            {
                if (!pureFileNames.Contains(verFile))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 导入参数包按钮被触发
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonParamPath_Click(object sender, EventArgs e)
        {
            // Same dialog pattern as buttonEditPath_Click; the using block disposes it on every
            // exit.
            using (System.Windows.Forms.OpenFileDialog f = new System.Windows.Forms.OpenFileDialog())
            {
                try
                {
                    f.Title = UITools.GTR("导入参数包"); //窗口标题
                    f.Filter = "*.zip|*.zip" + "|" + UITools.GTR("所有文件") + "(*.*)|*.*";//过滤器
                    if (f.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        // Stored before validation and reset below if validation fails.
                        // btnConfirm_Click later copies this original zip, not its extracted
                        // contents.
                        _paramPackageFilePath = f.FileName;
                        buttonParamPath.Text = _paramPackageFilePath;

                        if (string.IsNullOrWhiteSpace(_paramPackageFilePath))
                        {
                            CommFunClass.ShowDialogOK(UITools.GTR("请先导入参数包！"), MessageBoxIcon.Asterisk);
                            return;
                        }

                        string retMsg = string.Empty;
                        // Extraction and validation come before the existence check below, so that
                        // check runs only after a successful extraction. retMsg is not shown; the
                        // user sees a generic failure message.
                        if (!zipDecompressParamsPack(ref retMsg))
                        {
                            _paramPackageFilePath = string.Empty;
                            buttonParamPath.Text = string.Empty;
                            CommFunClass.ShowDialogOK(UITools.GTR("参数包解析失败！"), MessageBoxIcon.Asterisk);
                            return;
                        }

                        // File.Exists runs after a successful extraction, so a missing file here
                        // means it disappeared in the meantime; the stored path is kept.
                        if (!File.Exists(_paramPackageFilePath))
                        {
                            CommFunClass.ShowDialogOK(UITools.GTR("参数包:{0}不存在！").Replace("{0}", _paramPackageFilePath), System.Windows.Forms.MessageBoxIcon.Asterisk);
                            return;
                        }

                        CommFunClass.ShowDialogOK(UITools.GTR("参数包导入成功."), System.Windows.Forms.MessageBoxIcon.Asterisk);
                        return;
                    }
                }
                catch (Exception expCopy)
                {
                    // Exceptions from the dialog or message boxes are only logged.
                    Logger.LogException(expCopy);
                }
            }
        }

        /// <summary>
        /// 参数包压缩包解压
        /// </summary>
        /// <param name="retMsg">失败原因输出</param>
        /// <returns></returns>
        private bool zipDecompressParamsPack(ref string retMsg)
        {
            //阻塞进度条
            WaitFormCustom pWait = new WaitFormCustom(this);
            // The wait form is closed after task.Result, and also inside the task's catch when an
            // exception occurs.
            pWait.ShowForm(UITools.GTR("导入参数包"), UITools.GTR("正在导入并解析..."));
            //解压路径
            string strReleasePath = RobotParamCommonData.RobotParamTempParamPackVeriPath;
            // Unlike zipDecompress, failures here are shown directly from the task's catch instead
            // of being returned through retMsg.
            var task = Task.Run(() =>
            {
                try
                {
                    if (Directory.Exists(strReleasePath))
                    {
                        FileHelper.DeleteDir(strReleasePath, true);
                    }
                    Directory.CreateDirectory(strReleasePath);
                    // Extracts into a separate verification folder that was wiped just above.
                    bool bRet = Braneza.DralaRaLab.BLL.Update.ZipHelper.Decompress(_paramPackageFilePath, strReleasePath);

                    return bRet;
                }
                catch (Exception ex)
                {
                    pWait.CloseForm();
                    if (ex is PathTooLongException)
                    {
                        CommFunClass.ShowDialogOK(UITools.GTR("软件参数包解压后由于路径+文件名过长导致解析失败，请将本软件放置在较浅目录中再次尝试"), MessageBoxIcon.Asterisk);
                        return false;
                    }
                    CommFunClass.ShowDialogOK(ex.Message, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    return false;
                }
            });
            // Blocks the UI thread until extraction finishes.
            bool blnSuccess = task.Result;

            pWait.CloseForm();
            // Extraction only serves validation. On success the temp folder is deleted and the zip
            // file itself stays the source for building the package.
            if (blnSuccess)
            {
                // A failed check returns before the deletion, leaving the extracted files until
                // the next import wipes the folder.
                if (0 != ParamsPackageVerification(strReleasePath, ref retMsg))
                {
                    return false;
                }
                //删除临时目录
                if (!string.IsNullOrWhiteSpace(strReleasePath) && Directory.Exists(strReleasePath))
                {
                    FileHelper.DeleteDir(strReleasePath, true);
                }
            }
            return blnSuccess;
        }

        /// <summary>
        /// 机器人参数包校验
        /// </summary>
        /// <param name="strReleasePath">解压后路径</param>
        /// <param name="retMsg">不通过原因</param>
        /// <returns></returns>
        public int ParamsPackageVerification(string strReleasePath, ref string retMsg)
        {
            FolderObj folderObj = new FolderObj();
            folderObj.LoadFolder(strReleasePath);
            // Exactly one top-level folder is required. For example, an archive holding only loose
            // files gives a count of 0 and returns -1.
            if (1 != folderObj.FolderList.Count)
            {
                WizardManager.Instance.CloseWaitForm();
                retMsg = UITools.GTR("参数压缩包内版本文件夹数目为{0}，不是正常的版本包").Replace("{0}", folderObj.FolderList.Count.ToString());
                return -1;
            }
            string versionName = folderObj.FolderList[0].Name;
            string versionPath = Path.Combine(strReleasePath, versionName);
            if (!Directory.Exists(versionPath))
            {
                WizardManager.Instance.CloseWaitForm();
                retMsg = UITools.GTR("未发现合规的参数软件包，请确认指定的文件是否被破坏");
                return -1;
            }
            // The folder's contents are checked against ParamsPackageIntegrity.CheckList.
            if (!IsParamsPackageAllExist(versionPath))
            {
                retMsg = UITools.GTR("指定参数包文件构成有误，请确认该文件是否被破坏");
                WizardManager.Instance.CloseWaitForm();
                return -1;
            }
            return 0;
        }
        /// <summary>
        /// 参数包内文件是否有效
        /// </summary>
        /// <param name="verFolder"></param>
        /// <returns></returns>
        private bool IsParamsPackageAllExist(string verFolder)
        {
            // Only top-level file names count, matched case-sensitively.
            List<string> files = Directory.GetFiles(verFolder).ToList();
            List<string> pureFileNames = new List<string>();
            foreach (var filePath in files)
            {
                pureFileNames.Add(Path.GetFileName(filePath));
            }

            // Every listed name must be present. There is no forbidden-name list, unlike
            // IsRcFilesAllExist.
            foreach (var verFile in ParamsPackageIntegrity.Instance.CheckList)
            {
                if (!pureFileNames.Contains(verFile))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 制作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void btnConfirm_Click(object sender, EventArgs e)
        {
            // A package must have been imported. The existing file is required again here because
            // it may have been removed since import.
            if (!File.Exists(_softPackageFilePath) || _softPackageFileName == string.Empty)
            {
                CommFunClass.ShowDialogOK(UITools.GTR("请先导入版本包."), System.Windows.Forms.MessageBoxIcon.Asterisk);
                return;
            }
            // The external parameter file matters only when that option is chosen; otherwise the
            // current library is used.
            if (radioButton_External.Checked && !File.Exists(_paramPackageFilePath))
            {
                CommFunClass.ShowDialogOK(UITools.GTR("请先导入参数包."), System.Windows.Forms.MessageBoxIcon.Asterisk);
                return;
            }

            // The wait form stays up until compression ends and is closed before the save dialog
            // opens, or in the catch.
            WaitFormCustom pWait = new WaitFormCustom(this);
            pWait.ShowForm(UITools.GTR("新版本包"), UITools.GTR("正在制作..."));

            try
            {
                // Reused for two things: first the parameter zip from the library, then the
                // rebuilt package zip.
                string targetZipFile = "";

                //参数包来自当前机型库
                if (radioButton_Existing.Checked)
                {
                    //删除临时目录
                    FileHelper.ClearPath(RobotParamCommonData.RobotExportAbsPathName);
                    // GetParamZip fills this params_package folder and writes params_package.zip
                    // beside it, so the zip is not inside the folder it compresses.
                    string zipDirName = "params_package";
                    string zipFullPath = Path.Combine(RobotParamCommonData.RobotExportAbsPathName, zipDirName);
                    if (!Directory.Exists(zipFullPath))
                    {
                        Directory.CreateDirectory(zipFullPath);
                    }

                    string errMsg = string.Empty;
                    // errMsg is captured by reference through the lambda and filled by
                    // GetParamZip on every failure; an empty errMsg is taken as success.
                    targetZipFile = await Task.Run<string>(() =>
                    {
                        // Runs on a worker thread while the UI stays responsive, since the handler
                        // awaits instead of blocking.
                        return GetParamZip(zipFullPath, GlobalRobotLibData.CurrentVersion, ref errMsg);
                    });
                    // Success is judged by errMsg alone; GetParamZip sets it on both of its
                    // failure paths.
                    if (!string.IsNullOrWhiteSpace(errMsg))
                    {
                        pWait.CloseForm();
                        CommFunClass.ShowDialogOK(UITools.GTR("制作版本包失败，{0}").Replace("{0}", errMsg), MessageBoxIcon.Asterisk);
                        return;
                    }

                    //把参数压缩包放到待制作目录中
                    File.Copy(targetZipFile, Path.Combine(_outputSoftPackageDir, "params_package.zip"));
                }
                //参数包来自外部导入
                else
                {
                    //把参数压缩包放到待制作目录中
                    File.Copy(_paramPackageFilePath, Path.Combine(_outputSoftPackageDir, "params_package.zip"));
                }

                //找到待压缩的文件夹
                string tempDir = Path.Combine(System.Environment.CurrentDirectory, RobotParamCommonData.RobotParamTempPath);
                // Used as the output folder name. For example, D:\pkg_v1.zip gives pkg_v1.
                string fileName = Path.GetFileNameWithoutExtension(_softPackageFilePath);
                // Builds tempDir\pkg_v1\pkg_v1. Compressing tempDir\pkg_v1 then yields an archive
                // with one top-level pkg_v1 folder, the layout PackageVerification requires.
                string outputDir = Path.Combine(tempDir, fileName, fileName);

                FolderObj folderObj = new FolderObj();
                folderObj.LoadFolder(_outputSoftPackageDir);
                // Copies the extracted package, now holding the new params_package.zip, into that
                // nested folder.
                folderObj.CopyToTargetPath(outputDir);
                // The zip is written beside tempDir\pkg_v1, not inside the folder being
                // compressed.
                targetZipFile = Path.Combine(tempDir, fileName) + ".zip";
                //开始压缩
                Braneza.DralaRaLab.BLL.Update.ZipHelper.Compress(Path.Combine(tempDir, fileName), targetZipFile);

                // The wait form closes before the save dialog so it cannot hide the dialog.
                pWait.CloseForm();

                //另存为
                await ExportRobotPackage(_softPackageFileName, targetZipFile);
            }
            catch (Exception ex)
            {
                // Any failure in copying, compressing or exporting shows one generic message; the
                // details go to the log.
                pWait.CloseForm();
                Logger.LogException(ex);
                CommFunClass.ShowDialogOK(UITools.GTR("制作版本包失败，请联系厂家处理！"), System.Windows.Forms.MessageBoxIcon.Asterisk);
            }
            finally
            {
                //删除临时目录
                FileHelper.ClearPath(RobotParamCommonData.RobotExportAbsPathName);
                // The finally block also runs after the early return on a GetParamZip failure, so
                // both temp folders are cleared in every case.
                FileHelper.ClearPath(RobotParamCommonData.RobotParamTempPath);
            }
        }

        /// <summary>
        /// Builds a zip of the current robot parameter library in the given folder and returns the
        /// zip path, or an empty string with errMsg set.
        /// </summary>
        private string GetParamZip(string zipFullPath, string version, ref string errMsg)
        {
            try
            {
                //参数包源目录
                string srcDirPath = GlobalRobotLibData.CurrentRobotParamPath.Replace(RobotParamCommonData.RobotParamBodyPath, "");
                // Replace removes every occurrence of RobotParamBodyPath, not only a trailing one.
                // The remaining path is copied whole into zipFullPath.
                bool blnCopy = FileHelper.CopyDirectory(srcDirPath, zipFullPath);
                if (blnCopy)
                {
                    string exportJsonDir = Path.Combine(zipFullPath, RobotParamCommonData.RobotParamBodyPath);

                    //获取所有独立的目录
                    List<string> allDirs = FileHelper.GetAllDirs(exportJsonDir);

                    // First pass: each directory that yields a file model gets its parameter file
                    // refreshed from its UI file. Directories that yield null are skipped.
                    foreach (var dirpath in allDirs)
                    {
                        //获取参数文件路径(UI文件+参数文件)
                        var fileInfoModel = RobotParamHelper.GetRobotFilePath(dirpath);
                        if (fileInfoModel != null)
                        {
                            //将最新参数设置到参数文件中
                            RobotParamHelper.TransUIParamToParam(fileInfoModel.RobotParamUIFilePath, fileInfoModel.RobotParamFilePath, null, false);
                        }
                    }

                    //版本文件赋值
                    string versionPath = Path.Combine(zipFullPath, RobotParamCommonData.RobotParamVerFilePath);

                    //引用的compatibleVersion
                    string content = RobotFileHelper.GenerateVersionContent(version, GlobalRobotLibData.CurrentCompatibleVersion);
                    // Overwrites any version file that came with the copied library.
                    File.WriteAllText(versionPath, content);

                    //特殊处理，所有json文件加密
                    if (JsonHelper.IsRobotJsonEncrypt)
                    {
                        //全部AES解密
                        AESHelper.DecryptDir(exportJsonDir);

                        //全部AES解密
                        string exportControllerDir = Path.Combine(zipFullPath, RobotParamCommonData.RobotParamControllerPath);
                        // These folders are decrypted only while JsonHelper.IsRobotJsonEncrypt is
                        // set, so the package holds plain files.
                        AESHelper.DecryptDir(exportControllerDir);

                        //指定的文件夹下面全部AES解密
                        string exportRangeDir = Path.Combine(zipFullPath, RobotParamCommonData.RobotParamRangePath);
                        // The range folder goes through DecryptFiles with a null second argument
                        // instead of DecryptDir.
                        AESHelper.DecryptFiles(exportRangeDir, null);
                    }

                    // Runs after decryption, so it works on the plain JSON files.
                    JsonHelper.CompressJsonFiles(Path.Combine(zipFullPath, RobotParamCommonData.RobotParamStandardDirName));

                    //获取所有独立的目录
                    foreach (var dirpath in allDirs)
                    {
                        // Never changed, so any newly created metadata gets an empty RobotName.
                        string softVer = "";
                        //获取参数文件路径(UI文件+参数文件)
                        var fileInfoModel = RobotParamHelper.GetRobotFilePath(dirpath);
                        // Directories without a recognized file model get no metadata written.
                        if (fileInfoModel == null)
                        {
                            continue;
                        }

                        // With no metadata file, a new one is created with the current time for
                        // both timestamps. Otherwise only CheckCode is updated.
                        if (string.IsNullOrEmpty(fileInfoModel.MetaDataFilePath))
                        {
                            MetaDataModel metaDataModel = new MetaDataModel()
                            {
                                RobotName = softVer,
                                CreateTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                                ModifyTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                                Version = version,
                                CheckCode = CrcHelper.GetCrc32FromFile(fileInfoModel.RobotParamFilePath).ToString()
                            };
                            JsonHelper.WriteDataToFileNoEncrypt(metaDataModel, Path.Combine(dirpath, RobotParamCommonData.MetaDataFileName), Formatting.Indented);
                        }
                        else//修正校验码
                        {
                            string json = JsonHelper.ReadDataFromFileNoEncrypt(fileInfoModel.MetaDataFilePath);
                            // If deserialization yields null, the existing metadata file is left
                            // unchanged.
                            MetaDataModel metaDataModel = JsonConvert.DeserializeObject<MetaDataModel>(json);
                            if (metaDataModel != null)
                            {
                                metaDataModel.CheckCode = CrcHelper.GetCrc32FromFile(fileInfoModel.RobotParamFilePath).ToString();
                                JsonHelper.WriteDataToFileNoEncrypt(metaDataModel, fileInfoModel.MetaDataFilePath, Formatting.Indented);
                            }
                        }

                        // This method runs inside Task.Run, so the pause per directory does not
                        // block the UI thread.
                        Thread.Sleep(10);
                    }

                    //压缩文件
                    string targetZipFile = zipFullPath + ".zip";
                    ICSharpCode.SharpZipLib.Zip.FastZip zipTool = new ICSharpCode.SharpZipLib.Zip.FastZip();
                    // Adds the contents of zipFullPath recursively with no filter. Entry names are
                    // relative to that folder, so the folder itself is not a top-level entry.
                    zipTool.CreateZip(targetZipFile, zipFullPath, true, "");

                    return targetZipFile;
                }
                else
                {
                    // errMsg is set here so the caller, which checks only errMsg, treats this case
                    // as a failure.
                    errMsg = UITools.GTR("参数包目录复制失败");
                }

            }
            catch (Exception ex)
            {
                // The exception is logged and its message returned through errMsg.
                Logger.LogException(ex);
                errMsg = ex.Message;
            }
            // An empty string is returned both on exception and when the directory copy fails;
            // both cases set errMsg.
            return string.Empty;
        }

        /// <summary>
        /// 导出文件,另存为，输出制作后的版本包
        /// </summary>
        /// <param name="packageName"></param>
        /// <param name="robotPackagePath"></param>
        /// <returns></returns>
        private async Task<bool> ExportRobotPackage(string packageName, string robotPackagePath)
        {
            string tgtDirName = string.Empty;
            // Forces the rest of this method to run as a continuation. Under the UI
            // synchronization context it resumes on the UI thread, where the dialog is shown.
            await Task.Yield();
            InoSaveFileDlg dlg = new InoSaveFileDlg(true);
            try
            {
                dlg.Caption = UITools.GTR("版本包保存路径");
                dlg.FolderOnly = true; //選取目錄
                dlg.ButtonOpenText = UITools.GTR("确定");
                dlg.EditBoxLabelName = UITools.GTR("默认名称");
                // The default name is the imported package's original file name, such as
                // pkg_v1.zip.
                dlg.FileName = packageName;
                dlg.FileFilters = new List<string>() { UITools.GTR("版本包({0})"), ".zip" };

                //點選儲存
                if (dlg.ShowDialog() != DialogResult.OK)
                {
                    // Cancelling is reported and returns false; the caller does not check the
                    // result.
                    CommFunClass.ShowDialogOK(UITools.GTR("保存失败，用户选择了关闭文件保存对话框！"), MessageBoxIcon.Asterisk);
                    return false;
                }
                else
                {
                    //备份文件路径
                    tgtDirName = Path.Combine(dlg.CurDiertory, dlg.FileName);

                    // An existing file is overwritten only after the user answers Yes; any other
                    // answer returns false.
                    if (File.Exists(tgtDirName))
                    {
                        DialogResult dialogResult = MessageBox.Show(UITools.GTR("{0}已存在,是否覆盖文件?").Replace("{0}", tgtDirName), "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                        if (dialogResult != DialogResult.Yes)
                        {
                            return false;
                        }
                    }
                    // The overwrite flag is true because a possible conflict was already confirmed
                    // above.
                    File.Copy(robotPackagePath, tgtDirName, true);
                    CommFunClass.ShowDialogOK(UITools.GTR("版本包制作成功！"), MessageBoxIcon.Asterisk);

                    return true;
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
                return false;
            }
            finally
            {
                // The dialog is disposed on every exit, including the early returns and the catch.
                dlg?.Dispose();
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container when disposing explicitly, then lets the
            // base form release its controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
