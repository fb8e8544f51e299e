/*
 * Drives a wizard for creating a virtual robot controller. It fills the view's product, robot-type
 * and cabinet lists, checks the device name, then builds the controller's folder tree under the
 * application folder and records the controller in a JSON store. The lookup lists come from JSON
 * cache files under VC\Historys, which are built from the selected system version when the cache
 * yields null. Creation copies the rootfs, bin, motion and parameter files in a fixed order, and
 * waits on an AutoResetEvent after each copy before starting the next. LoadData sets VersionPath
 * and StorePath on the view, and both the list lookups and creation read those values from the
 * view.
 */
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Framework;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using Braneza.DralaRaLab.UI.ShowingStrategy;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Braneza.DralaRaLab.UI.Presenter
{
    /// <summary>
    /// Apart from the three fields below, all state is read from and written to the view.
    /// </summary>
    public class CreateVirtualControllerWizardtAttrPresenter : Presenter<ICreateVirtualControllerWizardAttrView>
    {
        /// <summary>
        /// Holds the product key from the last GetRobotTypeBy call, such as "Scara_A", or an empty
        /// string when the selection matched no product. GetRobotTypeBy uses it to undo a switch
        /// back to the placeholder entry.
        /// </summary>
        private string _lastProductType;
        /// <summary>
        /// GetRobotCabineBy sets this to the robot type whose cabinets it listed last.
        /// </summary>
        private string _lastRobotType;
        /// <summary>
        /// Auto-reset event shared by the two list lookups. GetRoboDeviceMappData sets it, and the
        /// caller's WaitOne uses up that one signal, so the event is unsignalled again for the next
        /// lookup. CreateVritualDeviceAsync declares a local event with the same name and does not
        /// use this one.
        /// </summary>
        private System.Threading.AutoResetEvent autoReset = new System.Threading.AutoResetEvent(false);
        public CreateVirtualControllerWizardtAttrPresenter(ICreateVirtualControllerWizardAttrView view) : base(view)
        {
        }
        /// <summary>
        /// Closes the shared event when the presenter is finalized.
        /// </summary>
        ~CreateVirtualControllerWizardtAttrPresenter()
        {
            if (autoReset != null)
            {
                autoReset.Close();
            }
        }

        public void NextPage(object sender, EventArgs e)
        {
            View.PageIndex += 1;
            switch (View.PageIndex)
            {
                case 1:
                    // The first entry is the placeholder that GetRobotTypeBy treats as no choice.
                    // The other three pair a display name with the product key that GetRobotTypeBy
                    // maps selections to.
                    View.RobotProducts = new List<RobotDevice>()
                    {
                        new RobotDevice(){ Name=VirtualController.tstrMakeaChoice, DeviceName = VirtualController.tstrMakeaChoice},
                        new RobotDevice(){Name = VirtualController.tstrSixJoint, DeviceName = "ArticulatedArm_A"},
                        new RobotDevice(){Name = VirtualController.tstrScaraA, DeviceName = "Scara_A"},
                        new RobotDevice(){Name = VirtualController.tstrScaraR, DeviceName = "Scara_R"}
                    };
                    break;
            }
        }
        public void BackForwardPage(object sender, EventArgs e)
        {
            // Steps back one page, but stays at 0 on the first page so the index never goes
            // negative.
            View.PageIndex = View.PageIndex == 0 ? 0 : View.PageIndex - 1;
        }
        /// <summary>
        /// Declared async void so it can serve as an event handler. Exceptions thrown inside the
        /// try block of CreateVritualDeviceAsync are logged there and do not reach this handler.
        /// </summary>
        public async void Sure(object sender, EventArgs e)
        {
            await CreateVritualDeviceAsync();
        }

        /// <summary>
        /// Validates the name, copies a version's files into a new device folder, and appends a
        /// record to the JSON store at View.StorePath. It then runs the device's soft-link script
        /// with elevation.
        /// </summary>
        private async Task CreateVritualDeviceAsync()
        {
            var service = ServiceLocator.Instance().GetService<IWorkstationViewPresenterService>();
            if (service == null) return;
            try
            {
                // The copied tree nests many folders below StartupPath, so a long root path is
                // rejected before anything is written.
                if (Application.StartupPath.Length > 120)
                {
                    Logger.PrintWarning(DTOTools.GTR("PC编程平台目录太深，请尝试将软件移动至较浅的目录后重试！"));
                    return;
                }
                VirtualController robotController = new VirtualController();
                // An empty name falls back to the robot type, and so does a name equal to the
                // watermark. For example, if RobotType is "RT01" and the box is left empty, the
                // device is named "RT01".
                string deviceName = View.DeviceName == string.Empty ? View.RobotType : View.DeviceName;
                if (deviceName == View.Watermark) deviceName = View.RobotType;
                // A null result from the store becomes an empty list, so the duplicate check and
                // the Add below also work on a first run.
                View.VirtualControllers = robotController.GetJsonFile<List<VirtualController>>(View.StorePath);
                if(View.VirtualControllers == null) View.VirtualControllers = new List<VirtualController>();
                if (View.VirtualControllers.Count > 0)
                {
                    // Names must be unique in the store. The match ignores case, so
                    // "Abc" and "abc" count as the same name.
                    VirtualController res = View.VirtualControllers.FirstOrDefault(d => string.Equals(d.DeviceName, deviceName, StringComparison.OrdinalIgnoreCase));
                    if (res != null)
                    {
                        Logger.PrintMessage(DTOTools.GTR("{0}虚拟设备本地已存在，请重新设定名称！").Replace("{0}", res.DeviceName));
                        return;
                    }
                }
                ShowWaittingModel spm = new ShowWaittingModel(DTOTools.GTR("创建虚拟控制器"), DTOTools.GTR("正在创建虚拟控制器系统中..."), false, null);
                service.ShowWaittingView(spm);
                // Stays false on every failure path, because only the last line of the try block
                // sets it to true.
                View.IsCreateFinish = false;
                // For SystemVersion "V2", the rootfs source is RelativeVersionPath + "\V2\rootfs".
                // Each relative path built here is joined to Application.StartupPath where it is
                // used.
                var relRootfsPath = VirtualController.RelativeVersionPath + "\\" + View.SystemVersion + "\\rootfs";
                var relBinPath = relRootfsPath + "\\bin";
                var relMotionPath = VirtualController.RelativeVersionPath + "\\" + View.SystemVersion + "\\motion";
                // This is the device's own folder under RelativeSystemPath, named by deviceName.
                // Every copy below writes to a path inside it.
                var relativeDest = VirtualController.RelativeSystemPath + "\\" + deviceName;
                var relativeMotioncfgPath = relativeDest + "\\mnt\\robotcfg\\InoControlConf\\robotConf\\initConf\\motioncfg.ini";
                robotController.CreateFileByDeviceName(deviceName, Application.StartupPath + VirtualController.RelativeSystemPath);
                // Local event for the copy chain. Each CopyDirectoryAsync call receives it, and
                // the WaitOne after each await holds back the next step until that copy has set
                // the event.
                AutoResetEvent autoReset = new AutoResetEvent(false);
                // rootfs is copied to the device root with "bin" as the extra argument. The bin
                // folder is then copied on its own into usr\lib.
                await robotController.CopyDirectoryAsync(Application.StartupPath + relRootfsPath, Application.StartupPath + relativeDest, autoReset, "bin");
                autoReset.WaitOne();
                await robotController.CopyDirectoryAsync(Application.StartupPath + relBinPath, Application.StartupPath + relativeDest + "\\usr\\lib", autoReset, "media;mnt;SystemInfo");
                autoReset.WaitOne();
                // Motion files are copied into usr\lib using the selected product.
                await robotController.CopyDirectoryAsync(Application.StartupPath + relMotionPath, Application.StartupPath + relativeDest + "\\usr\\lib", View.RobotProduct, robotController, autoReset);
                autoReset.WaitOne();
                var absRPBody = Application.StartupPath + VirtualController.RelativeVersionPath + "\\" + View.SystemVersion + VirtualController.Rel_RP_Body_Src;
                var absRPCabi = Application.StartupPath + VirtualController.RelativeVersionPath + "\\" + View.SystemVersion + VirtualController.Rel_RP_Cabi_Src;
                var absRPMapp = Application.StartupPath + VirtualController.RelativeVersionPath + "\\" + View.SystemVersion + VirtualController.Rel_RP_DspMapping_Src;
                var absRPVers = Application.StartupPath + VirtualController.RelativeVersionPath + "\\" + View.SystemVersion + VirtualController.Rel_RP_Version_Src;
                string relativeRobotParamPath = relativeDest + "\\mnt\\robotcfg\\InoControlConf\\robotConf\\RobotParams";
                // Body parameters for the chosen robot type and cabinet parameters for the chosen
                // cabinet go into RobotParams as MachineParams.json and ControllerParams.json.
                await robotController.CopyDirectoryAsync(absRPBody, Application.StartupPath + relativeRobotParamPath, View.RobotType, "MachineParams.json", autoReset);
                autoReset.WaitOne();
                await robotController.CopyDirectoryAsync(absRPCabi, Application.StartupPath + relativeRobotParamPath, View.RobotCabinetType, "ControllerParams.json", autoReset);
                autoReset.WaitOne();
                // Disposed once the last copy has signalled. The two remaining files are copied
                // synchronously and need no event.
                autoReset.Dispose();
                // The mapping and version files keep their source file names and overwrite any
                // existing copies.
                File.Copy(absRPMapp, Application.StartupPath + relativeRobotParamPath + "\\" + Path.GetFileName(absRPMapp), true);
                File.Copy(absRPVers, Application.StartupPath + relativeRobotParamPath + "\\" + Path.GetFileName(absRPVers), true);
                robotController.Id = Guid.NewGuid();
                robotController.DeviceName = deviceName;
                robotController.Ip = View.Ip;
                robotController.Port = View.Port;
                // Paths stored in the record are relative to StartupPath, unlike the absolute
                // paths used for copying.
                robotController.SystemPath = relativeDest;
                robotController.VersionPath = VirtualController.RelativeVersionPath;
                robotController.SystemVersion = View.SystemVersion;
                robotController.RobotType = View.RobotType;
                robotController.RobotCabinetType = View.RobotCabinetType;
                robotController.StorePath = VirtualController.RelativeStorePath;
                robotController.ControllerExeName = "controller.exe";
                // If the selected product is missing from ReRobotTypeDict, this throws
                // KeyNotFoundException. The catch below then handles it, after all the files are
                // already copied.
                robotController.RoboProudct = VirtualController.ReRobotTypeDict[View.RobotProduct];
                robotController.MotioncfgPath = relativeMotioncfgPath;
                robotController.RobotParamsPath = relativeRobotParamPath;
                robotController.UpdateMotionCfgData();
                // The whole list, the old entries plus the new one, is written back to StorePath.
                View.VirtualControllers.Add(robotController);
                robotController.WriteJsonFile<List<VirtualController>>(View.StorePath, View.VirtualControllers);
                // The waiting view is closed before the script runs, because RunasScript blocks
                // until the script exits and may raise an elevation prompt.
                service.CloseWaittingView();
                // The script path is built from Application.StartupPath, like the copy targets.
                string createSoftLinkBatFilePath = Path.Combine(Application.StartupPath, "VC", "Systems", deviceName, "robot", "SystemInfo", "CreateSoftLink.bat");
                RunasScript(createSoftLinkBatFilePath);
                Logger.PrintMessage(DTOTools.GTR("创建虚拟控制器成功"));
                View.IsCreateFinish = true;
            }
            catch (Exception er)
            {
                // The error message is logged. Files already copied stay on disk, and the store
                // gains no record unless WriteJsonFile had already run.
                Logger.PrintMessage(DTOTools.GTR("创建虚拟控制器时，发生了异常，原因:{0}").Replace("{0}", er.Message));
            }
            finally
            {
                // Runs on every exit from the try block. This includes the early returns that
                // happen before the waiting view is shown, and a second call after the close above
                // when creation succeeds.
                service.CloseWaittingView();
            }
        }
        /// <summary>
        /// Starts the given file through the shell with the "runas" verb, which asks Windows for
        /// elevation; the verb only applies because UseShellExecute is true. It blocks until the
        /// process ends and returns the exit code, which the caller does not use. If the user
        /// declines the prompt, Start throws, and the caller's catch logs the error after the store
        /// has been written.
        /// </summary>
        public static int RunasScript(string arguments)
        {
            System.Diagnostics.Process proc = new System.Diagnostics.Process();
            proc.StartInfo.FileName = arguments;
            proc.StartInfo.Verb = "runas";
            proc.StartInfo.CreateNoWindow = true;
            proc.StartInfo.UseShellExecute = true;
            proc.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
            proc.Start();
            proc.WaitForExit();
            int exitCode = proc.ExitCode;
            proc.Dispose();
            return exitCode;
        }
        /// <summary>
        /// Sets the two root folders and lists the entries of the version folder as the system
        /// versions to choose from. SystemVersions is null when that folder is missing.
        /// </summary>
        public void LoadData(object sender, EventArgs e)
        {
            View.VersionPath = Application.StartupPath + VirtualController.RelativeVersionPath;
            View.StorePath = Application.StartupPath + VirtualController.RelativeStorePath;
            View.SystemVersions = GetFileNameByFilePath(View.VersionPath);
        }
        public void SelecteChaged(object sender, EventArgs e)
        {
            GetRobotTypeBy(View.RobotProduct);
        }
        /// <summary>
        /// Fills RobotTypes for a product display name from the cached mapping list, keeping only
        /// devices whose Name equals the product key.
        /// </summary>
        private void GetRobotTypeBy(String robotProduct)
        {
            // Picking the placeholder after a real product restores the earlier selection instead
            // of clearing the lists. The view is set to the stored product key, not to the display
            // name.
            if (!string.IsNullOrEmpty(_lastProductType) && View.RobotProduct == VirtualController.tstrMakeaChoice)
            {
                View.RobotProduct = _lastProductType;
                return;
            }
            // The cache file path is fixed. The source file under the selected SystemVersion is
            // read only when the cache yields null.
            var destPath = Application.StartupPath + "\\VC\\Historys\\roboMappCabinet.vc";
            var srcPath = View.VersionPath + "\\" + View.SystemVersion + VirtualController.Rel_RP_DspMapping_Src;
            List<RobotDevice> devices = GetRoboDeviceMappData(srcPath, destPath, autoReset);
            // GetRoboDeviceMappData has already set the event before it returns, so this wait
            // returns at once.
            autoReset.WaitOne();
            string productName = string.Empty;
            // Display names map to product keys. Any other value, including the placeholder on
            // first use, clears RobotCabinetTypes and leaves productName empty. The filter below
            // then keeps only devices whose Name is empty, and _lastProductType becomes empty,
            // which turns off the restore check above.
            if (robotProduct == VirtualController.tstrSixJoint) productName = "ArticulatedArm_A";
            else if (robotProduct == VirtualController.tstrScaraA) productName = "Scara_A";
            else if (robotProduct == VirtualController.tstrScaraR) productName = "Scara_R";
            else View.RobotCabinetTypes = null;
            View.RobotTypes = devices.Where(p => p.Name == productName).ToList();
            _lastProductType = productName;
        }
        public void BtnSelecteRoboTypeChaged(object sender, EventArgs e)
        {
            GetRobotCabineBy(View.RobotType);
        }
        /// <summary>
        /// Same cached-lookup pattern as GetRobotTypeBy, but using the DSP list: cabinets are the
        /// mapping entries whose Name equals the robot type.
        /// </summary>
        private void GetRobotCabineBy(String robotType)
        {
            var destPath = Application.StartupPath + "\\VC\\Historys\\roboMappDsp.vc";
            var srcPath = View.VersionPath + "\\" + View.SystemVersion + "\\params\\Standard\\dsp_pf.list";
            List<RobotDevice> devices = GetRoboDeviceMappData(srcPath, destPath, autoReset);
            autoReset.WaitOne();
            View.RobotCabinetTypes = devices.Where(c => c.Name == robotType).ToList();
            _lastRobotType = View.RobotType;
        }
        public void BtnInputIsVaild(object sender, EventArgs e)
        {
            // Empty input counts as valid, because creation falls back to the robot type when the
            // name is empty.
            if (string.IsNullOrEmpty(View.DeviceName) || View.DeviceName == DTOTools.GTR("默认名称为机器人型号"))
            {
                View.InputIsValid = true;
                return;
            }
            // Names of up to 36 characters pass this check; names of 37 or more are rejected with
            // a message.
            if (View.DeviceName.Length >= 37)
            {
                Logger.PrintMessage(DTOTools.GTR("输入的名称过长，请简化..."));
                View.InputIsValid = false;
                return;
            }
            View.InputIsValid = IsMatch(View.DeviceName);
        }
        public bool IsMatch(string name)
        {
            // Allows one or more ASCII letters or digits and nothing else. "Robot01" passes, while
            // "Robot-01", "Robot 01" and non-ASCII names fail.
            string rule = @"^[A-Za-z0-9]+$";
            return Regex.IsMatch(View.DeviceName, rule);
        }
        public void TxtLeave(object sender, EventArgs e)
        {
            // When the box is left blank or unchanged, it is reset to the watermark text, which
            // creation treats as no name.
            if (String.IsNullOrWhiteSpace(View.DeviceName) || View.DeviceName == View.Watermark)
                View.DeviceName = View.Watermark;
        }
        public void TxtEnter(object sender, EventArgs e)
        {
            // When the box still holds the watermark, this clears the Watermark property itself,
            // not DeviceName. The comparison is exact and case-sensitive.
            if (View.DeviceName == View.Watermark) View.Watermark = "";
        }
        /// <summary>
        /// Returns null rather than an empty list when the folder is missing; an existing empty
        /// folder gives an empty list. Only names are returned, without paths, in the order the
        /// file system gives them.
        /// </summary>
        public List< string> GetFileNameByFilePath(string filePath)
        {
            List<string> lyrFiles = new List<string>();
            if (!Directory.Exists(filePath)) return null;
            DirectoryInfo dir = new DirectoryInfo(filePath);
            FileSystemInfo[] fileinfo = dir.GetFileSystemInfos();  //返回目录中所有文件和子目录
            foreach (FileSystemInfo i in fileinfo)
            {
                lyrFiles.Add(i.Name);
            }
            return lyrFiles;
        }
        /// <summary>
        /// Moves each entry of filePath whose name equals a device's DeviceName into
        /// Body\&lt;product&gt;\&lt;DeviceName&gt; under the selected version. The product folder
        /// is chosen from the device's Name, and devices with other Names are skipped. Because
        /// CopyDirectory deletes its source, when two devices share a DeviceName the second copy
        /// fails and the error is only logged.
        /// </summary>
        public void AdjustFileDataByCabinetType(string filePath, List<RobotDevice> devices)
        {
            if (!Directory.Exists(filePath)) return;
            try
            {
                DirectoryInfo dir = new DirectoryInfo(filePath);
                FileSystemInfo[] fileinfo = dir.GetFileSystemInfos();  //返回目录中所有文件和子目录
                var destPath = View.VersionPath + "\\" + View.SystemVersion + "\\params\\Standard\\Body";
                // One event is reused for every copy. Each CopyDirectory call sets it once, and
                // the WaitOne after the call uses up that signal, so the next copy starts from an
                // unsignalled event.
                using (AutoResetEvent autoResetX = new AutoResetEvent(false))
                {
                    foreach (FileSystemInfo i in fileinfo)
                    {
                        foreach (var d in devices)
                        {
                            if (i.Name == d.DeviceName)
                            {
                                switch (d.Name)
                                {
                                    case "Scara_A.FW":
                                        if (!Directory.Exists(destPath + "\\Scara_A")) Directory.CreateDirectory(destPath + "\\Scara_A");
                                        CopyDirectory(i.FullName, destPath + "\\Scara_A", d.DeviceName, autoResetX);
                                        autoResetX.WaitOne();
                                        break;
                                    case "ArticulatedArm_A.FW":
                                        if (!Directory.Exists(destPath + "\\ArticulatedArm_A")) Directory.CreateDirectory(destPath + "\\ArticulatedArm_A");
                                        CopyDirectory(i.FullName, destPath + "\\ArticulatedArm_A", d.DeviceName, autoResetX);
                                        autoResetX.WaitOne();
                                        break;
                                    case "Scara_R.FW":
                                        if (!Directory.Exists(destPath + "\\Scara_R")) Directory.CreateDirectory(destPath + "\\Scara_R");
                                        CopyDirectory(i.FullName, destPath + "\\Scara_R", d.DeviceName, autoResetX);
                                        autoResetX.WaitOne();
                                        break;
                                }
                            }
                        }
                    }
                    autoResetX.Close();
                }
            }
            catch (Exception err)
            {
                // An error here, such as a failed folder creation, is logged and ends the loop.
                // Copies already made are kept.
                Logger.PrintMessage(err.Message);
            }
        }
        /// <summary>
        /// Copies srcPath into destPath\fileName on a thread-pool task, then deletes srcPath, so
        /// the net effect is a move. It returns at once, and callers wait on autoReset, which the
        /// task sets in finally whether the copy succeeded or failed. Copied files overwrite
        /// existing ones, and subdirectories are handled by a recursive call.
        /// </summary>
        public void CopyDirectory(string srcPath, string destPath, string fileName, AutoResetEvent autoReset)
        {
            try
            {
                Task.Run(() =>
                {
                    try
                    {
                    string destDirName = destPath + "\\" + fileName;
                    if (!Directory.Exists(destDirName)) Directory.CreateDirectory(destDirName);
                    DirectoryInfo dir = new DirectoryInfo(srcPath);
                    FileSystemInfo[] fileinfo = dir.GetFileSystemInfos();  //返回目录中所有文件和子目录
                    foreach (FileSystemInfo i in fileinfo)
                    {
                        if (i is DirectoryInfo)
                        {
                            if (!Directory.Exists(destDirName + @"\" + i))
                            {
                                Directory.CreateDirectory(destDirName + @"\" + i.Name);
                                // The recursive call uses its own event. The outer task waits
                                // for the inner one's Set before it goes on.
                                using (AutoResetEvent subReset = new AutoResetEvent(false))
                                {
                                    CopyDirectory(i.FullName, destDirName, i.Name, subReset);
                                    subReset.WaitOne();
                                }
                            }
                        }
                        else
                        {
                            File.Copy(i.FullName, destDirName + @"\" + i.Name, true);
                        }
                    }
                    // The source is deleted only after every file and subfolder has been copied.
                    // An earlier error skips the delete and leaves the source in place.
                    Directory.Delete(srcPath, true);
                    }
                    catch (Exception ex)
                    {
                        Logger.PrintMessage(ex.Message);
                    }
                    finally
                    {
                        autoReset.Set();
                    }
                });
            }
            catch (Exception e)
            {
                // Only a failure to start the task reaches this catch. Errors inside the task are
                // logged there and never rethrown.
                throw new InvalidOperationException(e.Message);
            }
        }
        /// <summary>
        /// Loads the device list from the JSON cache at destPath. When GetJsonFile yields null, it
        /// builds the list from srcPath and writes the cache. It runs synchronously and sets
        /// autoReset before returning, so the caller's WaitOne does not block. If it throws, the
        /// exception reaches the caller before the caller's WaitOne.
        /// </summary>
        private List<RobotDevice> GetRoboDeviceMappData(String srcPath, String destPath, AutoResetEvent autoReset)
        {
            RobotDevice robotDevice = new RobotDevice();
            robotDevice.SystemPath = srcPath;
            var devices = robotDevice.GetJsonFile<List<RobotDevice>>(destPath);
            if (devices == null)
            {
                devices = robotDevice.GetRobotDevices();
                robotDevice.WriteJsonFile<List<RobotDevice>>(destPath, devices);
            }
            autoReset.Set();
            return devices;
        }
    }
}
