using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.EventArgs;
using Braneza.DralaRaLab.UI.Presenter;
using Braneza.DralaRaLab.UI.View;
using DevExpress.XtraBars;
using DevExpress.XtraGrid;
using DevExpress.XtraTreeList.Nodes;
using Xunit;
using static RobotLab.Tests.StartWindowTests;
using static RobotLab.Tests.TestUi;

namespace RobotLab.Tests
{
    /// <summary>
    /// Programs and points of a project opened at the IDE's start: the editor, the build, the points
    /// and the global variable monitor.
    /// </summary>
    public class EditorJobsTests : IDisposable
    {
        private const string Header = "ProgramInfo\r\n    Version = \"V4R24\"\r\n    VRC = \"V4R24\"\r\nEndProgramInfo\r\n";
        private readonly StartWindowTests _ide = new StartWindowTests();
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "editorjobs-" + Path.GetRandomFileName());
        private FrameMain _main;

        public EditorJobsTests()
        {
            Directory.CreateDirectory(Path.Combine(_dir, "Data"));
            File.WriteAllText(Path.Combine(_dir, "demo.prj"), "{ \"FileType\": \"RobotProjectConfigFile\", \"Company\": \"Braneza\", "
                + "\"MajorVersion\": 2, \"MinorVersion\": 1, \"ProgramFiles\": [\"main.pro\"] }");
            File.WriteAllText(Path.Combine(_dir, "main.pro"), Header + "GLOBAL INT count = 3;\r\nGLOBAL DOUBLE speed = 2.5;\r\nStart;\r\ncount = 4;\r\ncount = 5;\r\ncount = 6;\r\ncount = 7;\r\ncount = 8;\r\nEnd;\r\n");
            string points = "ProgramInfo\r\n    Version = \"V4R24\"\r\n    Time = \"2026/1/1 0:0:0\"\r\n    RobotName = \"\"\r\nEndProgramInfo\r\n";
            File.WriteAllText(Path.Combine(_dir, "Data", "P.pts"), points);
            File.WriteAllText(Path.Combine(_dir, "Data", "JP.pts"), points);
        }

        public void Dispose()
        {
            _ide.Dispose();
            Directory.Delete(_dir, true);
        }

        /// <summary>The IDE started, the project opened as the start opens a project given as its argument
        /// (WorkstationViewPresenter.OnOpenStartUpProject, posted to the window's thread).</summary>
        private RcProject Start()
        {
            _main = _ide.Start();
            RcProject project = ControllerManager.GetActiveController().GetDefaultRcProject();
            Assert.True(project.Open(Path.Combine(_dir, "demo.prj")));
            Pump(300);
            return project;
        }

        /// <summary>A double click on the workstation tree's node of that name.</summary>
        private void DoubleClick(string name)
        {
            WorkstationView view = All(_main).OfType<WorkstationView>().Single();
            TreeListNode node = view.treeList.GetNodeList().First(n => (string)n.GetValue("Name") == name
                || Path.GetFileName((string)n.GetValue("Name")) == name);
            Field<WorkstationViewPresenter>(view, "_presenter").OnWorkStationItemDoubleClick(view.treeList, new WorkstationNodeEventArgs(node.Id));
            Pump(500);
        }

