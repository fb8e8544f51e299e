/*
 * Caches the project's global joint positions, kept in Data\JP.pts under the project directory.
 * Read deserializes that file into the _gps list. Write serializes a list behind a header line,
 * replaces the cache, asks open program documents and the interpreter to refresh labels, and
 * raises SavedEvent. AllLabelNames and PosInfoDt reread the file on each access and rebuild a
 * reused dictionary and DataTable. The table's joint columns depend on the controller's axis
 * count, so the RcProject passed to the constructor must have a Controller.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using Braneza.DralaRaLab.BLL.Common;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Helper;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using MelraLia;

namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    public class GlobalJPosVars
    {
        private Braneza.DralaRaLab.BLL.Framework.ITabbedControlViewPresenterService _tabViewService;

        public RcProject RcProject { get; set; }

        public GlobalJPosVars(RcProject rcProject)
        {
            // RcProject must be set before IntialPosDt runs, because the column layout reads its
            // controller's axis count. The readonly column-name initializers have already run by
            // this point.
            this.RcProject = rcProject;
            IntialPosDt();
        }

        public const string DefaultGloablJPosVarName = @"Data\JP.pts";

        private readonly string Column_Index = DTOTools.GTR("编号");
        private readonly string Column_Label = DTOTools.GTR("标签");
        private readonly string Column_Description = DTOTools.GTR("描述");

        private const string Column_J1 = "J1";
        private const string Column_J2 = "J2";
        private const string Column_J3 = "J3";
        private const string Column_J4 = "J4";
        private const string Column_J5 = "J5";
        private const string Column_J6 = "J6";

        private const string Column_E1 = "E1";
        private const string Column_E2 = "E2";
        private const string Column_E3 = "E3";
        private const string Column_E4 = "E4";
        private const string Column_E5 = "E5";
        private const string Column_E6 = "E6";

        /// <summary>
        /// 初始Pos数据表
        /// </summary>
        private void IntialPosDt()
        {
            // The same DataTable instance is reused and rebuilt in place, so anyone holding a
            // reference sees the new columns and the empty rows.
            if (_posInfoDt == null)
            {
                _posInfoDt = new DataTable();
            }

            _posInfoDt.Rows.Clear();
            _posInfoDt.Columns.Clear();

            _posInfoDt.Columns.Add(Column_Index);
            _posInfoDt.Columns.Add(Column_Label);
            _posInfoDt.Columns.Add(Column_J1);
            _posInfoDt.Columns.Add(Column_J2);
            _posInfoDt.Columns.Add(Column_J3);
            _posInfoDt.Columns.Add(Column_J4);
            // With 6 axes the table has J1 to J6; with any other count it has only J1 to J4. The
            // E1 to E6 columns are always added.
            if (RcProject.Controller.AxisCount == 6)
            {
                _posInfoDt.Columns.Add(Column_J5);
                _posInfoDt.Columns.Add(Column_J6);
            }
            _posInfoDt.Columns.Add(Column_E1);
            _posInfoDt.Columns.Add(Column_E2);
            _posInfoDt.Columns.Add(Column_E3);
            _posInfoDt.Columns.Add(Column_E4);
            _posInfoDt.Columns.Add(Column_E5);
            _posInfoDt.Columns.Add(Column_E6);
            _posInfoDt.Columns.Add(Column_Description);
        }

        public bool Synchronized { get; set; }  //初始化Editor与数据源的状态

        public bool Modified
        {
            get
            {
                if (Document == null)
                    return false;

                return Document.Modified;
            }
        }

        private const string DefaultRobPosFileName = "JP.pts";

        public M_JPosItemV22[] PosItems
        {
            // Gives a new array on each call, so resizing it does not touch the cache. It reflects
            // _gps as last set by Read or Write, without rereading the file.
            get { return _gps.ToArray(); }
        }

        public Dictionary<string, string> AllLabelNames
        {
            get
            {
                // The file is reread on every get. If that read throws, _gps has already been
                // replaced by an empty list, so the result is empty.
                this.Read();

                _allLabelNames.Clear();
                foreach (M_JPosItemV22 pt in _gps)
                {
                    if (string.IsNullOrWhiteSpace(pt.LabelName))
                        continue;

                    // Keys take the form JP[n]; for example, PointNo 3 with label "Home" gives the
                    // entry JP[3] → Home. Points with a blank label are left out.
                    string tLabelIndex = string.Format("JP[{0}]", pt.PointNo);
                    _allLabelNames.Add(tLabelIndex, pt.LabelName);
                }

                // The same dictionary instance is returned each time and is refilled on the next
                // access.
                return _allLabelNames;
            }
        }

        public DataTable PosInfoDt
        {
            get
            {
                this.Read();
                // Rows are cleared and columns rebuilt after the read, so the table only ever
                // holds the current file's points.
                IntialPosDt();
                foreach (M_JPosItemV22 pt in _gps)
                {
                    // A point is listed only if it has a label or a description. Its index is
                    // written as P[n].
                    if (string.IsNullOrWhiteSpace(pt.LabelName) && string.IsNullOrWhiteSpace(pt.Description))
                        continue;

                    string strIndex = string.Format("P[{0}]", pt.PointNo);
                    DataRow dr = _posInfoDt.NewRow();
                    dr[Column_Index] = strIndex;
                    dr[Column_Label] = pt.LabelName;
                    dr[Column_J1] = pt.Pos.JointData[0];
                    dr[Column_J2] = pt.Pos.JointData[1];
                    dr[Column_J3] = pt.Pos.JointData[2];
                    dr[Column_J4] = pt.Pos.JointData[3];

                    // J5 and J6 are filled only when those columns exist, which is the 6-axis
                    // case.
                    if (RcProject.Controller.AxisCount == 6)
                    {
                        dr[Column_J5] = pt.Pos.JointData[4];
                        dr[Column_J6] = pt.Pos.JointData[5];
                    }

                    dr[Column_E1] = pt.Pos.EPosData[0];
                    dr[Column_E2] = pt.Pos.EPosData[1];
                    dr[Column_E3] = pt.Pos.EPosData[2];
                    dr[Column_E4] = pt.Pos.EPosData[3];
                    dr[Column_E5] = pt.Pos.EPosData[4];
                    dr[Column_E6] = pt.Pos.EPosData[5];
                    dr[Column_Description] = pt.Description;
                    _posInfoDt.Rows.Add(dr);
                }

                return _posInfoDt;
            }
        }

        public IDocument Document { get; set; }

        public string DefaultFileName
        {
            get { return DefaultRobPosFileName; }
        }

        /// <summary>
        /// 定义需要缓存的的数据区
        /// </summary>
        private List<M_JPosItemV22> _gps = new List<M_JPosItemV22>();

        /// <summary>
        /// 缓存用户自定义变量
        /// </summary>
        private Dictionary<string, string> _allLabelNames = new Dictionary<string, string>();

        private DataTable _posInfoDt = new DataTable();
        /// <summary>
        /// 执行读取关节点
        /// </summary>
        ///
        public List<M_JPosItemV22> Read()
        {
            try
            {
                // The cache is reset before reading, so a failed read leaves it empty rather than
                // stale.
                _gps = new List<M_JPosItemV22>();
                string fileName = GetFullFileName();
                string fileContent = FileHelper.GetFileContent(fileName);
                List<M_JPosItemV22> jPos = JointPositionSerializerV22.Deserialize(fileContent, 0, true);
                // When deserializing gives null, the error and the raw content are logged, and an
                // empty list is returned instead of null.
                if (jPos == null)
                {
                    Logger.LogError("GlobalJPosVars.Read()");
                    Logger.LogMessage(DTOTools.GTR("内容{0}").Replace("{0}", fileContent ?? ""));
                    return _gps;
                }

                _gps = jPos;

                return _gps;
            }
            catch (System.Exception)
            {
                // Only an exception makes Read return null; the cache is then the empty list set
                // above.
                return null;
            }
        }

        /// <summary>
        /// 执行写关节点操作
        /// </summary>

        public bool Write(List<M_JPosItemV22> positions)
        {
            try
            {
                // Nothing is written while the project is empty, and the cache stays untouched.
                if (RcProject.IsProjectEmpty()) return false;
                string fileName = GetFullFileName();
                string headLine = FileInfoCreatorFactory.Create();
                string strContent = JointPositionSerializerV22.Serialize(positions, 0);
                FileHelper.Create(fileName);
                // The header line comes first, then the serialized points, written as UTF-8
                // without a byte-order mark.
                File.WriteAllText(fileName, headLine + strContent, new UTF8Encoding(false));

                // When the caller passes the cached list itself, as New does, clearing it would
                // wipe the data just written, so only a different list is cleared before being
                // replaced.
                if (!object.ReferenceEquals(this._gps, positions))
                    this._gps.Clear();
                _gps = positions;

                // Open program documents and the interpreter are told only after the file is on
                // disk, so they pick up the new labels.
                this.NotifyProgramFilesRefreshLabels();
                RcProject.UpdateLabelToInterpreter(7);

                // A successful write marks the editor as out of sync with the data source.
                // SavedEvent is raised with a null sender and null arguments.
                this.Synchronized = false;
                if (this.SavedEvent != null)
                    SavedEvent(null, null);

                return true;
            }
            catch (System.Exception ex)
            {
                // On failure the editor is also marked out of sync, the exception is logged and
                // false is returned. A failed write can happen after the file was created.
                Synchronized = false;
                Logger.LogException(ex);
                return false;
            }
        }

        /// <summary>
        /// Empties the cache and writes it out, so the file is left holding only the header and an
        /// empty point list.
        /// </summary>
        public bool New()
        {
            _gps.Clear();
            return this.Write(_gps);
        }

        public bool FileExistCheck()
        {
            // An empty project reports no file, without touching the disk.
            if (RcProject.IsProjectEmpty()) return false;

            string fullFileName = GetFullFileName();
            return File.Exists(fullFileName);
        }

        private void NotifyProgramFilesRefreshLabels()
        {
            // Only program files that are open as tabs and are program documents are refreshed.
            // Each path is the project directory joined with the stored file name.
            foreach (string tProgFileName in this.RcProject.Data.ProgramFiles)
            {
                string tProgramFullFileName = System.IO.Path.Combine(this.RcProject.Dir, tProgFileName);

                if (GetTabViewService().HasName(tProgramFullFileName))
                {
                    IProgramDocument tProgramDocument = this.GetTabViewService().GetPresenterOf(tProgramFullFileName) as IProgramDocument;
                    if (tProgramDocument != null)
                        tProgramDocument.NontifyRefreshLabels(7);
                }
            }
        }

        private Framework.ITabbedControlViewPresenterService GetTabViewService()
        {
            // The service is looked up once and cached. A null result is not cached, so the lookup
            // is retried on the next call.
            if (_tabViewService != null)
                return _tabViewService;

            this._tabViewService = Framework.ServiceLocator.Instance().GetService<Framework.ITabbedControlViewPresenterService>();

            return _tabViewService;
        }

        private string GetFullFileName()
        {
            string dirWork = this.RcProject.Dir;

            // For example, a project directory "proj" gives "proj\Data\JP.pts". DefaultFileName,
            // by contrast, returns the bare name without the Data folder.
            return System.IO.Path.Combine(dirWork, DefaultGloablJPosVarName);
        }

        public event EventHandler SavedEvent;
    }
}
