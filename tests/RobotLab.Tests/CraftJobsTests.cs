using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.EventArgs;
using Braneza.DralaRaLab.BLL.PluginManager;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using Braneza.DralaRaLab.UI.Presenter.CraftFollowSubPresenters;
using Braneza.DralaRaLab.UI.View;
using Braneza.DralaRaLab.UI.View.CraftFollowSubViews;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using MelraLia;
using SyvaTia.Business;
using Xunit;
using static RobotLab.Tests.StartWindowTests;
using static RobotLab.Tests.TestUi;

namespace RobotLab.Tests
{
    /// <summary>The craft pages of the workstation tree and the plug-in manager, connected to the stand-in
    /// controller.</summary>
    public class CraftJobsTests : IDisposable
    {
        private readonly StartWindowTests _ide = new StartWindowTests();
        private readonly string _users = Path.Combine(FennoRex.VirtualController.Instance.Root, ".ftpusers");
        private readonly string _savedUsers;
        private Controller _controller;

        public CraftJobsTests()
        {
            // The controller's FTP account that the craft files go through (the code names its password twice).
            _savedUsers = File.Exists(_users) ? File.ReadAllText(_users) : null;
            File.WriteAllText(_users, "robot:<ftp-password>\nrobot:<FTP_PASSWORD>\n");
        }

        public void Dispose()
        {
            _controller?.Disconnect(false);
            // The servo off, as the controller starts (the vision calibration switches it on for 一键标定).
            FennoRex.VirtualController.Instance.ServoEnabled = false;
            _ide.Dispose();
            if (_savedUsers == null) File.Delete(_users); else File.WriteAllText(_users, _savedUsers);
        }

        /// <summary>The IDE started and connected (then what the controller holds first), then a double click on the tree's
        /// node of that type.</summary>
        private FrameMain OpenNode(NodeItemType type, M_EUSER_MODE? user = null, Action holds = null)
        {
            FrameMain main = Connected(user);
            holds?.Invoke();
            var tree = (WorkstationViewPresenter)All(main).OfType<WorkstationView>().Single().Presenter;
            DataRow node = tree.WorkstationNodes.Select("NodeType=" + (uint)type)[0];
            tree.OnWorkStationItemDoubleClick(null, new WorkstationNodeEventArgs(tree.WorkstationNodes.Rows.IndexOf(node)));
            Pump();
            return main;
        }

        /// <summary>The IDE started and connected, with that user's rights.</summary>
        private FrameMain Connected(M_EUSER_MODE? user)
        {
            FrameMain main = _ide.Start();
            _controller = ControllerManager.GetActiveController();
            Assert.True(Wait(_controller.Connect(new ConnectParameters { Ip = "192.0.2.10", Port = 3333 }, false, true)));
            if (user != null)
            {
                // As manager, with the control the controller reports (this software's, at its start).
                _controller.UserAuthority.Authority = user.Value;
                _controller.CtrlAuthority.GetAuthority();
            }
            return main;
        }

        /// <summary>Vision calibration: a click on coordinate 1's 编辑 box ticks that row alone and makes it current,
        /// then one on coordinate 0's; the camera typed on the basic-parameter page is connected and disconnected with 连接,
        /// and, finished, is in the vision calibration file on the controller.</summary>
        [Fact]
        public void VisionCameraParametersReachTheController()
        {
            OpenNode(NodeItemType.CRAFT_VISION_CALIB);
            VisionCalibrationView view = Application.OpenForms.Cast<Form>().SelectMany(All).OfType<VisionCalibrationView>().Single();
            MainViewPage main = All(view).OfType<MainViewPage>().Single();
            DataGridView grid = Field<GridControl>(main, "gridControl").Grid;
            foreach (int row in new[] { 1, 0 })
            {
                var box = grid.GetCellDisplayRectangle(grid.Columns[MainViewPagePresenter.EditName].Index, row, false);
                Click(grid, box.X + box.Width / 2, box.Y + box.Height / 2);
                Pump();
                Assert.Equal(new[] { row }, Enumerable.Range(0, grid.RowCount).Where(r => Equals(grid.Rows[r].Cells[MainViewPagePresenter.EditName].Value, true)));
                Assert.Equal(row, _controller.VisionCaliManager.CurVisionParaIndex);
                Assert.Equal("视觉坐标系 " + row, Field<InoLabelControl>(main, "labelCoord").Text);
            }
            Field<SimpleButton>(main, "btnBasicParam").PerformClick();
            Pump();
            BasicParaMeterPage page = All(view).OfType<BasicParaMeterPage>().Single();
            Field<TextEdit>(page, "txtIP").Text = "192.0.2.20";
            Field<TextEdit>(page, "txtPort").Text = "5000";
            Field<TextEdit>(page, "txtCameraName").Text = "cam1";
            // 连接 answers connected (断开 offered), and a second press disconnects the camera (连接 offered again).
            SimpleButton connect = Field<SimpleButton>(page, "btnConnect");
            connect.PerformClick();
            Assert.Equal("断开", connect.Text);
            connect.PerformClick();
            Assert.Equal("连接", connect.Text);
            All(view).OfType<ProcedurePage>().Single().btnStepNext.PerformClick();
            Pump();

            string file = Path.Combine(FennoRex.VirtualController.Instance.MapPath(VisionCaliResource.RemoteCfgPath), VisionCaliResource.FileName);
            string text = File.ReadAllText(file);
            Assert.Contains("\"Ip\": \"192.0.2.20\"", text);
            Assert.Contains("\"Name\": \"cam1\"", text);
            File.Delete(file);
        }

