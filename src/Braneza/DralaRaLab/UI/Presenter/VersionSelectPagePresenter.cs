/*
 * Validates a robot software version package chosen on a wizard page, unpacks it beside the
 * application and records what it found in the shared WizardManager singleton.
 * OnVerSelectedChanged is the main path. It checks the file, clears a leftover temp folder, copies
 * the package and decompresses it on a background task. It then runs a chain of checks (folder
 * count, required files, version match, safety-parameter content, package type) before calling
 * PageCompleted on the view. Helper methods extract nested machine or parameter archives and fill
 * machine lists, servo driver paths and parameter folder paths in WizardManager, while the static
 * flag GlobalUpdateData.IsMainFormClose is reset at the start and checked after each await so a
 * closed update page stops the flow.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;


using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Helper;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.BLL.Update;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;

namespace Braneza.DralaRaLab.UI.Presenter
{
    /// <summary>
    /// The presenter keeps only the ready flag and the last decompression time. All package
    /// results, such as paths, machine lists and package types, are written to
    /// WizardManager.Instance for use outside this class.
    /// </summary>
    public class VersionSelectPagePresenter
    {
        /// <summary>
        /// The view supplies and receives SoftPackagePath and is told PageCompleted once a package
        /// passes every check.
        /// </summary>
        private IVersionSelectPageView _view;

        /// <summary>
        /// 软件版本包是否已经指定
        /// </summary>
        private bool _hasVerPackage;
        /// <summary>
        /// 解压动作的执行时间
        /// </summary>
        private DateTime _analysisTime;

        /// <summary>
        /// _analysisTime starts at construction, so the temp-folder cleanup in OnVerSelectedChanged
        /// can wait up to ten seconds after the presenter is created, even on the first selection,
        /// if that folder already exists.
        /// </summary>
        public VersionSelectPagePresenter(IVersionSelectPageView view)
        {
            _view = view;
            _hasVerPackage = false;
            _analysisTime = DateTime.Now;
        }

        #region property

        /// <summary>
        /// True only after OnVerSelectedChanged has passed every check. It is reset to false at the
        /// start of each new selection and on the later failure branches, and the page-switch
        /// button is refreshed right after that reset.
        /// </summary>
        public bool HasVerPackage
        {
            get { return _hasVerPackage; }
        }


        #endregion property

        /// <summary>
        /// This is an async void handler, so there is no task for a caller to await and each await
        /// resumes the rest on the caller's context. Steps run in a fixed order: cheap input checks
        /// with no wait form, reset of wizard state, temp cleanup, copy, background decompression,
        /// then content checks.
        /// </summary>
        public async void OnVerSelectedChanged(object sender, EventArgs e)
        {
            // Reset here so that any later setting of the flag during this run can be detected by
            // isMainFormClose after each await.
            GlobalUpdateData.IsMainFormClose = false;

            // 配置指定的版本包路径
            string fileFullName = _view.SoftPackagePath;

            // 以路径命名，只是为了方便定位问题
            string strImgExe = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, RcInstallPathRule.DecompressImgExe);
            string strBatFile = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, RcInstallPathRule.RenameBatFile);
            string strTmpPath = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, RcInstallPathRule.LocalTempFolderPath);
            string strReleasePath = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, RcInstallPathRule.VerReleasePath);
            // The package is copied into the release folder under its own file name, e.g.
            // D:\pkg\v1.zip becomes the startup path combined with VerReleasePath and v1.zip. This
            // copy, not the original, is decompressed and then deleted.
            string strTmpCopyPath = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, RcInstallPathRule.VerReleasePath, System.IO.Path.GetFileName(fileFullName));


            // An empty path or a missing file returns silently, before any wait form or state
            // change, so the previous package result stays in effect.
            if (fileFullName == string.Empty)
            {
                return;
            }

            if (!File.Exists(fileFullName))
            {
            
                return;
            }


            // 检查扩展名是否满足要求
            if (!fileFullName.ToLower().EndsWith(RcInstallPathRule.VerFileExt) &&
                !fileFullName.ToLower().EndsWith(RcInstallPathRule.VerFileExt2))
            {
                DevMessageboxHelper.Show(DTOTools.GTR("指定的文件格式不合法"));
                return;
            }

            // 检查文件大小是否满足正常版本包的容量要求
            FileInfo info = new FileInfo(fileFullName);
            // 419430400 bytes is 400 × 1024 × 1024; a file of exactly that size is still accepted.
            if (info.Length > 419430400) // 400M
            {
                DevMessageboxHelper.Show(DTOTools.GTR("指定的文件太大，不是正常的版本包"));
                return;
            }
            //检查路径长度
            int maxPathLength = 180;
            // This only warns and the flow continues. It measures the release folder path against
            // 180 characters, not the package path, and a real overflow is reported later through
            // PathTooLongException from decompression.
            if (strReleasePath.Length > maxPathLength)
            {
                DevMessageboxHelper.Show(DTOTools.GTR("软件所在目录路径过长，可能导致解析失败，若后续出现异常，请放置在较浅目录中再尝试"), DTOTools.GTR("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

            // 先改变控制变量，再刷新“下一步”按钮
            WizardManager.Instance.ServoSoftPath.Clear();
            // ServoSoftPath is cleared and the flag dropped before the button refresh, so the
            // refresh sees the emptied state for the whole parse. FindServoDriverFile fills
            // ServoSoftPath again only on success.
            _hasVerPackage = false;
            WizardManager.Instance.RefreshPageSwitchButton();


            // Failure branches after this point close the wait form, some before and some after
            // their message.
            WizardManager.Instance.PopupWaitForm(DTOTools.GTR("解析中"));


            if (Directory.Exists(strTmpPath))
            {
                //有时候，如果文件夹下有损坏的文件，或者删除时有遍历时间差，就会直接没有删除文件，但此时删除文件夹会报错，需要重试再重试删除
                var waittask = Task.Run<bool>(() =>
                {
                    // Elapsed milliseconds since _analysisTime. For example, 3000 ms elapsed gives
                    // a 7000 ms sleep and 12000 ms gives none, so cleanup never starts within ten
                    // seconds of the previous decompression start or of presenter creation. The
                    // sleep runs on a pool thread inside Task.Run, away from the UI thread.
                    int coutSecond = (int)(DateTime.Now - _analysisTime).TotalMilliseconds;
                    if (coutSecond < 10000)
                    {
                        Thread.Sleep(10000 - coutSecond);
                    }
                    //在执行首次版本包解析之前，会执行一次临时文件夹检查和删除的动作。
                    //删除动作有时候会因为文件涉及遍历操作时的时间差，出现删除失败的情况，需要多次删除。
                    //理论上，如果多次删除还是有问题，那证明文件被占用了，那就只能提示到上层再重试了
                    FolderObj FolderObj = new FolderObj();
                    // Allows up to four Delete calls. retry goes 0 to 3, each failed attempt
                    // increments it, and when it reaches 4 the loop breaks and the task reports
                    // false; success on any attempt leaves retry at 3 or less.
                    int retry = 0;
                    while (true)
                    {
                        if (retry > 3)
                            break;
                        FolderObj.Delete(strTmpPath, true);
                        if (!Directory.Exists(strTmpPath))
                        {
                            break;
                        }
                        retry++;
                    }
                    if (retry > 3)
                    {
                        return false;
                    }
                    return true;
                });
                // On false the wait form is closed and the user is asked to pick the package
                // again; nothing has changed beyond the earlier reset.
                bool deleteSuccess = await waittask;
                if (!deleteSuccess)
                {
                    WizardManager.Instance.CloseWaitForm();

                    DevMessageboxHelper.Show(DTOTools.GTR("临时文件夹仍有上一次文件残留，请尝试再次选择版本包解决"));
                    return;
                }
            }

            // CreateDirectory is a no-op when the release folder already exists; it guarantees
            // that the copy target below has a parent folder.
            System.IO.Directory.CreateDirectory(strReleasePath);
            if (isMainFormClose()) return;

            try
            {
                // Overwrite is allowed so a copy left by an earlier run does not block this one.
                // Any copy failure is logged and its message shown.
                System.IO.File.Copy(fileFullName, strTmpCopyPath, true);
            }
            catch (Exception ex)
            {
                WizardManager.Instance.CloseWaitForm();
                LogFile.Err(ex.ToString());
                DevMessageboxHelper.Show(ex.Message);
                return;
            }

            // Written inside the background task and read after the await, which orders the write
            // before the read.
            bool isPathTooLong = false;
            var task = Task.Run<bool>(() =>
            {
                try
                {
                    // Restamping the time here makes the next selection's cleanup wait ten seconds
                    // from this decompression start.
                    _analysisTime = DateTime.Now;
                    bool bSuccess2 = true;
                    // The decompressor is chosen from the original file name's extension. The copy
                    // has the same name, so the choice matches the copied file.
                    if (fileFullName.ToLower().EndsWith(RcInstallPathRule.VerFileExt))
                    {
                        bSuccess2 = ZipHelper.Decompress(strTmpCopyPath, strReleasePath);
                    }
                    else if (fileFullName.ToLower().EndsWith(RcInstallPathRule.VerFileExt2))
                    {
                        bSuccess2 = ImgHelper.Decompress(strImgExe, strBatFile, strTmpCopyPath, strReleasePath);
                    }
                    else
                    {
                        bSuccess2 = false;
                    }
                    return bSuccess2;
                }
                catch (Exception ex)
                {
                    // A too-long path is flagged separately so the user gets the shallow-folder
                    // message instead of the generic failure. Other exceptions are only logged and
                    // reported as a plain false.
                    if (ex is System.IO.PathTooLongException)
                    {
                        isPathTooLong = true;
                        return false;
                    }
                    LogFile.Err(ex.ToString());
                    return false;
                }
            });

            bool bSuccess = await task;
            // The copied package is removed whether or not decompression succeeded. SafeDeleteFile
            // blocks the thread that resumes here for at least two seconds.
            SafeDeleteFile(strTmpCopyPath);
            if (isMainFormClose())
            {
                // 可能会遇到解包很久时关闭了更新程序页面，终止了流程，然后_view已经被销毁，则判断退出
                return;
            }
            if (isPathTooLong)
            {
                WizardManager.Instance.CloseWaitForm();
                DevMessageboxHelper.Show(DTOTools.GTR("软件版本包解压后由于路径+文件名过长导致解析失败，请将本软件放置在较浅目录中再次尝试"));
                return;
            }

            if (bSuccess)
            {
                //遍历解压文件夹时，首先获取其中的文件夹数目。有问题就直接提示无法解析
                FolderObj folderObj = new FolderObj();
                // A false from LoadFolder is treated as a traversal error. FolderList must then
                // hold exactly one entry, the single version folder; for example, two entries give
                // the count message with 2 substituted for {0}.
                var loadRet = folderObj.LoadFolder(strReleasePath);
                if (!loadRet)
                {
                    //遍历文件夹发生异常
                    WizardManager.Instance.CloseWaitForm();
                    DevMessageboxHelper.Show("遍历文件夹发生异常，请重启更新工具后再次尝试");

                    return;
                }
                if (folderObj.FolderList.Count != 1)
                {
                    WizardManager.Instance.CloseWaitForm();

                    if (isMainFormClose()) return;
                    DevMessageboxHelper.Show(DTOTools.GTR("版本压缩包内版本文件夹数目为{0}，不是正常的版本包").Replace("{0}", folderObj.FolderList.Count.ToString()));
                    return;
                }

                // 这个字段保持为文件夹名称，后续代码还有判断读取，变更牵涉后续较多
                string verReleaseFolderName = folderObj.FolderList[0].Name;

                // strVerFilesFolder is the full path of that single folder, and all later checks
                // and WizardManager.VerFilesFolder use it.
                string strVerFilesFolder = System.IO.Path.Combine(strReleasePath, verReleaseFolderName);

                // 检查版本包对应的路径是否存在，并存储它
                if (!System.IO.Directory.Exists(strVerFilesFolder))
                {
                    WizardManager.Instance.CloseWaitForm();

                    if (isMainFormClose()) return;
                    DevMessageboxHelper.Show(DTOTools.GTR("未发现合规的版本软件包，请确认指定的文件是否被破坏"));
                    return;
                }

                // 对照范围表，检查文件是否都存在，要是有一个缺失，则不适用
                if (!IsRcFilesAllExist(strVerFilesFolder))
                {
                    // Unlike the other failures, this branch shows its message before closing the
                    // wait form. It returns without any message if the page was closed.
                    if (isMainFormClose()) return;
                    DevMessageboxHelper.Show(DTOTools.GTR("指定版本软件包的内容不符合机器人软件版本包的基本构成，请确认：\n1、该文件是否为正确的版本包；\n2、该文件是否被破坏；\n3、DralaRaLab的版本是否与版本包的版本匹配。"));
                    WizardManager.Instance.CloseWaitForm();

                    return;
                }

                //检查DralaRaLab是否和版本包的版本匹配
                if (!isRcVersionMatch(strVerFilesFolder))
                {
                    // isRcVersionMatch shows its own error when either version string cannot be
                    // read, so a read failure produces that message followed by this mismatch
                    // message.
                    WizardManager.Instance.CloseWaitForm();

                    DevMessageboxHelper.ShowError(DTOTools.GTR("请使用与版本软件包匹配的DralaRaLab进行操作！"), DTOTools.GTR("版本不匹配"));
                    return;
                }

                // The safety-parameter result only sets a flag for later use; it never fails the
                // selection.
                if (isSafeParaPackage(strVerFilesFolder))
                    WizardManager.Instance.SafeParaPackageFlag = true;
                else
                    WizardManager.Instance.SafeParaPackageFlag = false;

                //证明检查通过，需要及时实时的各个模块更新，提示点击“下一步”按钮时做慢操作
                _hasVerPackage = true;

                string strPackName = string.Empty;
                // The recorded name always carries the VerFileExt extension. An .img selection
                // such as D:\pkg\v1.img is recorded as D:\pkg\v1 with VerFileExt appended, while a
                // zip path is kept as given.
                if (fileFullName.ToLower().EndsWith(RcInstallPathRule.VerFileExt2))
                {
                    strPackName = Path.ChangeExtension(fileFullName, RcInstallPathRule.VerFileExt);
                }
                else
                {
                    strPackName = fileFullName;
                }

                WizardManager.Instance.VerSrcPackName = strPackName;
                // VerReleaseFolderName receives the release folder path, while the version
                // folder's own name is passed separately to FindServoDriverFile.
                WizardManager.Instance.VerReleaseFolderName = strReleasePath;
                WizardManager.Instance.VerFilesFolder = strVerFilesFolder;
                FindServoDriverFile(strReleasePath, verReleaseFolderName);
                // UpdateHelper decides the package type from the version folder and the
                // machine_package archive name. OldPF packages list machines from machine_package;
                // all others go through the robot parameter archive.
                SoftPackageType softPackageType = UpdateHelper.GetSoftPackageType(strVerFilesFolder, "machine_package" + RcInstallPathRule.VerFileExt);
                WizardManager.Instance.SoftPackageType = softPackageType;

                if (softPackageType == SoftPackageType.OldPF)
                {
                    // The outcome of RefreshMachineLists is not checked. If its extraction fails,
                    // MachineList stays null and the flow still completes.
                    RefreshMachineLists();
                    WizardManager.Instance.PackageFileType = PackageFileType.OnlyOldPackage;
                }
                else
                {
                    // PackageFileType is set on WizardManager only after the branch below
                    // succeeds. A failed parameter refresh or a "No" answer returns without
                    // setting it.
                    PackageFileType packageFileType = UpdateHelper.GetPackageFileType(strVerFilesFolder, RcUpdatePathNew.RobotParamFolderName + RcInstallPathRule.VerFileExt);

                    if(packageFileType == PackageFileType.NewPackageAndParam)
                    {
                        // For a DSP controller, a file named "small" in the version folder
                        // switches the type to OK_Small, which skips the parameter archive
                        // extraction entirely.
                        if(RobotControllerVersion.Instance.Version == RobotControllerVersionType.DspController)
                        {
                            string smallFilePath = Path.Combine(strVerFilesFolder, "small");


                            if (File.Exists(smallFilePath))
                            {
                                packageFileType = PackageFileType.OK_Small;
                            }
                        }



                        if(packageFileType != PackageFileType.OK_Small)
                        {
                            // A false result means RefreshRobotParamLists has already shown its
                            // own dialog, so this branch only clears the flag and closes the wait
                            // form.
                            bool ret = RefreshRobotParamLists();
                            if (!ret)
                            {
                                _hasVerPackage = false;
                                WizardManager.Instance.CloseWaitForm();
                                return;
                            }
                        }

                    }
                    else
                    {
                        // Only an explicit Yes continues. Any other answer leaves the page
                        // uncompleted and HasVerPackage false.
                        System.Windows.Forms.DialogResult result = DevMessageboxHelper.Show(DTOTools.GTR("版本包不含机型参数，请确认是否继续？"), DTOTools.GTR("提示"), MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                        if (result != System.Windows.Forms.DialogResult.Yes)
                        {
                            _hasVerPackage = false;
                            WizardManager.Instance.CloseWaitForm();
                            return;
                        }
                    }

                    

                    WizardManager.Instance.PackageFileType = packageFileType;
                }

                // This is a null-conditional call: if no action has been assigned, nothing
                // happens.
                UpdateUIHelper.RangSelectPageVisibleAction?.Invoke();

                WizardManager.Instance.CloseWaitForm();

                // Reached only after every check above has passed and _hasVerPackage is true.
                _view.PageCompleted();
            }
            else
            {
                WizardManager.Instance.CloseWaitForm();
                // A false from either decompressor, or a non-path exception during decompression,
                // lands here.
                DevMessageboxHelper.Show(DTOTools.GTR("指定的文件解析失败，请检查本软件所在目录路径是否过长或者版本包是否被破坏"));
            }
        }

        /// <summary>
        /// 检查DralaRaLab软件版本和版本包的版本是否匹配
        /// </summary>
        /// <param name="strVerFilesFolder"></param>
        /// <returns></returns>
        private bool isRcVersionMatch(string strVerFilesFolder)
        {
            // Reads the package's "version" file, takes the first line starting with "sys_ver" and
            // keeps the text that GetSubBetween returns for ':' and ';'. That value is stored as
            // InstallFileVerName before any comparison, even when the versions later mismatch.
            string packageSysVer = string.Empty;
            string strRobotRuntimeVersionTxtPath = System.IO.Path.Combine(strVerFilesFolder, "version");

            string[] lines = FileHelper.ReadTxtFile(strRobotRuntimeVersionTxtPath);
            if (lines != null)
            {
                string strTargetString = lines.FirstOrDefault(p => p.StartsWith("sys_ver"));
                if (!string.IsNullOrWhiteSpace(strTargetString))
                {
                    packageSysVer = StringHelper.GetSubBetween(strTargetString, ':', ';');
                    WizardManager.Instance.InstallFileVerName = packageSysVer;
                }
            }

            if (string.IsNullOrWhiteSpace(packageSysVer))
            {
                DevMessageboxHelper.ShowError(DTOTools.GTR("读取版本包的版本失败，请确认版本文件无误！"), DTOTools.GTR("文件有误"));
                return false;
            }
            else
            {
                string sysVer = string.Empty;
                // This path is relative to the startup path, like the other paths used here.
                string strTeachPadVersionPath = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "Config\\TeachPadVersion.ini");
                // The local version is the trimmed text after "Version=" on the first such line of
                // the ini file. A missing file or line gives an error dialog and false.
                string[] TeachPadVersionLines = FileHelper.ReadTxtFile(strTeachPadVersionPath);
                if (TeachPadVersionLines != null)
                {
                    foreach (string str in TeachPadVersionLines)
                    {
                        if (str.StartsWith("Version="))
                        {
                            sysVer = str.Replace("Version=", "").Trim();
                            break;
                        }
                    }
                }
                if (string.IsNullOrWhiteSpace(sysVer))
                {
                    DevMessageboxHelper.ShowError(DTOTools.GTR("读取DralaRaLab的版本失败，请确认版本文件无误！"), DTOTools.GTR("文件有误"));
                    return false;
                }

                //获取“10011155.003.119.020.013.000.001”的“003.119”和“，以及“V5.3.016(2.1.0)”的“275”
                Regex r = new Regex("[0-9]+", RegexOptions.IgnoreCase | RegexOptions.Singleline, TimeSpan.FromSeconds(2));
                // Every run of digits becomes an int, so leading zeros vanish, and only the first
                // two numbers of each string are compared. For example, "x_1.02.7" and "V1.2.9"
                // yield 1,2,7 and 1,2,9 and match, while fewer than two numbers on either side
                // counts as a mismatch.
                MatchCollection matches = r.Matches(packageSysVer);
                List<int> versionNumberList = new List<int>();
                foreach (Match match1 in matches)
                {
                    var v1 = match1.Groups[0].Value;
                    versionNumberList.Add(int.Parse(v1));
                }

                MatchCollection matches2 = r.Matches(sysVer);
                List<int> versionNumberList2 = new List<int>();
                foreach (Match match1 in matches2)
                {
                    var v1 = match1.Groups[0].Value;
                    versionNumberList2.Add(int.Parse(v1));
                }
                if (versionNumberList.Count >= 2 && versionNumberList2.Count >= 2 && versionNumberList[0] == versionNumberList2[0] &&
                    versionNumberList[1] == versionNumberList2[1])
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// 检查程序是否已经被更新页面关闭过。
        /// </summary>
        /// <returns></returns>
        private bool isMainFormClose()
        {
            // 判断程序是否已经被更新页面关闭过。
            if (GlobalUpdateData.IsMainFormClose)
            {
                // Only reads the shared static flag and never resets it; OnVerSelectedChanged does
                // the reset at its start.
                LogFile.Info(DTOTools.GTR("更新页面已经被关闭，直接退出解析版本包！"));
                return true;
            }
            return false;
        }


        /// <summary>
        /// MachineList is set to null first, so every early return leaves no list rather than one
        /// from a previous package. The method extracts machine_package from the version folder
        /// into StartupPath\Temp\machine_package, clearing that folder first, and expects the files
        /// inside a nested machine_package folder.
        /// </summary>
        private void RefreshMachineLists()
        {
            WizardManager.Instance.MachineList = null;
            if (!Directory.Exists(WizardManager.Instance.VerFilesFolder))
                return;

            string machine_package_path = Path.Combine(WizardManager.Instance.VerFilesFolder, "machine_package" + RcInstallPathRule.VerFileExt);

            string targetPath = Path.Combine(System.Windows.Forms.Application.StartupPath, "Temp", "machine_package");
            if (Directory.Exists(targetPath))
            {
                FolderObj folderObj = new FolderObj();
                folderObj.LoadFolder(targetPath);
                folderObj.Delete(true);
            }

            bool b1 = ZipHelper.Decompress(machine_package_path, targetPath);
            if (!b1)
                return;

            string strRobotParamFileFolder = Path.Combine(targetPath, "machine_package");

            if (!Directory.Exists(strRobotParamFileFolder))
                return;


            FolderObj robotConfigFiles = new FolderObj();
            robotConfigFiles.LoadFolder(strRobotParamFileFolder);
            List<FileObj> robotConfigFileObjList = robotConfigFiles.FileList;
            var machineNameList = new List<string>();

            foreach (var file in robotConfigFileObjList)
            {
                // Only ".rbt" files count, and the name minus ".rbt" becomes the machine name;
                // e.g. "R7.rbt" gives "R7". Replace removes every ".rbt" in the name, not just the
                // last one.
                if (!file.Name.EndsWith(".rbt"))
                    continue;

                machineNameList.Add(file.Name.Replace(".rbt", string.Empty));
            }

            WizardManager.Instance.MachineList = machineNameList.ToArray();
        }

        /// <summary>
        /// Looks for servo driver files in ServoDriverFolder under the version folder.
        /// ServoSoftPath is replaced only when at least one file ending in ServoFileExt (compared
        /// lowercased) exists; otherwise it stays as cleared by OnVerSelectedChanged.
        /// </summary>
        private void FindServoDriverFile(string localVerPath, string verFileName)
        {
            string servoFileFolder = Path.Combine(localVerPath, verFileName, RcInstallPathRule.ServoDriverFolder);

            if (!Directory.Exists(servoFileFolder))
            {
                return;
            }

            string[] filesInServoFolder = Directory.GetFiles(servoFileFolder);

            if (filesInServoFolder.Length == 0)
            {
                return;
            }

            var files = filesInServoFolder.Where(file => file.ToLower().EndsWith(RcInstallPathRule.ServoFileExt));

            if (files.Any())
            {
                WizardManager.Instance.ServoSoftPath = files.ToList();
            }
        }


        /// <summary>
        /// 根据范围表检查指定文件夹下的文件是否都存在
        /// </summary>
        /// <param name="verFolder"></param>
        /// <returns></returns>
        private bool IsRcFilesAllExist(string verFolder)
        {
            // 这个是进行文件对比的文件路径
            List<string> FilePathList = Directory.GetFiles(verFolder).ToList();

            // Only file names at the top level of the version folder are compared. Every entry of
            // CheckList must be present, compared case-sensitively, and an empty CheckList passes.
            List<string> fileNameList = new List<string>();
            foreach (string path in FilePathList)
            {
                fileNameList.Add(Path.GetFileName(path));
            }

            foreach (string file in RcVerFileIntegrity.Instance.CheckList)
            {
                if (!fileNameList.Contains(file))
                {
                    return false;
                }
            }

            return true;
        }


        /// <summary>
        /// Each dropped item must be an existing file, so a folder among them fails the first test,
        /// and exactly one supported file must remain. Dropping v1.zip and notes.txt is accepted
        /// with v1.zip, while dropping two packages is refused; setting SoftPackagePath is the only
        /// effect on success.
        /// </summary>
        public void OnFileDragDrop(object sender, DragEventArgs e)
        {
            List<string> allFileObjs = new List<string>();
            List<string> fileObjs = new List<string>();
            List<string> fileObjs2 = new List<string>();
            foreach (var file in (Array)e.Data.GetData(DataFormats.FileDrop))
            {
                var file2 = file.ToString();
                allFileObjs.Add(file2);
                if (File.Exists(file2))
                {
                    fileObjs.Add(file2);
                    if (CheckFileTypeSupported(file2))
                    {
                        fileObjs2.Add(file2);
                    }
                }                
            }

            if (allFileObjs.Count != fileObjs.Count)
            {
                DevMessageboxHelper.Show(DTOTools.GTR("请指定\"{0}\"或\"{1}\"格式的版本包文件").Replace("{0}", RcInstallPathRule.VerFileExt).Replace("{1}", RcInstallPathRule.VerFileExt2));
                return;
            }
            else if (fileObjs2.Count <= 0)
            {
                DevMessageboxHelper.Show(DTOTools.GTR("请指定\"{0}\"或\"{1}\"格式的版本包文件").Replace("{0}", RcInstallPathRule.VerFileExt).Replace("{1}", RcInstallPathRule.VerFileExt2));
                return;
            }
            else if (fileObjs2.Count > 1)
            {
                DevMessageboxHelper.Show(DTOTools.GTR("只允许指定一个版本包文件"));
                return;
            }
            else
            {
                _view.SoftPackagePath = fileObjs2[0];
            }

        }



        /// <summary>
        /// 检查扩展名是否满足要求
        /// </summary>
        /// <param name="fileName">请传递绝对路径</param>
        /// <returns></returns>
        private bool CheckFileTypeSupported(string fileName)
        {
            // The lowercased extension from Path.GetExtension, including its dot, must equal one
            // of the two rules exactly. A file with no extension returns false.
            bool bRet = false;
            string strExt = Path.GetExtension(fileName).ToLower();

            if (string.IsNullOrEmpty(strExt))
            {
                return bRet;
            }

            List<string> fileExtModels = new List<string>();
            fileExtModels.Add(RcInstallPathRule.VerFileExt); //.zip
            fileExtModels.Add(RcInstallPathRule.VerFileExt2);//.img

            var query = fileExtModels.Where(fileExtModel => fileExtModel.Equals(strExt));

            if (query.Any())
            {
                bRet = true;
            }

            return bRet;
        }

        /// <summary>
        /// 从外部获取的机器人软件包，根据条件进行后续动作
        /// </summary>
        public void OnActivated()
        {
            // Does nothing unless an external request is active. The controller version is set
            // first, so the later package checks that read RobotControllerVersion see the
            // requested controller.
            if (!ExteralOperation.Data.Active) return;

            // 告诉UI层当前希望更新的机型
            RobotControllerVersion.Instance.Version = ExteralOperation.Data.ControllerVersion;


            // 指定了版本包路径
            string packagePath = ExteralOperation.Data.PackageFilePath;

            // 只能判断文件命名是否合理
            if (!packagePath.EndsWith(".zip") && !packagePath.EndsWith(".img"))
            {
                // Unlike the page's own checks, this extension test is case-sensitive, and
                // problems are only logged, with no dialog.
                LogFile.Err(DTOTools.GTR("版本包文件应当以 .zip 或 .img 为扩展名"));
            }
            else
            {
                // 只检查文件是否存在
                if(File.Exists(packagePath))
                {
                    // Nothing beyond existence is checked before the path is handed to the view.
                    _view.SoftPackagePath = ExteralOperation.Data.PackageFilePath;
                }
                else
                {
                    LogFile.Err(DTOTools.GTR("版本包路径{0}不存在").Replace("{0}", ExteralOperation.Data.PackageFilePath));
                }
            }
        }
        /// <summary>
        /// 判断软件包是否含有安全参数
        /// </summary>
        /// <param name="verFolder"></param>
        /// <returns></returns>
        private bool isSafeParaPackage(string verFolder)
        {
            // Three levels must all pass: SafeFW among the first-level folders, then
            // SafeHardwareCheckList in SafeFW, SafeHardwareShellCheckList in
            // SafeFW\SerialBurn_linux, and SerialBurnCheckList in its HeadNode folder. A missing
            // subfolder throws from Directory.GetFiles, which is logged and gives false.
            try
            {
                if (!System.IO.Directory.Exists(verFolder))
                    return false;

                ///获取含有所有的一级目录
                List<string> allDirList = Directory.GetDirectories(verFolder).ToList();
                ///获取所有一级目录的名称列表
                List<string> allDirNameList = allDirList.Select(fullPath => Path.GetFileName(fullPath)).ToList();

                ///安全三层软件包一级目录列表不存在SafeFW，即该版本包不带安全参数
                if (!allDirNameList.Contains("SafeFW"))
                    return false;

                ///如果存在SafeFW文件夹，则进一步验证是否是安全参数版本包
                List<string> safeAllFileList = Directory.GetFiles(Path.Combine(verFolder, "SafeFW")).ToList();
                List<string> safeAllFileNameList = safeAllFileList.Select(fullPath => Path.GetFileName(fullPath)).ToList();
                foreach (string file in RcVerFileIntegrity.Instance.SafeHardwareCheckList)
                {
                    if (!safeAllFileNameList.Contains(file))
                    {
                        return false;
                    }
                }

                List<string> allSerialBurnFileList = Directory.GetFiles(Path.Combine(verFolder, "SafeFW", "SerialBurn_linux")).ToList();
                List<string> allSerialBurnFileNameList = allSerialBurnFileList.Select(fullPath => Path.GetFileName(fullPath)).ToList();
                foreach (string file in RcVerFileIntegrity.Instance.SafeHardwareShellCheckList)
                {
                    if (!allSerialBurnFileNameList.Contains(file))
                    {
                        return false;
                    }
                }

                List<string> allHeadNodeFileList = Directory.GetFiles(Path.Combine(verFolder, "SafeFW", "SerialBurn_linux", "HeadNode")).ToList();
                List<string> allHeadNodeFileNameList = allHeadNodeFileList.Select(fullPath => Path.GetFileName(fullPath)).ToList();
                foreach (string file in RcVerFileIntegrity.Instance.SerialBurnCheckList)
                {
                    if (!allHeadNodeFileNameList.Contains(file))
                    {
                        return false;
                    }
                }
            }
            catch (Exception e)
            {
                Logger.LogException(e);
                return false;
            }
            return true;
        }
    

        /// <summary>
        /// 检查软件包参数结构的合规性<br />
        /// 此方法应当在解压了版本包之后调用，<br />
        /// 主要工作如下：<br />
        /// 1、搜索参数包，进行解压<br />
        /// 2、解析解压包的文件结构，读取机型列表</summary>
        /// <returns></returns>
        private bool RefreshRobotParamLists()
        {
            // Follows the same null-first rule as RefreshMachineLists. Unlike that method, each
            // failure shows a dialog and returns false, which OnVerSelectedChanged uses to abort.
            WizardManager.Instance.MachineList = null;
            if (!Directory.Exists(WizardManager.Instance.VerFilesFolder))
            {
                CommFunClass.ShowDialogOK(DTOTools.GTR("软件包解压有误，请检查！"), MessageBoxIcon.Asterisk);
                return false;
            }


            string robot_param_package_path = Path.Combine(WizardManager.Instance.VerFilesFolder, RcUpdatePathNew.RobotParamFolderName + RcInstallPathRule.VerFileExt);

            // Extracts into LocalTempFolderPath under the parameter folder name, clearing any
            // earlier extraction first.
            string targetPath = Path.Combine(System.Windows.Forms.Application.StartupPath, RcInstallPathRule.LocalTempFolderPath, RcUpdatePathNew.RobotParamFolderName);
            if (Directory.Exists(targetPath))
            {
                FolderObj folderObj = new FolderObj();
                folderObj.LoadFolder(targetPath);
                folderObj.Delete(true);
            }

            bool b1 = ZipHelper.Decompress(robot_param_package_path, targetPath);
            if (!b1)
            {
                CommFunClass.ShowDialogOK(DTOTools.GTR("参数包解压失败！"), MessageBoxIcon.Asterisk);
                return false;
            }

            // The parameter archive inside the version folder is deleted once extracted, with
            // SafeDeleteFile's two-second minimum wait.
            SafeDeleteFile(robot_param_package_path);

            //解压后的脚步结构探测
            string dir = Path.Combine(targetPath, RcUpdatePathNew.RobotParamFolderName);
            // Accepts both layouts: the archive may hold a top folder named like the parameter
            // folder, or its contents may sit directly in targetPath.
            if (!Directory.Exists(dir))
            {
                dir = targetPath;
                if (!Directory.Exists(dir))
                {
                    CommFunClass.ShowDialogOK(DTOTools.GTR("参数包解压后的目录：{0}不存在!").Replace("{0}", dir), MessageBoxIcon.Asterisk);
                    return false;
                }
            }
            

            WizardManager.Instance.ParamFolderPath = dir;//到robotConfig目录，如：G:\robot\toupdate\robotConfig
            string rParamDir = Path.Combine(dir, RcUpdatePathNew.ParamReleasePathBody);
            string safeParamDir = Path.Combine(dir, RcUpdatePathNew.ParamReleasePathSafeParam);
            string cParamDir = Path.Combine(dir, RcUpdatePathNew.ParamReleasePathController);
            string rangeParamDir = Path.Combine(dir, RcUpdatePathNew.ParamReleasePathRange);
            string paramVersionFilePath = Path.Combine(dir, RcUpdatePathNew.ParamVersionFilePath);

            // The body and controller folders plus the version file are required. The range,
            // mapping and list paths are recorded without checking that they exist.
            if (Directory.Exists(rParamDir) && Directory.Exists(cParamDir)&&File.Exists(paramVersionFilePath))
            {
                WizardManager.Instance.RobotParamFilesFolder = rParamDir;
                WizardManager.Instance.ControllerParamFilesFolder = cParamDir;
                WizardManager.Instance.ParamRangeFilesFolder = rangeParamDir;
                WizardManager.Instance.ParamVersionFilePath = paramVersionFilePath;
                WizardManager.Instance.RobotNameMappingFilePath = Path.Combine(dir, RcUpdatePathNew.RobotNameMappingFilePath);

                WizardManager.Instance.DspFwMappingFilePath = Path.Combine(dir, RcUpdatePathNew.DspFwMappingFilePath);
                WizardManager.Instance.DspFwListFilePath = Path.Combine(dir, RcUpdatePathNew.DspfwListFilePath);
                WizardManager.Instance.DspPfListFilePath = Path.Combine(dir, RcUpdatePathNew.DsppfListFilePath);
            }
            else
            {
                CommFunClass.ShowDialogOK(DTOTools.GTR("参数包路径结构有误，请检查！"), MessageBoxIcon.Asterisk);
                return false;
            }

            // Safety parameters are optional, and an empty string records their absence.
            if (Directory.Exists(safeParamDir))
            {
                WizardManager.Instance.RobotSafeParamFilesFolder = safeParamDir;
            }
            else
            {
                WizardManager.Instance.RobotSafeParamFilesFolder = string.Empty;
            }

            string DspFwListFilePath = WizardManager.Instance.DspFwListFilePath;
            string DspPfListFilePath = WizardManager.Instance.DspPfListFilePath;
            // Each list file found is copied into the version folder, overwriting any copy already
            // there; the mapping file below is copied only for a DSP controller.
            if (File.Exists(DspFwListFilePath))
            {
                File.Copy(DspFwListFilePath, Path.Combine(WizardManager.Instance.VerFilesFolder, Path.GetFileName(DspFwListFilePath)), true);
            }

            if (File.Exists(DspPfListFilePath))
            {
                File.Copy(DspPfListFilePath, Path.Combine(WizardManager.Instance.VerFilesFolder, Path.GetFileName(DspPfListFilePath)), true);
            }

            if (RobotControllerVersion.Instance.Version == RobotControllerVersionType.DspController)
            {
                string DspFwMappingFilePath = WizardManager.Instance.DspFwMappingFilePath;
                if (File.Exists(DspFwMappingFilePath))
                {
                    File.Copy(DspFwMappingFilePath, Path.Combine(WizardManager.Instance.VerFilesFolder, Path.GetFileName(DspFwMappingFilePath)), true);
                }
            }


            //检查范围表的合规性，读取机型列表
            List<string> retMachineList = RobotParamHelper.GetRobotNamesByParentPath(dir);
            // A null list from the helper leaves MachineList null, yet the method still returns
            // true.
            if (retMachineList != null)
                WizardManager.Instance.MachineList = retMachineList.ToArray();

            return true;
        }




        /// <summary>
        /// 方法目的：
        /// 删除指定文件：先睡眠两秒，再开启循环，试图maxRetry次循环删除，删除失败时间隔sleepMs毫秒
        /// </summary>
        /// <param name="filePath"></param>
        public void SafeDeleteFile(string filePath, int maxRetry = 10, int sleepMs = 1000)
        {
            // Always blocks for at least two seconds. Each pass returns if the file is gone,
            // deletes it if present, or sleeps sleepMs after an exception, so a successful delete
            // is confirmed on the next pass. With the defaults, a file that keeps failing costs
            // about 2 + 10 seconds and is then left in place with no error returned.
            Thread.Sleep(2000);
            int retry = 0;

            while (retry < maxRetry)
            {
                try
                {
                    if (!File.Exists(filePath))
                    {
                        Logger.LogMessage("SafeDeleteFile file success: " + filePath);
                        return;
                    }
                    else
                    {
                        if(File.Exists(filePath))
                        {
                            Logger.LogMessage("SafeDeleteFile file : " + filePath);
                            File.Delete(filePath);
                        }
                    }
                }
                catch (Exception e)
                {
                    Thread.Sleep(sleepMs);
                    Logger.LogMessage("SafeDeleteFile file exception : " + e.ToString());
                }
                retry++;
            }
        }




    }
}
