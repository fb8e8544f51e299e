/*
 * Keeps a project's global position points in step with the file Data\P.pts under the project
 * directory. Read deserializes that file into a cached list. AllLabelNames and PosInfoDt each call
 * Read first, so every access reflects the file on disk and rebuilds the dictionary or table they
 * share. Write serializes a list behind a prefix from FileInfoCreatorFactory and replaces the
 * cache. It then tells open program documents and the interpreter to refresh labels. The table
 * layout depends on the controller's axis count, so RcProject and its Controller must be usable
 * when the constructor runs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;

using MelraLia;

using Braneza.DralaRaLab.BLL.Core;

using Braneza.DralaRaLab.BLL.Framework;
using Braneza.DralaRaLab.BLL.Helper;
using Braneza.DralaRaLab.BLL.Common;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.BLL.Log;

namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    public class GlobalPositionVars
    {
        /// <summary>
        /// Relative path that GetFullFileName joins to RcProject.Dir.
        /// </summary>
        public const string DefaultGloablPositionVarName = @"Data\P.pts";
        //111005 为用户参数设置配置补充标签、描述、点位注释信息，便于识别
        //Index,Label,X,Y,Z,Rz,Ry,Rx,ArmParm
        private readonly string Column_Index = DTOTools.GTR("编号");
        /// <summary>
        /// Headers double as DataRow column keys in PosInfoDt, so schema and row code must use the
        /// same field; the non-axis headers come from DTOTools.GTR per instance.
        /// </summary>
        private readonly string Column_Label = DTOTools.GTR("标签");
        private const string Column_X = "X/J1";
        private const string Column_Y = "Y/J2";
        private const string Column_Z = "Z/J3";
        private const string Column_A = "Rz/J4";
        private const string Column_B = "Ry/J5";
        private const string Column_C = "Rx/J6";
        private readonly string Column_Coord = DTOTools.GTR("类型");            //enumCoordinate
        private readonly string Column_ToolNo = DTOTools.GTR("工具");           //ToolNo
        private readonly string Column_UserNo = DTOTools.GTR("用户");           //UserNo
        private readonly string Column_ArmPara1 = DTOTools.GTR("臂参数[1]");   //ArmParm
        private readonly string Column_ArmPara2 = DTOTools.GTR("臂参数[2]");   
        private readonly string Column_ArmPara3 = DTOTools.GTR("臂参数[3]");   
        private readonly string Column_ArmPara4 = DTOTools.GTR("臂参数[4]");   
        private readonly string Column_Description = DTOTools.GTR("描述");      //Description


        /// <summary>
        /// Cache of the last points read or written; Read and Write replace it instead of merging
        /// into it.
        /// </summary>
        private List<M_PosItemV19> _gps = new List<M_PosItemV19>();
        /// <summary>
        /// One shared instance, cleared on every AllLabelNames get, so a reference a caller kept
        /// changes on the next access.
        /// </summary>
        private Dictionary<string, string> _allLabelNames = new Dictionary<string, string>();
        private DataTable _posInfoDt = new DataTable();

        public RcProject RcProject { get; set; }
        public IDocument Document { get; set; }

        public GlobalPositionVars(RcProject rcProject)
        {
            RcProject = rcProject;
            // Column layout reads RcProject.Controller.AxisCount, so the project and its
            // controller must be set before this call.
            IntialPosDt();  
        }

        /// <summary>
        /// Rebuilds the schema from scratch by clearing rows and columns, then adding them in
        /// display order; AxisCount 6 gives 16 columns, any other count gives 14 without Ry/J5 and
        /// Rx/J6.
        /// </summary>
        private void IntialPosDt()
        {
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
            if (RcProject.Controller.AxisCount == 6)
            {
                _posInfoDt.Columns.Add(Column_B);
                _posInfoDt.Columns.Add(Column_C);
            }

            _posInfoDt.Columns.Add(Column_Coord);
            _posInfoDt.Columns.Add(Column_ToolNo);
            _posInfoDt.Columns.Add(Column_UserNo);
            _posInfoDt.Columns.Add(Column_ArmPara1);
            _posInfoDt.Columns.Add(Column_ArmPara2);
            _posInfoDt.Columns.Add(Column_ArmPara3);
            _posInfoDt.Columns.Add(Column_ArmPara4);
            _posInfoDt.Columns.Add(Column_Description);
        }

        /// <summary>
        /// Write sets this false after every attempt, successful or not; nothing in this class sets
        /// it true.
        /// </summary>
        public bool Synchronized { get; set; }

        //Get gloable position var document modification
        public bool Modified
        {
            get
            {
                // With no document attached, the positions count as unmodified.
                if (Document == null) return false;
                return Document.Modified;
            }
        }

        /// <summary>
        /// Get Gloable Information:
        /// </summary>
        public M_PosItemV19[] PosItems
        {
            // Returns a new array on each call, so resizing or replacing entries in it leaves the
            // cached list alone.
            get { return _gps.ToArray(); }
        }

        public Dictionary<string, string> AllLabelNames
        {
            get
            {
                // Re-reads the file on each get; if the read fails the cache is empty and so is
                // the result. For example, point 5 labelled Home becomes key "P[5]" with value
                // Home, and points with blank labels are skipped.
                Read();
                _allLabelNames.Clear();
                foreach (var pos in _gps)
                {
                    if (string.IsNullOrWhiteSpace(pos.LabelName))
                    {
                        continue;
                    }
                    string key = string.Format("P[{0}]", pos.PointNo);
                    _allLabelNames.Add(key, pos.LabelName);
                }
                return _allLabelNames;
            }
        }

        public DataTable PosInfoDt
        {
            get
            {
                Read();
                
                // Resets the schema and drops earlier rows, so the returned table is the same
                // object refilled on every get.
                IntialPosDt();

                foreach (var robotVar in _gps)
                {
                    // Only points with a label or a description become rows.
                    if (string.IsNullOrWhiteSpace(robotVar.LabelName)&& string.IsNullOrWhiteSpace(robotVar.Description))
                    {
                        continue;
                    }
                    string key = string.Format("P[{0}]", robotVar.PointNo);
                    DataRow dr = _posInfoDt.NewRow();

                    dr[Column_Index] = key;
                    dr[Column_Label] = robotVar.LabelName;
                    // PosData entries 0 to 3 fill X through Rz; entries 4 and 5 are written only
                    // for six axes, matching the columns IntialPosDt created, since a missing
                    // column cannot be assigned.
                    dr[Column_X] = robotVar.mPos.PosData[0];
                    dr[Column_Y] = robotVar.mPos.PosData[1];
                    dr[Column_Z] = robotVar.mPos.PosData[2];
                    dr[Column_A] = robotVar.mPos.PosData[3];
                    if (RcProject.Controller.AxisCount == 6)
                    {
                        dr[Column_B] = robotVar.mPos.PosData[4];
                        dr[Column_C] = robotVar.mPos.PosData[5];
                    }
                    dr[Column_Coord] = robotVar.mPos.Coord;
                    dr[Column_ToolNo] = robotVar.mPos.ToolNo;
                    dr[Column_UserNo] = robotVar.mPos.UserNo;
                    // Assumes ArmParm holds at least four values.
                    dr[Column_ArmPara1] = robotVar.mPos.ArmParm[0];
                    dr[Column_ArmPara2] = robotVar.mPos.ArmParm[1];
                    dr[Column_ArmPara3] = robotVar.mPos.ArmParm[2];
                    dr[Column_ArmPara4] = robotVar.mPos.ArmParm[3];
                    dr[Column_Description] = robotVar.Description;
                  

                    _posInfoDt.Rows.Add(dr);
                }
                return _posInfoDt;
            }
        }

        public List<M_PosItemV19> Read()
        {
            try
            {
                // Clearing first means a failed read leaves the cache empty rather than holding
                // the previous points.
                _gps.Clear();
                var fullFileName = GetFullFileName();

                //171129:如果文件不存在，则不创建，直接抛异常
                var content = FileHelper.GetFileContent(fullFileName);
                _gps = RobotPositionSerializerV19.Deserialize(content, 0);
                
                return _gps;
            }
            catch (Exception)
            {
                // Any exception, including a missing file, yields null, so callers using the
                // return value must check for it.
                return null;
            }
        }

        public bool Write(List<M_PosItemV19> positions)
        {
            try
            {
                // An empty project returns false without touching the file or the cache.
                if (RcProject.IsProjectEmpty()) return false;

                var fullFileName = GetFullFileName();

                // Its text is written ahead of the serialized points in the same file.
                var vec = FileInfoCreatorFactory.Create();

                //得到临时变量内容并进行序列化
                var content = RobotPositionSerializerV19.Serialize(positions, 0);

                //171129:如果文件不存在则创建
                FileHelper.Create(fullFileName);

                //171129:PSB和P文件为UTF8格式
                File.WriteAllText(fullFileName, vec + content, new UTF8Encoding(false));

                // The old list is cleared only when positions is a different object, so a caller
                // passing back the cached list, as New does, keeps its points.
                if (!ReferenceEquals(_gps, positions)) _gps.Clear();
                // The cache keeps the caller's list reference, so the caller's later edits to that
                // list show in PosItems until the next Read.
                _gps = positions;

                //171129:通知所有已打开文档标签已经更新:参照PSB的机制
                NotifyProgramFilesRefreshLabels(ProjectResourceType.GlobalPosition);

                //通知编译器刷新
                RcProject.UpdateLabelToInterpreter(ProjectResourceType.GlobalPosition);

                Synchronized = false;
                
                return true;
            }
            catch (Exception e)
            {
                // An exception raised during notification lands here after the file and cache were
                // already updated, so false does not mean nothing was written.
                Synchronized = false;
                Logger.LogException(e);
                return false;
            }
        }

        /// <summary>
        /// Creates or overwrites the file with no points; because the cache itself is passed, Write
        /// keeps the same list object.
        /// </summary>
        public bool New()
        {
            _gps.Clear();
            return Write(_gps);
        }

        /// <summary>
        /// The contain value is passed unchanged to each open document to say which resource
        /// changed.
        /// </summary>
        private void NotifyProgramFilesRefreshLabels(uint contain = ProjectResourceType.GlobalPosition)
        {
            //170818:仅消息通知打开的文档
            foreach (string prog in RcProject.Data.ProgramFiles)
            {
                // Open tabs are matched by full path, built from the project directory and the
                // program's relative path.
                var progName = Path.Combine(RcProject.Dir, prog);

                //170818:只处理已打开的文档
                if (GetTabViewService().HasName(progName))
                {
                    // Open presenters that are not IProgramDocument are skipped.
                    var doc = GetTabViewService().GetPresenterOf(progName) as IProgramDocument;
                    if (doc != null) doc.NontifyRefreshLabels(contain);
                }
            }
        }

        private ITabbedControlViewPresenterService _tabViewService;
        /// <summary>
        /// Looks the service up once and reuses it; a null lookup is retried on the next call.
        /// </summary>
        private ITabbedControlViewPresenterService GetTabViewService()
        {
            if (_tabViewService != null) return _tabViewService;
            _tabViewService = ServiceLocator.Instance().GetService<ITabbedControlViewPresenterService>();
            return _tabViewService;
        }

        private string GetFullFileName()
        {
            var progDir = RcProject.Dir;
            // For example, a project directory C:\Proj gives C:\Proj\Data\P.pts.
            var fullFileName = Path.Combine(progDir, DefaultGloablPositionVarName);
            return fullFileName;
        }
        /// <summary>
        /// Check gloabl position file exist in current project
        /// </summary>
        /// <returns>True:Gloable postion file exist;False:Not exist</returns>

        public bool FileExistCheck()
        {
            if (RcProject.IsProjectEmpty()) return false;

            var fullFileName = GetFullFileName();
            // This second file counts only for the existence check; Read and Write use P.pts
            // alone.
            string gpsFile = Path.Combine(RcProject.Dir, @"Data\GP.pts");

            return File.Exists(fullFileName) || File.Exists(gpsFile);
        }
    }
}