        /// <summary>Vision calibration, as manager: coordinate 2 made current, its 视觉标定 wizard takes the camera, the mounting
        /// pressed (1-固定仰视式), 半自动标定 and the base points, and reaches the semi-automatic
        /// nine-point page (一键标定 stopped there leaves the vision uncalibrated), and the automatic one (likewise); back to 手动标定,
        /// the nine points taught by hand reach the table of 标定内容.</summary>
        [Fact]
        public void VisionWizardGoesThroughAMountingToTheNinePointPage()
        {
            FrameMain ide = OpenNode(NodeItemType.CRAFT_VISION_CALIB, M_EUSER_MODE.USER_MANAGE);
            VisionCalibrationView view = Application.OpenForms.Cast<Form>().SelectMany(All).OfType<VisionCalibrationView>().Single();
            MainViewPage main = All(view).OfType<MainViewPage>().Single();
            DataGridView grid = Field<GridControl>(main, "gridControl").Grid;
            var box = grid.GetCellDisplayRectangle(grid.Columns[MainViewPagePresenter.EditName].Index, 2, false);
            Click(grid, box.X + box.Width / 2, box.Y + box.Height / 2);
            Field<SimpleButton>(main, "btnVisionCalibration").PerformClick();
            Pump();
            ProcedurePage wizard = All(view).OfType<ProcedurePage>().Single();
            BasicParaMeterPage camera = All(view).OfType<BasicParaMeterPage>().Single();
            Field<TextEdit>(camera, "txtIP").Text = "192.0.2.42";
            Field<TextEdit>(camera, "txtPort").Text = "6042";
            Field<TextEdit>(camera, "txtCameraName").Text = "camC2";
            Field<TextEdit>(camera, "txtHead").Text = "T";
            Field<TextEdit>(camera, "txtSeparator").Text = ",";
            Field<TextEdit>(camera, "txtTerminator").Text = ";";
            void Next() { wizard.btnStepNext.PerformClick(); Pump(); }
            Next();
            // The camera's reply framing is in the vision calibration file on the controller.
            string file = Path.Combine(FennoRex.VirtualController.Instance.MapPath(VisionCaliResource.RemoteCfgPath), VisionCaliResource.FileName);
            Assert.Contains("\"TcpSeparator\": \",\"", File.ReadAllText(file));
            InstallWayPage mounting = All(view).OfType<InstallWayPage>().Single();
            Field<SimpleButton>(mounting, "btn1").PerformClick();
            Assert.Equal((byte)CameraStyle.CamerastyleFixup, VisionCaliManager.Instance.GetVisionParameterObj().CameraStyle);
            Next();
            // Each way from 标定方式, past the base points, to its nine-point page, and back.
            T Way<T>(string radio) where T : Control
            {
                Field<RadioButton>(All(view).OfType<CalibrationWayPage>().Single(), radio).PerformClick();
                Next();
                Next();
                return All(view).OfType<T>().Single();
            }
            void Back() { wizard.btnStepLast.PerformClick(); wizard.btnStepLast.PerformClick(); Pump(); }
            // A corner taken with the camera (which sees where the robot stands) is kept.
            SemiAutoNinePointTeachPage semi = Way<SemiAutoNinePointTeachPage>("radioButtonSemiAuto");
            Field<SimpleButton>(semi, "btnGetPresentPoint").PerformClick();
            Assert.True(VisionCaliManager.Instance.GetVisionParameterObj().ListIsPalletPointDefined[0]);
            // The other two corners taken within the axes' range (±170), the servo on, 一键标定 stopped (停止标定) on its
            // way to the first point: the vision is not calibrated.
            var positive = new M_AXIS_DBPARAM();
            var negative = new M_AXIS_DBPARAM();
            DataSerManage.Inst().MReadPosLimt(ref positive);
            DataSerManage.Inst().MReadNegLimt(ref negative);
            DataSerManage.Inst().MWritePosLimt(new M_AXIS_DBPARAM { dbValue = Enumerable.Repeat(170.0, positive.dbValue.Length).ToArray() });
            DataSerManage.Inst().MWriteNegLimt(new M_AXIS_DBPARAM { dbValue = Enumerable.Repeat(-170.0, negative.dbValue.Length).ToArray() });
            FennoRex.VirtualController.Instance.JointPos[0] += 10;
            Field<SimpleButton>(semi, "btnGetPresentPoint").PerformClick();
            FennoRex.VirtualController.Instance.JointPos[1] += 10;
            Field<SimpleButton>(semi, "btnGetPresentPoint").PerformClick();
            if (!_controller.IsEnabled()) _controller.SetEnable();
            SimpleButton oneKey = Field<SimpleButton>(semi, "btnOneKeyCalibration"), stop = Field<SimpleButton>(semi, "btnStopCalibration");
            oneKey.PerformClick();
            for (int wait = 0; wait < 40 && !stop.Enabled; wait++) Pump();
            stop.PerformClick();
            for (int wait = 0; wait < 40 && !oneKey.Enabled; wait++) Pump();
            Pump(500);
            Assert.False(VisionCaliManager.Instance.GetVisionParameterObj().IsVisionAlreadyCalibrated);
            DataSerManage.Inst().MWritePosLimt(positive);
            DataSerManage.Inst().MWriteNegLimt(negative);
            Back();
            // 全自动标定, the servo on: the centre taken with the camera, 一键标定 moves the robot through the nine points 5
            // apart and the camera sees each (the last at the centre plus 5, 5).
            if (!_controller.IsEnabled()) _controller.SetEnable();
            FennoRex.VirtualController.Instance.JointPos[0] = 10;
            FennoRex.VirtualController.Instance.JointPos[1] = 20;
            AutoNinePointTeachPage auto = Way<AutoNinePointTeachPage>("radioButtonAuto");
            Field<TextEdit>(auto, "editSpacing").Text = "5";
            Field<SimpleButton>(auto, "btnGetPresentPoint").PerformClick();
            // 一键标定 stopped on its way leaves it not calibrated, as on the semi-automatic page.
            oneKey = Field<SimpleButton>(auto, "btnOneKeyCalibration");
            stop = Field<SimpleButton>(auto, "btnStopCalibration");
            oneKey.PerformClick();
            for (int wait = 0; wait < 40 && oneKey.Enabled; wait++) Pump();
            stop.PerformClick();
            for (int wait = 0; wait < 40 && !oneKey.Enabled; wait++) Pump();
            Pump(500);
            Assert.False(VisionCaliManager.Instance.GetVisionParameterObj().IsVsionAlreadyCalibratedAuto);
            Field<SimpleButton>(auto, "btnOneKeyCalibration").PerformClick();
            for (int wait = 0; wait < 40 && VisionCaliManager.Instance.GetVisionParameterObj().ListVisionPoint[8][0] != 15; wait++) Pump();
            Assert.Equal(new double[] { 15, 25 }, VisionCaliManager.Instance.GetVisionParameterObj().ListVisionPoint[8]);
            Back();
            // 手动标定: the nine points taught by hand, each with the camera's position typed, and the table of 标定内容
            // shows them.
            ManualNinePointTeachPage teach = Way<ManualNinePointTeachPage>("radioButtonManual");
            Field<CheckEdit>(teach, "checkEditGetCamaraCoord").Checked = false;
            for (int i = 0; i < 9; i++)
            {
                Field<TextEdit>(teach, "editCoordCamaraX").Text = (100 + i % 3 * 50).ToString();
                Field<TextEdit>(teach, "editCoordCamaraY").Text = (200 + i / 3 * 40).ToString();
                FennoRex.VirtualController.Instance.JointPos[0] = 300 + i % 3 * 20;
                FennoRex.VirtualController.Instance.JointPos[1] = -50 + i / 3 * 20;
                Field<SimpleButton>(teach, "btnGetPresentPoint").PerformClick();
            }
            VisionParameter taught = VisionCaliManager.Instance.GetVisionParameterObj();
            Assert.All(taught.ListIsSavePoint, Assert.True);
            Assert.Equal(new double[] { 150, 280 }, taught.ListVisionPoint[7]);
            Next();
            Assert.Single(All(view).OfType<ParameterBuildPage>());
            // The calibration (robot x = 0.4 u + 260, y = 0.5 v - 150) shows its errors; 完成 saves it and the main page
            // shows them, and the page opened again reads them back from the controller's file.
            Next();
            NextParameterBuildPage result = All(view).OfType<NextParameterBuildPage>().Single();
            Assert.Equal(new[] { "0.000", "0.400", "0.500" }, new[] { "editXmaxError", "editXmmPerPixel", "editYmmPerPixel" }.Select(n => Field<TextEdit>(result, n).Text));
            Next();
            void ShowsTheErrors(MainViewPage page) => Assert.StartsWith("0, 0, 0, 0, 0.4, 0.5, 0, 0", Field<InoLabelControl>(page, "labelError").Text);
            ShowsTheErrors(main);
            Array.Clear(taught.VisionError, 0, 9);
            Array.Clear(taught.CalibrateResult, 0, 9);
            Reopen(ide, view);
            ShowsTheErrors(Application.OpenForms.Cast<Form>().SelectMany(All).OfType<MainViewPage>().Single());
            Assert.Equal(new double[] { 0.4, 0, 260, 0, 0.5, -150, 0, 0, 1 }, VisionCaliManager.Instance.GetVisionParameterObj().CalibrateResult.Select(v => Math.Round(v, 9)));
            // The camera set without a frame head (帧头 empty, its reply "7,9;") still gives the point. The joints are
            // put back after, as the jog tests start from them.
            VisionCaliManager.Instance.ReceiceData = new[] { "", ",", ";" }.ToList();
            double[] joints = FennoRex.VirtualController.Instance.JointPos, before = { joints[0], joints[1] };
            joints[0] = 7;
            joints[1] = 9;
            Assert.Equal(0, VisionCaliManager.Instance.GetCameraPoints(0));
            Assert.Equal(new double[] { 7, 9 }, VisionCaliManager.Instance.GetVisionParameterObj().ListVisionPoint[0]);
            joints[0] = before[0];
            joints[1] = before[1];
            File.Delete(file);
        }

