using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Braneza.DralaRaLab.DTO.Core;
using DralaRa.Business;
using DralaRa.Business.Model;
using DralaRa.Business.Model.Project;
using DralaRa.Business.Model.Workstation;
using DralaRa.Business.Repository.Project;
using DralaRa.Model;
using DralaRa.Util;
using MelraLia;
using Xunit;
using ModelLabel = DralaRa.Business.Model.Project.Label;
using RepositoryProject = DralaRa.Business.Repository.Project.Project;
using ProgramFile = DralaRa.Business.Model.Project.ProgramFile;

namespace RobotLab.Tests
{
    /// <summary>The lower layers the IDE rests on: the project model (DralaRa.Business), helpers (BLL.Helper), DTOs (DTO.Core).</summary>
    public class LowerLayersTests
    {
        /// <summary>Find in files (FindAndReplacePresenter): a program searched through DralaRa.Business.Tools, its hits turned into
        /// the result tree of SearchResult: a file row, a row per hit line, a keyword row per hit.</summary>
        [Fact]
        public void FindInProgramBuildsFileLineAndKeywordRows()
        {
            SearchResultFile file = DralaRa.Business.Tools.SearchProgramFile("MAIN.pro", "MoveJ P[1]\r\nWait 1\r\nmovej P[2]; MoveJ P[3]", "movej", false, true);
            var result = new SearchResult { ResultFiles = new List<SearchResultFile> { file } };

            Assert.True(result.ResultFilesToResultItems());

            SearchResultItem fileRow = result.ResultItems.Single(i => i.ItemLevel == SearchResultItemLevel.File);
            Assert.Equal(new[] { 1, 3 }, result.ResultItems.Where(i => i.ParentID == fileRow.ItemID).Select(l => l.LineNumber));
            // The file's keyword rows, line by line. Positions count from the start of the file with two-character
            // line breaks (line 3 starts at 20); the content positions count from the start of the line.
            List<SearchResultItem> keywords = result.ResultItemChildren(fileRow.ItemID);
            Assert.Equal(new[] { 0, 20, 32 }, keywords.Select(k => k.HighlightIndex));
            Assert.Equal(new[] { 0, 0, 12 }, keywords.Select(k => k.HighlightIndexForContent));

            // Find in a selection that starts where line 1's text ends (10 to 22): only line 2 is searched.
            SearchResultFile selection = DralaRa.Business.Tools.SearchProgramFile("MAIN.pro", "MoveJ P[1]\r\nmovej P[2]", "movej", false, true, 10, 22);
            Assert.Equal(new[] { 2 }, selection.SearchResultLines.Select(l => l.LineNumber));
        }

        /// <summary>Hits in a program's points are listed under the point file's name (.pts), not the program's.</summary>
        [Fact]
        public void PointHitsAreListedUnderThePointFile()
        {
            SearchResultLine line = "home position".SearchLine("home", 0, false, false, 7);
            var file = new SearchResultFile { Location = System.IO.Path.Combine("prj", "MAIN.pro"), SearchSource = SearchSource.ProgramPoint, SearchResultLines = new List<SearchResultLine> { line } };
            var result = new SearchResult { ResultFiles = new List<SearchResultFile> { file } };

            Assert.True(result.ResultFilesToResultItems());
            Assert.Equal("MAIN.pts", result.ResultItems.Single(i => i.ItemLevel == SearchResultItemLevel.File).FileName);
        }
        /// <summary>Translation (GTR): the UI's Chinese source strings through the controller's current language and
        /// its package in the language folder beside the program (Language\<CODE>\<CODE>.lang), as the program loads
        /// it; a string the package lacks stays as it is. The project model's messages go the same way.</summary>
        [Fact]
        public void GtrTranslatesThroughTheCurrentLanguagePackage()
        {
            MController controller = MController.GetInstance();
            Assert.True(controller.GetConnection().Connect("127.0.0.1", 0));
            MLanguage language = controller.GetLanguage();
            string before = language.GetLanguage().Current.Code;
            string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Language", "EN");
            string package = Path.Combine(folder, "EN.lang");
            string old = File.Exists(package) ? File.ReadAllText(package) : null;
            try
            {
                Directory.CreateDirectory(folder);
                File.WriteAllText(package,
                    "{\"lang\":\"EN\",\"name\":\"English\",\"ver\":\"1.0\",\"date\":\"2024-01-01\",\"entries\":{\"文件\":\"File\",\"工程不存在\":\"The project does not exist\"}}");
                Assert.True(language.ChangeCurrentLanguage("EN"));

                Assert.Equal("File", DTOTools.GTR("文件"));
                Assert.Equal("未翻译的文本", DTOTools.GTR("未翻译的文本"));
                Result<IProject> missing = new FactoryDefault().ProjectBuild(Path.Combine(NewFolder(), "None.prj"), false);
                Assert.Equal(ResultCode.OperationFailed, missing.Code);
                Assert.Equal("The project does not exist", missing.Message);
            }
            finally
            {
                language.ChangeCurrentLanguage(before);
                if (old != null) File.WriteAllText(package, old); else File.Delete(package);
            }
        }

