/*
 * Builds an update package limited to one robot type and one cabinet type. The model loads robot
 * types from the old or the new package format, depending on WizardManager's package type, and
 * each DataChanged refreshes the view's lists and selections. In external operation mode,
 * activation fills the robot type, cabinet and output path from the external settings, then
 * triggers the view's export click about half a second later. Export either delegates to the model
 * for old packages or edits a copy of the release firmware and zips it to the chosen path.
 */
using Braneza.DralaRaLab.BLL.Update;
using Braneza.DralaRaLab.BLL.Helper;
using Braneza.DralaRaLab.DTO.Core;
using System;
using System.Threading.Tasks;
using System.IO;
using System.Windows.Forms;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public class MakeSpecifiedRobotTypePackPresenter
    {
        IMakeSpecifiedRobotTypePackView _view = null;
        MakeSpecifiedRobotTypeModel _model = null;

        public MakeSpecifiedRobotTypePackPresenter(IMakeSpecifiedRobotTypePackView view)
        {
            _view = view;
            // Subscribing here means every later load through the model updates the view.
            _model = new MakeSpecifiedRobotTypeModel();
            _model.DataChanged += OnDataChanged;
        }

        private void OnDataChanged(object sender, EventArgs e)
        {
            // The lists are refreshed before the selected values are written back to the view.
            _view.SetRobotTypes(_model.RobotTypes);
            _view.SetCabTypes(_model.SupportedCabs);
            _view.RobotType = _model.SelectRobotType;
            _view.CabType = _model.SelectSupportCab;
        }

        public void OnActivated()
        {
            // The default status is failure with empty text; both branches replace it.
            var statusLoad = new Tuple<bool, string>(false, String.Empty);
            // Clears the shown selections before loading, so values from an earlier activation do
            // not remain.
            _view.RobotType = string.Empty;
            _view.CabType = string.Empty;
            if (WizardManager.Instance.PackageFileType == PackageFileType.OnlyOldPackage)
            {
                statusLoad = _model.LoadRobotTypeFromPack();
            }
            else
            {
                statusLoad = _model.LoadRobotTypeFromNewPack();
            }
            // On a load failure an error dialog is shown and the external-mode automation is
            // skipped.
            if (!statusLoad.Item1)
            {
                CommFunClass.ShowDialogOK(statusLoad.Item2, "加载异常", MessageBoxIcon.Error);
                return;
            }

            // Not awaited: activation returns while the automation waits for the manager.
            OnActivatedNextAsync();
        }

        public async void OnActivatedNextAsync()
        {
            // Automation runs only when external operation and its make-package part are both
            // active.
            if (!ExteralOperation.Data.Active) return;
            if (!ExteralOperation.Data.ExtOpMakePackage.Active) return;
            await Task.Run(() =>
            {
                // Blocks a pool thread, polling every 100 ms for up to five seconds, until the
                // view reports the wizard manager.
                var tms = DateTime.Now.AddSeconds(5);
                long tmTicks = tms.Ticks;//5秒等待载入向导管理器
                while ((DateTime.Now.Ticks < tmTicks) && (!_view.ManagerExist))
                {
                    System.Threading.Thread.Sleep(100);
                }
                if (!_view.ManagerExist) LogFile.Err(DTOTools.GTR("控制器网络更新，超过5秒未载入向导管理器"));
                else _view.SyncContext.Post((object state) =>
                {
                    // Runs on the UI thread. A missing robot type or cabinet logs an error and
                    // stops before any value is set or export starts.
                    if (string.IsNullOrWhiteSpace(ExteralOperation.Data.ExtOpController.RobotType))
                    {
                        LogFile.Err(DTOTools.GTR("生成指定机型版本包，机型未配置"));
                        return;
                    }
                    if (string.IsNullOrWhiteSpace(ExteralOperation.Data.ExtOpController.Cabinet))
                    {
                        LogFile.Err(DTOTools.GTR("生成指定机型版本包，柜型未配置"));
                        return;
                    }
                    // Each value is set on both the view and the model. Setting the robot type
                    // reloads the cabinet list, so the cabinet is set after it.
                    _view.RobotType = ExteralOperation.Data.ExtOpController.RobotType;
                    SetSelectRobotType(ExteralOperation.Data.ExtOpController.RobotType);
                    _view.CabType = ExteralOperation.Data.ExtOpController.Cabinet;
                    SetSelectCabType(ExteralOperation.Data.ExtOpController.Cabinet);
                    // The path is built after the selections, so the model's default name reflects
                    // them. Example: export folder D:\out and default name X give D:\out\X.zip.
                    _view.OutputPath = Path.Combine(ExteralOperation.Data.ExtOpMakePackage.ExportPackagePath, GetDefaultExportName() + ".zip");
                    // The export click is posted to the UI thread 500 ms later; this delegate does
                    // not wait for it.
                    Task.Run(async () =>
                    {
                        await Task.Delay(500);
                        _view.SyncContext.Post((object state2) =>
                        {
                            _view.ExportClick();
                        }, null);
                    });
                }, null);
            });
        }

        /// <summary>
        /// Uses the same package-type test as OnActivated, so export matches the format the robot
        /// types were loaded from.
        /// </summary>
        public Tuple<bool, string> Export(string outputPath)
        {
            if (WizardManager.Instance.PackageFileType == PackageFileType.OnlyOldPackage)
                return _model.Export(outputPath);
            else return ExportFromNewPackage(outputPath);
        }

        private Tuple<bool, string> ExportFromNewPackage(string outputPath)
        {
            // Returned unchanged when an exception is caught and logged; helper failures replace
            // it with their own message.
            Tuple<bool, string> ret = new Tuple<bool, string>(false, "未能压缩到指定路径");
            try
            {
                string strErrMsg;
                //获取新版本包中固件包的FolderObj结构
                FolderObj tmpFolderObjFrPackage = new FolderObj();
                tmpFolderObjFrPackage.LoadFolder(WizardManager.Instance.VerReleaseFolderName);
                //复制固件数据到Release目录
                string tmpReleasePath = Path.Combine(Application.StartupPath, RcInstallPathRule.VerReleasePath2);
                // Only an existing release directory is reset before the firmware copy is written
                // into it.
                if (Directory.Exists(tmpReleasePath))
                {
                    FileHelper.DeleteAndCreateDirectory(tmpReleasePath);
                }
                tmpFolderObjFrPackage.CopyToTargetPath(tmpReleasePath);
                //获取单机型值
                var robotType = _model.SelectRobotType;
                // curNum is the last segment of the version files folder; for example, a folder
                // ending in \123 gives 123. The same-named folder inside the release copy is
                // edited from here on.
                var curNum = Path.GetFileName(WizardManager.Instance.VerFilesFolder);
                var newNumPath = Path.Combine(tmpReleasePath,curNum);
                //创建small文件
                using (File.Create(Path.Combine(newNumPath, "small"))) { };
                using (File.Create(Path.Combine(newNumPath, robotType + ".small"))) { };
                //获取支持柜型信息
                string selSupCab = _model.SelectSupportCab;
                //解压参数模板到Parameters目录
                var tmpParameterPath = Path.Combine(Application.StartupPath, RcInstallPathRule.LocalTempFolderPath, RcUpdatePathNew.RobotParamFolderName2);//Param文件夹
                // Only the two controller versions below get firmware, config or parameter
                // processing; any other version goes straight to packaging.
                if (RobotControllerVersion.Instance.Version == RobotControllerVersionType.IBHCB501)
                {
                    //处理机器人更新文件
                    if (!PresenterHelper.HandlerDspFw(robotType, out strErrMsg, newNumPath))
                    {
                        ret = new Tuple<bool, string>(false, strErrMsg);
                        return ret;
                    }
                    //处理目标目录的机器人参数
                    if (!PresenterHelper.HandlerParamFileForNet(robotType, tmpParameterPath, true, out strErrMsg))
                    {
                        ret = new Tuple<bool, string>(false, strErrMsg);
                        return ret;
                    }
                    var outParameterPath = RcUpdatePathNew.RobotParamFolderName + RcInstallPathRule.VerFileExt;
                    JsonHelper.CompressJsonFiles(FileHelper.GetFirstDirPath(tmpParameterPath));//将json压缩
                    ZipHelper.Compress(tmpParameterPath, Path.Combine(newNumPath, outParameterPath));
                }
                else if(RobotControllerVersion.Instance.Version == RobotControllerVersionType.x21)
                {
                    //清理影像文件
                    var robotImgPath = Path.Combine(newNumPath, RcInstallPathRule.RobotImgFileName);
                    // The image file and the mapping and list files are removed from the copy
                    // before the config and robotParams are rewritten for the chosen robot and
                    // cabinet.
                    if (File.Exists(robotImgPath))
                    {
                        File.Delete(robotImgPath);
                    }
                    //清理dspfw_mappings.txt
                    var dspfwMappingsPath = RcUpdatePathNew.DspFwMappingFilePath;
                    var newDspFwMappingsPath = Path.Combine(newNumPath,Path.GetFileName(dspfwMappingsPath));
                    if (File.Exists(newDspFwMappingsPath))
                    {
                        File.Delete(newDspFwMappingsPath);
                    }
                    var dspfwListPath = Path.Combine(newNumPath,Path.GetFileName(RcUpdatePathNew.DspfwListFilePath));
                    var dsppfListPath = Path.Combine(newNumPath, Path.GetFileName(RcUpdatePathNew.DsppfListFilePath));
                    if (File.Exists(dspfwListPath))
                    {
                        File.Delete(dspfwListPath);
                    }
                    if (File.Exists(dsppfListPath))
                    {
                        File.Delete(dsppfListPath);
                    }

                    //处理21的config文件
                    if (!PresenterHelper.HandlerConfigForIRCB501(robotType,selSupCab,Path.Combine(newNumPath,RcInstallPathRule.LocalConfigFileName), out strErrMsg))
                    {
                        ret = new Tuple<bool, string>(false, strErrMsg);
                        return ret;
                    }

                    //处理21的robotParams文件
                    var longTermPath = Path.Combine(newNumPath, RcUpdatePathNew.RobotParamFolderName);
                    if (!PresenterHelper.HandlerParamFileForUpdate(robotType, longTermPath, out strErrMsg, selSupCab))
                    {
                        ret = new Tuple<bool, string>(false, strErrMsg);
                        return ret;
                    }
                }



                //发布文件变更
                var packRelName = Path.GetFileName(WizardManager.Instance.VerSrcPackName);
                var releasePath = Path.Combine(Application.StartupPath, RcInstallPathRule.LocalReadyDownloadPath);
                var releaseSrcFile = Path.Combine(releasePath, packRelName);
                // Clears the ready-download folder so no earlier package remains there.
                if (Directory.Exists(releasePath))
                {
                    Directory.Delete(releasePath, true);
                }
                Directory.CreateDirectory(releasePath);
                if (File.Exists(releaseSrcFile))
                {
                    File.Delete(releaseSrcFile);
                }

                //压缩文件到指定
                if (File.Exists(outputPath))
                {
                    File.Delete(outputPath);
                }

                // newNumPath is copied into VerReleasePathSmall under a folder named after the
                // output file. For example, output C:\p\Pack1.zip gives a staging folder Pack1,
                // and the staging root holding only Pack1 is what gets compressed.
                var fileName = Path.GetFileNameWithoutExtension(outputPath);
                var other_tempFolder = Path.Combine(Application.StartupPath,RcInstallPathRule.VerReleasePathSmall);
                if (Directory.Exists(other_tempFolder))
                {
                    Directory.Delete(other_tempFolder, true);
                }
                var other_tempFolder2 = Path.Combine(other_tempFolder,fileName);
                Directory.CreateDirectory(other_tempFolder2);
                var other_FolderFrPackage = new FolderObj();
                other_FolderFrPackage.LoadFolder(newNumPath);
                other_FolderFrPackage.CopyToTargetPath(other_tempFolder2);
                ZipHelper.Compress(other_tempFolder, outputPath);
                ret = new Tuple<bool, string>(true, string.Empty);
            }
            catch (Exception ex)
            {
                LogFile.Err(ex.ToString());
            }
            return ret;
        }

        /// <summary>
        /// 获取RC的IP
        /// </summary>
        public string GetDefaultRcIp()
        {
            // Always returns the same fixed address; nothing is read from configuration.
            return "192.168.23.25";
        }

        public Tuple<bool, string> GetRobotTypeInRc(string rcIpAddr)
        {
            return MakeSpecifiedRobotTypeModel.GetRobotTypeInRc(rcIpAddr);
        }

        public void SetSelectRobotType(string robotType)
        {
            // SupportedCabs is read after the new robot type is stored, so the cabinet list
            // follows the new selection.
            _model.SelectRobotType = robotType;
            _view.SetCabTypes(_model.SupportedCabs);
        }

        public void ViewLoad()
        {
        }

        public void SetSelectCabType(string cabType)
        {
            // Stored only in the model; the view is not updated here.
            _model.SelectSupportCab = cabType;
        }

        public Tuple<bool, string> CheckExportPermission()
        {
            return _model.CheckExportPermission();
        }

        public string GetDefaultExportName()
        {
            return _model.DefaultExportName;
        }
    }
}