        /// <summary>Vision calibration: with coordinate 2 current, a click on the 编辑 box of the half-shown bottom row, which
        /// the grid scrolls into view under the mouse, ticks that row alone and makes it current.</summary>
        [Fact]
        public void AClickOnAHalfShownRowsBoxTicksThatRow()
        {
            OpenNode(NodeItemType.CRAFT_VISION_CALIB);
            MainViewPage main = Application.OpenForms.Cast<Form>().SelectMany(All).OfType<MainViewPage>().Single();
            DataGridView grid = Field<GridControl>(main, "gridControl").Grid;
            int edit = grid.Columns[MainViewPagePresenter.EditName].Index, half = grid.DisplayedRowCount(false);
            Assert.Equal(half + 1, grid.DisplayedRowCount(true));
            foreach (int row in new[] { 2, half })
            {
                var box = grid.GetCellDisplayRectangle(edit, row, true);
                Click(grid, box.X + box.Width / 2, box.Y + box.Height / 2);
                Pump();
            }
            Assert.Equal(new[] { half }, Enumerable.Range(0, grid.RowCount).Where(r => Equals(grid.Rows[r].Cells[edit].Value, true)));
            Assert.Equal(half, _controller.VisionCaliManager.CurVisionParaIndex);
            Assert.Equal("视觉坐标系 " + half, Field<InoLabelControl>(main, "labelCoord").Text);
        }

