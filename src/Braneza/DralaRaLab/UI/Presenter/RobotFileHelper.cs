/*
 * Static file helpers for the robot model library. Line files are read in the encoding that
 * EncodingType.GetType picks for each file. They are overwritten as UTF-8 without a byte order
 * mark, and appended in their own picked encoding. The version-file text is built from three keys
 * in RobotParamCommonData. The controller sync runs up to three attempts; when it succeeds and
 * JsonHelper.IsRobotJsonEncrypt is set, two parameter JSON files in the temp path are encrypted
 * afterwards.
 */
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Helper;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.UI.Presenter;
using Braneza.DralaRaLab.DTO.Core;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading.Tasks;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public class RobotFileHelper
    {
        /// <summary>
        /// Returns null when the file is missing, which callers can tell apart from an empty list
        /// for a file with no text lines.
        /// </summary>
        public static List<string> ReadFileLineDatas(string filePath)
        {
            if (!File.Exists(filePath))
            {
                return null;
            }

            List<string> retList = new List<string>();
            Encoding encoding = EncodingType.GetType(filePath);
            string res = File.ReadAllText(filePath, encoding);

            // Splitting on each character of Environment.NewLine separately leaves an empty entry
            // between '\r' and '\n' on Windows. Those entries, and any genuinely blank lines, are
            // skipped below, so the result holds only non-empty lines.
            string[] strRes = res.Split(Environment.NewLine.ToCharArray());
            foreach (string str in strRes)
            {
                if (string.IsNullOrEmpty(str))
                {
                    continue;
                }

                retList.Add(str);
            }

            return retList;
        }

        /// <summary>
        /// Writes only over a file that already exists; a missing file returns false and nothing is
        /// created. The new content is always UTF-8 without BOM, whatever the old encoding was.
        /// </summary>
        public static bool WriteDatasToFile(string filePath, List<string> datas)
        {
            if (!File.Exists(filePath))
            {
                return false;
            }

            File.WriteAllLines(filePath, datas, new UTF8Encoding(false));
            return true;
        }

        /// <summary>
        /// Appends in the file's picked encoding, so new lines match the existing text; a missing
        /// file returns false.
        /// </summary>
        public static bool AppendDatasToFile(string filePath, List<string> datas)
        {
            if (!File.Exists(filePath))
            {
                return false;
            }
            Encoding encoding = EncodingType.GetType(filePath);
            File.AppendAllLines(filePath, datas, encoding);
            return true;
        }

        /// <summary>
        /// Rewrites the whole IRCB list file as its old text plus a newline plus the name, keeping
        /// the picked encoding; a missing file returns false.
        /// </summary>
        public static bool AddIRCBNameToFile(string ircbName)
        {
            string filePath = RobotParamCommonData.IRCBListFilePath;
            if (!File.Exists(filePath))
            {
                return false;
            }

            List<string> retList = new List<string>();
            Encoding encoding = EncodingType.GetType(filePath);
            string res = File.ReadAllText(filePath, encoding);
            string content = res + Environment.NewLine + ircbName;
            File.WriteAllText(filePath, content, encoding);
            return true;
        }

        /// <summary>
        /// For version "1.2" and compatible "1.0" the result is three lines: version key "=1.2;",
        /// base key "=" plus trimmed CurrentVersion and ";", and compatible key "=1.0;". Only the
        /// last line has no trailing newline.
        /// </summary>
        public static string GenerateVersionContent(string version, string compatibleVersion)
        {
            string newVersion = GlobalRobotLibData.CurrentVersion;

            if (!string.IsNullOrWhiteSpace(newVersion)) newVersion = newVersion.Trim();
            string content = RobotParamCommonData.ParamPackageVersionKey + "=" + version + ";" + Environment.NewLine;
            content += RobotParamCommonData.ParamPackageBaseVersionKey + "=" + newVersion + ";" + Environment.NewLine;
            content += RobotParamCommonData.ParamPackageCompatibleVersionKey + "=" + compatibleVersion + ";";
            return content;
        }

        /// <summary>
        /// 当机型参数同步到本地成功才进行机型文件加密，失败不进行加密
        /// </summary>
        /// <param name="controller"></param>
        /// <returns></returns>
        public static bool IsSyncRobotParamToLocalSuccess(Controller controller)
        {
            // Any missing link from controller to parameter manager returns false before any sync
            // is attempted.
            if (controller == null || controller.RobotCollect == null || controller.RobotCollect.CurrentRobot == null || controller.RobotCollect.CurrentRobot.GetRobotParamManager() == null)
                return false;
            bool isSuccess = controller.RobotCollect.CurrentRobot.GetRobotParamManager().SendData("", RobotParamCommandType.SyncRobotParamFileToLocal);
            if (!isSuccess)
            {
                //加载机型参数到本地失败再重试2次
                Logger.LogTranslatedMessage("同步机型参数到本地失败，即将重试2次");
                // After a failed first attempt it makes up to two retries, each after a 2-second
                // Wait that blocks the calling thread. That gives at most three attempts and about
                // four seconds of delay.
                for (int i = 0; i < 2; i++)
                {
                    Task.Delay(2000).Wait();
                    isSuccess = controller.RobotCollect.CurrentRobot.GetRobotParamManager().SendData("", RobotParamCommandType.SyncRobotParamFileToLocal);
                    if (isSuccess)
                    {
                        break;
                    }
                }
            }

            //机型参数加密
            if (isSuccess && JsonHelper.IsRobotJsonEncrypt)
            {
                // Only these two file names in RobotParamTempPath are encrypted, and only after a
                // successful sync.
                List<string> encryptFileNames = new List<string>() { "MachineParams.json", "MachineParamsUI.json" };
                AESHelper.EncryptFilesToBase64(RobotParamCommonData.RobotParamTempPath, encryptFileNames);
            }

            return isSuccess;
        }
    }
}
