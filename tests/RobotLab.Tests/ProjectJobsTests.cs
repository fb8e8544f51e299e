using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Braneza.DralaRaLab.BLL.Config;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.EventArgs;
using Braneza.DralaRaLab.BLL.Framework;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using Braneza.DralaRaLab.UI.View;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using MelraLia;
using Xunit;
using static RobotLab.Tests.StartWindowTests;

namespace RobotLab.Tests
{
    /// <summary>
    /// Projects: the IDE started as StartWindowTests starts it, a project made from the start page,
    /// its files handled from the workstation tree's context menus, the project taken to the controller stand-in
    /// and back, the controller's parameters backed up into it. Modal windows are answered as a person would.
    /// </summary>
    public class ProjectJobsTests : IDisposable
    {
        private readonly StartWindowTests _ide = new StartWindowTests();
        private readonly FennoRex.VirtualController _vc = FennoRex.VirtualController.Instance;
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "ProjectJobs_" + Guid.NewGuid().ToString("N"));
        private readonly string _cwd = Environment.CurrentDirectory;
        private readonly List<string> _recent = new List<string>(IdeConfig.Data.RecentRcSolutionFullNames);
        private FrameMain _main;
        private WorkstationView _tree;
        private Controller _controller;

        public ProjectJobsTests()
        {
            Directory.CreateDirectory(_dir);
        }

        public void Dispose()
        {
            ControllerManager.GetActiveController().GetDefaultRcProject().Close(false);
            Environment.SetEnvironmentVariable("RobotControllerRoot", null);
            _vc.ControlAuthority = 0;
            _controller?.Disconnect(false);
            _ide.Dispose();
            IdeConfig.Data.RecentRcSolutionFullNames = _recent;
            IdeConfig.Save();
            Environment.CurrentDirectory = _cwd;
            Directory.Delete(_dir, true);
        }

        private WorkstationViewPresenter Presenter => (WorkstationViewPresenter)_tree.Presenter;

