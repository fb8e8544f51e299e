/*
 * Holds a project's data in memory, one region per data set, and moves it between memory and files
 * under DirPath. Each property has a private setter, so it is set only by an internal Init method
 * or by a successful UpdateFromRepository reload. Only the two point sets can be written back,
 * through their Repository methods. The Search methods turn each entry into one text line, pass it
 * to Tools.SearchLine and collect the non-null hits into a SearchResultFile. DirPath must be set
 * before any file call. Every file method catches exceptions and returns them as a Result code.
 */
using DralaRa.Business.Model.Workstation;
using DralaRa.Business.Repository.Project;
using DralaRa.Model;
using DralaRa.Util;
using MelraLia;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace DralaRa.Business.Model.Project
{
    public class ProjectDefault:IProject
    {
        public const string PROJECT_FILE_TYPE = "RobotProjectConfigFile";
        public const string PROJECT_COMPANY = "Braneza";

        /// <summary>
        /// These data paths are relative to DirPath and use a backslash; Path.Combine adds them as
        /// given, so a DirPath of Proj gives Proj\Data\P.pts.
        /// </summary>
        public const string GLOBAL_ROBOT_POINTS_FILE_PATH = "Data\\P.pts";
        public const string GLOBAL_JOINT_POINTS_FILE_PATH = "Data\\JP.pts";

        public const string PROGRAM_FILE_EXTENSION_NAME = ".pro";

        public const string CUSTOM_ALARMS_FILE_PATH = "Data\\UserDefineWarning.jsn";
        public const int CUSTOME_ALARMS_NUM = 16;

        public const string LABELS_FILE_PATH = "Data\\Labels.jsn";

        #region ProjectBase

        /// <summary>
        /// Root for every data file path; if it is null, Path.Combine throws and the file method
        /// returns ExceptionOccur.
        /// </summary>
        public string DirPath { get; set; }
        public string ProjectName { get; set; }
        public string ExtensionName { get { return ".prj"; } }
        #endregion

        #region GlobalRobotPoints
        public GlobalRobotPoints GlobalRobotPoints { get; private set; }
        /// <summary>
        /// Lets code in the same assembly seed the value without a public setter; no file is read
        /// here.
        /// </summary>
        internal void GlobalRobotPointsInit(GlobalRobotPoints globalRobotPoints)
        {
            GlobalRobotPoints = globalRobotPoints;
        }
        /// <summary>
        /// Serializes the in-memory points and writes them to Data\P.pts in Encoding.Default. A
        /// failed serialize returns that Result's code and message before any write, and any thrown
        /// exception becomes ExceptionOccur carrying the full exception text.
        /// </summary>
        public Result GlobalRobotPointsRepository()
        {
            try
            {
                Result<string> serializeResult = Helper.GlobalRobotPointsSerialize(GlobalRobotPoints);
                if (serializeResult.Code != ResultCode.Succ)
                {
                    return DralaRa.Model.Tools.BuildResult(serializeResult.Code, serializeResult.Message);
                }
                Io.TextWrite(Path.Combine(DirPath, GLOBAL_ROBOT_POINTS_FILE_PATH), serializeResult.Data, false, Encoding.Default);
                return DralaRa.Model.Tools.BuildResult(ResultCode.Succ, "");
            }
            catch (Exception ex)
            {
                return DralaRa.Model.Tools.BuildResult(ResultCode.ExceptionOccur, ex.ToString());
            }
        }
        /// <summary>
        /// Reads the file in the encoding that Io.FileEncoding reports for it. GlobalRobotPoints is
        /// replaced only after a successful deserialize, so any failure leaves the previous value
        /// in place.
        /// </summary>
        public Result GlobalRobotPointsUpdateFromRepository()
        {
            try
            {
                string path = Path.Combine(DirPath, GLOBAL_ROBOT_POINTS_FILE_PATH);
                Encoding encoding = Io.FileEncoding(path);
                // A missing file throws here and ends up as ResultCode.ExceptionOccur, not OperationFailed.
                string text = File.ReadAllText(path, encoding);
                // An empty file is reported as OperationFailed instead of being loaded as an empty
                // point set.
                if (String.IsNullOrEmpty(text))
                {
                    return DralaRa.Model.Tools.BuildResult(ResultCode.OperationFailed, GetTranslate.GTR("全局位置点文件有误"));
                }
                Result<GlobalRobotPoints> deserializeResult = Helper.GlobalRobotPointsDeserialize(text);
                if (deserializeResult.Code != ResultCode.Succ)
                {
                    return DralaRa.Model.Tools.BuildResult(deserializeResult.Code, deserializeResult.Message);
                }
                GlobalRobotPoints = deserializeResult.Data;
                return DralaRa.Model.Tools.BuildResult(ResultCode.Succ, "");
            }
            catch (Exception ex)
            {
                return DralaRa.Model.Tools.BuildResult(ResultCode.ExceptionOccur, ex.ToString());
            }
        }
        /// <summary>
        /// Searches a list passed in by the caller and does not read GlobalRobotPoints. The caller
        /// must pass a non-null list. An empty list, an empty file name or an empty key gives null
        /// instead of an empty result.
        /// </summary>
        public SearchResultFile GlobalRobotPointsSearch(List<M_RobPosItemV22> positions, string fileName, string searchKey, Boolean isCaseSensitive, Boolean isMatchWhole)
        {
            if (positions.Count == 0)
            {
                return null;
            }
            if (string.IsNullOrEmpty(fileName))
            {
                return null;
            }
            if (string.IsNullOrEmpty(searchKey))
            {
                return null;
            }
            // Once the inputs pass, an object is always returned, even when nothing matches; its
            // SearchResultLines list is then empty. Callers must tell this case apart from null.
            SearchResultFile searchResultFile = new SearchResultFile
            {
                Location = fileName,
                SearchSource = SearchSource.GlobalRobotPoint,
                SearchResultLines = new List<SearchResultLine>()
            };
            foreach (M_RobPosItemV22 position in positions)
            {
                // Each point is searched as its label name and description joined by one space, so
                // "P5" and "weld start" give "P5 weld start". PointNo goes where the other
                // searches pass an index, so each hit reports the point number.
                SearchResultLine searchResultLine = Tools.SearchLine(
                    String.Format("{0} {1}", position.LabelName, position.Description),
                    searchKey, 0, isCaseSensitive, isMatchWhole, position.PointNo, 0, 0);
                if (searchResultLine!=null)
                {
                    searchResultFile.SearchResultLines.Add(searchResultLine);
                }
            }
            return searchResultFile;
        }
        #endregion

        #region GlobalJointPoints
        public GlobalJointPoints GlobalJointPoints { get; private set; }
        internal void GlobalJointPointsInit(GlobalJointPoints globalJointPoints)
        {
            GlobalJointPoints = globalJointPoints;
        }
        /// <summary>
        /// Works like GlobalRobotPointsRepository, but serializes GlobalJointPoints and writes
        /// Data\JP.pts.
        /// </summary>
        public Result GlobalJointPointsRepository()
        {
            try
            {
                Result<string> serializeResult = Helper.GlobalJointPointsSerialize(GlobalJointPoints);
                if (serializeResult.Code != ResultCode.Succ)
                {
                    return DralaRa.Model.Tools.BuildResult(serializeResult.Code, serializeResult.Message);
                }
                Io.TextWrite(Path.Combine(DirPath, GLOBAL_JOINT_POINTS_FILE_PATH), serializeResult.Data, false, Encoding.Default);
                return DralaRa.Model.Tools.BuildResult(ResultCode.Succ, "");
            }
            catch (Exception ex)
            {
                return DralaRa.Model.Tools.BuildResult(ResultCode.ExceptionOccur, ex.ToString());
            }
        }
        /// <summary>
        /// Follows the same reload rules as the robot points: the property changes only after a
        /// successful deserialize, and an empty file gives OperationFailed.
        /// </summary>
        public Result GlobalJointPointsUpdateFromRepository()
        {
            try
            {
                string path = Path.Combine(DirPath, GLOBAL_JOINT_POINTS_FILE_PATH);
                Encoding encoding = Io.FileEncoding(path);
                // A missing file throws and comes back as ResultCode.ExceptionOccur.
                string text = File.ReadAllText(path, encoding);
                if (String.IsNullOrEmpty(text))
                {
                    return DralaRa.Model.Tools.BuildResult(ResultCode.OperationFailed, GetTranslate.GTR("全局关节点文件有误"));
                }
                Result<GlobalJointPoints> deserializeResult = Helper.GlobalJointPointsDeserialize(text);
                if (deserializeResult.Code != ResultCode.Succ)
                {
                    return DralaRa.Model.Tools.BuildResult(deserializeResult.Code, deserializeResult.Message);
                }
                GlobalJointPoints = deserializeResult.Data;
                return DralaRa.Model.Tools.BuildResult(ResultCode.Succ, "");
            }
            catch (Exception ex)
            {
                return DralaRa.Model.Tools.BuildResult(ResultCode.ExceptionOccur, ex.ToString());
            }
        }
        /// <summary>
        /// Searches the joint points held by the project. It returns null when the key is empty or
        /// when no points are loaded (null object, null list or zero items).
        /// </summary>
        public SearchResultFile GlobalJointPointsSearch(string searchKey, Boolean isCaseSensitive, Boolean isMatchWhole)
        {
            if (string.IsNullOrEmpty(searchKey))
            {
                return null;
            }
            if (GlobalJointPoints == null)
            {
                return null;
            }
            if (GlobalJointPoints.Points == null)
            {
                return null;
            }
            if (GlobalJointPoints.Points.Count == 0)
            {
                return null;
            }
            // Reports only the file name; on Windows, Path.GetFileName turns Data\JP.pts into
            // JP.pts.
            SearchResultFile searchResultFile = new SearchResultFile
            {
                Location = Path.GetFileName(GLOBAL_JOINT_POINTS_FILE_PATH),
                SearchSource = SearchSource.GlobalJointPoint,
                SearchResultLines = new List<SearchResultLine>()
            };
            foreach (JointPoint jointPoint in GlobalJointPoints.Points)
            {
                SearchResultLine searchResultLine = Tools.SearchLine(
                    String.Format("{0} {1}", jointPoint.Tag, jointPoint.Description),
                    searchKey, 0, isCaseSensitive, isMatchWhole, jointPoint.PointID, 0, 0);
                if (searchResultLine != null)
                {
                    searchResultFile.SearchResultLines.Add(searchResultLine);
                }
            }
            return searchResultFile;
        }
        #endregion

        #region ProgramFiles
        /// <summary>
        /// This class only seeds this dictionary; loading, saving and searching code happen through
        /// each IProgramFile.
        /// </summary>
        public Dictionary<string, IProgramFile> ProgramFiles { get; private set; }
        internal void ProgramFilesInit(Dictionary<string, IProgramFile> programFiles)
        {
            ProgramFiles = programFiles;
        }
        #endregion

        #region CustomAlarms
        public List<string> CustomAlarms { get; private set; }
        internal void CustomAlarmsInit(List<string> customAlarms)
        {
            CustomAlarms = customAlarms;
        }
        /// <summary>
        /// Reloads the alarm texts from Data\UserDefineWarning.jsn. A successful read replaces
        /// CustomAlarms with a new list built by ToList from the Warings collection. If the
        /// deserialized object or its Warings is null, the call still returns Succ and keeps the
        /// old list.
        /// </summary>
        public Result CustomAlarmsUpdateFromRepository()
        {
            try
            {
                string path = Path.Combine(DirPath, CUSTOM_ALARMS_FILE_PATH);
                Encoding encoding = Io.FileEncoding(path);
                string text = File.ReadAllText(path, encoding);
                if (String.IsNullOrEmpty(text))
                {
                    return DralaRa.Model.Tools.BuildResult(ResultCode.OperationFailed, GetTranslate.GTR("自定义报警文件有误"));
                }
                Result<Repository.Project.UserDefineWarning> deserializeResult = Helper.UserDefineWarningDeserialize(text);
                if (deserializeResult.Code != ResultCode.Succ)
                {
                    return DralaRa.Model.Tools.BuildResult(deserializeResult.Code, deserializeResult.Message);
                }
                if (deserializeResult.Data != null)
                {
                    if (deserializeResult.Data.Warings != null)
                    {
                        this.CustomAlarms = deserializeResult.Data.Warings.ToList();
                    }
                }
                return DralaRa.Model.Tools.BuildResult(ResultCode.Succ, "");
            }
            catch (Exception ex)
            {
                return DralaRa.Model.Tools.BuildResult(ResultCode.ExceptionOccur, ex.ToString());
            }
        }
        /// <summary>
        /// Returns null for an empty key or when no alarms are loaded. Otherwise each alarm text is
        /// searched as it is.
        /// </summary>
        public SearchResultFile CustomAlarmsSearch(string searchKey, Boolean isCaseSensitive, Boolean isMatchWhole)
        {
            if (string.IsNullOrEmpty(searchKey))
            {
                return null;
            }
            if (CustomAlarms == null)
            {
                return null;
            }
            if (CustomAlarms.Count == 0)
            {
                return null;
            }
            SearchResultFile searchResultFile = new SearchResultFile
            {
                Location = Path.GetFileName(CUSTOM_ALARMS_FILE_PATH),
                SearchSource = SearchSource.CustomAlarm,
                SearchResultLines = new List<SearchResultLine>()
            };
            for(int i = 0; i < CustomAlarms.Count; i++)
            {
                SearchResultLine searchResultLine = Tools.SearchLine(
                    CustomAlarms[i],
                    searchKey, 0, isCaseSensitive, isMatchWhole, i, 0, 0);
                if(searchResultLine!=null)
                {
                    searchResultFile.SearchResultLines.Add(searchResultLine);
                }
            }
            return searchResultFile;
        }
        #endregion

        #region Labels
        public List<Label> Labels { get; private set; }
        internal void LabelsInit(List<Label> labels)
        {
            Labels = labels;
        }
        /// <summary>
        /// Reloads Data\Labels.jsn. The deserialized data is converted by Helper.LabelsConvert, and
        /// the result replaces the whole Labels list only when every earlier step succeeded.
        /// </summary>
        public Result LabelsUpdateFromRepository()
        {
            try
            {
                string path = Path.Combine(DirPath, LABELS_FILE_PATH);
                Encoding encoding = Io.FileEncoding(path);
                string text = File.ReadAllText(path, encoding);
                if (String.IsNullOrEmpty(text))
                {
                    return DralaRa.Model.Tools.BuildResult(ResultCode.OperationFailed, GetTranslate.GTR("标签文件有误"));
                }
                Result<Repository.Project.Labels> deserializeResult = Helper.LabelsDeserialize(text);
                if (deserializeResult.Code != ResultCode.Succ)
                {
                    return DralaRa.Model.Tools.BuildResult(deserializeResult.Code, deserializeResult.Message);
                }
                List<Label> labels = Helper.LabelsConvert(deserializeResult.Data);
                Labels = labels;
                return DralaRa.Model.Tools.BuildResult(ResultCode.Succ, "");
            }
            catch (Exception ex)
            {
                return DralaRa.Model.Tools.BuildResult(ResultCode.ExceptionOccur, ex.ToString());
            }
        }
        /// <summary>
        /// Uses the same null rules as the other searches. Each label is searched as its tag and
        /// description joined by one space, and label.Index is reported as the hit's number.
        /// </summary>
        public SearchResultFile LabelsSearch(string searchKey, Boolean isCaseSensitive, Boolean isMatchWhole)
        {
            if (string.IsNullOrEmpty(searchKey))
            {
                return null;
            }
            if (Labels == null)
            {
                return null;
            }
            if (Labels.Count == 0)
            {
                return null;
            }
            SearchResultFile searchResultFile = new SearchResultFile
            {
                Location = Path.GetFileName(LABELS_FILE_PATH),
                SearchSource = SearchSource.Label,
                SearchResultLines = new List<SearchResultLine>()
            };
            foreach (Label label in Labels)
            {
                SearchResultLine searchResultLine = Tools.SearchLine(
                    String.Format("{0} {1}", label.Tag, label.Description),
                    searchKey, 0, isCaseSensitive, isMatchWhole, label.Index, 0, 0);
                if (searchResultLine != null)
                {
                    // Adds the label's type, IO direction and data size as a comma-separated list
                    // of integers, so a label of LabelType.AD gives a string that starts with
                    // "5,". Only hits carry this text.
                    searchResultLine.Attach = String.Format("{0},{1},{2}",(int)label.LabelType,(int)label.IODirection,(int)label.DataSize);
                    searchResultFile.SearchResultLines.Add(searchResultLine);
                }
            }
            return searchResultFile;
        }
        #endregion



    }


    /// <summary>
    /// Plain data holder: an integer ID, a tag and a description, several decimal values and four
    /// integer arm parameters. Nothing in this class checks their values.
    /// </summary>
    public class RobotPoint
    {
        public Int32 PointID { get; set; }
        public String Tag { get; set; }
        public String Description { get; set; }
        public Decimal X { get; set; }
        public Decimal Y { get; set; }
        public Decimal Z { get; set; }
        public Decimal A { get; set; }
        public Decimal B { get; set; }
        public Decimal C { get; set; }
        public Int32 ArmParam1 { get; set; }
        public Int32 ArmParam2 { get; set; }
        public Int32 ArmParam3 { get; set; }
        public Int32 ArmParam4 { get; set; }
        public Decimal E1 { get; set; }
        public Decimal E2 { get; set; }
        public Decimal E3 { get; set; }
        public Decimal E4 { get; set; }
        public Decimal E5 { get; set; }
        public Decimal E6 { get; set; }
    }
}