        /// <summary>跟随工艺 opened as manager with no follow-craft file on the controller or here; the page settles as a user
        /// sees it: the refresh on the connection reads the file in the background, then shows the main page again (a tick
        /// made while that read runs is overwritten by it).</summary>
        private CraftFollowView OpenFollow(string file)
        {
            File.Delete(file);
            File.Delete(Path.Combine(FollowCraftResource.LocalCfgPath, FollowCraftResource.FileName));
            OpenNode(NodeItemType.CraftFollow, M_EUSER_MODE.USER_MANAGE);
            CraftFollowView view = Application.OpenForms.Cast<Form>().SelectMany(All).OfType<CraftFollowView>().Single();
            Assert.True(StandInReadsTests.Until(() => Field<bool>(view.Presenter, "_isConnectLast")));
            Pump();
            return view;
        }

        /// <summary>传送带监控, belt 1 monitored (as 跟随工艺's 监控 box saves it): its 工况数据 tab lists belt 1 and shows
        /// the two workpieces the controller reports for it, then the three it reports next.</summary>
        [Fact]
        public void TheConveyorMonitorShowsTheWorkpiecesOfTheBeltChosenAndRefreshes()
        {
            string file = Path.Combine(FennoRex.VirtualController.Instance.MapPath(FollowCraftResource.RemoteCfgPath), FollowCraftResource.FileName);
            M_CNVOR_MONITOR_PARA Reported(short count)
            {
                var para = new M_CNVOR_MONITOR_PARA { i64EncoderPos = 4096, dBeltSpeed = 120.5, i16WorkpieceNum = count };
                for (int i = 0; i < count; i++) para.fWorkpiecePos[i] = new float[] { 10 * i, -5, 90 };
                return para;
            }
            OpenNode(NodeItemType.MONITOR_CRAFTFOLLOW, M_EUSER_MODE.USER_MANAGE, () =>
            {
                _controller.CraftManager.CraftFollow.SetBeltMonitor(1, true);
                _controller.CraftManager.CraftFollow.WriteFollowCraftCfgToFile(true);
                FennoRex.VirtualController.Instance.Write("CnvorMonitorPara[1]", Reported(2));
            });
            try
            {
                MonitorCraftFollowView view = Application.OpenForms.Cast<Form>().SelectMany(All).OfType<MonitorCraftFollowView>().Single();
                Assert.Equal("传送带1", Field<ComboBoxEdit>(view, "cmb_Belt").Text);
                DataTable Shown() => Field<GridControl>(view, "gridControl_CraftFollow").DataSource as DataTable;
                Assert.Equal(new[] { "(0.00,-5.00,90.00)", "(10.00,-5.00,90.00)" }, Shown()?.Rows.Cast<DataRow>().Select(r => r[MonitorCraftFollowPresenter.WorkpieceCoordinates]));
                Assert.Equal("120.500", Field<TextEdit>(view, "txt_ConveyorSpeed").Text);
                FennoRex.VirtualController.Instance.Write("CnvorMonitorPara[1]", Reported(3));
                Assert.True(StandInReadsTests.Until(() => Shown().Rows.Count == 3));
            }
            finally
            {
                FennoRex.VirtualController.Instance.Remove("CnvorMonitorPara");
                File.Delete(file);
            }
        }