        private static void Raise(Control c, string method, EventArgs e)
        {
            c.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { e.GetType() }, null).Invoke(c, new object[] { e });
        }

        /// <summary>The Enter key as the keyboard gives it: pressed, its character, released.</summary>
        private static void Enter(Control editor)
        {
            Raise(editor, "OnKeyDown", new KeyEventArgs(Keys.Return));
            Raise(editor, "OnKeyPress", new KeyPressEventArgs('\r'));
            Raise(editor, "OnKeyUp", new KeyEventArgs(Keys.Return));
            Pump(100);
        }

        private string Output() => string.Join("\n", All(_main).OfType<OutputViewV2>().SelectMany(v => All(v)).OfType<TextBoxBase>().Select(t => t.Text));

        /// <summary>main.pro opened from the tree; two lines typed after "Start;", each ended with Enter, read
        /// as typed, each line where it was typed.</summary>
        [Fact]
        public void LinesTypedWithEnterReadAsTyped()
        {
            Start();
            DoubleClick("main.pro");
            ScintillaNET.Scintilla editor = All(_main).OfType<CodeEditorView>().SelectMany(v => All(v)).OfType<ScintillaNET.Scintilla>().Single();
            editor.GotoPosition(editor.Text.IndexOf("Start;") + "Start;".Length);
            Enter(editor);
            editor.ReplaceSelection("INT a = 1;");
            Enter(editor);
            editor.ReplaceSelection("INT b = 2;");
            Assert.Equal(new[] { "GLOBAL INT count = 3;", "GLOBAL DOUBLE speed = 2.5;", "Start;", "INT a = 1;", "INT b = 2;", "count = 4;", "count = 5;", "count = 6;", "count = 7;", "count = 8;", "End;" },
                editor.Text.Split(new[] { "\r\n" }, StringSplitOptions.None).Select(l => l.Trim()).Where(l => l.Length > 0).ToArray());

            // The ribbon's 注释, 快速对齐 (indenting the line) and 取消注释 on "count = 4;", then 撤销 and 重做.
            editor.GotoPosition(editor.Text.IndexOf("count = 4;"));
            string[] Ribbon(string item)
            {
                Field<BarItem>(_main, item).PerformClick();
                Pump(100);
                return editor.Text.Split(new[] { "\r\n" }, StringSplitOptions.None).Where(l => l.Contains("count = 4;")).ToArray();
            }
            Ribbon("barButtonComment");
            Assert.Equal(new[] { "    #count = 4;" }, Ribbon("barButtonFormat"));
            Assert.Equal(new[] { "    count = 4;" }, Ribbon("barButtonUnComment"));
            Assert.Equal(new[] { "    #count = 4;" }, Ribbon("barButtonUndo"));
            Assert.Equal(new[] { "    count = 4;" }, Ribbon("barButtonRedo"));

            // "count = 8;" commented; then the three lines before it selected from the start of the first to the start of
            // "#    count = 8;" (as Home and shift+Down three times select them): 注释 and 取消注释 take those three only.
            string[] Lines(string item)
            {
                Ribbon(item);
                return editor.Text.Split(new[] { "\r\n" }, StringSplitOptions.None).Where(l => l.Contains("count = ") && !l.Contains("4")).ToArray();
            }
            int LineStart(string text) => editor.Lines[editor.LineFromPosition(editor.Text.IndexOf(text))].Position;
            editor.GotoPosition(editor.Text.IndexOf("count = 8;"));
            Lines("barButtonComment");
            editor.SetSelection(LineStart("count = 8;"), LineStart("count = 5;"));
            Assert.Equal(new[] { "GLOBAL INT count = 3;", "#    count = 5;", "#    count = 6;", "#    count = 7;", "#    count = 8;" }, Lines("barButtonComment"));
            Assert.Equal(new[] { "GLOBAL INT count = 3;", "    count = 5;", "    count = 6;", "    count = 7;", "#    count = 8;" }, Lines("barButtonUnComment"));
        }

        /// <summary>A main.pro without the version header, in a project folder whose name holds braces, opens in the
        /// editor with its text, and the output says its version is unknown.</summary>
        [Fact]
        public void AProgramWithoutHeaderInAFolderWithBracesOpens()
        {
            string dir = Path.Combine(Path.GetTempPath(), "editorjobs-{1}-" + Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            try
            {
                File.Copy(Path.Combine(_dir, "demo.prj"), Path.Combine(dir, "demo.prj"));
                File.WriteAllText(Path.Combine(dir, "main.pro"), "Start;\r\nEnd;\r\n");
                _main = _ide.Start();
                Assert.True(ControllerManager.GetActiveController().GetDefaultRcProject().Open(Path.Combine(dir, "demo.prj")));
                Pump(300);
                DoubleClick("main.pro");
                CodeEditorView view = Assert.Single(All(_main).OfType<CodeEditorView>());
                Assert.Contains("Start;", All(view).OfType<ScintillaNET.Scintilla>().Single().Text);
                Assert.Contains("版本信息未知或过低", Output());
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }
        /// <summary>A right click in a grid, as the mouse gives it, at a point of the grid.</summary>
        private static void RightClick(GridControl grid, System.Drawing.Point at)
        {
            Raise(grid.Grid, "OnMouseDown", new MouseEventArgs(MouseButtons.Right, 1, at.X, at.Y, 0));
            Raise(grid.Grid, "OnMouseUp", new MouseEventArgs(MouseButtons.Right, 1, at.X, at.Y, 0));
            Pump(100);
        }

        /// <summary>The context menu's item of that caption, clicked.</summary>
        private static void Menu(Control view, string caption)
        {
            BarItem item = Field<BarManager>(view, "barManager").Items.Cast<BarItem>().Single(i => i.Caption == caption);
            Assert.True(item.Enabled, caption);
            item.PerformClick();
            Pump(200);
        }

        /// <summary>Mono's keyboard state: ctrl held or not.</summary>
        private static void Ctrl(bool held)
        {
            object keyboard = Type.GetType("System.Windows.Forms.XplatUIX11, System.Windows.Forms").GetField("Keyboard", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            ((byte[])keyboard.GetType().GetField("key_state_table", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(keyboard))[(int)Keys.ControlKey] = (byte)(held ? 0x80 : 0);
        }

        /// <summary>A key pressed and let go, each as the keyboard gives it to the control that has the focus (with none, it
        /// is lost); a shortcut's ctrl is let go before its key, as a quick press often does.</summary>
        private void Key(Keys keys)
        {
            Ctrl((keys & Keys.Control) != 0);
            foreach (int message in new[] { 0x100, 0x101 })
            {
                Control focused = All(_main).FirstOrDefault(c => c.Focused);
                if (focused != null) Send(focused, message, (IntPtr)(int)(keys & Keys.KeyCode), IntPtr.Zero);
                Ctrl(false);
            }
            Pump(200);
        }

        /// <summary>Text typed: each key's press and character to the control that has the focus (the character, as Mono
        /// posts it, to the control the press went to), its release to the control that has the focus then (with none, lost).</summary>
        private void TypeText(string text)
        {
            foreach (char c in text)
            {
                Keys key = c == '-' ? Keys.OemMinus : c == '.' ? Keys.OemPeriod : (Keys)char.ToUpperInvariant(c);
                Control focused = All(_main).FirstOrDefault(k => k.Focused);
                if (focused == null) continue;
                Send(focused, 0x100, (IntPtr)(int)key, IntPtr.Zero);
                Send(focused, 0x102, (IntPtr)c, IntPtr.Zero);
                focused = All(_main).FirstOrDefault(k => k.Focused);
                if (focused != null) Send(focused, 0x101, (IntPtr)(int)key, IntPtr.Zero);
            }
            Pump(100);
        }

        /// <summary>JP.pts opened from its tree node shows the joint points; P.pts opened from the tree, connected; a right click in its grid shows the context menu:
        /// two points added (新增); 重命名 point 0 to 5 with a value typed into it keeps the focus and the value on it (Delete
        /// in its editor deletes no point); a click on point 1's row indicator focuses it; its X's editor opened and closed by
        /// 复制; with point 5 chosen too (ctrl on its indicator), ctrl+c then ctrl+v, keys to the control that has the focus,
        /// pastes two new points, the two chosen then, ctrl+c then Delete deletes them; a label and an X typed into cells reached
        /// by the arrow keys keep their first characters, a letter in X is refused; ctrl+s leaves no cell editor open;
        /// the grid scrolled sideways, 重命名 point 5 to 1 is refused and the grid still paints;
        /// the second taught at the position the robot was jogged to (取当前点), the first deleted; a right press on the focused
        /// number cell then 重命名 renames it, one on the focused X then 取当前点 takes the robot's X; saved (保存到文件), the file
        /// holds the taught point only.</summary>
        [Fact]
        public void PointsAreAddedTaughtAndDeletedFromTheGridsMenu()
        {
            RcProject project = Start();
            Controller controller = ControllerManager.GetActiveController();
            // This software holds control, as at the controller's start (an earlier test may have handed it on).
            FennoRex.VirtualController.Instance.ControlAuthority = (int)MelraLia.M_CTL_AUTHORITY.AUTHORITY_TEACHPAD;
            Assert.True(Wait(controller.Connect(new ConnectParameters { Ip = "127.0.0.1", Port = 3333 }, false, true)));
            var vc = FennoRex.VirtualController.Instance;
            double[] cart = (double[])vc.CartPos.Clone();
            try
            {
                DoubleClick("JP.pts");
                Assert.Single(All(_main).OfType<GlobalJPosVarView>());
                DoubleClick("P.pts");
                GlobalRobPosVarView view = All(_main).OfType<GlobalRobPosVarView>().Single();
                GridControl grid = All(view).OfType<GridControl>().First();
                var empty = new System.Drawing.Point(grid.Width / 2, grid.Height - 5);
                RightClick(grid, empty);
                Menu(view, "新增");
                RightClick(grid, empty);
                Menu(view, "新增");
                var presenter = Field<GlobalRobPosVarPresenter>(view, "_presenter");
                Assert.Equal(2, presenter.PositionDataTable.Rows.Count);

                // Point 0's X opened by a click, 77 typed and not entered, 重命名 point 0 to 5 from a right click on its label:
                // the rows sort again to 1, 5, and the focus (still on X), the choice and the editor stay on point 5, which the
                // 77 goes to.
                var gridView = (DevExpress.XtraGrid.Views.Grid.GridView)grid.MainView;
                object kept = presenter.PositionDataTable.Rows[1]["X"]; // point 1's X, added where the robot stands
                var x = grid.Grid.GetCellDisplayRectangle(grid.Grid.Columns["X"].Index, 0, false);
                Click(grid.Grid, x.X + x.Width / 2, x.Y + x.Height / 2);
                TypeKeys((DevExpress.XtraEditors.TextEdit)gridView.ActiveEditor, "77");
                Raise(gridView.ActiveEditor, "OnKeyDown", new KeyEventArgs(Keys.Delete)); // the editor's key: no point deleted
                Assert.Equal(2, presenter.PositionDataTable.Rows.Count);
                var label = grid.Grid.GetCellDisplayRectangle(grid.Grid.Columns[GlobalRobPosVarPresenter.LabelName].Index, 0, false);
                RightClick(grid, new System.Drawing.Point(label.X + 3, label.Y + 3));
                Assert.Equal("X", gridView.FocusedColumn.FieldName); // the open editor's cell stays focused
                AnswerNextInput("5");
                Menu(view, "重命名");
                Assert.Equal(5, view.FocusPointNo);
                Assert.Equal(new[] { 1 }, gridView.GetSelectedRows());
                Enter(gridView.ActiveEditor);
                Assert.Equal(new[] { "1:" + kept, "5:77" }, presenter.PositionDataTable.Rows.Cast<System.Data.DataRow>()
                    .Select(r => r[GlobalRobPosVarPresenter.IndexName] + ":" + r["X"]).OrderBy(t => t).ToArray());

                // A click on point 1's row indicator focuses and chooses it: the move goes to it.
                void Choose(int row, bool add) { Ctrl(add); Click(grid.Grid, 3, grid.Grid.GetRowDisplayRectangle(row, false).Y + 3); Ctrl(false); }
                Choose(0, false);
                Assert.Equal(new[] { 0 }, gridView.GetSelectedRows());
                Assert.Equal(1, view.PointOperateView.FocusPointNo);
                Click(grid.Grid, x.X + x.Width / 2, x.Y + x.Height / 2); // its X's editor opened, closed by 复制: the grid has the keys
                Menu(view, "复制");
                Choose(1, true);
                Key(Keys.Control | Keys.C);
                Key(Keys.Control | Keys.V);
                Assert.Equal(4, presenter.PositionDataTable.Rows.Count);
                Choose(2, false);
                Choose(3, true);
                Key(Keys.Control | Keys.C);
                Key(Keys.Delete);
                Assert.Equal(new[] { "1", "5" }, presenter.PositionDataTable.Rows.Cast<System.Data.DataRow>().Select(r => r[GlobalRobPosVarPresenter.IndexName].ToString()).OrderBy(t => t).ToArray());
                // Typed into the focused point's label and X reached by the arrow keys, their editors not open: every
                // character kept, a letter in X refused.
                Key(Keys.Home);
                Key(Keys.Right);
                TypeText("slotC");
                Key(Keys.Return);
                Key(Keys.Right);
                TypeText("-8.25");
                Key(Keys.Return);
                TypeText("a");
                Key(Keys.Return);
                Assert.Equal("slotC:-8.25", gridView.GetFocusedRowCellValue(GlobalRobPosVarPresenter.LabelName) + ":" + gridView.GetFocusedRowCellValue("X"));
                Key(Keys.Control | Keys.S);
                Assert.False(gridView.IsEditing);

                // Point 5 chosen, the grid scrolled sideways by five clicks on its scroll bar's arrow.
                RightClick(grid, grid.Grid.GetCellDisplayRectangle(1, 1, false).Location + new System.Drawing.Size(3, 3));
                var bar = (ScrollBar)typeof(DataGridView).GetProperty("HorizontalScrollBar", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(grid.Grid);
                for (int i = 0; i < 5; i++) Click(bar, bar.Width - 5, bar.Height / 2);
                RightClick(grid, new System.Drawing.Point(grid.Width / 2, grid.Grid.GetRowDisplayRectangle(1, false).Y + 3));
                AnswerNextInput("1");
                bool refused = false;
                using (OnMessageBox(box => { refused = true; box.Close(); })) Menu(view, "重命名");
                Assert.True(refused);
                using (var shot = new System.Drawing.Bitmap(grid.Width, grid.Height)) grid.Grid.DrawToBitmap(shot, grid.Grid.ClientRectangle);

                vc.CartPos = new[] { 400.0, 15.0, 300.0, 180.0, 0.0, 90.0 };
                RightClick(grid, new System.Drawing.Point(grid.Width / 2, grid.Grid.GetRowDisplayRectangle(1, false).Y + 3));
                Menu(view, "取当前点");
                RightClick(grid, new System.Drawing.Point(grid.Width / 2, grid.Grid.GetRowDisplayRectangle(0, false).Y + 3));
                Menu(view, "删除");
                Assert.Equal(1, presenter.PositionDataTable.Rows.Count);
                Assert.Equal(400.0, Convert.ToDouble(presenter.PositionDataTable.Rows[0]["X"]));
                // A right press on the focused cell opens no editor: on the number (reached by Home), 重命名 renames the point
                // to 6; on X (its editor opened by a click and closed by Enter), 取当前点 takes the robot's position, its X too.
                void PressFocused() => RightClick(grid, grid.Grid.GetCellDisplayRectangle(grid.Grid.CurrentCell.ColumnIndex, 0, false).Location + new System.Drawing.Size(3, 3));
                Key(Keys.Home);
                Assert.Equal(GlobalRobPosVarPresenter.IndexName, gridView.FocusedColumn.FieldName);
                PressFocused();
                AnswerNextInput("6");
                Menu(view, "重命名");
                x = grid.Grid.GetCellDisplayRectangle(grid.Grid.Columns["X"].Index, 0, false);
                Click(grid.Grid, x.X + x.Width / 2, x.Y + x.Height / 2);
                Enter(gridView.ActiveEditor);
                vc.CartPos = new[] { 410.0, 25.0, 300.0, 180.0, 0.0, 90.0 };
                PressFocused();
                Menu(view, "取当前点");
                RightClick(grid, empty);
                Menu(view, "保存到文件");
                string[] saved = File.ReadAllLines(Path.Combine(_dir, "Data", "P.pts")).Where(l => l.StartsWith("P[")).ToArray();
                Assert.StartsWith("P[6] = 410.000000, 25.000000, 300.000000, 180.000000, 0.000000, 90.000000;", Assert.Single(saved));
                // 保存 on the point file's node (its context menu) writes it again and keeps its point in the project.
                project.SaveRobPointFile("P.pts");
                Assert.Equal(6, Assert.Single(project.GlobalPositionVars.PosItems).PointNo);
                // Closed and opened again: before any click, the move goes to the point shown, 6.
                Braneza.DralaRaLab.BLL.Framework.ServiceLocator.Instance().GetService<Braneza.DralaRaLab.BLL.Framework.ITabbedControlViewPresenterService>().CloseDocument(view.Name);
                Pump(200);
                DoubleClick("P.pts");
                Assert.Equal(6, All(_main).OfType<GlobalRobPosVarView>().Single().PointOperateView.FocusPointNo);
            }
            finally
            {
                vc.CartPos = cart;
                controller.Disconnect(false);
            }
        }
        /// <summary>The saved main.pro (with the header the IDE writes) builds from the ribbon's 编译; then two
        /// mistakes are typed into it (a statement without ';', a statement outside any block) and saved, and the
        /// build lists both, each with its line.</summary>
        [Fact]
        public void ASavedProgramBuildsAndTwoMistakesAreBothListed()
        {
            Start();
            Field<BarItem>(_main, "barButtonBuild").PerformClick();
            Pump(500);
            Assert.Contains("编译成功", Output());
            Assert.DoesNotContain("编译结果信息", Output());

            DoubleClick("main.pro");
            ScintillaNET.Scintilla editor = All(_main).OfType<CodeEditorView>().SelectMany(v => All(v)).OfType<ScintillaNET.Scintilla>().Single();
            editor.GotoPosition(0);
            editor.ReplaceSelection("stray;\r\n");
            editor.GotoPosition(editor.Text.IndexOf("count = 4;") + "count = 4".Length);
            editor.SetSelection(editor.CurrentPosition + 1, editor.CurrentPosition);
            editor.ReplaceSelection("");
            Raise(editor, "OnKeyDown", new KeyEventArgs(Keys.Control | Keys.S));
            Pump(200);
            Assert.Contains("count = 4\r\n", File.ReadAllText(Path.Combine(_dir, "main.pro")));
            Field<BarItem>(_main, "barButtonBuild").PerformClick();
            Pump(500);
            string output = Output();
            Assert.Contains("行(1),语句不在函数内", output);
            Assert.Contains("行(5),语句缺少结束符';'", output);
            Assert.Contains("编译失败", output);
        }

        /// <summary>With the built project on the controller, 全局变量监控 opened from the tree; its 添加 takes
        /// two global variables, which then show the values their declarations give.</summary>
        [Fact]
        public void GlobalVariablesAddedToTheMonitorShowTheirValues()
        {
            RcProject project = Start();
            Controller controller = ControllerManager.GetActiveController();
            // This software holds control, as at the controller's start (an earlier test may have handed it on).
            FennoRex.VirtualController.Instance.ControlAuthority = (int)MelraLia.M_CTL_AUTHORITY.AUTHORITY_TEACHPAD;
            Assert.True(Wait(controller.Connect(new ConnectParameters { Ip = "127.0.0.1", Port = 3333 }, false, true)));
            var vc = FennoRex.VirtualController.Instance;
            string remote = vc.MapPath("TeachProgram/demo");
            var previous = System.Threading.SynchronizationContext.Current;
            try
            {
                Field<BarItem>(_main, "barButtonBuild").PerformClick();
                // The project as the sync hands it to the controller.
                Directory.CreateDirectory(remote);
                File.Copy(Path.Combine(_dir, "main.pro"), Path.Combine(remote, "main.pro"), true);
                vc.ProjectFolder = remote;
                // The view posts the values it receives to the context of the thread that built it: here the test's.
                var posts = new SystemTests.PostQueue();
                WindowsFormsSynchronizationContext.AutoInstall = false;
                System.Threading.SynchronizationContext.SetSynchronizationContext(posts);
                DoubleClick("全局变量监控");
                MonitorGlobalVarView view = All(_main).OfType<MonitorGlobalVarView>().Single();
                foreach (string name in new[] { "count", "speed" })
                {
                    AnswerNextInput(name);
                    view.GetType().GetMethod("OnAddItem", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(view, new object[] { null, EventArgs.Empty });
                    Pump(200);
                }
                MonitorGlobalVarData data = Field<MonitroGlobalVarPresenter>(view, "_presenter").Data;
                for (int i = 0; i < 50 && data.Rows.Cast<System.Data.DataRow>().Any(r => (string)r[MonitorGlobalVarData.Value] != "3" && (string)r[MonitorGlobalVarData.Value] != "2.5"); i++) posts.RunFor(100);
                Assert.Equal(new[] { "count=3", "speed=2.5" }, data.Rows.Cast<System.Data.DataRow>().Select(r => r[MonitorGlobalVarData.Name] + "=" + r[MonitorGlobalVarData.Value]).ToArray());
            }
            finally
            {
                System.Threading.SynchronizationContext.SetSynchronizationContext(previous);
                WindowsFormsSynchronizationContext.AutoInstall = true;
                controller.Disconnect(false);
                vc.ProjectFolder = null;
                Directory.Delete(remote, true);
            }
        }

        /// <summary>全局变量监控 and I/O监控 opened from the tree, count and speed added to the first; lab12b (its own
        /// globals) opened from the start page's recent list and built: the variable monitor shows lab12b's list and the I/O
        /// monitor its input label, and a variable added then goes to lab12b's list alone; lab12b closed from the tree, the I/O monitor shows no label.</summary>
        [Fact]
        public void TheOpenMonitorsShowTheItemsOfTheProjectOpenedNext()
        {
            string other = _dir + "-lab12b", list = Path.Combine(other, "Data", "MonitorGlobalVars.jsn");
            Directory.CreateDirectory(Path.Combine(other, "Data"));
            try
            {
                File.Copy(Path.Combine(_dir, "demo.prj"), Path.Combine(other, "lab12b.prj"));
                File.WriteAllText(Path.Combine(other, "main.pro"), Header + "GLOBAL INT len = 40;\r\nGLOBAL FLOAT rate = 1.5;\r\nStart;\r\nEnd;\r\n");
                File.WriteAllText(list, "[\"rate\"]");
                File.WriteAllText(Path.Combine(other, "Data", "Labels.jsn"), "{ \"InputBitLabels\": { \"nNumberOfLabels\": 1, \"LabelsArray\": [ { \"nIndex\": 0, \"sLabel\": \"clampB\" } ] } }");
                Start();
                Field<BarItem>(_main, "barButtonBuild").PerformClick();
                DoubleClick("全局变量监控");
                DoubleClick("I/O监控");
                MonitorGlobalVarView view = All(_main).OfType<MonitorGlobalVarView>().Single();
                void Add(string name)
                {
                    AnswerNextInput(name);
                    view.GetType().GetMethod("OnAddItem", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(view, new object[] { null, EventArgs.Empty });
                    Pump(200);
                }
                Add("count");
                Add("speed");
                MonitorGlobalVarData data = Field<MonitroGlobalVarPresenter>(view, "_presenter").Data;
                Func<string[]> names = () => data.Rows.Cast<System.Data.DataRow>().Select(r => (string)r[MonitorGlobalVarData.Name]).ToArray();
                Assert.Equal(new[] { "count", "speed" }, names());

                StartPageView page = All(_main).OfType<StartPageView>().Single();
                ((StartPagePresenter)page.Presenter).OnRecentRcSolutionSelected(Path.Combine(other, "lab12b.prj"), EventArgs.Empty);
                Pump(300);
                Assert.Equal(new[] { "rate" }, names()); // at once, before 编译
                Field<BarItem>(_main, "barButtonBuild").PerformClick();
                Assert.Equal(new[] { "rate" }, names());
                Add("len");
                Assert.Equal(new[] { "rate", "len" }, Newtonsoft.Json.JsonConvert.DeserializeObject<string[]>(File.ReadAllText(list)));
                MonitorIoView io = All(_main).OfType<MonitorIoView>().Single();
                var tree = Find<DevExpress.XtraTreeList.TreeList>(io);
                tree.SetFocusedNode(tree.FindNodeByKeyID((uint)IoTypesNodeType.StdInBit));
                Pump(500);
                Assert.Equal("clampB", io.MainGridView.GetDataRow(0)[MonitorIoColumnHeaderStr.LabelName]);

                // The tree's 关闭 on lab12b: no project is open, so the I/O monitor shows no label.
                WorkstationView workstation = All(_main).OfType<WorkstationView>().Single();
                int row = workstation.treeList.GetNodeList().First(n => (string)n.GetValue("Name") == "lab12b[工程]").Id;
                Field<WorkstationViewPresenter>(workstation, "_presenter").OnWorkstationItemRequireContext(null, new WorkstationNodeEventArgs(row));
                Field<PopupMenu>(workstation, "popupMenu").LinksPersistInfo.Cast<LinkPersistInfo>().Select(l => l.Item).Single(i => i.Caption == "关闭").PerformClick();
                Pump(500);
                Assert.Equal("", Convert.ToString(io.MainGridView.GetDataRow(0)[MonitorIoColumnHeaderStr.LabelName]));
            }
            finally
            {
                Directory.Delete(other, true);
            }
        }

        /// <summary>The handler of the main window's ribbon item, as its click or press runs it.</summary>
        private void Ribbon(string handler)
        {
            typeof(FrameMain).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(_main, new object[] { null, null });
            Pump(100);
        }

        /// <summary>Waits up to 20 s for the main task's record, as the IDE reads it, to satisfy the condition.</summary>
        private static MelraLia.MTaskRunInfoItem MainTask(Controller controller, Func<MelraLia.MTaskRunInfoItem, bool> until)
        {
            for (int i = 0; i < 200 && !until(controller.GetTasksInfo().Infos[0]); i++) Pump(100);
            return controller.GetTasksInfo().Infos[0];
        }

        /// <summary>The built project synced to the controller (in teach mode, enabled); main.pro opened from
        /// the tree, F9 on line 6; 启动 runs the main task until it stops before line 6 at the breakpoint (the tab
        /// is the task's), 逐语句 twice goes on to lines 7 and 8, 停止 holds it there and 返回起始行 brings it back to
        /// line 4, F11 held down steps once; P.pts opened then is read-only until 退出.</summary>
        [Fact]
        public void ASyncedProgramRunsStopsAtABreakpointStepsAndStops()
        {
            string root = Path.Combine(Path.GetTempPath(), "rc-" + Path.GetRandomFileName());
            Directory.CreateDirectory(root);
            // The controller's FTP account as the sync uses it (its password stays the code's placeholder).
            File.WriteAllText(Path.Combine(root, ".ftpusers"), "robot:<FTP_PASSWORD>\n");
            Environment.SetEnvironmentVariable("RobotControllerRoot", root);
            RcProject project = Start();
            Controller controller = ControllerManager.GetActiveController();
            // The controller as it starts: this software holds control, the emergency stop released and the servo off
            // (an earlier test may have changed them).
            var start = FennoRex.VirtualController.Instance;
            start.ControlAuthority = (int)MelraLia.M_CTL_AUTHORITY.AUTHORITY_TEACHPAD;
            start.EmergencyStop = false;
            start.ServoEnabled = false;
            Assert.True(Wait(controller.Connect(new ConnectParameters { Ip = "127.0.0.1", Port = 3333 }, false, true)));
            try
            {
                MelraLia.DataSerManage.Inst().MChangeMode((int)MelraLia.M_RunMode.RUN_MODE_TEACH);
                controller.SetEnable();
                for (int i = 0; i < 100 && !controller.IsEnabled(); i++) Pump(100);
                Field<BarItem>(_main, "barButtonBuild").PerformClick();
                // What the sync dialog (同步到控制器) hands on: the project file, programs and points.
                var parsed = MelraLia.M_RcProjectParseState.Err;
                Assert.True(project.SynProjectToController(new sbyte[] { 1, 1, 1, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0 }, ref parsed));
                Assert.Equal(4, MainTask(controller, t => t.StartLineNum == 4).StartLineNum);

                DoubleClick("main.pro");
                ScintillaNET.Scintilla editor = All(_main).OfType<CodeEditorView>().SelectMany(v => All(v)).OfType<ScintillaNET.Scintilla>().Single();
                editor.GotoPosition(editor.Text.IndexOf("count = 6;"));
                Raise(editor, "OnKeyDown", new KeyEventArgs(Keys.F9));

                Ribbon("barButtonStart_ItemPress");
                MelraLia.MTaskRunInfoItem task = MainTask(controller, t => t.BreakpointFlag != 0);
                Assert.True(task.BreakpointFlag != 0, Output());
                Assert.Equal(new object[] { (byte)0, (ushort)6, "main.pro" }, new object[] { task.State, task.StartLineNum, task.StartLineProgram });
                Pump(500);
                Assert.True(controller.Debugger.IsAtBreakpoint);
                Assert.Equal("main.pro[TaskID=0]", All(_main).OfType<CodeEditorView>().Single().Parent.Text);

                Ribbon("barButtonStepInto_ItemPress");
                Assert.Equal(7, MainTask(controller, t => t.StartLineNum == 7).StartLineNum);
                Ribbon("barButtonStepInto_ItemPress");
                Assert.Equal(8, MainTask(controller, t => t.StartLineNum == 8).StartLineNum);
                Ribbon("barButtonStop_ItemClick");
                task = MainTask(controller, t => t.State == 0);
                Assert.Equal(new object[] { (byte)0, (ushort)8 }, new object[] { task.State, task.StartLineNum });
                Ribbon("barButtonTasksBackToStart_ItemClick");
                Assert.Equal(4, MainTask(controller, t => t.StartLineNum == 4).StartLineNum);
                // F11 held down, its key repeated as the keyboard does, steps once (to line 5) until it is released.
                Raise(_main, "OnKeyDown", new KeyEventArgs(Keys.F11));
                Pump(200);
                Raise(_main, "OnKeyDown", new KeyEventArgs(Keys.F11));
                Pump(500);
                Raise(_main, "OnKeyUp", new KeyEventArgs(Keys.F11));
                Assert.Equal(5, MainTask(controller, t => t.StartLineNum != 4).StartLineNum);
                // Still debugging: a point file opened now is read-only until 退出.
                DoubleClick("P.pts");
                GlobalRobPosVarView points = All(_main).OfType<GlobalRobPosVarView>().Single();
                Assert.True(points.ReadOnly, "debugging");
                Ribbon("barButtonExit_ItemClick");
                Pump(500);
                Assert.False(points.ReadOnly, "after 退出");
            }
            finally
            {
                if (controller.IsEnabled()) controller.SetEnable();
                controller.Disconnect(false);
                var vc = FennoRex.VirtualController.Instance;
                vc.ControlAuthority = 0;
                vc.ProjectFolder = null;
                foreach (string key in new[] { "TaskRunInfo[", "ProjectParserFlag", "ActiveProjectDir", "BreakpointsContent" }) vc.Remove(key);
                Environment.SetEnvironmentVariable("RobotControllerRoot", null);
                Directory.Delete(root, true);
            }
        }

        /// <summary>Types the text into the next input prompt and confirms it.</summary>
        private static void AnswerNextInput(string text)
        {
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                StringInputView prompt = Application.OpenForms.OfType<StringInputView>().FirstOrDefault(f => f.Visible);
                if (prompt == null) return;
                timer.Stop();
                timer.Dispose();
                Field<Control>(prompt, "textEdit").Text = text;
                Field<Button>(prompt, "btn_Ok").PerformClick();
            };
            timer.Start();
        }
    }
}