        /// <summary>Answers the next window that shows a T, once, as a person would.</summary>
        private static void Answer<T>(Action<T> act) where T : Control
        {
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                T view = Application.OpenForms.Cast<Form>().ToList().Where(f => f.Visible)
                    .SelectMany(f => new Control[] { f }.Concat(All(f))).OfType<T>().FirstOrDefault();
                if (view == null) return;
                timer.Stop();
                timer.Dispose();
                act(view);
            };
            timer.Start();
        }

        /// <summary>Answers the next message box with its Yes button.</summary>
        private static void AnswerYes()
        {
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                Form box = Application.OpenForms.Cast<Form>().ToList().FirstOrDefault(f => f.Visible && f.GetType().Name == "MessageBoxForm");
                if (box == null) return;
                timer.Stop();
                timer.Dispose();
                All(box).OfType<Button>().First(b => b.Text == "Yes" || b.DialogResult == DialogResult.Yes).PerformClick();
            };
            timer.Start();
        }

        /// <summary>The name prompt answered with a name and OK.</summary>
        private static void AnswerName(string name)
        {
            Answer<StringInputView>(v =>
            {
                TestUi.Find<TextEdit>(v, "textEdit").Text = name;
                TestUi.Find<SimpleButton>(v, "btn_Ok").PerformClick();
            });
        }

        /// <summary>The row of the tree's node of this type and name.</summary>
        private int Row(NodeItemType type, string name)
        {
            DataTable nodes = Presenter.WorkstationNodes;
            return nodes.Rows.IndexOf(nodes.Select("NodeType=" + (uint)type).Single(r => (string)r["Name"] == name));
        }

        private bool HasNode(NodeItemType type, string name)
        {
            return Presenter.WorkstationNodes.Select("NodeType=" + (uint)type).Any(r => (string)r["Name"] == name);
        }

        /// <summary>A right click on the node, then the menu entry (an entry of its sub-menu when two are given).</summary>
        private void Menu(int row, string entry, string subEntry = null)
        {
            _tree.treeList.SetFocusedNode(_tree.treeList.FindNodeByID(row));
            Presenter.OnWorkstationItemRequireContext(null, new WorkstationNodeEventArgs(row));
            var popup = Field<PopupMenu>(_tree, "popupMenu");
            BarItem item = popup.LinksPersistInfo.Cast<LinkPersistInfo>().Select(l => l.Item).Single(i => i.Caption == entry);
            if (subEntry != null)
                item = ((BarSubItem)item).LinksPersistInfo.Cast<LinkPersistInfo>().Select(l => l.Item).Single(i => i.Caption == subEntry);
            item.PerformClick();
            popup.HidePopup();
            Pump();
        }

        /// <summary>The IDE started (once); 起始页 -> 新建工程 chooses the project's own folder below the test's, or the
        /// folder given, and makes the project in a folder of its name there (with no name, nothing; refused, none).
        /// With folderGone the folder is deleted before 打开, so the dialog gives none (as when its desktop folder is
        /// missing) and the project is made below the working folder, here the test's.</summary>
        private RcProject NewProject(string name, string inFolder = null, bool folderGone = false, bool refused = false)
        {
            if (_main == null) _main = _ide.Start();
            if (folderGone) Environment.CurrentDirectory = _dir;
            _tree = All(_main).OfType<WorkstationView>().Single();
            string folder = inFolder ?? Path.Combine(_dir, name);
            Directory.CreateDirectory(folder);
            Answer<InoSaveFileDlg>(dlg =>
            {
                TestUi.Find<FileManagerView>(dlg).ShowFilesList(folder, false);
                if (folderGone) Directory.Delete(folder);
                TestUi.Find<TextEdit>(dlg, "textEdit").Text = name;
                TestUi.Find<SimpleButton>(dlg, "btnOpen").PerformClick();
            });
            StartPage("btnNewSolution");
            RcProject project = ControllerManager.GetActiveController().GetDefaultRcProject();
            if (name != "" && !refused) Assert.Equal(Path.Combine(inFolder ?? _dir, name, name + ".prj"), project.FullName);
            return project;
        }

        /// <summary>A click on the start page's button of that name, its tab brought forward.</summary>
        private void StartPage(string button)
        {
            ServiceLocator.Instance().GetService<ITabbedControlViewPresenterService>().SetDocumentActivate("StartPageView");
            All(_main).OfType<StartPageView>().Single().Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)))
                .OfType<SimpleButton>().Single(b => b.Name == button).PerformClick();
            Pump();
        }

        private void Connect()
        {
            _controller = ControllerManager.GetActiveController();
            Assert.True(TestUi.Wait(_controller.Connect(new ConnectParameters { Ip = "192.0.2.10", Port = 3333 }, false, true)));
        }

        /// <summary>A project made with a name typed and no folder given by the dialog has its full path, which the
        /// title and the recent list name once, and the output window shows no error; its files are made, opened, renamed
        /// and deleted from the tree. Its alarms read back when their page opens again and are kept by the next edit;
        /// 导出标签 writes its labels.</summary>
        [Fact]
        public void ANewProjectsFilesAreMadeOpenedRenamedAndDeletedFromTheTree()
        {
            RcProject project = NewProject("demo", folderGone: true);
            string dir = project.Dir, prj = Path.Combine(_dir, "demo", "demo.prj");
            Assert.Equal(prj + " - SydaDex", _main.Text);
            Assert.Single(IdeConfig.Data.RecentRcSolutionFullNames, prj);
            Assert.DoesNotContain("[Error", All(_main).OfType<OutputViewV2>().Single().Content);
            Assert.True(HasNode(NodeItemType.PROJECT, "demo[工程]"));
            Assert.True(HasNode(NodeItemType.GLOBAL_ROBOT_POINTS_FILE, "P.pts"));
            Assert.True(HasNode(NodeItemType.PROGRAM_FILE, "main.pro"));
            int projectRow = Row(NodeItemType.PROJECT, "demo[工程]");

            // 新建文件 -> 新建程序文件 twice, a name taken once (refused), 新建位置点位文件 twice.
            foreach (string name in new[] { "prog1", "prog2", "prog1" })
            {
                AnswerName(name);
                Menu(projectRow, "新建文件", "新建程序文件");
                Assert.True(_main.Enabled);
            }
            foreach (string name in new[] { "pts2", "pts3" })
            {
                AnswerName(name);
                Menu(projectRow, "新建文件", "新建位置点位文件");
            }
            Assert.Equal(new[] { "main.pro", "prog1.pro", "prog2.pro" }, project.Data.ProgramFiles.ToArray());
            Assert.True(HasNode(NodeItemType.PROGRAM_FILE, "prog2.pro"));
            Assert.True(HasNode(NodeItemType.GLOBAL_ROBOT_POINTS_FILE, "pts3.pts"));
            Assert.True(File.Exists(Path.Combine(dir, "Data", "pts3.pts")));

            // Double clicks open the program and the point file.
            var tabs = ServiceLocator.Instance().GetService<ITabbedControlViewPresenterService>();
            Presenter.OnWorkStationItemDoubleClick(null, new WorkstationNodeEventArgs(Row(NodeItemType.PROGRAM_FILE, "prog1.pro")));
            Presenter.OnWorkStationItemDoubleClick(null, new WorkstationNodeEventArgs(Row(NodeItemType.GLOBAL_ROBOT_POINTS_FILE, "pts2.pts")));
            Pump();
            Assert.True(tabs.HasName(Path.Combine(dir, "prog1.pro")));
            Assert.True(tabs.HasName(Path.Combine(dir, "Data", "pts2.pts")));

            // prog2 renamed in place, prog1 deleted from its menu.
            Presenter.OnWorkStationItemRename(null, new WorkstationNodeRenameEventArgs(Row(NodeItemType.PROGRAM_FILE, "prog2.pro"), "motion"));
            Menu(Row(NodeItemType.PROGRAM_FILE, "prog1.pro"), "删除");
            Pump();
            Assert.True(HasNode(NodeItemType.PROGRAM_FILE, "motion.pro"));
            Assert.False(HasNode(NodeItemType.PROGRAM_FILE, "prog2.pro") || HasNode(NodeItemType.PROGRAM_FILE, "prog1.pro"));
            Assert.Equal(new[] { "main.pro", "motion.pro" }, project.Data.ProgramFiles.ToArray());
            Assert.True(File.Exists(Path.Combine(dir, "motion.pro")));
            Assert.False(File.Exists(Path.Combine(dir, "prog1.pro")));

            // 添加本地文件 -> 添加本地程序文件: 打开 with nothing chosen adds nothing; two files chosen are copied in.
            string lib = Path.Combine(_dir, "lib");
            Directory.CreateDirectory(lib);
            File.WriteAllText(Path.Combine(lib, "weld.pro"), "");
            File.WriteAllText(Path.Combine(lib, "arc.pro"), "");
            foreach (string chosen in new[] { "", "weld.pro;arc.pro;" })
            {
                Answer<InoOpenFileDlg>(dlg =>
                {
                    if (chosen != "") TestUi.Find<FileManagerView>(dlg).ShowFilesList(lib, false);
                    TestUi.Find<TextEdit>(dlg, "textEdit").Text = chosen;
                    TestUi.Find<SimpleButton>(dlg, "btnOpen").PerformClick();
                });
                Menu(Row(NodeItemType.PROJECT, "demo[工程]"), "添加本地文件", "添加本地程序文件");
            }
            Assert.Equal(new[] { "main.pro", "motion.pro", "weld.pro", "arc.pro" }, project.Data.ProgramFiles.ToArray());
            Assert.True(File.Exists(Path.Combine(dir, "arc.pro")) && HasNode(NodeItemType.PROGRAM_FILE, "weld.pro"));

            // 用户自定义报警 opened from the tree, an alarm typed into row 0 and the page closed; opened again it shows
            // that alarm, and one typed into row 1 is saved beside it.
            string[] alarms = { "Gripper open", "Fence breach" };
            for (int i = 0; i < 2; i++)
            {
                Presenter.OnWorkStationItemDoubleClick(null, new WorkstationNodeEventArgs(Row(NodeItemType.LABEL_WARNING_USER_DEFINE, "用户自定义报警")));
                Pump();
                UserDefineWarningView page = All(_main).OfType<UserDefineWarningView>().Single();
                var grid = (DevExpress.XtraGrid.Views.Grid.GridView)TestUi.Find<DevExpress.XtraGrid.GridControl>(page).MainView;
                Assert.Equal(i == 0 ? "" : alarms[0], grid.GetRowCellValue(0, UserDefineWarningPresenter.InfoName));
                grid.FocusedRowHandle = i;
                grid.FocusedColumn = grid.Columns[UserDefineWarningPresenter.InfoName];
                grid.ShowEditor();
                grid.ActiveEditor.EditValue = alarms[i];
                grid.CloseEditor();
                tabs.CloseDocument(page.Name);
                Pump();
            }
            string saved = File.ReadAllText(Path.Combine(dir, "Data", "UserDefineWarning.jsn"));
            Assert.Equal(alarms, Newtonsoft.Json.JsonConvert.DeserializeObject<UserDefineWaringsData>(saved).Warings.Take(2));

            // 导出标签 into the test's folder as labels.jsn: the project's labels are written there.
            Answer<InoSaveFileDlg>(dlg =>
            {
                TestUi.Find<FileManagerView>(dlg).ShowFilesList(_dir, false);
                TestUi.Find<TextEdit>(dlg, "textEdit").Text = "labels.jsn";
                TestUi.Find<SimpleButton>(dlg, "btnOpen").PerformClick();
            });
            Menu(Row(NodeItemType.PROJECT, "demo[工程]"), "导出标签");
            Assert.Equal(File.ReadAllText(Path.Combine(dir, "Data", "Labels.jsn")), File.ReadAllText(Path.Combine(_dir, "labels.jsn")));
        }

        /// <summary>In a project made by 新建, sub1.pro added by 新建程序文件 and left untyped, main.pro typed in and
        /// saved: the ribbon's 查找 -> 查找全部 over 当前文件 lists the lines that hold "cnt", and 替换 -> 替换全部 over
        /// 所选内容 (one line chosen) replaces it on that line only; no box but the count of replacements shows.</summary>
        [Fact]
        public void FindAllAndReplaceInTheSelectionWorkInANewProject()
        {
            NewProject("finder");
            AnswerName("sub1");
            Menu(Row(NodeItemType.PROJECT, "finder[工程]"), "新建文件", "新建程序文件");
            Presenter.OnWorkStationItemDoubleClick(null, new WorkstationNodeEventArgs(Row(NodeItemType.PROGRAM_FILE, "main.pro")));
            Pump();
            var editor = All(_main).OfType<CodeEditorView>().SelectMany(All).OfType<ScintillaNET.Scintilla>().Single();
            editor.ReplaceSelection("Start;\r\nINT cnt = 1;\r\ncnt = cnt + 1;\r\ncnt = 3;\r\nEnd;\r\n");
            Field<BarItem>(_main, "barButtonItemSaveFile").PerformClick();
            var boxes = new List<string>();
            void Click(string item, string button, params (string Name, string Text)[] typed)
            {
                Field<BarItem>(_main, item).PerformClick();
                Pump();
                FindAndReplaceView view = Application.OpenForms.Cast<Form>().ToList().SelectMany(All).OfType<FindAndReplaceView>().Single();
                foreach (var (name, text) in typed) TestUi.Find<Control>(view, name).Text = text;
                using (OnMessageBox(box => { boxes.Add(Field<string>(box, "msgbox_text")); All(box).OfType<Button>().First().PerformClick(); }))
                {
                    TestUi.Find<SimpleButton>(view, button).PerformClick();
                    Pump();
                }
            }
            Click("barButtonCheck", "btnFindAll1", ("txtFind1", "cnt"));
            Assert.Empty(boxes);
            DataTable hits = (DataTable)Field<TreeList>(All(_main).OfType<FindResultsView>().Single(), "treeResult").DataSource;
            Assert.Equal(new[] { "2", "3", "4" }, hits.Rows.Cast<DataRow>().Select(r => (string)r["LineNumber"]).Where(n => n != "").ToArray());
            int line3 = editor.Text.IndexOf("cnt = cnt");
            editor.SetSelection(editor.Text.IndexOf("\r\n", line3), line3);
            Click("barButtonReplace", "btnReplaceAll2", ("txtFind2", "cnt"), ("txtReplace2", "n"));
            Assert.Equal("Start;\r\nINT cnt = 1;\r\nn = n + 1;\r\ncnt = 3;\r\nEnd;\r\n", editor.Text);
            Assert.Equal(new[] { string.Format(DTOTools.GTR("成功替换{0}项"), 2) }, boxes);
        }

        /// <summary>Two projects made in one folder get a folder each, which a build keeps; making the second closes
        /// the first one's editor, and its alarm, I/O label and BRD label pages, as opening another closes the
        /// second's. With no name chosen nothing is made there. A breakpoint set in the first is saved in its file: the
        /// second starts with none, and the first opened again reads its own.</summary>
        [Fact]
        public void TwoProjectsMadeInOneFolderKeepTheirNamesAndFiles()
        {
            string folder = Path.Combine(_dir, "projects");
            NewProject("", folder);
            Assert.Empty(Directory.GetFileSystemEntries(folder));
            foreach (string name in new[] { "alpha", "beta" })
            {
                RcProject project = NewProject(name, folder);
                var tabs = ServiceLocator.Instance().GetService<ITabbedControlViewPresenterService>();
                Assert.False(tabs.HasName(Path.Combine(folder, "alpha", "main.pro")));
                Assert.Empty(LabelPages());
                foreach (NodeItemType page in new[] { NodeItemType.LABEL_WARNING_USER_DEFINE, NodeItemType.LABEL_IO, NodeItemType.LABEL_BRD })
                    Presenter.OnWorkStationItemDoubleClick(null, new WorkstationNodeEventArgs(Presenter.WorkstationNodes.Rows.IndexOf(Presenter.WorkstationNodes.Select("NodeType=" + (uint)page)[0])));
                Assert.Equal(3, LabelPages().Count());
                Presenter.OnWorkStationItemDoubleClick(null, new WorkstationNodeEventArgs(Row(NodeItemType.PROGRAM_FILE, "main.pro")));
                _ide.Click("barButtonBuild");
                Assert.Equal(Path.Combine(folder, name, name + ".prj"), project.FullName);
                Assert.True(File.Exists(project.FullName) && File.Exists(Path.Combine(folder, name, "main.pro")));
                Assert.True(tabs.HasName(Path.Combine(folder, name, "main.pro")));
                Assert.Empty(ControllerManager.GetActiveController().BreakPoints.GetProgBreaks("main.pro"));
                if (name == "alpha") Assert.True(project.SetBreakpoint("main.pro", 3));
            }

            // 起始页 -> 打开工程: alpha.prj renamed delta.prj in the list, the edit ended by a click on blank space; opened.
            Answer<InoOpenFileDlg>(dlg =>
            {
                TestUi.Find<FileManagerView>(dlg).ShowFilesList(Path.Combine(folder, "alpha"), false);
                ListView list = TestUi.Find<ListView>(dlg, "listViewFiles");
                list.Items.Cast<ListViewItem>().Single(i => i.Text == "alpha.prj").BeginEdit();
                Pump();
                Field<TextBox>(Field<Control>(list, "item_control"), "edit_text_box").Text = "delta.prj"; // Mono's edit box
                list.SelectedItems.Clear();
                list.Focus();
                TestUi.Find<TextEdit>(dlg, "textEdit").Text = "delta.prj";
                TestUi.Find<SimpleButton>(dlg, "btnOpen").PerformClick();
            });
            StartPage("btnOpenSolution");
            Assert.Equal(Path.Combine(folder, "alpha", "delta.prj"), ControllerManager.GetActiveController().GetDefaultRcProject().FullName);
            Assert.Empty(LabelPages());
            Assert.Equal(new[] { 3 }, ControllerManager.GetActiveController().BreakPoints.GetProgBreaks("main.pro"));
        }

        /// <summary>The alarm and label pages open in the main window.</summary>
        private IEnumerable<Control> LabelPages() => All(_main).Where(c => c is UserDefineWarningView || c is TreeSwitchGridView);

        /// <summary>The project renamed in the tree keeps its name through a build, and the title and the recent
        /// list name its file as it now is; a name cleared is refused and the node shows its name again; a new project
        /// of its old name, in its folder, is refused. Saved as another, the copy gets a folder of its name, which the
        /// title and the recent list name, and the program typed and not saved; no tab edits the old project's program.
        /// Saved onto a folder that holds another project, it is refused.</summary>
        [Fact]
        public void ARenamedProjectKeepsItsNameThroughABuild()
        {
            RcProject project = NewProject("beta");
            string renamed = Path.Combine(project.Dir, "beta2.prj");
            Presenter.OnWorkStationItemRename(null, new WorkstationNodeRenameEventArgs(Row(NodeItemType.PROJECT, "beta[工程]"), "beta2[工程]"));
            _ide.Click("barButtonBuild");
            Assert.Equal(renamed, project.FullName);
            Assert.True(File.Exists(renamed) && HasNode(NodeItemType.PROJECT, "beta2[工程]"));
            Assert.Equal(renamed + " - SydaDex", _main.Text);
            Assert.Equal(renamed, IdeConfig.Data.RecentRcSolutionFullNames.Last());
            Assert.DoesNotContain(Path.Combine(project.Dir, "beta.prj"), IdeConfig.Data.RecentRcSolutionFullNames);

            // 重命名, the name cleared and the edit closed.
            Menu(Row(NodeItemType.PROJECT, "beta2[工程]"), "重命名");
            _tree.treeList.ActiveEditor.Text = "";
            _tree.treeList.CloseEditor();
            Pump();
            Assert.True(HasNode(NodeItemType.PROJECT, "beta2[工程]") && File.Exists(renamed));
            Assert.Contains("名称不能为空", string.Join("\n", All(_main).OfType<OutputViewV2>().SelectMany(All).OfType<TextBoxBase>().Select(t => t.Text)));

            // 新建工程 beta: its folder holds beta2.prj, so it is refused (工程已存在), nothing there changes and beta2
            // stays open.
            Func<string[]> files = () => Directory.GetFiles(project.Dir, "*", SearchOption.AllDirectories).Select(f => f + File.ReadAllText(f)).ToArray();
            string[] before = files();
            NewProject("beta", refused: true);
            Assert.Equal(before, files());
            Assert.Equal(renamed, project.FullName);

            // main.pro opened from the tree and typed in, not saved; 另存为 into the test's folder as spot, whose folder
            // holds a project renamed spotweld (refused, nothing copied), then as gamma: the copy holds what was typed,
            // the old file's tab is closed.
            string dir = project.Dir;
            Presenter.OnWorkStationItemDoubleClick(null, new WorkstationNodeEventArgs(Row(NodeItemType.PROGRAM_FILE, "main.pro")));
            All(_main).OfType<CodeEditorView>().SelectMany(All).OfType<ScintillaNET.Scintilla>().Single().ReplaceSelection("GLOBAL INT weld = 1;\r\nStart;\r\nEnd;\r\n");
            string copy = Path.Combine(_dir, "gamma", "gamma.prj"), spot = Path.Combine(_dir, "spot", "spotweld.prj");
            Directory.CreateDirectory(Path.GetDirectoryName(spot));
            File.WriteAllText(spot, "");
            foreach (string name in new[] { "spot", "gamma" })
            {
                Answer<InoSaveFileDlg>(dlg =>
                {
                    TestUi.Find<FileManagerView>(dlg).ShowFilesList(_dir, false);
                    TestUi.Find<TextEdit>(dlg, "textEdit").Text = name;
                    TestUi.Find<SimpleButton>(dlg, "btnOpen").PerformClick();
                });
                Menu(Row(NodeItemType.PROJECT, "beta2[工程]"), "另存为");
            }
            Assert.Equal(new[] { spot }, Directory.GetFileSystemEntries(Path.GetDirectoryName(spot)));
            Assert.Contains("工程已存在", string.Join("\n", All(_main).OfType<OutputViewV2>().SelectMany(All).OfType<TextBoxBase>().Select(t => t.Text)));
            Assert.Equal(copy, project.FullName);
            Assert.Contains("GLOBAL INT weld = 1;", File.ReadAllText(Path.Combine(_dir, "gamma", "main.pro")));
            Assert.False(ServiceLocator.Instance().GetService<ITabbedControlViewPresenterService>().HasName(Path.Combine(dir, "main.pro")));
            Assert.True(HasNode(NodeItemType.PROJECT, "gamma[工程]"));
            Assert.Equal(copy + " - SydaDex", _main.Text);
            Assert.Equal(copy, IdeConfig.Data.RecentRcSolutionFullNames.Last());
        }

        /// <summary>main.pro typed in and a JP.pts point added (新增), neither saved: 新建工程 asks for each (已修改,是否保存？)
        /// and Yes saves both into the old project; 打开 with nothing modified asks nothing; the tree's 关闭 asks again and
        /// No drops both edits. The tree's 删除 (Yes) takes the project out of the recent list, the start page's and the
        /// backstage's; so does the start page's 删除 on another, which stays open.</summary>
        [Fact]
        public void ClosingAProjectAsksToSaveItsModifiedProgramAndPointsAndADeletedOneLeavesTheRecentLists()
        {
            var asked = new List<string>();
            var answers = new Queue<DialogResult>();
            Form answered = null;
            // Each message box answered with the next answer, its text kept.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                Form box = Application.OpenForms.Cast<Form>().ToList().FirstOrDefault(f => f.Visible && f.GetType().Name == "MessageBoxForm");
                if (box == null || box == answered || answers.Count == 0) return;
                answered = box;
                asked.Add(Field<string>(box, "msgbox_text"));
                DialogResult answer = answers.Dequeue();
                All(box).OfType<Button>().First(b => b.Text == answer.ToString() || b.DialogResult == answer).PerformClick();
            };
            timer.Start();
            void Edit(string line)
            {
                Presenter.OnWorkStationItemDoubleClick(null, new WorkstationNodeEventArgs(Row(NodeItemType.PROGRAM_FILE, "main.pro")));
                All(_main).OfType<CodeEditorView>().SelectMany(All).OfType<ScintillaNET.Scintilla>().Single().ReplaceSelection(line);
                Presenter.OnWorkStationItemDoubleClick(null, new WorkstationNodeEventArgs(Row(NodeItemType.GLOBAL_JOINT_POINTS_FILE, "JP.pts")));
                Pump();
                // A right click on the grid's blank part, then 新增.
                GlobalJPosVarView view = All(_main).OfType<GlobalJPosVarView>().Single();
                DataGridView grid = All(view).OfType<DevExpress.XtraGrid.GridControl>().First().Grid;
                foreach (int message in new[] { 0x204, 0x205 })
                    TestUi.Send(grid, message, (IntPtr)2, (IntPtr)(((grid.Height - 5) << 16) | (grid.Width / 2)));
                Field<BarManager>(view, "barManager").Items.Cast<BarItem>().Single(i => i.Caption == "新增").PerformClick();
                Pump();
            }
            try
            {
                RcProject project = NewProject("forgeA");
                string dir = project.Dir, prj = project.FullName, jp = Path.Combine(dir, "Data", "JP.pts");
                Func<string> points = () => File.Exists(jp) ? File.ReadAllText(jp) : "";
                string saved = points();
                Edit("GLOBAL INT dirtyA = 1;\r\n");
                answers.Enqueue(DialogResult.Yes);
                answers.Enqueue(DialogResult.Yes);
                NewProject("forgeB");
                Assert.Equal(new[] { "JP.pts*", "main.pro*" }, asked.Select(t => t.Split(' ')[0]).OrderBy(t => t));
                Assert.All(asked, t => Assert.EndsWith("已修改,是否保存？", t));
                Assert.Contains("GLOBAL INT dirtyA = 1;", File.ReadAllText(Path.Combine(dir, "main.pro")));
                Assert.NotEqual(saved, saved = points());

                // 打开 forgeA with forgeB's main.pro open and not modified: nothing is asked.
                asked.Clear();
                Presenter.OnWorkStationItemDoubleClick(null, new WorkstationNodeEventArgs(Row(NodeItemType.PROGRAM_FILE, "main.pro")));
                Answer<InoOpenFileDlg>(dlg =>
                {
                    TestUi.Find<FileManagerView>(dlg).ShowFilesList(dir, false);
                    TestUi.Find<TextEdit>(dlg, "textEdit").Text = "forgeA.prj";
                    TestUi.Find<SimpleButton>(dlg, "btnOpen").PerformClick();
                });
                StartPage("btnOpenSolution");
                Assert.Equal(prj, project.FullName);
                Assert.Empty(asked);

                // Edited again, the tree's 关闭 asks for both, and No drops them.
                Edit("GLOBAL INT dirtyB = 2;\r\n");
                answers.Enqueue(DialogResult.No);
                answers.Enqueue(DialogResult.No);
                Menu(Row(NodeItemType.PROJECT, "forgeA[工程]"), "关闭");
                Assert.Equal(2, asked.Count);
                Assert.True(project.IsProjectEmpty());
                Assert.DoesNotContain("dirtyB", File.ReadAllText(Path.Combine(dir, "main.pro")));
                Assert.Equal(saved, points());

                // forgeA opened from the start page's recent list and deleted from the tree.
                StartPageView page = All(_main).OfType<StartPageView>().Single();
                ((StartPagePresenter)page.Presenter).OnRecentRcSolutionSelected(prj, EventArgs.Empty);
                answers.Enqueue(DialogResult.Yes);
                Menu(Row(NodeItemType.PROJECT, "forgeA[工程]"), "删除");
                Assert.False(Directory.Exists(dir));
                Assert.DoesNotContain(prj, IdeConfig.Data.RecentRcSolutionFullNames);
                Assert.DoesNotContain(prj, All(page).OfType<RecentSolutionItemView>().Where(i => i.Visible).Select(i => i.SolutionPath));
                var backstage = Field<ImageListBoxControl>(Field<RecentSolutionsView>(_main, "recentSolutionsView1"), "imageListBoxControl");
                Assert.DoesNotContain(backstage.Items.Cast<object>(), i => backstage.GetItemText(i).EndsWith(prj));

                // forgeB opened from the start page's list, then taken off it (its item's 删除): gone from the backstage's
                // list too, and still open.
                string forgeB = Path.Combine(_dir, "forgeB", "forgeB.prj");
                ((StartPagePresenter)page.Presenter).OnRecentRcSolutionSelected(forgeB, EventArgs.Empty);
                Field<SimpleButton>(All(page).OfType<RecentSolutionItemView>().First(i => i.Visible && i.SolutionPath == forgeB), "btnClearthisPrj").PerformClick();
                Pump();
                Assert.DoesNotContain(forgeB, IdeConfig.Data.RecentRcSolutionFullNames);
                Assert.DoesNotContain(backstage.Items.Cast<object>(), i => backstage.GetItemText(i).EndsWith(forgeB));
                Assert.Equal(forgeB, project.FullName);
            }
            finally
            {
                timer.Dispose();
            }
        }

        [Fact]
        public void TheProjectGoesToTheControllerComesBackWithItsOpenEntryAndIsSyncedToLocal()
        {
            RcProject project = NewProject("cell");
            // The controller's folder (what FTP reaches) is the test's own, with the account the code names.
            Directory.CreateDirectory(Path.Combine(_dir, "rc"));
            Environment.SetEnvironmentVariable("RobotControllerRoot", Path.Combine(_dir, "rc"));
            File.WriteAllText(Path.Combine(_vc.Root, ".ftpusers"), "robot:<FTP_PASSWORD>\nrobot:<ftp-password>\n");
            Connect();
            _vc.ControlAuthority = (int)M_CTL_AUTHORITY.AUTHORITY_TEACHPAD;
            File.WriteAllText(Path.Combine(project.Dir, "main.pro"), "FUNCTION main\nEND\n");

            // Project node -> 同步到控制器 -> 确定.
            Answer<SynchronizeToRcView>(v => TestUi.Find<SimpleButton>(v, "btnOk").PerformClick());
            Menu(Row(NodeItemType.PROJECT, "cell[工程]"), "同步到控制器");
            string remote = Path.Combine(_vc.Root, "TeachProgram", "cell");
            Assert.Equal("FUNCTION main\nEND\n", File.ReadAllText(Path.Combine(remote, "main.pro")));
            Assert.True(File.Exists(Path.Combine(remote, "Data", "P.pts")));
            Assert.True(File.Exists(Path.Combine(remote, "cell.prj")));

            // main.pro opened from the tree, a line typed and saved (its menu's 保存): 同步到控制器 ticks 程序文件 and sends it.
            Presenter.OnWorkStationItemDoubleClick(null, new WorkstationNodeEventArgs(Row(NodeItemType.PROGRAM_FILE, "main.pro")));
            All(_main).OfType<CodeEditorView>().SelectMany(All).OfType<ScintillaNET.Scintilla>().Single().ReplaceSelection("GLOBAL INT cellB = 2;\n");
            Menu(Row(NodeItemType.PROGRAM_FILE, "main.pro"), "保存");
            CheckState programs = CheckState.Indeterminate;
            Answer<SynchronizeToRcView>(v =>
            {
                programs = TestUi.Find<TreeList>(v).GetNodeList().Single(n => (string)n[SynchronizeToRcPresenter.SelfName] == "程序文件").CheckState;
                TestUi.Find<SimpleButton>(v, "btnOk").PerformClick();
            });
            Menu(Row(NodeItemType.PROJECT, "cell[工程]"), "同步到控制器");
            Assert.Equal(CheckState.Checked, programs);
            string sent = File.ReadAllText(Path.Combine(remote, "main.pro"));
            Assert.Contains("GLOBAL INT cellB = 2;", sent);

            // 起始页 -> 打开控制器工程: the controller's project chosen, fetched into a new folder and opened.
            string fetched = Path.Combine(_dir, "fetched", "cell.prj");
            Answer<GetProjectFromControllerView>(v =>
            {
                TreeList list = TestUi.Find<TreeList>(v);
                list.SetFocusedNode(list.GetNodeList().Single(n => (string)n[GetProjectFromControllerPresenter.ProjectName] == "cell"));
                Assert.Equal("cell", v.ProjectName);
                v.LocalFullName = fetched;
                TestUi.Find<SimpleButton>(v, "btn_Ok").PerformClick();
            });
            StartPage("btnLoadSolutionFromController");
            Assert.Equal(fetched, project.FullName);
            Assert.Equal(sent, File.ReadAllText(Path.Combine(project.Dir, "main.pro")));
            Assert.True(HasNode(NodeItemType.PROGRAM_FILE, "main.pro"));

            // 调试 -> 同步到本地 takes the controller's copy back over a local change.
            File.WriteAllText(Path.Combine(project.Dir, "main.pro"), "changed here\n");
            Field<BarItem>(_main, "barBtnItemUpload").PerformClick();
            Pump();
            Assert.Equal(fetched, project.FullName);
            Assert.Equal(sent, File.ReadAllText(Path.Combine(project.Dir, "main.pro")));

            // A new project, tide, synced after cell holds only its own files on the controller and brings back only
            // its own with 同步到本地.
            project = NewProject("tide");
            Answer<SynchronizeToRcView>(v => TestUi.Find<SimpleButton>(v, "btnOk").PerformClick());
            Menu(Row(NodeItemType.PROJECT, "tide[工程]"), "同步到控制器");
            Assert.True(File.Exists(Path.Combine(_vc.Root, "TeachProgram", "tide", "tide.prj")));
            Assert.False(File.Exists(Path.Combine(_vc.Root, "TeachProgram", "tide", "cell.prj")));
            Field<BarItem>(_main, "barBtnItemUpload").PerformClick();
            Pump();
            Assert.False(File.Exists(Path.Combine(project.Dir, "cell.prj")));
        }

        /// <summary>工具 -> 工程管理 pastes a copy of a controller's project under a new name, renames another and
        /// deletes it: the controller's project folders follow; the active project is not deleted.</summary>
        [Fact]
        public void ProjectManagementPastesRenamesAndDeletesTheControllersProjects()
        {
            _main = _ide.Start();
            Environment.SetEnvironmentVariable("RobotControllerRoot", Path.Combine(_dir, "rc"));
            File.WriteAllText(Path.Combine(_vc.Root, ".ftpusers"), "robot:<FTP_PASSWORD>\n");
            string programs = Path.Combine(_vc.Root, "TeachProgram");
            Directory.CreateDirectory(Path.Combine(programs, "belt"));
            Directory.CreateDirectory(Path.Combine(programs, "arm"));
            File.WriteAllText(Path.Combine(programs, "arm", "main.pro"), "Start;\nEnd;\n");
            Connect();
            _vc.Write("ActiveProjectDir", "arm");

            Field<BarItem>(_main, "barBtnItemProjectsManage").PerformClick();
            Pump(800);
            ProjectsManagerView view = Application.OpenForms.Cast<Form>().SelectMany(All).OfType<ProjectsManagerView>().Distinct().Single();
            void Click(string project, string button)
            {
                TreeList list = TestUi.Find<TreeList>(view);
                list.SetFocusedNode(list.GetNodeList().Single(n => (string)n[ProjectManagerPresenter.ProjectName] == project));
                TestUi.Find<SimpleButton>(view, button).PerformClick();
                Pump();
            }
            Click("arm", "btnCopy");
            AnswerName("arm2");
            Click("arm", "btnPaste");
            Assert.Equal("Start;\nEnd;\n", File.ReadAllText(Path.Combine(programs, "arm2", "main.pro")));
            AnswerName("conveyor");
            Click("belt", "btnRename");
            Assert.False(Directory.Exists(Path.Combine(programs, "belt")));
            Click("conveyor", "btnDelete");
            Assert.False(Directory.Exists(Path.Combine(programs, "conveyor")));
            Click("arm", "btnDelete");
            Assert.True(Directory.Exists(Path.Combine(programs, "arm")));
        }

        [Fact]
        public void BackupToTheLocalProjectWritesTheCheckedParameters()
        {
            RcProject project = NewProject("backup");
            Connect();
            // Controller node -> 备份到本地工程: 负载参数 unchecked, 确定, the overwrite question answered Yes.
            Answer<ParamSaveSelectView>(v =>
            {
                TreeList list = TestUi.Find<TreeList>(v);
                list.GetNodeList().Single(n => (string)n[ParamSaveSelectViewPresenter.NodeName] == "负载参数").Checked = false;
                AnswerYes();
                TestUi.Find<SimpleButton>(v, "splBtn_OK").PerformClick();
            });
            Menu(Presenter.WorkstationNodes.Rows.IndexOf(Presenter.WorkstationNodes.Select("NodeType=" + (uint)NodeItemType.ROBOT_CONTROLLER)[0]), "备份到本地工程");
            string data = Path.Combine(project.Dir, "Data");
            Assert.True(File.Exists(Path.Combine(data, "ToolParam.dat")));
            Assert.True(File.Exists(Path.Combine(data, "WobjParam.dat")));
            Assert.False(File.Exists(Path.Combine(data, "LoadParam.dat")));
            Assert.True(_main.Visible);
        }
    }
}