        /// <summary>Craft follow, as manager: the page floats at a size that shows it whole; belt 0 enabled, then belt 1 made the edited belt and enabled, and saved,
        /// is what the follow-craft file on the controller holds; a third belt is refused (two at most).</summary>
        [Fact]
        public void FollowBeltsEnabledReachTheController()
        {
            string file = Path.Combine(FennoRex.VirtualController.Instance.MapPath(FollowCraftResource.RemoteCfgPath), FollowCraftResource.FileName);
            CraftFollowView view = OpenFollow(file);
            MainPage page = All(view).OfType<MainPage>().Single();
            DataGridView grid = Field<GridControl>(page, "gridControl").Grid;
            // It floats in a window that shows the page whole (not at the scrolling panel's 160x160): the belt list
            // and each field of the belt's groups lie within every panel around them, up to the window.
            void Whole(Control shown)
            {
                foreach (Control c in All(shown).Where(c => c.Visible && (c is GridControl || c is TextEdit || c is LabelControl || c is SimpleButton)))
                    for (Control p = c.Parent; p != null; p = p.Parent)
                        Assert.True(p.RectangleToScreen(p.ClientRectangle).Contains(c.RectangleToScreen(c.ClientRectangle)), c.Name + " cut by " + p.Name);
            }
            Whole(page);
            void Tick(int row, string column)
            {
                grid.CurrentCell = grid.Rows[row].Cells[column];
                grid.BeginEdit(false);
                ((DataGridViewCheckBoxCell)grid.CurrentCell).EditingCellFormattedValue = !Equals(grid.CurrentCell.Value, true);
                grid.EndEdit();
                Pump(50);
            }
            Tick(0, MainPagePresenter.EnableName);
            Tick(1, MainPagePresenter.EditName);
            Tick(1, MainPagePresenter.EnableName);
            Tick(2, MainPagePresenter.EditName);
            Tick(2, MainPagePresenter.EnableName);
            Assert.False(Equals(grid.Rows[2].Cells[MainPagePresenter.EnableName].Value, true));
            CalibTests.WhileModal(() => Field<SimpleButton>(view, "btnSave").PerformClick(), f => { });

            var read = new M_FollowCraftCfgIo();
            var info = new MFileInfo();
            Assert.Equal(0, MFollowCraftFile.FromFile(file, ref read, ref info));
            Assert.Equal(new[] { true, true, false, false }, read.CoorCfgList.Take(4).Select(c => c.IsEnable).ToArray());
            File.Delete(file);
            // 参数设置: step 1 (基本参数设置) shows whole, its step list and 下一步 too.
            CalibTests.WhileModal(() => Field<SimpleButton>(page, "btnSetParam").PerformClick(), f => { });
            Whole(All(view).OfType<SubPageMgr>().Single(s => s.Visible));
        }