        /// <summary>Open a project (BusinessHelper.ProjectBuild): the files of a project saved through the DralaRa.Business
        /// repository (project file, program with its local points, global points, alarms, labels) load again; a
        /// global point added and saved through the project is there on the next load.</summary>
        [Fact]
        public void ProjectSavedThroughTheRepositoryLoadsAgain()
        {
            string dir = NewFolder();
            string prj = Path.Combine(dir, "Demo.prj");
            var factory = new FactoryDefault();
            Result<IProject> created = factory.ProjectBuild(prj, true);
            Assert.Equal(ResultCode.Succ, created.Code);
            Assert.Equal("Demo", created.Data.ProjectName);

            Save(prj, Helper.ProjectSerialize(new RepositoryProject { FileType = ProjectDefault.PROJECT_FILE_TYPE, Company = ProjectDefault.PROJECT_COMPANY, ProgramFilesCount = 1, ProgramFiles = new[] { "MAIN.pro" } }));
            var main = new DralaRa.Business.Model.Project.ProgramFile
            {
                FileName = "MAIN.pro", ProjectDirPath = dir, Version = "3022", RobotName = "R1",
                Points = new List<RobotPoint> { new RobotPoint { PointID = 1, Tag = "pick", X = 1.5m, Y = -2m, Z = 300m, C = 90m } },
                Codes = new Dictionary<int, string> { { 1, "MoveJ LP[1]" }, { 2, "End" } },
            };
            Assert.Equal(ResultCode.Succ, main.Repository().Code);
            Save(Path.Combine(dir, ProjectDefault.GLOBAL_ROBOT_POINTS_FILE_PATH), Helper.GlobalRobotPointsSerialize(new GlobalRobotPoints { Version = "3022", Points = new List<RobotPoint>() }));
            Save(Path.Combine(dir, ProjectDefault.GLOBAL_JOINT_POINTS_FILE_PATH), Helper.GlobalJointPointsSerialize(new GlobalJointPoints { Version = "3022", Points = new List<JointPoint>() }));
            Save(Path.Combine(dir, ProjectDefault.CUSTOM_ALARMS_FILE_PATH), Helper.UserDefineWarningSerialize(new UserDefineWarning { Warings = new[] { "门未关" } }));
            var door = new ModelLabel { LabelType = LabelType.IOStandard, IODirection = IODirection.Input, DataSize = DataSize.Size1, Index = 3, Name = "DI3", Tag = "door" };
            Save(Path.Combine(dir, ProjectDefault.LABELS_FILE_PATH), Helper.LabelsSerialize(Helper.LabelsConvert(new List<ModelLabel> { door })));

            Result<IProject> loaded = factory.ProjectBuild(prj, false);
            Assert.True(loaded.Code == ResultCode.Succ, loaded.Message);
            var program = (DralaRa.Business.Model.Project.ProgramFile)loaded.Data.ProgramFiles["MAIN.pro"];
            Assert.Equal(new[] { "MoveJ LP[1]", "End" }, program.Codes.Values);
            RobotPoint pick = program.Points.Single();
            Assert.Equal(new object[] { 1, "pick", 1.5m, -2m, 300m, 90m }, new object[] { pick.PointID, pick.Tag, pick.X, pick.Y, pick.Z, pick.C });
            Assert.Equal(new[] { "门未关" }, loaded.Data.CustomAlarms);
            ModelLabel label = loaded.Data.Labels.Single();
            Assert.Equal(new object[] { 3, "door", IODirection.Input, DataSize.Size1 }, new object[] { label.Index, label.Tag, label.IODirection, label.DataSize });

            loaded.Data.GlobalRobotPoints.Points.Add(new RobotPoint { PointID = 7, Tag = "home", Z = 500m });
            Assert.Equal(ResultCode.Succ, loaded.Data.GlobalRobotPointsRepository().Code);
            RobotPoint home = factory.ProjectBuild(prj, false).Data.GlobalRobotPoints.Points.Single();
            Assert.Equal(new object[] { 7, "home", 500m }, new object[] { home.PointID, home.Tag, home.Z });
        }

        /// <summary>A project whose global point file is empty does not open; the message says which file is wrong.</summary>
        [Fact]
        public void ProjectWithAnEmptyPointFileDoesNotOpen()
        {
            string dir = NewFolder();
            string prj = Path.Combine(dir, "Demo.prj");
            Save(prj, Helper.ProjectSerialize(new RepositoryProject { FileType = ProjectDefault.PROJECT_FILE_TYPE, ProgramFiles = new string[0] }));
            Io.TextWrite(Path.Combine(dir, ProjectDefault.GLOBAL_ROBOT_POINTS_FILE_PATH), "", false, Encoding.UTF8);

            Result<IProject> loaded = new FactoryDefault().ProjectBuild(prj, false);

            Assert.Equal(ResultCode.OperationFailed, loaded.Code);
            Assert.Null(loaded.Data);
            Assert.Equal("全局位置点文件有误", loaded.Message);
        }

        private static string NewFolder()
        {
            string dir = Path.Combine(Path.GetTempPath(), "lower-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>Writes a serialised file as the project does (ProjectDefault's *Repository methods).</summary>
        private static void Save(string path, Result<string> serialised)
        {
            Assert.Equal(ResultCode.Succ, serialised.Code);
            Io.TextWrite(path, serialised.Data, false, Encoding.Default);
        }
    }
}
