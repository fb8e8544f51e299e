/*
 * Manages the robot position point files (.pts) kept in a project's Data folder. It reads and
 * writes them through RobotPositionSerializerV22, and creates, deletes, pastes, loads and renames
 * them while keeping the project's RobPointFiles list, its tree nodes and its saved configuration
 * in step. Only the default file P.pts feeds the in-memory cache _gps, from which RefreshLabels
 * fills the fixed 10000-slot label array used by Labels and UpdateLables. AllLabelNames and
 * PosInfoDt reread P.pts on every access and turn it into a dictionary and a DataTable whose
 * columns depend on the controller's axis count. Most file operations end with
 * RefreshRobPointFileNodes followed by RcProject.SaveData, and Write also tells open program tabs
 * and the interpreter to refresh labels.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;

using Braneza.DralaRaLab.BLL.Common;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Framework;
using Braneza.DralaRaLab.BLL.Helper;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using MelraLia;

namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    /// <summary>
    /// One instance is bound to one RcProject, and every path is resolved under that project's Dir,
    /// so replacing RcProject redirects all later file operations.
    /// </summary>
    public class GlobalRobPosVars
    {
        /// <summary>
        /// Compared with plain ==, so only the exact, case-sensitive name P.pts counts as the
        /// default file in Read, Write and IsDefaultFile.
        /// </summary>
        private const string DefaultRobPosFileName = "P.pts";
        public RcProject RcProject { get; set; }
        /// <summary>
        /// Open editor document for the file; Modified reads its flag and reports false while this
        /// is null.
        /// </summary>
        public IDocument Document { get; set; }
        public string DefaultFileName
        {
            get
            {
                return DefaultRobPosFileName;
            }
        }
        /// <summary>
        /// Holds the name recorded by Copy; Paste takes its own argument and does not read this
        /// value.
        /// </summary>
        public string CopiedFileName
        {
            get
            {
                return _copiedFileName;
            }
        }
        /// <summary>
        /// 机器人位置点位文件与内存是否已同步
        /// </summary>
        public bool Synchronized { get; set; }

        /// <summary>
        /// 文件是否保存-
        /// true 新增或已编辑但未保存
        /// false 文件已保存；
        /// 目前仅配合文件保存动作使用.
        /// </summary>
        public bool Modified
        {
            get
            {
                if (Document == null) return false;
                return Document.Modified;
            }
        }
        /// <summary>
        /// ToArray builds a new array on each call, so adding or removing entries in it does not
        /// touch the cache, which reflects the last Read or default-file Write.
        /// </summary>
        public M_RobPosItemV22[] PosItems
        {
            get
            {
                return _gps.ToArray();
            }
        }

        /// <summary>
        /// Returns the internal 10000-slot array itself, indexed by point number, so callers see
        /// every later RefreshLabels and their writes land in the cache.
        /// </summary>
        public string[] Labels
        {
            get
            {
                return _allLabels;
            }
        }
        /// <summary>
        /// Each access rereads P.pts from disk through Read and then refills the same dictionary
        /// instance, so a reference obtained earlier changes too. Keys take the form P[n]: point 5
        /// labelled "Home" becomes "P[5]" mapped to "Home". Items with blank labels are skipped,
        /// and Dictionary.Add throws if two items share a point number.
        /// </summary>
        public Dictionary<string, string> AllLabelNames
        {
            get
            {
                Read();
                _allLabelNames.Clear();
                foreach (M_RobPosItemV22 pos in _gps)
                {
                    if (string.IsNullOrWhiteSpace(pos.LabelName)) continue;
                    string strIndex = string.Format("P[{0}]", pos.PointNo);
                    _allLabelNames.Add(strIndex, pos.LabelName);
                }
                return _allLabelNames;
            }
        }
        /// <summary>
        /// Rereads P.pts, rebuilds the columns, and adds a row only for points that carry a label
        /// or a description; the same DataTable instance is returned each time.
        /// </summary>
        public DataTable PosInfoDt
        {
            get
            {
                Read();
                IntialPosDt();
                foreach (M_RobPosItemV22 pos in _gps)
                {
                    if (string.IsNullOrWhiteSpace(pos.LabelName) && string.IsNullOrWhiteSpace(pos.Description)) continue;
                    string strIndex = string.Format("P[{0}]", pos.PointNo);
                    DataRow row = _posInfoDt.NewRow();
                    row[Column_Index] = strIndex;
                    row[Column_Label] = pos.LabelName;
                    // RPosData indexes 0 to 3 go to X, Y, Z and A; the literal names match the
                    // Column_X to Column_A constants.
                    row["X"] = pos.Pos.RPosData[0];
                    row["Y"] = pos.Pos.RPosData[1];
                    row["Z"] = pos.Pos.RPosData[2];
                    row["A"] = pos.Pos.RPosData[3];
                    // Must use the same axis test as IntialPosDt: the B and C columns exist only
                    // for six-axis controllers, so RPosData[4] and [5] are written only then.
                    if (this.RcProject.Controller.AxisCount == 6)
                    {
                        row["B"] = pos.Pos.RPosData[4];
                        row["C"] = pos.Pos.RPosData[5];
                    }
                    // ArmParm supplies four values and EPosData six, mapped in order to the arm
                    // parameter and E columns.
                    row[Column_ArmPara1] = pos.Pos.ArmParm[0];
                    row[Column_ArmPara2] = pos.Pos.ArmParm[1];
                    row[Column_ArmPara3] = pos.Pos.ArmParm[2];
                    row[Column_ArmPara4] = pos.Pos.ArmParm[3];
                    row[Column_E1] = pos.Pos.EPosData[0];
                    row[Column_E2] = pos.Pos.EPosData[1];
                    row[Column_E3] = pos.Pos.EPosData[2];
                    row[Column_E4] = pos.Pos.EPosData[3];
                    row[Column_E5] = pos.Pos.EPosData[4];
                    row[Column_E6] = pos.Pos.EPosData[5];
                    row[Column_Description] = pos.Description;
                    _posInfoDt.Rows.Add(row);
                }
                return _posInfoDt;
            }
        }

        /// <summary>
        /// Readonly instance fields are initialized before the constructor body runs, so these
        /// header names are ready when the constructor calls IntialPosDt.
        /// </summary>
        private readonly string Column_Index = DTOTools.GTR("编号");
        private readonly string Column_Label = DTOTools.GTR("标签");
        private const string Column_X = "X";
        private const string Column_Y = "Y";
        private const string Column_Z = "Z";
        private const string Column_A = "A";
        private const string Column_B = "B";
        private const string Column_C = "C";
        private readonly string Column_ArmPara1 = DTOTools.GTR("臂参数[1]");
        private readonly string Column_ArmPara2 = DTOTools.GTR("臂参数[2]");
        private readonly string Column_ArmPara3 = DTOTools.GTR("臂参数[3]");
        private readonly string Column_ArmPara4 = DTOTools.GTR("臂参数[4]");
        private const string Column_E1 = "E1";
        private const string Column_E2 = "E2";
        private const string Column_E3 = "E3";
        private const string Column_E4 = "E4";
        private const string Column_E5 = "E5";
        private const string Column_E6 = "E6";
        private readonly string Column_Description = DTOTools.GTR("描述");

        private List<M_RobPosItemV22> _gps = new List<M_RobPosItemV22>();
        /// <summary>
        /// Fixed size: only point numbers 0 to 9999 have a slot, and RefreshLabels and both
        /// UpdateLables overloads skip any higher number.
        /// </summary>
        private string[] _allLabels = new string[10000];
        private Dictionary<string, string> _allLabelNames = new Dictionary<string, string>();
        private DataTable _posInfoDt = new DataTable();
        public GlobalRobPosVars(RcProject rcProject)
        {
            RcProject = rcProject;
            // Builds the empty table at once, which reads RcProject.Controller.AxisCount, so the
            // project and its controller must already be set.
            IntialPosDt();
        }

        /// <summary>点位编辑参数初始化</summary>
        private void IntialPosDt()
        {
            // The same instance is reused rather than replaced, and rows are cleared before
            // columns, so holders of the table keep a valid reference.
            if (_posInfoDt == null)
            {
                _posInfoDt = new DataTable();
            }
            _posInfoDt.Rows.Clear();
            _posInfoDt.Columns.Clear();
            _posInfoDt.Columns.Add(Column_Index);
            _posInfoDt.Columns.Add(Column_Label);
            _posInfoDt.Columns.Add(Column_X);
            _posInfoDt.Columns.Add(Column_Y);
            _posInfoDt.Columns.Add(Column_Z);
            _posInfoDt.Columns.Add(Column_A);
            if (this.RcProject.Controller.AxisCount == 6)
            {
                _posInfoDt.Columns.Add(Column_B);
                _posInfoDt.Columns.Add(Column_C);
            }
            _posInfoDt.Columns.Add(Column_ArmPara1);
            _posInfoDt.Columns.Add(Column_ArmPara2);
            _posInfoDt.Columns.Add(Column_ArmPara3);
            _posInfoDt.Columns.Add(Column_ArmPara4);
            _posInfoDt.Columns.Add(Column_E1);
            _posInfoDt.Columns.Add(Column_E2);
            _posInfoDt.Columns.Add(Column_E3);
            _posInfoDt.Columns.Add(Column_E4);
            _posInfoDt.Columns.Add(Column_E5);
            _posInfoDt.Columns.Add(Column_E6);
            _posInfoDt.Columns.Add(Column_Description);
        }


        public List<M_RobPosItemV22> Read()
        {
            try
            {
                // Always reads the default P.pts from the Data folder, replaces the cache with the
                // deserialized list and rebuilds the label array.
                _gps = new List<M_RobPosItemV22>();
                string file = GetFullFileName(DefaultFileName);
                string fileContent = FileHelper.GetFileContent(file);
                _gps = RobotPositionSerializerV22.Deserialize(fileContent, 0, true);
                RefreshLabels();
                return _gps;
            }
            catch (Exception exc)
            {
                // On failure null is returned, and _gps may already be replaced by an empty list above,
                // so the cache and the label array can be left out of step with the file.
                Logger.LogException(exc);
                return null;
            }
        }

        /// <summary>
        /// 外部使用参数读取
        /// P.pts 视为默认文件 除非是"";
        /// </summary>
        /// <param name="fileName">P.pts 视为默认文件</param>
        /// <returns></returns>
        public List<M_RobPosItemV22> Read(string fileName)
        {
            try
            {
                List<M_RobPosItemV22> gps = new List<M_RobPosItemV22>();
                gps.Clear();

                // Accepts "" or any name of at least five characters containing ".pts" anywhere:
                // "a.pts" passes, while ".pts" (four characters) and "a.txt" return null.
                if (fileName != "" && (fileName.Length < 5 || !fileName.Contains(".pts")))
                {
                    return null;
                }

                string file = GetFullFileName(fileName);
                string fileContent = FileHelper.GetFileContent(file);
                gps = RobotPositionSerializerV22.Deserialize(fileContent, 0, true);
                // Only an exact match with P.pts updates the cache and labels; other files are
                // returned without touching either.
                if (fileName == DefaultFileName)
                {
                    _gps = gps;
                    RefreshLabels();
                }
                return gps;
            }
            catch (Exception exc)
            {
                Logger.LogException(exc);
                return null;
            }
        }


        /// <summary>
        /// 保存位置文件-直接写入
        /// 此接口可直接将文件以外部嵌套对象方式写入指定文件；
        /// 写入由外部保存事件引起；
        /// </summary>
        /// <param name="positions"></param>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public bool Write(List<M_RobPosItemV22> positions, string fileName)
        {
            try
            {
                // Returns false without writing when the project is empty, and applies the same
                // name check as Read(string).
                if (this.RcProject.IsProjectEmpty()) return false;
                if (fileName != "" && (fileName.Length < 5 || !fileName.Contains(".pts")))
                {
                    return false;
                }

                string file = GetFullFileName(fileName);
                // The file is the generated header text followed by the serialized points, written
                // as UTF-8 without a byte order mark.
                string fileHeader = FileInfoCreatorFactory.Create();
                string fileContent = RobotPositionSerializerV22.Serialize(positions, 0);
                FileHelper.Create(file);
                File.WriteAllText(file, fileHeader + fileContent, new UTF8Encoding(false));

                if (fileName == DefaultFileName)
                {
                    _gps = new List<M_RobPosItemV22>();
                    // The caller's list object itself becomes the cache, so later changes the
                    // caller makes to it show in PosItems until the next Read.
                    _gps = positions;
                    RefreshLabels();
                }
                NotifyProgramFilesRefreshLabels(); //Label有可能被修改，通知刷新地址显示
                // Program tabs are notified first and the interpreter second; both receive the
                // mask 7, made of bits 0, 1 and 2 as built in NotifyProgramFilesRefreshLabels.
                this.RcProject.UpdateLabelToInterpreter(7u);
                Synchronized = false;//保存后一定存在修改标记
                // Raised with null sender and null arguments, only after the file was written and
                // the refresh calls returned.
                if (SavedEvent != null) SavedEvent(null, null);
                return true;
            }
            catch (Exception exc)
            {
                // Any exception, including one from the refresh calls after the file was written,
                // lands here, so false does not prove the file is unchanged.
                Synchronized = false;
                Logger.LogException(exc);
                return false;
            }
        }


        /// <summary>
        /// 新建位置文件
        /// 首先将空对象写入新文件
        /// 再新增RobPointFile到工程中
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public bool New(string fileName)
        {
            // Writes an empty point list first; only when that succeeds is the name registered,
            // the tree refreshed and the project saved.
            List<M_RobPosItemV22> emptyGps = new List<M_RobPosItemV22>();
            emptyGps.Clear();

            bool rc = Write(emptyGps, fileName);
            if (!rc)
            {
                return false;
            }

            // AddNameToProject leaves the list as it is when the name is already present, so
            // re-creating a registered file adds no duplicate.
            AddNameToProject(fileName);
            this.RcProject.RefreshRobPointFileNodes(RcProject.RefreshRobPointFileNodesType.RP_NEW, fileName);

            // If saving fails, the new file stays on disk and the name stays in the in-memory
            // project list.
            if (this.RcProject.SaveData() == false)
            {
                Logger.PrintTranslatedError("位置点位文件信息写入工程配置中失败");
                return false;
            }
            return true;
        }

        /// <summary>
        /// 删除位置点位文件；
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="isDelFile">是否删除文件，false 则仅删除工程配置中的文件信息</param>
        /// <returns></returns>
        public bool Del(string fileName, bool isDelFile)
        {
            // Unlike Read and Write, "" is rejected here; the name must have five or more
            // characters and contain ".pts".
            if (fileName.Length < 5 || !fileName.Contains(".pts"))
            {
                return false;
            }

            string bin = GetFullFileName(fileName);
            // With isDelFile false the file stays on disk and only the project entry is removed.
            if (isDelFile)
            {
                FileHelper.DeleteFileToRecyclebin(bin);
            }
            DelNameFromProject(fileName);
            ITabbedControlViewPresenterService tabService = GetTabViewService();
            object[] presenters = tabService.GetAllDocumentPresenters();
            foreach (object item in presenters)
            {
                IDocument doc = item as IDocument;
                if (doc != null)
                {
                    // Tabs opened by OpenPositionView carry the bare file name as Text, so the
                    // bare name passed here matches them; only the first match is closed.
                    if (doc.Text == fileName)
                    {
                        doc.Close();//此操作会触发事件修改RefresnRobPointFileNodeType为RP_EDITORCLOSE,从而导致RP_DELETE操作失效
                        break;
                    }
                }
            }
            // Runs after the close loop, so the RP_DELETE refresh comes after any refresh that
            // closing the tab triggers.
            this.RcProject.RefreshRobPointFileNodes(RcProject.RefreshRobPointFileNodesType.RP_DELETE, fileName);
            if (this.RcProject.SaveData() == false)
            {
                Logger.PrintTranslatedError("位置点位文件信息写入工程配置中失败");
                return false;
            }
            return true;
        }


        private string _copiedFileName = "";
        /// <summary>
        /// 记录拷贝的文件名
        /// </summary>
        /// <param name="fileName"></param>
        public void Copy(string fileName)
        {
            // Only records the name; no file is touched.
            _copiedFileName = fileName;
        }

        /// <summary>
        /// 黏贴文件 工程文件目录
        /// 工程内已有同名文件，则在文件名称后覆盖新增数字
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public bool Paste(string fileName)
        {
            // The source must already exist in the project's Data folder.
            if (fileName.Length < 5 || !fileName.Contains(".pts"))
            {
                return false;
            }
            //确定路径存在
            string inBin = GetFullFileName(fileName);
            if (!File.Exists(inBin))
            {
                return false;
            }
            //确定工程下名称文件不存在
            string newFileName = "new" + fileName;
            // Replace removes every ".pts" occurrence, not only the extension, before the counter
            // is appended.
            string fileNameNoExt = fileName.Replace(".pts", "");
            int k = 0;
            // Candidates are checked against the project list only, not the disk: for "A.pts" the
            // first try is "newA.pts", then "newA1.pts", "newA2.pts" and so on until a name is
            // unregistered.
            while (this.RcProject.Data.RobPointFiles.Contains(newFileName))
            {
                k++;
                newFileName = "new" + fileNameNoExt + Convert.ToString(k) + ".pts";
            }
            string info = "";
            // On rejection of the generated name the reason in info is printed and nothing is
            // copied.
            if (!StringHelper.IsValidPtFileName(newFileName, ref info, ".pts"))
            {
                Logger.PrintMessage(info);
                return false;
            }
            string outBin = GetFullFileName(newFileName);
            // An unregistered file on disk can still hold the name; the user chooses whether to
            // overwrite it, and answering No leaves everything unchanged and returns true.
            if (File.Exists(outBin))
            {
                if (DialogResult.No == MessageBox.Show(string.Format(DTOTools.GTR("检测到工程目录{0}下已存在位置点位文件{1}，是否选择覆盖？\r\n\"是\"将覆盖目录下已存在的同名文件\r\n\"否\"将取消本次操作"), Path.GetDirectoryName(outBin), newFileName), DTOTools.GTR("提示"), MessageBoxButtons.YesNo))
                {
                    return true;
                }
                // Clearing the attributes first lets File.Delete remove a read-only file, which it
                // would otherwise refuse.
                File.SetAttributes(outBin, FileAttributes.Normal);
                File.Delete(outBin);
            }

            File.Copy(inBin, outBin);

            // Registration, tree refresh and project save happen only once the copy is present.
            if (!File.Exists(outBin))
            {
                return false;
            }

            AddNameToProject(newFileName);
            this.RcProject.RefreshRobPointFileNodes(RcProject.RefreshRobPointFileNodesType.RP_PASTE, newFileName);

            if (this.RcProject.SaveData() == false)
            {
                Logger.PrintTranslatedError("位置点位文件信息写入工程配置中失败");
                return false;
            }
            // The placeholders are filled with Replace and padded with spaces rather than through
            // string.Format.
            Logger.PrintMessage(DTOTools.GTR("粘贴位置点位文件{0}成功，新的位置点位文件为{1}").Replace("{0}", " " + fileName + " ").Replace("{1}", " " + newFileName + " "));
            return true;
        }

        /// <summary>
        /// 加载外部位置文件到工程
        /// 工程文件目录
        /// 工程内无同名|有同名文件则覆盖原文件，并加入工程索引
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public bool Load(string filePath)
        {
            // filePath is a full source path; the copy keeps its file name and goes into the
            // project's Data folder.
            if (filePath.Length < 5 || !filePath.Contains(".pts"))
            {
                return false;
            }
            // .pts路径
            string fileName = Path.GetFileName(filePath); //MyRobPos.pts
            string outBin = GetFullFileName(fileName);
            // The paths are compared as exact strings, so a differently cased or formatted path to
            // the same file counts as different.
            if (outBin == filePath && this.RcProject.Data.RobPointFiles.Contains(fileName))
            {
                return true;  //源文件即当前工程目录下已有的
            }

            // When the source already sits in the Data folder but is not yet registered, no copy
            // is made and the file is only added to the project.
            if (outBin != filePath)
            {
                if (File.Exists(outBin))
                {
                    if (DialogResult.No == MessageBox.Show(string.Format(DTOTools.GTR("检测到工程目录{0}下已存在位置点位文件{1}，是否选择覆盖？\r\n\"是\"将覆盖目录下已存在的同名文件\r\n\"否\"将取消本次操作"), Path.GetDirectoryName(outBin), fileName), DTOTools.GTR("提示"), MessageBoxButtons.YesNo))
                    {
                        // Declining the overwrite returns true with nothing copied or registered.
                        return true;
                    }
                    File.SetAttributes(outBin, FileAttributes.Normal);
                    File.Delete(outBin);
                }
                File.Copy(filePath, outBin);
            }
            if (!File.Exists(outBin))
            {
                return false;
            }

            AddNameToProject(fileName);
            this.RcProject.RefreshRobPointFileNodes(RcProject.RefreshRobPointFileNodesType.RP_LOAD, fileName);

            if (this.RcProject.SaveData() == false)
            {
                Logger.PrintTranslatedError("位置点位文件信息写入工程配置中失败");
                return false;
            }
            return true;
        }


        /// <summary>
        /// 重命名位置点位文件
        /// 只能用在加载到工程中的位置文件,若文件未加载到工程中，只能手动修改.pts 名称
        /// </summary>
        /// <param name="oldFileName"></param>
        /// <param name="newFileName"></param>
        /// <returns></returns>
        public bool Rename(string oldFileName, string newFileName)
        {
            // Both names must pass the .pts check, and the old file must exist in the Data folder.
            if (oldFileName.Length < 5 || !oldFileName.Contains(".pts") || newFileName.Length < 5 || !newFileName.Contains(".pts"))
            {
                return false;
            }

            string oldBin = GetFullFileName(oldFileName);
            string newBin = GetFullFileName(newFileName);
            if (!File.Exists(oldBin))
            {
                return false;
            }
            // The case-insensitive comparison lets a case-only rename skip the overwrite prompt,
            // since both names resolve to the same file.
            if (File.Exists(newBin) && !string.Equals(oldBin, newBin, StringComparison.OrdinalIgnoreCase))
            {
                if (DialogResult.No == MessageBox.Show(string.Format(DTOTools.GTR("检测到工程目录{0}下已存在位置点位文件{1}，是否选择覆盖？\r\n\"是\"将覆盖目录下已存在的同名文件\r\n\"否\"将取消本次操作"), Path.GetDirectoryName(newBin), newFileName), DTOTools.GTR("提示"), MessageBoxButtons.YesNo))
                {
                    return true;
                }
                File.SetAttributes(newBin, FileAttributes.Normal);
                File.Delete(newBin);
            }

            // File.Move throws when the old and new names are the same path.
            File.Move(oldBin, newBin);
            if (!File.Exists(newBin))
            {
                return false;
            }
            // After a successful move the old path no longer exists, so this delete finds nothing
            // to remove; a case-only rename points at the same file and is skipped.
            if (!string.Equals(oldBin, newBin, StringComparison.OrdinalIgnoreCase)) File.Delete(oldBin);
            // The project list swaps the old name for the new one; if the old name was not
            // registered, the new one is still added.
            DelNameFromProject(oldFileName);
            AddNameToProject(newFileName);

            // The tree refresh receives only the new name.
            this.RcProject.RefreshRobPointFileNodes(RcProject.RefreshRobPointFileNodesType.RP_RENAME, newFileName);

            if (this.RcProject.SaveData() == false)
            {
                Logger.PrintTranslatedError("位置点位文件信息写入工程配置中失败");
                return false;
            }
            Logger.PrintMessage(DTOTools.GTR("将位置点位文件{0}重命名为{1}成功").Replace("{0}", " " + oldFileName + " ").Replace("{1}", " " + newFileName + " "));
            return true;
        }

        /// <summary>根据新点位内容变化后更新标签及描述</summary>
        public List<M_RobPosItemV22> UpdateLables(List<M_RobPosItemV22> pos)
        {
            // Labels come from the cached array built from P.pts, not from the passed items, and
            // each result carries only PointNo and LabelName. Example: points 3 and 12000 give one
            // item, point 3, labelled with _allLabels[3], or "" if that point has no label.
            List<M_RobPosItemV22> posLables = new List<M_RobPosItemV22>();
            int pointNo;
            // 优化点位标签数据，冗余数组有最大值限制；
            int labelsCount = _allLabels.Length;

            for (int i = 0, ni = pos.Count; i < ni; i++)
            {
                pointNo = pos[i].PointNo;
                if (pointNo < labelsCount)
                {
                    posLables.Add(new M_RobPosItemV22 { PointNo = pointNo, LabelName = _allLabels[pointNo] });
                }
            }
            return posLables;
        }
        /// <summary>根据新点位内容变化后更新标签及描述</summary>
        public Dictionary<int, string> UpdateLables(Dictionary<int, string> pos)
        {
            // Only the keys are read; the incoming texts are replaced by the cached labels, and
            // keys of 10000 or more are dropped.
            Dictionary<int, string> posLables = new Dictionary<int, string>();
            int pointNo;
            // 优化点位标签数据，冗余数组有最大值限制；
            int labelsCount = _allLabels.Length;

            foreach (KeyValuePair<int, string> pointItem in pos)
            {
                pointNo = pointItem.Key;
                if (pointNo < labelsCount)
                {
                    posLables.Add(pointNo, _allLabels[pointNo]);
                }
            }
            return posLables;
        }


        /// <summary>
        /// 指定文件是否为默认文件
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public bool IsDefaultFile(string fileName)
        {
            // Exact, case-sensitive comparison: "p.pts" is not the default file.
            return fileName == DefaultRobPosFileName;
        }

        /// <summary>
        /// 新建|重复打开解释执行需要提示：
        /// 检测默认的P.pts文件和旧版| Data\\GP.pts
        /// </summary>
        /// <returns></returns>
        public bool DefaultFileExistCheck()
        {
            // An empty project returns false; otherwise a file at either Data\P.pts or the older
            // Data\GP.pts location counts.
            if (this.RcProject.IsProjectEmpty()) return false;
            string file = GetFullFileName(DefaultRobPosFileName);
            string fileOldPath = Path.Combine(this.RcProject.Dir, "Data\\GP.pts");
            return (File.Exists(file) || File.Exists(fileOldPath));
        }

        #region Private
        private void NotifyProgramFilesRefreshLabels()
        {
            // Only program files currently open in a tab, looked up by their full path under the
            // project directory, are notified; the mask equals 7.
            foreach (string programFileItem in this.RcProject.Data.ProgramFiles)  //ProgramFiles -name
            {
                string programFileFullName = Path.Combine(this.RcProject.Dir, programFileItem);
                if (GetTabViewService().HasName(programFileFullName))
                {
                    IProgramDocument doc = GetTabViewService().GetPresenterOf(programFileFullName) as IProgramDocument;
                    if (doc != null) doc.NontifyRefreshLabels((1u << 2) | (1u << 1) | (1u << 0)); //多选
                }
            }
        }

        private bool AddNameToProject(string fileName)
        {
            // Returns false for an empty project or an already listed name; on success
            // RobPointFilesCount is set to the new list count so the two stay equal.
            if (this.RcProject.IsProjectEmpty())
            {
                return false;
            }
            if (this.RcProject.Data.RobPointFiles.Contains(fileName))
            {
                return false;
            }
            this.RcProject.Data.RobPointFiles.Add(fileName);
            this.RcProject.Data.RobPointFilesCount = this.RcProject.Data.RobPointFiles.Count;
            return true;
        }

        private bool DelNameFromProject(string fileName)
        {
            // Mirrors AddNameToProject: an unlisted name is left alone, and the count is resynced
            // after removal.
            if (this.RcProject.IsProjectEmpty())
            {
                return false;
            }
            if (!this.RcProject.Data.RobPointFiles.Contains(fileName))
            {
                return false;
            }
            this.RcProject.Data.RobPointFiles.Remove(fileName);
            this.RcProject.Data.RobPointFilesCount = this.RcProject.Data.RobPointFiles.Count;
            return true;
        }

        private ITabbedControlViewPresenterService _tabViewService = null;
        private ITabbedControlViewPresenterService GetTabViewService()
        {
            // The service is looked up once and cached for the lifetime of this object.
            if (_tabViewService != null) return _tabViewService;

            _tabViewService = ServiceLocator.Instance().GetService<ITabbedControlViewPresenterService>();
            return _tabViewService;
        }

        private string GetFullFileName(string fileName)
        {
            // Every point file lives in the Data subfolder of the project directory; for Dir
            // "Proj" and "P.pts" this gives "Proj\Data\P.pts".
            string dir = this.RcProject.Dir;
            return Path.Combine(dir, "Data", fileName);
        }
        #endregion

        public void OpenPositionView(Controller ctrller, string fullFileName)
        {
            try
            {
                // fullFileName is a full path; it names the tab while Text gets the bare file
                // name, which Del matches against.
                if (!File.Exists(fullFileName))
                {
                    Logger.PrintError(DTOTools.GTR("位置点位文件{0}不存在，打开文件失败").Replace("{0}", fullFileName ?? ""));
                    return;
                }
                IDocumentService documentService = ServiceLocator.Instance().GetService<IDocumentService>();
                ITabbedControlViewPresenterService tabViewService = ServiceLocator.Instance().GetService<ITabbedControlViewPresenterService>();
                // A tab already open for this path is activated instead of opening a second one.
                if (tabViewService.HasName(fullFileName))
                {
                    tabViewService.SetDocumentActivate(fullFileName);
                    return;
                }
                object file = documentService.CreateDocumentBy("GlobalRobPosVarView", new DocumentInfo { Name = fullFileName, Text = Path.GetFileName(fullFileName), Tag = ctrller });
                tabViewService.AddDocument(file, false, true);
            }
            catch (Exception exc)
            {
                Logger.PrintTranslatedError("打开点位编辑页面失败");
                Logger.LogException(exc);
            }
        }

        public void RefreshLabels()
        {
            int pointNo = 0;
            int labelsCount = _allLabels.Length;
            //初始化pos 的Lables 数据为空，存入 Lables 总数组中
            for (int i = 0; i < labelsCount; i++)
            {
                // Every slot is reset to "" first, so labels of points no longer in the cache
                // disappear; when two items share a point number the later one wins.
                _allLabels[i] = "";
            }
            //赋值有效点位信息
            foreach (M_RobPosItemV22 item in _gps)
            {
                pointNo = item.PointNo;
                if (pointNo < labelsCount)
                {
                    _allLabels[pointNo] = item.LabelName;
                }
            }
        }

        /// <summary>
        /// Raised by Write after a successful save, whatever file name was written.
        /// </summary>
        public event EventHandler SavedEvent;
    }
}