        /// <summary>Craft follow, as manager: belt 0's 参数设置, 工件高度校准 chosen by its step label, 35.5 typed and saved
        /// (保存) is the height in the follow-craft file on the controller; 下一步 leads through the boundary page to the
        /// camera detection page, where trigger DO 5 typed and 下一步 is the belt's and shows the vision points.</summary>
        [Fact]
        public void FollowWizardPassesTheHeightAndCameraPagesToTheVisionPoints()
        {
            string file = Path.Combine(FennoRex.VirtualController.Instance.MapPath(FollowCraftResource.RemoteCfgPath), FollowCraftResource.FileName);
            CraftFollowView view = OpenFollow(file);
            CalibTests.WhileModal(() => Field<SimpleButton>(All(view).OfType<MainPage>().Single(), "btnSetParam").PerformClick(), f => { });
            SubPageMgr steps = All(view).OfType<SubPageMgr>().Single(s => s.Visible);
            void Next() => CalibTests.WhileModal(() => Field<SimpleButton>(steps, "btnStepNext").PerformClick(), f => { });
            CalibTests.WhileModal(() => typeof(Control).GetMethod("OnClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(Field<Control>(steps, "labelStepObj"), new object[] { EventArgs.Empty }), f => { });
            Field<TextEdit>(All(view).OfType<ObjHeightCalibPage>().Single(), "editHeight").Text = "35.5";
            CalibTests.WhileModal(() => Field<SimpleButton>(view, "btnSave").PerformClick(), f => { });
            var read = new M_FollowCraftCfgIo();
            var info = new MFileInfo();
            Assert.Equal(0, MFollowCraftFile.FromFile(file, ref read, ref info));
            Assert.Equal(35.5, read.CoorCfgList[0].ObjCaliPara.HightList[0]);
            Next();
            Next();
            Field<TextEdit>(All(view).OfType<DetectSettingCameraBaseSettingPage>().Single(), "editTrigerDo").Text = "5";
            Next();
            Assert.Equal(StepPages.DetectSettingGetVisionPoints, _controller.CraftManager.CraftFollow.CurStepPage);
            Assert.True(All(view).OfType<DetectSettingVisionPointPage>().Single().Visible);
            Assert.Equal(5, _controller.CraftManager.CraftFollow.CameraTriggerDoNum);
            File.Delete(file);
        }

        /// <summary>Craft follow, as manager: belt 0 a circle belt of 100 pulse/°, its 精度验证 page with the photograph
        /// position at pulse 0 and the teach position at pulse 1000; 计算 shows the belt turned by 10°. The page, and the
        /// slave page that 主从设定 opens (with its own 保存), hide the view's 保存, which would save another page.</summary>
        [Fact]
        public void FollowAccuracyPageShowsTheTurnOfACircleBeltInDegrees()
        {
            string file = Path.Combine(FennoRex.VirtualController.Instance.MapPath(FollowCraftResource.RemoteCfgPath), FollowCraftResource.FileName);
            CraftFollowView view = OpenFollow(file);
            CalibTests.WhileModal(() => Field<SimpleButton>(All(view).OfType<MainPage>().Single(), "btnAccuracyVerification").PerformClick(), f => { });
            AccuracyVerificationPage page = All(view).OfType<AccuracyVerificationPage>().Single();
            _controller.CraftManager.CraftFollow.BeltType = (short)CraftFollow.BeltTypes.Circle;
            _controller.CraftManager.CraftFollow.EncoderRatio = 100;
            page.VisionPoint = page.RobotPoint = new double[3];
            page.BeltPhotographPos = 0;
            page.BeltTeachPos = 1000;
            Field<SimpleButton>(page, "btn_Calculate").PerformClick();
            Assert.Equal(10d, page.Distance, 3);
            Assert.False(Field<SimpleButton>(view, "btnSave").Visible);
            CalibTests.WhileModal(() => Field<SimpleButton>(page, "btn_OK").PerformClick(), f => { });
            MainPage main = All(view).OfType<MainPage>().Single();
            main.IsVaild = true;
            CalibTests.WhileModal(() => Field<SimpleButton>(main, "btnMasterSlaveSet").PerformClick(), f => { });
            Assert.True(All(view).OfType<SlavePage>().Single().Visible);
            Assert.False(Field<SimpleButton>(view, "btnSave").Visible);
            File.Delete(file);
        }

        /// <summary>Vision calibration: coordinate 3 made current by its 编辑 box, the page closed and opened again from
        /// the tree shows coordinate 3 current and ticked.</summary>
        [Fact]
        public void VisionPageOpenedAgainKeepsTheCoordinateMadeCurrent()
        {
            FrameMain ide = OpenNode(NodeItemType.CRAFT_VISION_CALIB);
            VisionCalibrationView first = null;
            for (int open = 0; ; open++)
            {
                VisionCalibrationView view = Application.OpenForms.Cast<Form>().SelectMany(All).OfType<VisionCalibrationView>().Single();
                Assert.NotSame(first, view);
                first = view;
                MainViewPage main = All(view).OfType<MainViewPage>().Single();
                DataGridView grid = Field<GridControl>(main, "gridControl").Grid;
                if (open == 0)
                {
                    var box = grid.GetCellDisplayRectangle(grid.Columns[MainViewPagePresenter.EditName].Index, 3, false);
                    Click(grid, box.X + box.Width / 2, box.Y + box.Height / 2);
                    Pump();
                }
                Assert.Equal(new[] { 3 }, Enumerable.Range(0, grid.RowCount).Where(r => Equals(grid.Rows[r].Cells[MainViewPagePresenter.EditName].Value, true)));
                Assert.Equal("视觉坐标系 3", Field<InoLabelControl>(main, "labelCoord").Text);
                if (open == 1) return;
                Reopen(ide, view);
            }
        }

        /// <summary>The vision calibration page closed and opened again from the tree.</summary>
        private static void Reopen(FrameMain ide, VisionCalibrationView view)
        {
            Braneza.DralaRaLab.BLL.Framework.ServiceLocator.Instance().GetService<Braneza.DralaRaLab.BLL.Framework.ITabbedControlViewPresenterService>().CloseDocument(view.Name);
            Pump();
            var tree = (WorkstationViewPresenter)All(ide).OfType<WorkstationView>().Single().Presenter;
            DataRow node = tree.WorkstationNodes.Select("NodeType=" + (uint)NodeItemType.CRAFT_VISION_CALIB)[0];
            tree.OnWorkStationItemDoubleClick(null, new WorkstationNodeEventArgs(tree.WorkstationNodes.Rows.IndexOf(node)));
            Pump();
        }

        /// <summary>As manager: 工具 -> 机型数据管理 -> 机型参数导入 is refused, as the build has it: its model
        /// parameters are the old scheme (RobotController.IsRobotParamPFfile), so no import page opens.</summary>
        [Fact]
        public void ModelParameterImportIsRefusedForTheOldScheme()
        {
            FrameMain main = Connected(M_EUSER_MODE.USER_MANAGE);
            Field<DevExpress.XtraBars.BarItem>(main, "barBtnItemRobotParam").PerformClick();
            Pump();
            All(main).OfType<RobotParamView>().Single().btnRobotParamDownload.PerformClick();
            Pump();
            Assert.Contains(All(main).OfType<TextBoxBase>(), t => t.Text.Contains("当前机型参数为旧方案，无法进行机型参数导入到控制器"));
            Assert.Empty(Application.OpenForms.Cast<Form>().SelectMany(All).OfType<RobotParamDownloadView>());
        }

        /// <summary>As manager: Add-Ins -> 插件管理 with a plug-in of one's own (Data/WeldPlugin.cs, compiled here
        /// against the IDE), packed as the code reads a package (a zip holding <name>.plugin, itself a zip of
        /// DralaRaLab/InstallConfig.json and the platform folders). One whose PluginCheck.txt is not this installation's
        /// is refused and removed; one carrying the installation's own (the file the check writes beside the program) but
        /// not its library fails and leaves nothing behind; with it, it is installed, loaded and listed (its button opens
        /// one captioned tab), upgraded to its next version (a package with an empty InstallConfig.json is refused and
        /// leaves it installed), and uninstalled (each closes the tab).</summary>
        [Fact]
        public void OwnPluginIsInstalledUpgradedAndUninstalledAndAForeignSignatureRefused()
        {
            string id = "Weld" + Guid.NewGuid().ToString("N").Substring(0, 6);
            string work = Path.Combine(Path.GetTempPath(), id);
            string dll = Path.Combine(work, "Weld.dll");
            Directory.CreateDirectory(work);
            var options = new System.CodeDom.Compiler.CompilerParameters(new[] { "System.dll", "System.Drawing.dll", "System.Windows.Forms.dll",
                Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "RobotLab.exe") }, dll);
            var built = new Microsoft.CSharp.CSharpCodeProvider().CompileAssemblyFromFile(options,
                Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "WeldPlugin.cs"));
            Assert.Empty(built.Errors);
            string Package(string folder, string version, string check, bool library = true, bool config = true)
            {
                string content = Path.Combine(work, folder, "content", "DralaRaLab");
                File.WriteAllText(Directory.CreateDirectory(content).FullName + "/InstallConfig.json", !config ? "" : "{\"Id\":\"" + id + "\",\"Name\":\"" + id
                    + "\",\"ViewName\":\"WeldView\",\"PluginRole\":\"PC\",\"FullName\":\"Weld.WeldModule\",\"EntranceLibName\":\"Weld\",\"Version\":\""
                    + version + "\",\"Status\":1,\"Activitybar\":[]}");
                foreach (string bits in new[] { "64bit", "32bit" })
                {
                    string platform = Directory.CreateDirectory(Path.Combine(content, "Platform", bits)).FullName;
                    File.WriteAllText(Path.Combine(platform, "PluginCheck.txt"), check);
                    if (library) File.Copy(dll, Path.Combine(platform, "Weld.dll"));
                }
                Directory.CreateDirectory(Path.Combine(work, folder, "outer"));
                var zip = new ICSharpCode.SharpZipLib.Zip.FastZip();
                zip.CreateZip(Path.Combine(work, folder, "outer", id + ".plugin"), Path.Combine(work, folder, "content"), true, null);
                zip.CreateZip(Path.Combine(work, folder, id + ".plugin"), Path.Combine(work, folder, "outer"), false, null);
                return Path.Combine(work, folder, id + ".plugin");
            }
            try
            {
                FrameMain main = Connected(M_EUSER_MODE.USER_MANAGE);
                ((MainViewPresenter)main.Presenter).OnOpenPluginManager(null, EventArgs.Empty);
                Pump();
                PluginManagerView view = All(main).OfType<PluginManagerView>().Single();
                var presenter = (PluginManagerViewPresenter)view.Presenter;
                string[] Listed() => All(view).OfType<DataGridView>().Single().Rows.Cast<DataGridViewRow>()
                    .Select(r => (PluginParamsItem)r.DataBoundItem).Where(p => p.Id == id).Select(p => p.Version).ToArray();
                void Choose(Action<object, EventArgs> handler, string package, string until)
                {
                    CalibTests.WhileModal(() => handler(null, EventArgs.Empty), dialog =>
                    {
                        // The package's folder first, then its name, as the dialog may open in a virtual folder.
                        foreach (string typed in new[] { Path.GetDirectoryName(package), Path.GetFileName(package) })
                        {
                            All(dialog).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = typed;
                            All(dialog).OfType<Button>().OrderBy(b => b.Top).First().PerformClick();
                        }
                    });
                    // A package without its library waits out the loader's 19 s for the file to unlock.
                    for (int i = 0; i < 600 && !All(main).OfType<TextBoxBase>().Any(t => t.Text.Contains(until)); i++) Pump(100);
                    Assert.Contains(All(main).OfType<TextBoxBase>(), t => t.Text.Contains(until));
                }
                string installed = Path.Combine(PluginManager.GetInstance().GetPluginFilePath(), id);

                Choose(presenter.OnPluginInstallAsync, Package("foreign", "V4R24C3", "InoRobPCPluginProxy:0123\r\n"), "安装" + id + "插件失败");
                Assert.False(Directory.Exists(installed));
                Assert.Empty(Listed());

                string own = File.ReadAllText(Path.Combine(Environment.CurrentDirectory, "PluginCheck.txt"));
                Choose(presenter.OnPluginInstallAsync, Package("nolibrary", "V4R24C3", own, false), "Weld.dll");
                Assert.False(Directory.Exists(installed));
                Choose(presenter.OnPluginInstallAsync, Package("v3", "V4R24C3", own), id + " V4R24C3 loaded");
                for (int i = 0; i < 100 && Listed().Length == 0; i++) Pump(100);
                Assert.Equal(new[] { "V4R24C3" }, Listed());
                // Its Add-Ins button, clicked twice: one tab, captioned with its name; upgrade and uninstall close it.
                TabPage[] Tabs() => All(main).OfType<TabPage>().Where(p => All(p).Any(c => c.GetType().FullName == "Weld.WeldModule")).ToArray();
                void Open()
                {
                    for (int i = 0; i < 2; i++)
                        Field<DevExpress.XtraBars.Ribbon.RibbonPage>(main, "ribbonPagePlugin").Groups.SelectMany(g => g.ItemLinks)
                            .Select(l => l.Item).Single(b => b.Name == id).PerformClick();
                    Pump();
                    Assert.Equal(id, Tabs().Single().Text);
                }
                Open();

                // An upgrade package whose InstallConfig.json is empty is refused and leaves the installed plug-in's folder.
                view.SelectePlugins.Add(PluginManager.GetInstance().GetPluginItemBy(id));
                Choose(presenter.OnPluginUpdate, Package("noconfig", "V4R24C4", own, config: false), "插件化参数有误");
                Assert.True(File.Exists(Path.Combine(installed, "DralaRaLab", "InstallConfig.json")));

                view.SelectePlugins.Add(PluginManager.GetInstance().GetPluginItemBy(id));
                Choose(presenter.OnPluginUpdate, Package("v4", "V4R24C4", own), "插件升级完成");
                Assert.Equal(new[] { "V4R24C4" }, Listed());
                Assert.Empty(Tabs());
                Open();
                Assert.Contains("V4R24C4", File.ReadAllText(Path.Combine(installed, "DralaRaLab", "InstallConfig.json")));

                view.SelectePlugins.Add(PluginManager.GetInstance().GetPluginItemBy(id));
                CalibTests.WhileModal(() => presenter.OnPluginUnInstall(null, EventArgs.Empty), dialog => { });
                for (int i = 0; i < 100 && Listed().Length > 0; i++) Pump(100);
                Assert.Contains(All(main).OfType<TextBoxBase>(), t => t.Text.Contains(id + " V4R24C4 unloaded"));
                Assert.False(Directory.Exists(installed));
                Assert.Empty(Listed());
                Assert.Empty(Tabs());
            }
            finally
            {
                Directory.Delete(work, true);
            }
        }
    }
}
