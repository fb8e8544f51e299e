/*
 * Builds robot parameter packages and DSP firmware on disk for update and backup flows, taking
 * source folders and settings from the WizardManager singleton. The new-package path copies robot,
 * safety and controller parameter files into a target folder under fixed names, compresses the
 * JSON, zips the folder and removes it. The old-package path works on a copy of the parameter
 * folder and prunes every robot, controller and range entry except the chosen ones, with the robot
 * step first because it creates that copy. Other methods keep and rename the firmware for the
 * robot's body type, map robot names through a colon-separated file, and rewrite a controller
 * config file line by line. The file operations return false on failure, usually with errMsg set.
 */
using Braneza.DralaRaLab.BLL.Common;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Helper;
using Braneza.DralaRaLab.BLL.Update;
using Braneza.DralaRaLab.DTO.Core;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Braneza.DralaRaLab.UI.Presenter
{
    /// <summary>
    /// presenter 用到的本地介绍
    /// </summary>
    public class PresenterHelper
    {
        /// <summary>
        /// (新参数包)复制参数文件到目标路径
        /// </summary>
        /// <param name="robotName"></param>
        /// <param name="ircbName"></param>
        /// <param name="tagetFolder"></param>
        /// <param name="errMsg"></param>
        /// <returns></returns>
        public static bool CopyParamFileToTagetFolder(string robotName, string ircbName, string tagetFolder, out string errMsg)
        {
            // errMsg is cleared first, so a true return leaves it empty and each failure branch
            // sets it before returning false. There is no try/catch here, so IO exceptions reach
            // the caller.
            errMsg = string.Empty;

            string backupFolder = tagetFolder;
            // The target folder is wiped and recreated so files from an earlier run cannot end up
            // in the new package; anything already in it is lost.
            if (Directory.Exists(backupFolder))
            {
                Directory.Delete(backupFolder, true);
            }
            Directory.CreateDirectory(backupFolder);

            //参数文件夹没有文件，不更新
            if (!string.IsNullOrEmpty(WizardManager.Instance.RobotParamFilesFolder))
            {
                // Robot files come from the subfolder named after robotName; for example,
                // RobotParamFilesFolder "D:\p\robots" and robotName "R1" give "D:\p\robots\R1". An
                // empty RobotParamFilesFolder skips this block without error.
                string robotFolder = Path.Combine(WizardManager.Instance.RobotParamFilesFolder, robotName);
                RobotParamFileModel robotFile = RobotParamHelper.GetRobotFilePath(robotFolder);
                // The UI parameter, parameter and metadata paths must all be found, otherwise
                // nothing is copied and the empty target folder is left behind.
                if (null == robotFile
                    || string.IsNullOrEmpty(robotFile.RobotParamUIFilePath) || string.IsNullOrEmpty(robotFile.RobotParamFilePath)
                    || string.IsNullOrEmpty(robotFile.MetaDataFilePath))
                {
                    errMsg = "参数包中缺少{0}的机型参数相关文件！".GTR().Replace("{0}", robotName);
                    return false;
                }
                FileHelper.CopyDirectory(robotFolder, backupFolder);
                // robotFile points into the source folder, so only its file name is reused to find
                // the copy, which is then renamed to the fixed name MachineParams.json.
                File.Move(Path.Combine(backupFolder, Path.GetFileName(robotFile.RobotParamFilePath)), Path.Combine(backupFolder, "MachineParams.json"));
            }
            //复制安全参数
            if (!string.IsNullOrEmpty(WizardManager.Instance.RobotSafeParamFilesFolder))
            {
                // As with robot parameters, an empty safety folder setting skips this part instead
                // of failing.
                string robotFolder = Path.Combine(WizardManager.Instance.RobotSafeParamFilesFolder, robotName);
                RobotParamFileModel robotFile = RobotParamHelper.GetRobotFilePath(robotFolder);
                if (null == robotFile
                    || string.IsNullOrEmpty(robotFile.RobotParamUIFilePath) || string.IsNullOrEmpty(robotFile.RobotParamFilePath)
                    || string.IsNullOrEmpty(robotFile.MetaDataFilePath))
                {
                    errMsg = "参数包中缺少{0}的安全参数相关文件！".GTR().Replace("{0}", robotName);
                    return false;
                }
                // Safety files go into a SafeParams subfolder and get the same MachineParams.json
                // rename, so the package holds two files of that name in different folders.
                string targetSafePath = Path.Combine(backupFolder, "SafeParams");
                FileHelper.DeleteAndCreateDirectory(targetSafePath);
                FileHelper.CopyDirectory(robotFolder, targetSafePath);
                File.Move(Path.Combine(targetSafePath, Path.GetFileName(robotFile.RobotParamFilePath)), Path.Combine(targetSafePath, "MachineParams.json"));
            }

            if (!string.IsNullOrEmpty(WizardManager.Instance.ControllerParamFilesFolder))
            {
                // The controller source is the subfolder named by ircbName, and it must exist when
                // the controller folder setting is non-empty.
                string ircbPath = Path.Combine(WizardManager.Instance.ControllerParamFilesFolder, ircbName);
                if (!Directory.Exists(ircbPath))
                {
                    errMsg = ircbName + "," + "控制器目录找不到！".GTR();
                    return false;
                }

                // Only the single path returned by FileHelper.GetFirstFilePath is used; it is
                // copied under the fixed name ControllerParams.json.
                string ircbFilePath = FileHelper.GetFirstFilePath(ircbPath);
                if (string.IsNullOrEmpty(ircbFilePath))
                {
                    errMsg = ircbName + "," + "控制器参数文件找不到！".GTR();
                    return false;
                }
                File.Copy(ircbFilePath, Path.Combine(backupFolder, "ControllerParams.json"));
            }

            if (!string.IsNullOrEmpty(WizardManager.Instance.ParamVersionFilePath))
            {
                // The version file is copied under the fixed name "version", with no extension.
                File.Copy(WizardManager.Instance.ParamVersionFilePath, Path.Combine(backupFolder, "version"));
            }

            // Compression runs after every copy and rename, so JsonHelper.CompressJsonFiles
            // receives the final file names.
            List<string> fileList = FileHelper.GetAllFilesPath(backupFolder);
            JsonHelper.CompressJsonFiles(fileList);

            // The zip is written beside the folder, for example "C:\\out\\pkg" gives
            // "C:\\out\\pkg.zip". The folder is deleted only when compression succeeds; a failure
            // is returned with errMsg set.
            string tarZipPackPath = backupFolder + ".zip";
            bool result = ZipHelper.Compress(backupFolder, tarZipPackPath);
            if (result)
            {
                Directory.Delete(backupFolder, true);
            }
            else
            {
                errMsg = "参数文件压缩失败！".GTR();
                return false;
            }
            return true;
        }

        /// <summary>
        /// (新参数包)拷贝固件
        /// </summary>
        /// <param name="robotName"></param>
        /// <param name="errMsg"></param>
        /// <returns></returns>
        public static bool HandlerDspFw(string robotName, out string errMsg, string verFilesFolder = null)
        {
            // All exceptions in this method are caught, logged in full and reported with one
            // generic message.
            errMsg = string.Empty;
            try
            {
                //Media1\DSPFirmware里面有Default.FW\Scara_A.FW\Scara_R.FW\ArticulatedArm_A.FW
                string dspFw = Path.Combine(WizardManager.Instance.VerFilesFolder, RcUpdatePathNew.DSPFwPath);
                if (!string.IsNullOrEmpty(verFilesFolder))
                {
                    dspFw = Path.Combine(verFilesFolder, RcUpdatePathNew.DSPFwPath);
                }
                if (!Directory.Exists(dspFw))
                {
                    errMsg = "软件包结构有误，缺少DSP固件！".GTR();
                    return false;
                }

                // The body type comes from the robot name and selects one of three firmware file
                // names; any other body type gives an empty name.
                RobotBodyType robotBodyType = RobotParamTypeHelper.GetRobotBodyType(robotName);
                string dspName = getFwFileNameFromType(robotBodyType);
                List<string> files = FileHelper.GetAllFilesPath(dspFw);

                //只有通用固件时，没有重命名的必要
                if (files != null && files.Count == 1)
                {
                    // A folder with exactly one file is taken to hold only the generic firmware,
                    // which keeps its original name.
                    return true;
                }

                // Every file whose path does not end with dspName is deleted and the match is
                // renamed to the robot name. Example: robotName "R1" of type SCARA_A turns
                // ".../Scara_A.FW" into ".../R1.FW" and deletes Default.FW, Scara_R.FW and
                // ArticulatedArm_A.FW.
                for (int i = files.Count - 1; i >= 0; i--)
                {
                    if (!files[i].EndsWith(dspName))
                    {
                        File.Delete(files[i]);
                    }
                    else
                    {
                        string newFullName = files[i].Replace(dspName, robotName + ".FW");
                        File.Move(files[i], newFullName);
                    }
                }
            }
            catch (Exception err)
            {
                errMsg = "处理DSP固件失败，请联系厂家处理！".GTR();
                LogFile.Err(err.ToString());
                return false;
            }
            return true;
        }

        /// <summary>
        /// DSP的Scara_A.FW\Scara_R.FW\ArticulatedArm_A.FW三种格式定义
        /// </summary>
        /// <param name="robotBodyType"></param>
        /// <returns></returns>
        private static string getFwFileNameFromType(RobotBodyType robotBodyType)
        {
            // Returns an empty string for any body type other than the three listed.
            string dspName = string.Empty;
            switch (robotBodyType)
            {
                case RobotBodyType.SCARA_A:
                    dspName = "Scara_A.FW";
                    break;
                case RobotBodyType.SCARA_R:
                    dspName = "Scara_R.FW";
                    break;
                case RobotBodyType.ArticulatedArm_A:
                    dspName = "ArticulatedArm_A.FW";
                    break;
                default:
                    break;
            }
            return dspName;
        }

        /// <summary>
        /// (新参数包)获取机型名称
        /// </summary>
        /// <param name="robotName"></param>
        /// <param name="isNeedNewName"></param>
        /// <returns></returns>
        public static string GetRobotName(string robotName, bool isNeedNewName)
        {
            // WizardManager's mapping file is preferred, with
            // RobotParamCommonData.RobotNameMappingListPath as the fallback; if neither exists, a
            // message box is shown and an empty string is returned.
            string robotMappingFilePath = WizardManager.Instance.RobotNameMappingFilePath;
            if (!File.Exists(robotMappingFilePath))
            {
                robotMappingFilePath = RobotParamCommonData.RobotNameMappingListPath;
                if (!File.Exists(robotMappingFilePath))
                {
                    DevMessageboxHelper.Show("读取机型名称映射文件失败".GTR());
                    return string.Empty;
                }
            }

            // The encoding is detected first and used to read the file, so names in other
            // encodings are not misread.
            Encoding robotMappingFileEncoding = EncodingType.GetType(robotMappingFilePath);
            string nameStr = File.ReadAllText(robotMappingFilePath, robotMappingFileEncoding);

            // Splitting on each character of Environment.NewLine means a "\r\n" break leaves empty
            // entries between lines, which the check below skips.
            string[] map = nameStr.Split(Environment.NewLine.ToCharArray());
            foreach (string robotItem in map)
            {
                if (string.IsNullOrEmpty(robotItem))
                {
                    continue;
                }
                // Each line is "left:right", and lines without exactly one colon are ignored. With
                // isNeedNewName true the lookup matches the left side and returns the right; with
                // false it is reversed. Example: line "A100:B200" returns "B200" for ("A100",
                // true) and "A100" for ("B200", false). Nothing is trimmed, and the first match
                // wins.
                string[] item = robotItem.Split(':');
                if (item.Length == 2)
                {
                    if (isNeedNewName)
                    {
                        if (item[0] == robotName)
                            return item[1];
                    }
                    else
                    {
                        if (item[1] == robotName)
                            return item[0];
                    }
                }
            }
            // No match returns the same empty string as a missing mapping file.
            return string.Empty;
        }

        /// <summary>
        /// (老参数包)处理机型参数文件
        /// </summary>
        public static bool HandlerParamFileForNet(string robotName, string ircbName, string backupFolder, bool isUpdate, out string errMsg)
        {
            // The three steps run in a fixed order and the first failure stops the rest, leaving
            // backupFolder partly pruned. The failing step's errMsg is passed through, while an
            // exception is replaced by a generic message.
            errMsg = string.Empty;

            try
            {
                if (!handlerRobotFile(robotName, backupFolder, isUpdate, out errMsg))
                {
                    return false;
                }
                if (!handlerControllerFile(ircbName, backupFolder, out errMsg))
                {
                    return false;
                }
                //处理参数范围文件                 
                if (!handlerParamRangeFile(robotName, backupFolder, out errMsg))
                {
                    return false;
                }
            }
            catch (Exception err)
            {
                errMsg = "处理机型参数文件失败，请联系厂家处理！".GTR();
                LogFile.Err(err.ToString());
                return false;
            }
            return true;
        }

        /// <summary>
        /// (老参数包)处理机型参数文件
        /// </summary>
        private static bool handlerRobotFile(string robotName, string backupFolder, bool isUpdate, out string errMsg)
        {
            errMsg = string.Empty;
            // RobotParamFilesFolder must be set and exist before anything is deleted or copied.
            if (string.IsNullOrEmpty(WizardManager.Instance.RobotParamFilesFolder) || !Directory.Exists(WizardManager.Instance.RobotParamFilesFolder))
            {
                errMsg = "解压后的机型参数文件目录为空或者不存在！".GTR();
                return false;
            }

            //这块是给内部参数人员用的， 要么是跟网页下载的文件名保持一致，要么他们要避免改名
            if (Directory.Exists(backupFolder))
            {
                // backupFolder is replaced by a full copy of ParamFolderPath; all pruning below
                // works on this copy, not on the source.
                Directory.Delete(backupFolder, true);
            }
            if (!FileHelper.CopyDirectory(WizardManager.Instance.ParamFolderPath, backupFolder))
            {
                errMsg = "机型参数文件备份失败！".GTR();
                return false;
            }

            // The body folder holds one subfolder per robot, and every subfolder whose name is not
            // exactly robotName is deleted. If none matches, all have already been removed when
            // false is returned.
            string robotFolder = Path.Combine(backupFolder, RcUpdatePathNew.ParamReleasePathBody);
            DirectoryInfo robotDirInfo = new DirectoryInfo(robotFolder);
            DirectoryInfo[] dirs = robotDirInfo.GetDirectories();
            bool existRobot = false;
            string robotParentDir = "";
            foreach (DirectoryInfo q in dirs)
            {
                if (q.Name != robotName)
                {
                    q.Delete(true);
                }
                else
                {
                    existRobot = true;
                    robotParentDir = q.FullName;
                }
            }
            if (!existRobot)
            {
                errMsg = "机型{0}对应的参数文件不存在".GTR().Replace("{0}", robotName);
                return false;
            }

            //保留文件名，将UI参数文件处理成参数文件后，需要将文件名修改为标准名
            if (isUpdate)
            {
                // In update mode the parameter file is renamed to
                // RobotParamCommonData.RobotParamFileName in the same folder, and the UI file is
                // used to generate the patch.
                RobotParamFileModel robotFile = RobotParamHelper.GetRobotFilePath(robotParentDir);
                if (null == robotFile
                    || string.IsNullOrWhiteSpace(robotFile.RobotParamFilePath) || string.IsNullOrWhiteSpace(robotFile.RobotParamUIFilePath))
                {
                    errMsg = robotName + "," + "机型参数文件找不到！".GTR();
                    return false;
                }

                string setRobotFilePath = Path.Combine(robotParentDir, RobotParamCommonData.RobotParamFileName);
                File.Move(robotFile.RobotParamFilePath, setRobotFilePath);

                //设置文件内部标识其为差异文件
                string uiFilePath = robotFile.RobotParamUIFilePath;
                if (!string.IsNullOrEmpty(uiFilePath))
                {
                    // The patch path is the UI file path with its standard UI file name replaced,
                    // so ".../R1/<UI name>" becomes ".../R1/MachineParamsPatch.json".
                    string diffParamFile = uiFilePath.Replace(RobotParamCommonData.RobotParamUIFileName, "MachineParamsPatch.json");
                    RobotParamHelper.GetUpdateParamFromUIParam(uiFilePath, diffParamFile);
                }
            }
            else
            {
                // dirs was read before the deletions, so its Length counts every robot folder that
                // was present. With more than one, the method returns true and leaves the chosen
                // folder as it was copied.
                if (dirs.Length != 1)    //机型参数备份时，每次只选定一种机型
                    return true;

                RobotParamFileModel robotFile = RobotParamHelper.GetRobotFilePath(robotParentDir);
                if (null == robotFile
                    || string.IsNullOrEmpty(robotFile.RobotParamUIFilePath) || string.IsNullOrEmpty(robotFile.RobotParamFilePath)
                    || string.IsNullOrEmpty(robotFile.MetaDataFilePath))
                {
                    errMsg = "参数包中缺少{0}的机型参数相关文件！".GTR().Replace("{0}", robotName);
                    return false;
                }

                // The original parameter file is deleted and rebuilt from the UI file, without
                // encryption, as robotName + ".json" beside it; "R1" gives ".../R1.json".
                File.Delete(robotFile.RobotParamFilePath);

                string uiFilePath = robotFile.RobotParamUIFilePath;
                string robotFilePath = uiFilePath.Replace(RobotParamCommonData.RobotParamUIFileName, robotName + ".json");
                RobotParamHelper.TransUIParamToParamNoEncrypt(uiFilePath, robotFilePath, null);

                // The metadata gets the current local time in "yyyy-MM-dd HH:mm:ss" format and the
                // CRC32 of the rebuilt file, and is written back indented. If deserialization
                // yields null, the metadata file is left unchanged.
                string metaDataInfo = JsonHelper.ReadDataFromFileNoEncrypt(robotFile.MetaDataFilePath);
                MetaDataModel metaDataModel = JsonConvert.DeserializeObject<MetaDataModel>(metaDataInfo);
                if (null != metaDataModel)
                {
                    metaDataModel.ModifyTime = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    metaDataModel.CheckCode = CrcHelper.GetCrc32FromFile(robotFilePath).ToString();
                    JsonHelper.WriteDataToFileNoEncrypt(metaDataModel, robotFile.MetaDataFilePath, Formatting.Indented);
                }
            }
            return true;
        }

        /// <summary>
        /// (老参数包)处理控制器参数文件
        /// </summary>
        private static bool handlerControllerFile(string ircbName, string backupFolder, out string errMsg)
        {
            errMsg = string.Empty;

            // Every controller folder in the copied release folder is deleted except the one named
            // exactly ircbName. When it is missing, the others are already gone when false is
            // returned.
            string ctrlFolder = Path.Combine(backupFolder, RcUpdatePathNew.ParamReleasePathController);
            if (!Directory.Exists(ctrlFolder))
            {
                errMsg = "解压后的控制器参数文件目录不存在！".GTR();
                return false;
            }
            DirectoryInfo ircbDir = new DirectoryInfo(ctrlFolder);
            DirectoryInfo[] dirs = ircbDir.GetDirectories();
            bool existIrcb = false;
            foreach (DirectoryInfo q in dirs)
            {
                if (q.Name != ircbName)
                {
                    q.Delete(true);
                }
                else
                {
                    existIrcb = true;
                }
            }
            if (!existIrcb)
            {
                errMsg = "柜型{0}对应的参数文件不存在".GTR().Replace("{0}", ircbName);
                return false;
            }

            return true;
        }

        /// <summary>
        /// (老参数包)处理参数范围文件
        /// </summary>
        private static bool handlerParamRangeFile(string robotName, string backupFolder, out string errMsg)
        {
            errMsg = string.Empty;
            // Every range file except robotName + ".json" is deleted. The method still returns
            // true when no such file was present.
            string robRangeFolder = Path.Combine(backupFolder, RcUpdatePathNew.ParamReleasePathRange);
            if (!Directory.Exists(robRangeFolder))
            {
                errMsg = "解压后的机型参数范围文件目录不存在！".GTR();
                return false;
            }
            DirectoryInfo robotDir = new DirectoryInfo(robRangeFolder);
            FileInfo[] paramRangeFiles = robotDir.GetFiles();
            foreach (FileInfo q in paramRangeFiles)
            {
                if (null == q)
                {
                    continue;
                }
                if (q.Name != robotName + ".json")
                {
                    File.Delete(q.FullName);
                }
            }
            return true;
        }

        /// <summary>
        /// (老参数包)处理机型参数文件,没有控制器相关操作
        /// </summary>
        public static bool HandlerParamFileForNet(string robotName, string backupFolder, bool isUpdate, out string errMsg)
        {
            // Same flow as the overload above, with the controller step left out, so controller
            // folders in the copy are not pruned.
            errMsg = string.Empty;
            try
            {
                if (!handlerRobotFile(robotName, backupFolder, isUpdate, out errMsg))
                {
                    return false;
                }
                //处理参数范围文件                 
                if (!handlerParamRangeFile(robotName, backupFolder, out errMsg))
                {
                    return false;
                }
            }
            catch (Exception err)
            {
                errMsg = "处理机型参数文件失败，请联系厂家处理！".GTR();
                LogFile.Err(err.ToString());
                return false;
            }
            return true;
        }

        /// <summary>
        /// (老参数包)处理机型参数文件（升级）
        /// </summary>
        public static bool HandlerParamFileForUpdate(string robotName, string tagetFolder, out string errMsg, string ircbName)
        {
            // The target folder is rebuilt from scratch, and exceptions propagate because there is
            // no try/catch.
            errMsg = string.Empty;

            string backupFolder = tagetFolder;
            if (Directory.Exists(backupFolder))
            {
                Directory.Delete(backupFolder, true);
            }
            Directory.CreateDirectory(backupFolder);

            //参数文件夹没有文件，不更新
            if (!string.IsNullOrEmpty(WizardManager.Instance.RobotParamFilesFolder))
            {
                // Here the robot folder is copied first and its files are then looked up in the
                // copy, so robotFile paths point inside backupFolder and can be moved directly.
                // Only the UI file path is checked.
                string robParent = Path.Combine(WizardManager.Instance.RobotParamFilesFolder, robotName);
                FileHelper.CopyDirectory(robParent, backupFolder);

                RobotParamFileModel robotFile = RobotParamHelper.GetRobotFilePath(backupFolder);
                if (null == robotFile || string.IsNullOrEmpty(robotFile.RobotParamUIFilePath))
                {
                    errMsg = "参数包中缺少{0}的机型参数相关文件！".GTR().Replace("{0}", robotName);
                    return false;
                }

                //设置文件内部标识其为差异文件
                string robotFilePath = Path.Combine(backupFolder, RobotParamCommonData.RobotParamFileName);
                // The parameter file is renamed to the standard name, and a
                // MachineParamsPatch.json is generated beside the UI file.
                File.Move(robotFile.RobotParamFilePath, robotFilePath);

                //生成差异文件
                string uiFilePath = robotFile.RobotParamUIFilePath;
                string diffUiFilePath = uiFilePath.Replace(RobotParamCommonData.RobotParamUIFileName, "MachineParamsPatch.json");
                RobotParamHelper.GetUpdateParamFromUIParam(uiFilePath, diffUiFilePath);

                //处理安全参数
                if (!string.IsNullOrEmpty(WizardManager.Instance.RobotSafeParamFilesFolder))
                {
                    // Safety files are copied into SafeParams and renamed as in
                    // CopyParamFileToTagetFolder. The patch is generated from the UI file in the
                    // source safety folder, but written into SafeParams.
                    string robotFolder = Path.Combine(WizardManager.Instance.RobotSafeParamFilesFolder, robotName);
                    RobotParamFileModel robotSafeParamFile = RobotParamHelper.GetRobotFilePath(robotFolder);
                    if (null == robotSafeParamFile
                        || string.IsNullOrEmpty(robotSafeParamFile.RobotParamUIFilePath) || string.IsNullOrEmpty(robotSafeParamFile.RobotParamFilePath)
                        || string.IsNullOrEmpty(robotSafeParamFile.MetaDataFilePath))
                    {
                        errMsg = "参数包中缺少{0}的安全参数相关文件！".GTR().Replace("{0}", robotName);
                        return false;
                    }
                    string targetSafePath = Path.Combine(backupFolder, "SafeParams");
                    FileHelper.DeleteAndCreateDirectory(targetSafePath);
                    FileHelper.CopyDirectory(robotFolder, targetSafePath);
                    File.Move(Path.Combine(targetSafePath, Path.GetFileName(robotSafeParamFile.RobotParamFilePath)), Path.Combine(targetSafePath, "MachineParams.json"));
                    //添加差异化文件
                    string diffRobotSafeUiFilePath = robotSafeParamFile.RobotParamUIFilePath;
                    string diffSafeUiFilePath = Path.Combine(targetSafePath, "MachineParamsPatch.json");
                    RobotParamHelper.GetUpdateParamFromUIParamSafe(diffRobotSafeUiFilePath, diffSafeUiFilePath);
                }

                //复制控制器参数文件
                if (!string.IsNullOrEmpty(WizardManager.Instance.ControllerParamFilesFolder))
                {
                    // Controller handling matches CopyParamFileToTagetFolder: the first file found
                    // in the ircbName folder becomes ControllerParams.json.
                    string ircbPath = Path.Combine(WizardManager.Instance.ControllerParamFilesFolder, ircbName);
                    if (!Directory.Exists(ircbPath))
                    {
                        errMsg = ircbName + "," + "控制器目录找不到！".GTR();
                        return false;
                    }

                    string ircbFilePath = FileHelper.GetFirstFilePath(ircbPath);
                    if (string.IsNullOrEmpty(ircbFilePath))
                    {
                        errMsg = ircbName + "," + "控制器参数文件找不到！".GTR();
                        return false;
                    }
                    File.Copy(ircbFilePath, Path.Combine(backupFolder, "ControllerParams.json"));
                }

                // Unlike CopyParamFileToTagetFolder, no JSON compression or version file is added
                // before zipping; the folder is removed only after a successful compression.
                string tarZipPackPath = backupFolder + ".zip";
                bool result = ZipHelper.Compress(backupFolder, tarZipPackPath);
                if (result)
                {
                    Directory.Delete(backupFolder, true);
                }
                else
                {
                    errMsg = "参数文件压缩失败！".GTR();
                    return false;
                }
            }
            else
            {
                // An empty RobotParamFilesFolder is an error here, whereas
                // CopyParamFileToTagetFolder simply skips that part.
                errMsg = "参数包解压有误，参数文件目录为空！".GTR();
                return false;
            }
            return true;
        }

        /// <summary>
        /// (新参数包)处理机型参数文件，删除控制器参数文件、机型名修改
        /// </summary>
        public static bool GenRobotParamFile(string robotName, out string errMsg)
        {
            errMsg = string.Empty;

            // This method works directly in the extracted RobotParamFilesFolder rather than on a
            // copy, so the files there are changed in place.
            if (string.IsNullOrEmpty(WizardManager.Instance.RobotParamFilesFolder) || !Directory.Exists(WizardManager.Instance.RobotParamFilesFolder))
            {
                errMsg = "解压后的机型参数文件目录为空或者不存在！".GTR();
                return false;
            }
            string paramFolder = WizardManager.Instance.RobotParamFilesFolder;
            DirectoryInfo robotDirInfo = new DirectoryInfo(paramFolder);
            DirectoryInfo[] dirs = robotDirInfo.GetDirectories();
            bool existRobot = false;
            string robotParentDir = "";
            // The scan only looks for the folder named robotName; no other folders are deleted.
            foreach (DirectoryInfo q in dirs)
            {
                if (q.Name == robotName)
                {
                    existRobot = true;
                    robotParentDir = q.FullName;
                }
            }
            if (!existRobot)
            {
                // In this case a message box is shown and errMsg is left empty, so callers see
                // false with no message.
                DevMessageboxHelper.Show("机型{0}对应的参数文件不存在".GTR().Replace("{0}", robotName));
                return false;
            }
            // If the extracted folder holds more than one robot folder, the method returns true
            // without regenerating anything.
            if (dirs.Length != 1)    //机型参数备份时，每次只选定一种机型
                return true;

            RobotParamFileModel robotFile = RobotParamHelper.GetRobotFilePath(robotParentDir);
            if (null == robotFile
                || string.IsNullOrEmpty(robotFile.RobotParamUIFilePath) || string.IsNullOrEmpty(robotFile.RobotParamFilePath)
                || string.IsNullOrEmpty(robotFile.MetaDataFilePath))
            {
                errMsg = "参数包中缺少{0}的机型参数相关文件！".GTR().Replace("{0}", robotName);
                return false;
            }
            //删除机型参数文件
            if (File.Exists(robotFile.RobotParamFilePath))
            {
                // The parameter file is deleted only if it exists, then rebuilt as robotName +
                // ".json" from the UI file. Only the metadata CheckCode is refreshed; unlike
                // handlerRobotFile, ModifyTime is left as it was.
                File.Delete(robotFile.RobotParamFilePath);
            }

            string uiFilePath = robotFile.RobotParamUIFilePath;
            string robotFilePath = uiFilePath.Replace(RobotParamCommonData.RobotParamUIFileName, robotName + ".json");
            RobotParamHelper.TransUIParamToParamNoEncrypt(uiFilePath, robotFilePath, null);

            string metaDataInfo = JsonHelper.ReadDataFromFileNoEncrypt(robotFile.MetaDataFilePath);
            MetaDataModel metaDataModel = JsonConvert.DeserializeObject<MetaDataModel>(metaDataInfo);
            if (null != metaDataModel)
            {
                metaDataModel.CheckCode = CrcHelper.GetCrc32FromFile(robotFilePath).ToString();
                JsonHelper.WriteDataToFileNoEncrypt(metaDataModel, robotFile.MetaDataFilePath, Formatting.Indented);
            }
            return true;
        }

        /// <summary>
        /// (新参数包)处理502的config文件
        /// 在软件内部替换，客户手动导出包需要在导出时替换
        /// </summary>
        public static bool HandlerConfigForIRCB501(string robotName, string ircbName, string localConfigFile, out string errMsg)
        {
            // The whole file is read into memory before it is deleted and recreated, so the
            // rewrite works from that in-memory text. If an exception occurs after the delete, the
            // file holds only what was written so far.
            errMsg = string.Empty;
            try
            {
                Encoding meadiaFileEncoding = EncodingTypeHelper.GetType(localConfigFile);
                string context = File.ReadAllText(localConfigFile, meadiaFileEncoding);
                //IRCB502中机型对应的关键词
                string pargramFw = context.GetIniFileValue("CH1FW").Replace(".FW", "");
                //文件很小，用ToArray转换会大幅降低效率
                string[] lines = context.Split(Environment.NewLine.ToCharArray());
                if (File.Exists(localConfigFile))
                {
                    File.Delete(localConfigFile);
                }
                FileStream fs = new FileStream(localConfigFile, FileMode.Create);
                StreamWriter sw = new StreamWriter(fs);
                try
                {
                    // The first line is always "MODE:MAINCONTROLLER;", the upper-cased enum name.
                    // Every line is ended with "\n" whatever the original line ending was.
                    sw.Write($"MODE:{RobotControllerInstallType.MainController.ToString().ToUpper()};\n");

                    // The original lines are carried over only for the NewJson package type;
                    // otherwise the rewritten file contains just the MODE line.
                    if (WizardManager.Instance.SoftPackageType == SoftPackageType.NewJson)
                    {
                        foreach (string str in lines)
                        {
                            if (string.IsNullOrWhiteSpace(str))
                            {
                                continue;
                            }
                            // Original MODE lines are dropped because the one written above
                            // replaces them. Any line whose upper-cased text starts with IRCB is
                            // replaced entirely by "IRCB:<ircbName>;".
                            if (str.ToUpper().StartsWith("MODE"))
                            {
                                continue;
                            }
                            if (str.ToUpper().StartsWith("IRCB"))
                            {
                                sw.Write($"IRCB:{ircbName};\n");
                            }
                            else
                            {
                                sw.Write(str.Replace(pargramFw, robotName).Replace(".Default.PF", ".json") + "\n");
                            }
                        }
                    }
                }
                catch (Exception err)
                {
                    // This inner failure path closes the file, sets errMsg and logs.
                    sw.Flush();
                    sw.Close();
                    fs.Close();
                    errMsg = "处理config文件失败，请联系厂家处理！".GTR();
                    BLL.Log.Logger.LogException(err);
                    BLL.Log.Logger.PrintError(err.Message);
                    return false;
                }
                // The success path flushes the writer and closes it before the stream, so the
                // buffered text reaches the file. The outer catch handles failures while reading,
                // deleting or opening the file.
                sw.Flush();
                sw.Close();
                fs.Close();
                return true;
            }
            catch (Exception err)
            {
                errMsg = "处理config文件失败，请联系厂家处理！".GTR();
                LogFile.Err(err.ToString());
                return false;
            }
        }

        /// <summary>
        /// 是否为新包类型
        /// </summary>
        /// <returns></returns>
        public static bool IsNewPackageWithParam()
        {
            // The package type is read from WizardManager on every call, so the result reflects
            // whatever the wizard currently holds.
            return WizardManager.Instance.PackageFileType == PackageFileType.NewPackageAndParam;
        }

        /// <summary>
        /// 是否为不带参数的新包
        /// </summary>
        /// <returns></returns>
        public static bool IsNewPackageWithoutParam()
        {
            // This is true only for the OnlyNewPackage type, so it is false for
            // NewPackageAndParam.
            return WizardManager.Instance.PackageFileType == PackageFileType.OnlyNewPackage;
        }

        /// <summary>
        /// 是否为过渡(兼容)包
        /// </summary>
        /// <returns></returns>
        public static bool IsSoftPackageWithPF()
        {
            // This checks SoftPackageType, not PackageFileType, so it is independent of the two
            // checks above.
            return WizardManager.Instance.SoftPackageType == SoftPackageType.OldPF;
        }

        /// <summary>
        /// (老的参数包)处理502的config文件格式错误问题
        /// 在软件内部替换，客户手动导出包需要在导出时替换
        /// </summary>
        public static bool HandlerConfigForIRCB500(string robotName, string ircbName, string localConfigFile, out string errMsg)
        {
            errMsg = string.Empty;
            try
            {
                // This method performs the same rewrite as HandlerConfigForIRCB501, but detects
                // the encoding with EncodingType.GetType, the detector GetRobotName uses.
                Encoding meadiaFileEncoding = EncodingType.GetType(localConfigFile);
                string context = File.ReadAllText(localConfigFile, meadiaFileEncoding);

                //IRCB502中机型对应的关键词
                string pargramFw = context.GetIniFileValue("CH1FW").Replace(".FW", "");
                //文件很小，用ToArray转换会大幅降低效率
                string[] lines = context.Split(Environment.NewLine.ToCharArray());
                if (File.Exists(localConfigFile))
                {
                    File.Delete(localConfigFile);
                }

                // The using block closes the stream even when writing throws, so one catch is
                // enough for every failure.
                using (FileStream fs = new FileStream(localConfigFile, FileMode.Create))
                {
                    StreamWriter sw = new StreamWriter(fs);

                    sw.Write($"MODE:{RobotControllerInstallType.MainController.ToString().ToUpper()};\n");

                    // As in the other config method, only NewJson copies the remaining lines, with
                    // MODE dropped, IRCB lines replaced and the firmware token and ".Default.PF"
                    // substituted.
                    if (WizardManager.Instance.SoftPackageType == SoftPackageType.NewJson)
                    {
                        foreach (string str in lines)
                        {
                            if (string.IsNullOrWhiteSpace(str))
                            {
                                continue;
                            }
                            if (str.ToUpper().StartsWith("MODE"))
                            {
                                continue;
                            }
                            else if (str.ToUpper().StartsWith("IRCB"))
                            {
                                sw.Write($"IRCB:{ircbName};\n");
                            }
                            else
                                sw.Write(str.Replace(pargramFw, robotName).Replace(".Default.PF", ".json") + "\n");
                        }
                    }
                    sw.Flush();
                    sw.Close();
                    fs.Close();
                }
                return true;
            }
            catch (Exception err)
            {
                // Any failure, whether reading, deleting or writing, returns false with a generic
                // message and logs the full exception.
                errMsg = "处理config文件失败，请联系厂家处理！".GTR();
                LogFile.Err(err.ToString());
                return false;
            }
        }
    }
}
