/*
 * Upgrades a V1.1 project to V2.0 in three stages. GetUpgradeFiles first lists the points file and
 * the listed program files that fail the controller's version check. The user then confirms
 * through modal dialogs, and the listed files are converted toward the fixed target 3022 under a
 * waiting form. With a controller connected, each file's robot type and axis count are compared
 * with the robot's, files with a different axis count are skipped, and the upgrade is refused if
 * none matches. Offline, every listed file is converted. A backup comes before any conversion, and
 * the version is saved as 2.0 only at the end.
 */
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Helper;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using MelraLia;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    /// <summary>
    /// 工程V1.1升级V2.0
    /// </summary>
    public class RcProjectConvert_1_1_2_0 : IRcProjectConvert
    {
        public int SrcMajorV
        {
            get { return 1; }
        }
        public int SrcMinorV
        {
            get { return 1; }
        }
        public int DestMajorV
        {
            get { return 2; }
        }
        public int DestMinorV
        {
            get { return 0; }
        }

        /// <summary>
        /// 升级方法
        /// </summary>
        /// <param name="project">项目</param>
        /// <returns>返回升级是否成功</returns>
        public bool Excute(RcProject project)
        {
            // A null project is refused before the shared exception list or any file is touched.
            if (project == null) return false;

            // FileFormatExceptionList is static and shared. It is created if absent and emptied,
            // so the count read after the scan reflects only entries added while GetUpgradeFiles
            // runs.
            if (ProgramFile.FileFormatExceptionList == null)
                ProgramFile.FileFormatExceptionList = new List<string>();
            ProgramFile.FileFormatExceptionList.Clear();

            //1 获取所有要升级的文件
            List<UpgradeFileMsg> upFileMsgs = new List<UpgradeFileMsg>();
            upFileMsgs = GetUpgradeFiles(project);

            // Any recorded format problem aborts with false before any dialog appears or any file
            // is converted.
            int valueCount = ProgramFile.FileFormatExceptionList.Count;
            if (valueCount > 0)
            {
                return false;
            }

            int retCount = upFileMsgs.Count;
            // No outdated file means the project is already current, so success is returned. The
            // message is printed only when the upgrade was not started automatically.
            if (retCount == 0)
            {
                if (!project.IsAutoUpgrade)
                {
                    Logger.PrintTranslatedMessage("工程已为最新版本，无需升级");
                }
                return true;
            }

            //2 参数配置检测、分析和确认
            if (project.Controller.IsConnected())
            {
                // The connection state chooses between the comparing path and the offline path.
                // Declining here returns false with nothing converted, though a GP.pts rename done
                // by the scan stays in place.
                if (!Logger.ShowYesNoModal(DTOTools.GTR("检测到工程中存在低版本文件，是否执行升级操作？\r\n") +
                            DTOTools.GTR("升级注意事项包括以下：\r\n") +
                            DTOTools.GTR("1.点位将转换为新格式点位\r\n") +
                            DTOTools.GTR("2.程序中User[*]替换为Wobj[*]\r\n") +
                            DTOTools.GTR("3.升级完成后，请低速示教各点，确保点位的准确性\r\n") +
                            DTOTools.GTR("4.其余编译错误请手动处理\r\n") +
                            DTOTools.GTR("5.建议自行备份一份原工程文件\r\n") +
                            DTOTools.GTR("若继续将显示相关文件信息，并进一步确认"), DTOTools.GTR("提示")))
                    return false;

                //读取机型名称和轴数，确认是否能升级 
                if (!MController.GetInstance().InitDataRead())
                {
                    // Without robot data read from the controller the files cannot be compared
                    // with the robot, so the upgrade stops.
                    Logger.PrintTranslatedError("工程升级失败，从控制器读取机器人信息失败");
                    return false;
                }
                int robotAxisNum = 0;
                string rtType = string.Empty;
                // The controller's robot name, with ".Default" removed, goes through the same
                // GetRobotNameAndAxis call as the names read from the files, so types and axis
                // counts compare like with like.
                string robotName = MController.GetInstance().GetRobotName().Replace(".Default", "");
                GetRobotNameAndAxis(robotName, true, out rtType, out robotAxisNum);

                // Counts files whose axis count equals the robot's, whether or not the type also
                // matches.
                int cntMatchUpdate = 0;
                string proInfo = string.Empty;
                int count = upFileMsgs.Count;
                for (int i = 0; i < count; i++)
                {
                    // UpgradeFileMsg is a struct and the list indexer returns a copy, so a new
                    // value is built here and written back into the list after classification.
                    UpgradeFileMsg upFileMsg = new UpgradeFileMsg();
                    string matchInfo = string.Empty;
                    // Example: a six-axis robot of type A gives Match for a six-axis type A file.
                    // A six-axis type B file gets MisMatch_RtType, and a four-axis file gets
                    // MisMatch_AxisNum, which the conversion loop skips.
                    if (robotAxisNum == upFileMsgs[i].rtAxisNum)
                    {
                        cntMatchUpdate++;

                        if (rtType == upFileMsgs[i].rtType)
                        {
                            upFileMsg.SetData(
                                upFileMsgs[i].path,
                                upFileMsgs[i].version,
                                upFileMsgs[i].rtType,
                                upFileMsgs[i].rtAxisNum,
                                UpgradeType.Match);
                        }
                        else
                        {
                            upFileMsg.SetData(
                                upFileMsgs[i].path,
                                upFileMsgs[i].version,
                                upFileMsgs[i].rtType,
                                upFileMsgs[i].rtAxisNum,
                                UpgradeType.MisMatch_RtType);
                            matchInfo = DTOTools.GTR("(机型不匹配，文件机型【{0}】)").Replace("{0}", upFileMsgs[i].rtType ?? "");
                        }
                    }
                    else
                    {
                        upFileMsg.SetData(
                             upFileMsgs[i].path,
                             upFileMsgs[i].version,
                             upFileMsgs[i].rtType,
                             upFileMsgs[i].rtAxisNum,
                             UpgradeType.MisMatch_AxisNum);
                        matchInfo = DTOTools.GTR("(轴数不匹配)");
                    }
                    upFileMsgs[i] = upFileMsg;
                    // Each dialog line holds a 1-based number in angle brackets, the file name and
                    // the mismatch note, which is empty for a full match.
                    proInfo += string.Format("<{0}>{1}{2}\r\n", i + 1, Path.GetFileName(upFileMsgs[i].path), matchInfo);
                }

                if (!Logger.ShowYesNoModal(DTOTools.GTR("低版本文件的信息如下：\r\n") +
                    proInfo + "\r\n" +
                    DTOTools.GTR("【注意事项】\r\n") +
                    DTOTools.GTR("1.机型不匹配的文件升级，需要用户自行把控升级后点位的准确性\r\n") +
                    DTOTools.GTR("2.轴数不匹配的文件不允许升级，升级过程中将忽略该类型文件\r\n") +
                    DTOTools.GTR("是否继续？"), DTOTools.GTR("提示")))
                    return false;

                if (cntMatchUpdate == 0)
                {
                    Logger.ShowModal(DTOTools.GTR("工程中低版本文件对应机型的轴数，与机器人轴数不匹配，不允许升级"));
                    return false;
                }
            }
            else
            {
                // Offline, no comparison is made, so every entry keeps UpgradeType.Unknow.
                if (!Logger.ShowYesNoModal(DTOTools.GTR("检测到工程中存在低版本文件，即将执行【离线升级】\r\n") +
                            DTOTools.GTR("若仍确认升级，升级注意事项包括以下：\r\n") +
                            DTOTools.GTR("1.点位的编号、标签和描述会被保留，其余数据会被清空，需重新取点\r\n") +
                            DTOTools.GTR("2.程序中User[*]替换为Wobj[*]\r\n") +
                            DTOTools.GTR("3.其余编译错误请手动处理\r\n") +
                            DTOTools.GTR("4.建议自行备份一份原工程文件\r\n") +
                            DTOTools.GTR("是否继续？"), DTOTools.GTR("提示")))
                    return false;
            }

            //3 执行升级
            FormsManage.CreateWaitingForm(DTOTools.GTR("工程版本转换"), DTOTools.GTR("正在进行"));
            try
            {
                // The backup runs before any conversion. An exception in it is rethrown, caught
                // below, and ends the upgrade with false. A copy that only reports failure is just
                // logged.
                BackupsProject(project.Dir);

                int nDestVersion = 3022;
                
                foreach (UpgradeFileMsg mfile in upFileMsgs)
                {
                    // Axis mismatches are always skipped. Unknow entries are skipped only when the
                    // controller reports a connection here, so when it is not connected every
                    // entry is converted.
                    if (mfile.matchType == UpgradeType.MisMatch_AxisNum ||
                        (project.Controller.IsConnected() && mfile.matchType == UpgradeType.Unknow ))
                        continue;

                    // The converter key joins the file version and the target with an underscore.
                    // A version 2900 file gets "2900_3022".
                    IFileConvert convert = FileConvetFactory.Create(string.Format("{0}_{1}", mfile.version, nDestVersion));

                    // A file already at or above the target gets the "3022_3022" converter
                    // instead. A version 3050 file would otherwise ask for "3050_3022".
                    if (mfile.version >= nDestVersion && nDestVersion == 3022)
                    {
                        convert = FileConvetFactory.Create("3022_3022");
                    }

                    // The conversion method is chosen by extension. A path ending in neither .pro
                    // nor .pts gets no conversion.
                    if (mfile.path.EndsWith(".pro"))
                    {
                        convert.ProgramFile(project, mfile.path);                       
                    }
                    else if (mfile.path.EndsWith(".pts"))
                    {
                        convert.PointsFile(project, mfile.path);
                    }
                }

                // The version is saved only after every file has been handled, so an exception
                // during conversion leaves the stored version unchanged.
                project.Data.MajorVersion = DestMajorV;
                project.Data.MinorVersion = DestMinorV;
                project.SaveData();

                Logger.PrintTranslatedMessage("版本更新到V2.0完成");
                FormsManage.CloseWaitingForm();

                return true;
            }
            catch (Exception ex)
            {
                Logger.PrintTranslatedError("版本更新异常");
                Logger.LogException(ex);
            }

            FormsManage.CloseWaitingForm();
            return false;
        }

        /// <summary>
        /// 获取所有要升级的文件路径与版本
        /// </summary>
        /// <param name="project"></param>
        /// <returns></returns>
        private List<UpgradeFileMsg> GetUpgradeFiles(RcProject project)
        {
            List<UpgradeFileMsg> upFileMsgs = new List<UpgradeFileMsg>();
            upFileMsgs.Clear();

            //点位文件处理
            string oldPath = Path.Combine(project.Dir, "Data\\GP.pts");
            string newPath = Path.Combine(project.Dir, "Data\\P.pts");
            // GP.pts becomes P.pts only when P.pts is missing, and GP.pts is left alone if both
            // exist. This happens during the scan, so it takes effect even if the user later
            // declines.
            if (!File.Exists(newPath))
            {
                if (File.Exists(oldPath))
                {
                    File.Copy(oldPath, newPath, true);
                    File.Delete(oldPath);
                }
            }
            // The points file is listed only if it exists and VersionCheck rejects its version for
            // the controller's PathCode. Each listed entry starts as Unknow until the connected
            // path classifies it.
            if (File.Exists(newPath))
            {
                DTO.Core.ProgramInfoData infoP = ProgramFile.GetFileInfo(newPath);
                int pVer = ProgramFile.ParseVersion(infoP.Version);
                int robotAxisNum = 0;
                string rtType = string.Empty;
                GetRobotNameAndAxis(infoP.RobotName, true, out rtType, out robotAxisNum);
                //是否为较低版本控制器文件
                if (!FileInfoCreatorFactory.VersionCheck(pVer, project.Controller.PathCode))
                {
                    UpgradeFileMsg upFileMsg = new UpgradeFileMsg();
                    upFileMsg.SetData(newPath, pVer, rtType, robotAxisNum, UpgradeType.Unknow);
                    upFileMsgs.Add(upFileMsg);
                }
            }

            IList<string> proFile = new List<string>();
            proFile.Clear();
            // The new empty list is replaced by the project's ProgramFiles, whose entries are
            // joined to project.Dir. Only listed programs are scanned, not every .pro file in the
            // folder.
            proFile = project.Data.ProgramFiles;

            //程序文件处理
            int count = proFile.Count;
            for (int i = 0; i < count; i++)
            {
                string proPath = Path.Combine(project.Dir, proFile[i]);
                DTO.Core.ProgramInfoData info = ProgramFile.GetFileInfo(proPath);
                int ver = ProgramFile.ParseVersion(info.Version);
                int robotAxisNum = 0;
                string rtType = string.Empty;
                GetRobotNameAndAxis(info.RobotName, true, out rtType, out robotAxisNum);
                //是否为较低版本控制器文件
                if (!FileInfoCreatorFactory.VersionCheck(ver, project.Controller.PathCode))
                {
                    UpgradeFileMsg upFileMsg = new UpgradeFileMsg();
                    upFileMsg.SetData(proPath, ver, rtType, robotAxisNum, UpgradeType.Unknow);
                    upFileMsgs.Add(upFileMsg);
                }
            }

            return upFileMsgs;
        }

        /// <summary>
        /// Normalizes a robot name through RobotParamTypeHelper and takes the axis count from its
        /// name info. The controller series and robot flag are read but discarded. Every call in
        /// this class passes true for isNewName.
        /// </summary>
        private void GetRobotNameAndAxis(string robotName, bool isNewName, out string outRobotName, out int robotAxisNum)
        {
            int nAxisCount = 0;
            int nControllerSeries = 0;
            int nRobotFlag = 0;
            outRobotName = RobotParamTypeHelper.GetRobotName(robotName, isNewName);
            RobotParamTypeHelper.GetRobotNameInfo(outRobotName, ref nAxisCount, ref nControllerSeries, ref nRobotFlag);
            robotAxisNum = nAxisCount;
        }

        /// <summary>
        /// Result of comparing a file's robot with the connected robot. Unknow is the value set by
        /// the scan and kept when offline.
        /// </summary>
        private enum UpgradeType
        {
            Match,          //机型完全匹配
            MisMatch_RtType,//机型轴数相同，但精度机型名称不一致
            MisMatch_AxisNum,//机型不匹配
            Unknow,         //未知类型
        };

        /// <summary>
        /// Value type holding one file's path, parsed version, robot type, axis count and match
        /// result. SetData overwrites all five fields at once.
        /// </summary>
        struct UpgradeFileMsg
        {
            public void SetData(string inPath, int inVersion, string inRtType, int inRtAxisNum, UpgradeType inMatchType)
            {
                path = inPath;
                version = inVersion;
                rtType = inRtType;
                rtAxisNum = inRtAxisNum;
                matchType = inMatchType;
            }
            public string path;
            public int version;
            public string rtType;
            public int rtAxisNum;
            public UpgradeType matchType;
        }

        /// <summary>
        /// Copies the project folder into a timestamped folder under TempProject beside the
        /// executable. A missing project folder returns without a backup, and any exception is
        /// logged and rethrown.
        /// </summary>
        private void BackupsProject(string folder)
        {
            try
            {
                if (!Directory.Exists(folder))
                {
                    return;
                }

                string dir = Path.Combine(Application.StartupPath, "TempProject");
                string projectName = Path.GetFileNameWithoutExtension(folder);
                // The prefix is the current local time as year.month.day hour.minute.second plus a
                // space. Repeated backups of one project therefore get separate folders unless
                // they are made within the same second.
                string s2 = DateTime.Now.ToString("yyyy.MM.dd HH.mm.ss") + " ";
                string targetFolder = Path.Combine(dir, s2 + projectName);

                if (!Directory.Exists(dir))
                {
                    Directory.CreateDirectory(dir);
                }

                if (!Directory.Exists(targetFolder))
                {
                    Directory.CreateDirectory(targetFolder);
                }

                if (!FileHelper.CopyDirectory(folder, targetFolder))
                {
                    Logger.LogError(DTOTools.GTR("备份工程{0}失败").Replace("{0}", projectName));
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
                throw;
            }
        }
    }
}
