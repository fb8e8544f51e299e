using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.EventArgs;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using Braneza.DralaRaLab.UI.View;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using MelraLia;
using Xunit;
using static RobotLab.Tests.StartWindowTests;

namespace RobotLab.Tests
{
    /// <summary>
    /// The robot pages of the parameter window (控制器参数配置): the IDE started as StartWindowTests starts
    /// it, connected to the controller stand-in, the window opened by a double click on the workstation tree's
    /// node, each page chosen in the window's own tree and saved with the window's 保存.
    /// </summary>
    public class RobotPagesTests : IDisposable
    {
        private readonly StartWindowTests _ide = new StartWindowTests();
        private readonly FennoRex.VirtualController _vc = FennoRex.VirtualController.Instance;
        private Controller _controller;

        public void Dispose()
        {
            // Released also when the test left the controller disconnected (which refuses the command EmgeStopOff).
            _vc.EmergencyStop = false;
            _vc.ErrorId = 0;
            _vc.ControlAuthority = 0;
            _controller?.Disconnect(false);
            CommonHelper.IsGridViewValidateError = false;
            _ide.Dispose();
        }

        /// <summary>The IDE started and connected (the controller holding its own settings first), the parameter window
        /// opened from the workstation tree.</summary>
        private ParameterSettingsView OpenWindow(params (string, object)[] settings)
        {
            // A real controller (an earlier test may leave a virtual one chosen).
            MController.GetInstance().GetConnection().Disconnect();
            MController.GetInstance().MSetControllerType(0);
            MController.GetInstance().MSetVCRootLocation("");
            FrameMain main = _ide.Start();
            _controller = ControllerManager.GetActiveController();
            Assert.True(TestUi.Wait(_controller.Connect(new ConnectParameters { Ip = "192.0.2.10", Port = 3333 }, false, true)));
            // Control at this software (DralaRaLab), as the control switch leaves it.
            _vc.ControlAuthority = (int)M_CTL_AUTHORITY.AUTHORITY_TEACHPAD;
            _controller.CtrlAuthority.Authority = M_CTL_AUTHORITY.AUTHORITY_TEACHPAD;
            _vc.Write("FileSaveFlag", 0); // not busy saving parameters
            foreach (var (name, value) in settings) _vc.Write(name, value);
            var tree = (WorkstationViewPresenter)All(main).OfType<WorkstationView>().Single().Presenter;
            DataRow node = tree.WorkstationNodes.Select("NodeType=" + (uint)NodeItemType.SYS_CONFIG)[0];
            tree.OnWorkStationItemDoubleClick(null, new WorkstationNodeEventArgs(tree.WorkstationNodes.Rows.IndexOf(node)));
            Pump();
            return Application.OpenForms.Cast<Form>().SelectMany(All).OfType<ParameterSettingsView>().Single();
        }

        /// <summary>The page of this node, chosen in the window's tree.</summary>
        private static T Page<T>(ParameterSettingsView window, ParameterNodeType node) where T : Control
        {
            window.FocusNode((uint)node);
            Pump();
            return Field<Panel>(window, "panelMain").Controls.OfType<T>().Single(p => p.Visible);
        }

        private static GridView Grid(Control page) => (GridView)TestUi.Find<GridControl>(page).MainView;

        /// <summary>Types into a value cell through the grid's in-place editor and leaves it with Enter.</summary>
        private static void Type(GridView grid, int row, string text, string column = "Value1")
        {
            grid.FocusedRowHandle = row;
            grid.FocusedColumn = grid.Columns[column];
            grid.ShowEditor();
            grid.ActiveEditor.Text = text;
            grid.CloseEditor();
        }

        /// <summary>Types into the editor and leaves it by Tab; the boxes shown are closed and counted, and the floating
        /// window is activated again after them, as their closing does.</summary>
        private static int TypeAndTab(TextEdit edit, string text)
        {
            edit.Focus();
            edit.SelectAll();
            TestUi.TypeKeys(edit, text);
            int boxes = 0;
            WhileModal(() =>
            {
                typeof(Control).GetMethod("ProcessDialogKey", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(TestUi.Find<TextBox>(edit), new object[] { Keys.Tab });
                Pump();
                TestUi.Send(edit.FindForm(), 0x0006, (IntPtr)1, IntPtr.Zero);
                Pump();
            }, box => { boxes++; box.Close(); });
            return boxes;
        }

        /// <summary>Runs click; each modal dialog that opens meanwhile is handed to answer (on the dialog's own loop).</summary>
        private static void WhileModal(Action click, Action<Form> answer)
        {
            var timer = new Timer { Interval = 100 };
            var seen = new System.Collections.Generic.HashSet<Form>();
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible && seen.Add(f)).ToList())
                    f.BeginInvoke((Action)(() => answer(f)));
            };
            timer.Start();
            try { click(); }
            finally { timer.Dispose(); }
        }

        private static void Save(ParameterSettingsView window)
        {
            Pump(); // the window takes one operation at a time, 100 ms apart
            Field<SimpleButton>(window, "buttonSave").PerformClick();
        }

        /// <summary>The move button held, then let go once an independent axis has moved (IsAnyIndAxisOnMoving
        /// answers 0): whether the release sent the controller a stop.</summary>
        private bool ReleaseStopsAfterAnIndependentAxisMoved(Control button)
        {
            void Mouse(string method) => typeof(Control).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(button, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0) });
            int before = _vc.Commands.Count;
            Mouse("OnMouseDown");
            _vc.IndAxisMoving = 0;
            try { Mouse("OnMouseUp"); }
            finally { _vc.IndAxisMoving = 1; }
            return _vc.Commands.Skip(before).Any(c => c.Key == "MoveToPointStop");
        }

        /// <summary>零点设置 -> 绝对零点: J1 and J2 typed, a value beyond the pulse range refused as another row is
        /// pressed (its row alone chosen, the mouse let go, its editor keeps the focus after the box); saving outside
        /// emergency stop is refused, in emergency stop the controller holds the two values and 刷新 shows them.</summary>
        [Fact]
        public void AbsoluteZeroTypedIsSavedInEmergencyStopAndReadBack()
        {
            ParameterSettingsView window = OpenWindow();
            var page = Page<AbsoluteZeroPointSettingsView>(window, ParameterNodeType.AbsoluteZeroPointSettings);
            GridView grid = Grid(page);
            Assert.Equal("J1(pulse)", grid.GetRowCellValue(0, "ParamName"));
            Type(grid, 0, "1234");
            Type(grid, 1, "-56");
            string refused = null;
            grid.InvalidValueException += (s, e) => refused = e.ErrorText;
            // Refused as J4's cell is pressed (the box takes the release): only J3's row stays chosen, and the grid lets
            // the mouse go.
            grid.FocusedRowHandle = 2;
            grid.ShowEditor();
            grid.ActiveEditor.Text = "3000000000";
            DataGridView dgv = grid.GridControl.Grid;
            var cell = dgv.GetCellDisplayRectangle(dgv.Columns["Value1"].Index, 3, false);
            WhileModal(() => TestUi.Send(dgv, 0x201, (IntPtr)1, (IntPtr)((cell.Y + 5 << 16) | cell.X + 5)), box => box.Close());
            Pump();
            Assert.Equal("[-2147483648, 2147483647]", refused);
            Assert.False(dgv.Capture);
            Assert.Equal(new[] { 2 }, grid.GetSelectedRows());
            // Its box closed and the floating window activated again, the refused editor has the keyboard focus and keeps
            // its row until it is cancelled.
            Form form = grid.GridControl.FindForm();
            TestUi.Send(form, 0x0006, (IntPtr)1, IntPtr.Zero);
            Pump();
            Assert.True(grid.ActiveEditor.ContainsFocus);
            grid.FocusedRowHandle = 3;
            Assert.Equal(2, grid.FocusedRowHandle);
            grid.HideEditor();

            // Outside emergency stop the page aborts the save.
            Assert.Throws<TargetInvocationException>(() => Save(window));
            var absZero = new M_AXIS_DBPARAM();
            Assert.Equal(0, DataSerManage.Inst().MReadAbsZero(ref absZero));
            Assert.NotEqual(1234, absZero.dbValue[0]);

            _vc.Command("EmgeStopOn");
            for (int i = 0; i < 100 && _controller.GetEmergenceState() != 1; i++) Pump(20);
            Save(window);
            Assert.Equal(0, DataSerManage.Inst().MReadAbsZero(ref absZero));
            Assert.Equal(new double[] { 1234, -56 }, absZero.dbValue.Take(2).ToArray());

            Type(grid, 0, "0");
            Pump();
            Field<SimpleButton>(window, "buttonRefresh").PerformClick();
            Assert.Equal(1234, Convert.ToInt32(grid.GetRowCellValue(0, "Value1")));
        }

        /// <summary>零点设置 -> 零点校准 (the axis-by-axis wizard, a manufacturer holding control): axes 2 and 3 chosen
        /// in zero mode are calibrated, verified and applied in turn (下一步 before the run is refused); the absolute zero
        /// holds both values.</summary>
        [Fact]
        public void ZeroPointWizardAppliesTwoAxesInTurn()
        {
            var before = new M_AXIS_DBPARAM();
            MZeroPointCalibrate model = MController.GetInstance().GetZeroPointCalibrate();
            ParameterSettingsView window = OpenWindow(("ZeroPointCalibrateSupport", 1));
            try
            {
                DataSerManage.Inst().MReadAbsZero(ref before);
                _vc.Write("ZeroPointCalibrateValue", 0, 1200, -800, 0, 0, 0);
                _controller.UserAuthority.Authority = M_EUSER_MODE.USER_FACTORY;
                Environment.CurrentDirectory = AppContext.BaseDirectory; // the wizard's pictures (skin2)
                var wizard = Page<ZeroPointCalibrateViewMain>(window, ParameterNodeType.ZeroPointCalibrate);
                SimpleButton next = Field<SimpleButton>(wizard, "btnStepNext");
                Control step = Field<Control>(wizard, "labelStep");
                void Click(string page, string button) => TestUi.Find<SimpleButton>(TestUi.Find<Control>(wizard, page), button).PerformClick();
                WhileModal(() =>
                {
                    next.PerformClick();
                    next.PerformClick(); // the current position recorded
                    for (int axis = 1; axis <= 6; axis++) // the axes chosen before stay chosen
                        TestUi.Find<CheckEdit>(wizard, "checkAxis" + axis).Checked = axis == 2 || axis == 3;
                    Field<ToggleSwitch>(wizard, "switchHomingMode").IsOn = true;
                    foreach (int axis in new[] { 2, 3 })
                    {
                        next.PerformClick(); // to the collision tool (axis 2), or on to the next axis (axis 3)
                        next.PerformClick(); // the tool is fitted
                        next.PerformClick(); // refused: not calibrated yet
                        Assert.Equal("7/10", step.Text);
                        Click("ZeroPointCalibrateView7", "btnStart");
                        next.PerformClick();
                        Click("ZeroPointCalibrateView8", "btnStart");
                        next.PerformClick();
                        Assert.Equal("10/10", step.Text);
                        Click("ZeroPointCalibrateView10", "btnApply");
                    }
                    Field<SimpleButton>(wizard, "btnStepExit").PerformClick(); // reminds that the collision tool comes off
                }, dialog => dialog.DialogResult = DialogResult.Yes);
                Assert.Equal("1/10", step.Text);
                var absZero = new M_AXIS_DBPARAM();
                Assert.Equal(0, DataSerManage.Inst().MReadAbsZero(ref absZero));
                Assert.Equal(new double[] { 1200, -800 }, absZero.dbValue.Skip(1).Take(2).ToArray());
            }
            finally
            {
                DataSerManage.Inst().MWriteAbsZero(before);
                _vc.Write("ZeroPointCalibrateValue", 0, 0, 0, 0, 0, 0);
                _vc.Write("ZeroPointCalibrateSupport", 0);
                _vc.Write("Mode", (int)M_RunMode.RUN_MODE_TEACH);
                for (int axis = 0; axis < 6; axis++) { model.SetAxisIsChecked(axis, false); model.SetCalibrateIsSuccess(axis, false); }
            }
        }

        /// <summary>零点设置 -> 零点校准 (on a model without zero-point calibration: automatic homing, a manufacturer):
        /// J1 chosen, step 2's 下一步 enters the homing mode and opens the homing form; its start sends J1's homing
        /// start, the form shows it done with the zero found (J1 at its home position), its stop sends the stop and
        /// leaves the homing mode for teach; 应用 presses the emergency stop, which drops the servo enable, and writes
        /// the zero found into the absolute zero.</summary>
        [Fact]
        public void HomingOfJ1EntersTheHomingModeAndLeavesItOnStop()
        {
            int robotType = _vc.RobotType;
            M_AXIS_DBPARAM before = null;
            _vc.RobotType = (int)M_RBTTYPE_E.RBTYPE_SIXR_B;
            try
            {
                ParameterSettingsView window = OpenWindow();
                _controller.UserAuthority.Authority = M_EUSER_MODE.USER_FACTORY;
                Environment.CurrentDirectory = AppContext.BaseDirectory; // the steps' pictures (skin2)
                var page = Page<AutoSetHomingView>(window, ParameterNodeType.AutoSetHoming);
                var joint = TestUi.Find<Control>(page, "Step1_JointSelect");
                TestUi.Find<ComboBoxEdit>(joint, "comboxJointSelect").SelectedIndex = 0;
                TestUi.Find<SimpleButton>(joint, "btnNextStep").PerformClick();
                Pump();
                TestUi.Find<SimpleButton>(TestUi.Find<Control>(page, "Step2_J1J2CheckRangeOfMotion"), "btnNextStep").PerformClick();
                Pump();
                Assert.Equal((int)M_RunMode.RUN_MODE_HOMING, _vc.RunMode);
                Form homing = Application.OpenForms.OfType<Braneza.DralaRaLab.UI.View.AutoSetHoming.HomingForm>().Single(f => f.Visible);
                try
                {
                    _vc.Write("ZeroPointCalibrateValue", 4321);
                    _vc.JointPos[0] = 12;
                    TestUi.Find<SimpleButton>(homing, "btnStartHoming").PerformClick();
                    Assert.Equal(1, _vc.Read<M_ST_HOMING_OPT>("HomingOpt").cmd);
                    Assert.Equal(0, _vc.Read<M_ST_HOMING_OPT>("HomingOpt").axis);
                    Control state = TestUi.Find<Control>(homing, "labelState"), zero = TestUi.Find<Control>(homing, "labelModifyZero");
                    // The state shows before the zero it found.
                    for (int i = 0; i < 100 && (state.Text != "回零成功" || zero.Text == ""); i++) Pump(100);
                    Assert.Equal("回零成功", state.Text);
                    Assert.Equal("修改后零点: 4321, 0", zero.Text);
                    Assert.Equal(0, _vc.JointPos[0]);
                    TestUi.Find<SimpleButton>(homing, "btnStopHoming").PerformClick();
                    Assert.Equal(0, _vc.Read<M_ST_HOMING_OPT>("HomingOpt").cmd);
                    Assert.Equal((int)M_RunMode.RUN_MODE_TEACH, _vc.RunMode);
                    // 应用 presses the emergency stop, which drops the drives' enable, and writes the zero found.
                    Assert.True(_vc.ServoEnabled);
                    before = new M_AXIS_DBPARAM();
                    DataSerManage.Inst().MReadAbsZero(ref before);
                    WhileModal(() => TestUi.Find<SimpleButton>(homing, "btnApply").PerformClick(), d => d.DialogResult = DialogResult.Yes);
                    Assert.False(_vc.ServoEnabled);
                    var absZero = new M_AXIS_DBPARAM();
                    Assert.Equal(0, DataSerManage.Inst().MReadAbsZero(ref absZero));
                    Assert.Equal(4321, absZero.dbValue[0]);
                }
                finally { homing.Close(); }
            }
            finally
            {
                if (before != null) DataSerManage.Inst().MWriteAbsZero(before);
                _vc.RobotType = robotType;
                _vc.Remove("HomingSts");
                _vc.Remove("ZeroPointCalibrateValue");
                _vc.Write("ElecMachiEnable", 0);
                _vc.Write("Mode", (int)M_RunMode.RUN_MODE_TEACH);
            }
        }

        /// <summary>零点设置 -> 零点修复 (a manager, repair offered to managers): 标定计算 before every point is taught
        /// is refused; the eight points taught, the calculation shows the controller's result per axis, and 零点写入控制器
        /// in emergency stop writes its zero pulses into the absolute zero. The page is usable at its normal size.</summary>
        [Fact]
        public void ZeroPointRepairWritesTheCalculatedZeroIntoTheController()
        {
            int robotType = _vc.RobotType;
            string version = _vc.ControllerVersion;
            var before = new M_AXIS_DBPARAM();
            _vc.RobotType = (int)M_RBTTYPE_E.RBTYPE_SIXR_C;
            _vc.ControllerVersion = "V4R24C06";
            try
            {
                ParameterSettingsView window = OpenWindow(("ZeroPointRepairVisible", 1));
                _vc.Remove("ZeroPointRepairCalib");
                _vc.Write("ZeroPointRepairCalibResult", "0", "1000;-2000;3000;-4000;5000;-6000", "0.1;-0.2;0.3;-0.4;0.5;-0.6", "12.5;-3;150;0;0;90", "0.01", "0.04", "0.07");
                DataSerManage.Inst().MReadAbsZero(ref before);
                _controller.UserAuthority.Authority = M_EUSER_MODE.USER_MANAGE;
                var page = Page<ZeroPointRepairView>(window, ParameterNodeType.ZeroPointRepair);
                TestUi.Find<SimpleButton>(page, "btnCalib").PerformClick();
                Pump();
                var calib = TestUi.Find<ZeroPointRepairCalibrationView>(page);
                WhileModal(() => TestUi.Find<SimpleButton>(calib, "btnCalibResultCount").PerformClick(), d => d.Close());
                Assert.False(_vc.Has("ZeroPointRepairCalib")); // refused: the points are not all taught
                var points = (GridView)TestUi.Find<GridControl>(calib, "gridPoints").MainView;
                for (int i = 0; i < 8; i++)
                {
                    TestUi.Find<SimpleButton>(calib, "btnCalibPoint").PerformClick();
                    // The list moves on to the next point a second later, off the UI thread (a loaded machine may take longer).
                    for (int n = 0; n < 100 && points.FocusedRowHandle != Math.Min(i + 1, 7); n++) Pump(100);
                }
                WhileModal(() => TestUi.Find<SimpleButton>(calib, "btnCalibResultCount").PerformClick(), d => d.Close());
                Assert.Equal(-2000, Convert.ToDouble(((GridView)TestUi.Find<GridControl>(calib, "gridAbsZero").MainView).GetRowCellValue(1, ZeroPointRepairPresenter.AfterCalib)));
                Assert.Equal(150, Convert.ToDouble(((GridView)TestUi.Find<GridControl>(calib, "gridToolPara").MainView).GetRowCellValue(2, ZeroPointRepairPresenter.ValueName)));
                Pump();
                SimpleButton apply = TestUi.Find<SimpleButton>(calib, "btnCalibApply");
                System.Drawing.Rectangle shown = page.RectangleToScreen(page.ClientRectangle);
                Assert.True(shown.Contains(apply.RectangleToScreen(apply.ClientRectangle)));
                Assert.True(TestUi.Find<GridControl>(calib, "gridPoints").Width > 100);

                _vc.Command("EmgeStopOn");
                for (int i = 0; i < 100 && _controller.GetEmergenceState() != 1; i++) Pump(100);
                WhileModal(() => apply.PerformClick(), d => d.DialogResult = DialogResult.OK);
                var absZero = new M_AXIS_DBPARAM();
                Assert.Equal(0, DataSerManage.Inst().MReadAbsZero(ref absZero));
                Assert.Equal(new double[] { 1000, -2000, 3000, -4000, 5000, -6000 }, absZero.dbValue.Take(6).ToArray());
            }
            finally
            {
                DataSerManage.Inst().MWriteAbsZero(before);
                _vc.RobotType = robotType;
                _vc.ControllerVersion = version;
                _vc.Remove("ZeroPointRepair"); // visible, the request and the result
            }
        }

        /// <summary>工作空间 (the controller's safety module in its cabinet): on 干涉区设置 zones 2 and 4 switched on in
        /// the overview; an operator's save is refused, a manager holding control saves them and 刷新 shows them; on
        /// 轴极限设置 J1's forward and backward soft limits saved reach the controller.</summary>
        [Fact]
        public void TwoInterferenceZonesSwitchedOnAreSavedAndReadBack()
        {
            ParameterSettingsView window = OpenWindow(("SafeParaCabinet", 1));
            var page = Page<InterferenceAreaSettingsV25View>(window, ParameterNodeType.InterferenceRegionSettings);
            DataGridView zones = TestUi.Find<GridControl>(page, "gridControl_InterferenceAreas").Grid;
            foreach (int zone in new[] { 1, 3 })
            {
                zones.CurrentCell = zones.Rows[zone].Cells[InterferenceAreaSettingsV25Presenter.ColumnCaption_IsUsed];
                zones.BeginEdit(false);
                ((DataGridViewCheckBoxCell)zones.CurrentCell).EditingCellFormattedValue = true;
                zones.EndEdit();
            }
            MInterferenceZonesAndTools zonesAndTools = MController.GetInstance().GetInterferenceZonesAndTools();
            var read = new M_INTERFER_ZONES_STATUS();

            _controller.UserAuthority.Authority = M_EUSER_MODE.USER_CUSTOMER;
            Save(window);
            Assert.Equal(0, zonesAndTools.MReadInterferenceZoneActivateStatus(ref read));
            Assert.Equal(new ushort[] { 0, 0, 0, 0 }, read.uint16IZonesIndex.Take(4).ToArray());

            _controller.UserAuthority.Authority = M_EUSER_MODE.USER_MANAGE;
            Save(window);
            Assert.Equal(0, zonesAndTools.MReadInterferenceZoneActivateStatus(ref read));
            Assert.Equal(new ushort[] { 0, 1, 0, 1 }, read.uint16IZonesIndex.Take(4).ToArray());

            zones.Rows[1].Cells[InterferenceAreaSettingsV25Presenter.ColumnCaption_IsUsed].Value = false;
            Pump();
            Field<SimpleButton>(window, "buttonRefresh").PerformClick();
            Assert.True(Equals(zones.Rows[1].Cells[InterferenceAreaSettingsV25Presenter.ColumnCaption_IsUsed].Value, true));

            // Zone 1, saved in wobj1 (its frames not zero), opened by a double click and 下一步: the frame boxes show
            // wobj1's frames, and 完成并保存 of it unchanged saves at the first press, back on the overview.
            // The page is editable with a robot-held tool and a fixed work object current.
            var wobj = new M_WobjData { UFFix = true };
            wobj.OFrame.Data[0] = 250; wobj.UFrame.Data[1] = -40;
            Assert.True(MController.GetInstance().GetWobj().SetWobjParam(1, wobj) && MController.GetInstance().GetWobj().SetCurrentId(1));
            Assert.True(MController.GetInstance().GetTool().SetToolParam(MController.GetInstance().GetTool().GetCurrentId(), new M_ToolData { RobHold = true }));
            var zone0 = new M_INTERFER_ZONE { u16Index = 0, u16WobjNum = 1 };
            Assert.Equal(0, zonesAndTools.MWriteInterferenceZoneSingle(ref zone0));
            InterferenceAreaSetView_Page2 OpenZone1()
            {
                zones.CurrentCell = zones.Rows[0].Cells[1];
                System.Drawing.Rectangle cell = zones.GetCellDisplayRectangle(1, 0, false);
                typeof(Control).GetMethod("OnMouseDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(zones, new object[] { new MouseEventArgs(MouseButtons.Left, 2, cell.X + 2, cell.Y + 2, 0) });
                Pump();
                TestUi.Find<SimpleButton>(All(page).OfType<InterferenceAreaSetView_Page1>().Single(v => v.Visible), "nexPageButton").PerformClick(); // 下一步
                Pump();
                return All(page).OfType<InterferenceAreaSetView_Page2>().Single(v => v.Visible);
            }
            int Finish(InterferenceAreaSetView_Page2 zonePage) // 完成并保存, its boxes answered and counted
            {
                int boxes = 0;
                WhileModal(() => TestUi.Find<SimpleButton>(zonePage, "nexPageButton").PerformClick(), dialog => { boxes++; dialog.DialogResult = DialogResult.OK; });
                return boxes;
            }
            var edit = OpenZone1();
            Assert.Equal("250.000", TestUi.Find<TextEdit>(edit, "textEdit_OX").Text);
            Assert.Equal("-40.000", TestUi.Find<TextEdit>(edit, "textEdit_UY").Text);
            Finish(edit);
            Assert.Null(edit.Parent); // the overview shown again
            // wobj1's OX changed to 260 after the zone was saved: the zone shows the frames it was saved in, 完成并保存
            // asks once (注意: 取点工件参数已更新) and shows wobj1's new frames, and the next press saves.
            wobj.OFrame.Data[0] = 260;
            Assert.True(MController.GetInstance().GetWobj().SetWobjParam(1, wobj));
            edit = OpenZone1();
            Assert.Equal("250.000", TestUi.Find<TextEdit>(edit, "textEdit_OX").Text);
            Assert.Equal(1, Finish(edit));
            Assert.Equal("260.000", TestUi.Find<TextEdit>(edit, "textEdit_OX").Text);
            Finish(edit);
            Assert.Null(edit.Parent);
            // 基准点 + 偏移 chosen from its list (list-only, under the page's numeric mask), 取基准点 pressed with the robot
            // at (400, 150, 600), offsets typed, 完成并保存: the zone holds them, and shows them opened again.
            double[] cart = (double[])_vc.CartPos.Clone();
            new[] { 400d, 150, 600 }.CopyTo(_vc.CartPos, 0);
            edit = OpenZone1();
            TestUi.Find<ComboBox>(TestUi.Find<ComboBoxEdit>(edit, "comboBoxEdit_LocateMethod")).SelectedIndex = 1;
            var here = new M_RobPos();
            Assert.True(page._presenter.GetCurPointT2W(ref here));
            TestUi.Click(TestUi.Find<SimpleButton>(edit, "simpleButton_CurPosition1"), 5, 5);
            cart.CopyTo(_vc.CartPos, 0);
            foreach (var (box, text) in new[] { ("textEdit_CP2X", "100"), ("textEdit_CP2Y", "-50"), ("textEdit_CP2Z", "30") })
            {
                TextEdit offset = TestUi.Find<TextEdit>(edit, box);
                offset.Focus();
                offset.SelectAll();
                TestUi.TypeKeys(offset, text);
            }
            Assert.Equal(0, Finish(edit));
            Assert.Null(edit.Parent);
            var saved = new M_INTERFER_ZONE { u16Index = 0 };
            Assert.Equal(0, zonesAndTools.MReadInterferenceZoneSingle(ref saved));
            Assert.Equal(1, saved.u16SetType);
            Assert.Equal(here.RPosData.Take(3).Select(v => (float)v).Concat(new[] { 100f, -50, 30 }), saved.f32PointL.Take(6));
            edit = OpenZone1();
            Assert.Equal(1, TestUi.Find<ComboBoxEdit>(edit, "comboBoxEdit_LocateMethod").SelectedIndex);
            Assert.Equal("-50.000", TestUi.Find<TextEdit>(edit, "textEdit_CP2Y").Text);
            TestUi.Find<SimpleButton>(edit, "returnButton").PerformClick();
            // Back on page 1: input 5 typed (its box ticked) and 警报 是, 下一步 and 完成并保存: the zone holds them.
            var first = All(page).OfType<InterferenceAreaSetView_Page1>().Single(v => v.Visible);
            TestUi.Find<CheckEdit>(first, "checkEdit_IOInActivated").Checked = true;
            TextEdit input = TestUi.Find<TextEdit>(first, "textEdit_In");
            input.Focus();
            input.SelectAll();
            TestUi.TypeKeys(input, "5");
            TestUi.Find<ComboBox>(TestUi.Find<ComboBoxEdit>(first, "comboBoxEdit_AlarmTrig")).SelectedIndex = 1;
            TestUi.Find<SimpleButton>(first, "nexPageButton").PerformClick(); // 下一步
            Pump();
            Assert.Equal(0, Finish(edit));
            Assert.Null(edit.Parent);
            Assert.Equal(0, zonesAndTools.MReadInterferenceZoneSingle(ref saved));
            Assert.Equal(5, saved.i32Input);
            Assert.Equal(1, saved.u16IsAlert);
            MController.GetInstance().GetWobj().SetCurrentId(0);
            MController.GetInstance().GetWobj().SetWobjParam(1, new M_WobjData());
            MController.GetInstance().GetTool().SetToolParam(MController.GetInstance().GetTool().GetCurrentId(), new M_ToolData());

            // 轴极限设置: J1's forward and backward soft limits.
            GridView limits = Grid(Page<AxisLimitSettingsView>(window, ParameterNodeType.AxisLimitSettings));
            Type(limits, 0, "170");
            Type(limits, 6, "-165");
            Save(window);
            var positive = new M_AXIS_DBPARAM();
            var negative = new M_AXIS_DBPARAM();
            Assert.Equal(0, DataSerManage.Inst().MReadPosLimt(ref positive));
            Assert.Equal(0, DataSerManage.Inst().MReadNegLimt(ref negative));
            Assert.Equal(170, positive.dbValue[0]);
            Assert.Equal(-165, negative.dbValue[0]);
        }

        /// <summary>功能安全设置 (behind its password): opening the group asks for the safety password, a wrong one is
        /// refused; with the right one, safety input 1 given the external emergency stop on 功能安全IO and synchronised
        /// is what the controller holds.</summary>
        [Fact]
        public void SafetyInputSetBehindThePasswordReachesTheController()
        {
            string root = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "rc-" + System.IO.Path.GetRandomFileName());
            System.IO.Directory.CreateDirectory(root);
            Environment.SetEnvironmentVariable("RobotControllerRoot", root);
            try
            {
                ParameterSettingsView window = OpenWindow(("SafeParaCabinet", 0), ("SafeParaPassword", 2468u));
                _controller.UserAuthority.Authority = M_EUSER_MODE.USER_MANAGE;
                var answers = new System.Collections.Generic.List<bool>();
                // The group's expand box, as a person clicks it.
                TreeView tree = All(window).OfType<TreeView>().Single();
                TreeNode group = tree.Nodes.Cast<TreeNode>().Single(n => n.Text == DTOTools.GTR("功能安全设置"));
                WhileModal(() => group.Expand(), dialog =>
                {
                    var input = All(dialog).OfType<TextEdit>().First();
                    input.Text = "1357";
                    ((Button)dialog.AcceptButton).PerformClick();
                    answers.Add(dialog.Visible);
                    input.Text = "2468";
                    ((Button)dialog.AcceptButton).PerformClick();
                });
                Assert.Equal(new[] { true }, answers);
                Assert.True(group.IsExpanded);
                var page = Page<SP_SafeIOSettingView>(window, ParameterNodeType.SP_SafeIOSetting);
                ComboBoxEdit di1 = page.Subview.Controls.OfType<ComboBoxEdit>().First();
                di1.SelectedIndex = di1.Properties.Items.IndexOf(DTOTools.GTR("外部急停触发"));
                WhileModal(() => Save(window), dialog => dialog.DialogResult = DialogResult.Yes);

                MSafeParaSettingMgr mgr = MController.GetInstance().GetSafeParaSettingMgr();
                Assert.Equal(0, mgr.MRead((int)MSafeParaId.SafeDI, 0, 1));
                var di = new M_S_SAFEIO_DI();
                Assert.Equal(0, mgr.MGet_SP_DI(ref di));
                Assert.Equal((byte)MSafeIOCfgItem.SIOC_DI_EMERSTOP, di.DI[0].u8Attr);
            }
            finally
            {
                _controller?.Disconnect(false);
                Environment.SetEnvironmentVariable("RobotControllerRoot", null);
                System.IO.Directory.Delete(root, true);
            }
        }

        /// <summary>运动参数 -> 示教参数设置 and 运行参数设置: a manager holding control changes the J1 teach speed and the
        /// run page's first value; a text typed for a speed is refused; saved, the pages read the two values back.</summary>
        [Fact]
        public void TeachAndRunParametersChangedAreSavedAndATextRefused()
        {
            ParameterSettingsView window = OpenWindow();
            _controller.UserAuthority.Authority = M_EUSER_MODE.USER_MANAGE;
            var teach = Page<TeachParamSettingsView>(window, ParameterNodeType.TeachParamSettings);
            GridView grid = Grid(teach);
            Assert.Equal("J1(°/s)", grid.GetRowCellValue(2, "ParamName"));
            Type(grid, 2, "120.5");
            string refused = null;
            grid.InvalidValueException += (s, e) => { refused = e.ErrorText; e.ExceptionMode = DevExpress.XtraEditors.Controls.ExceptionMode.NoAction; };
            Type(grid, 3, "fast");
            Assert.StartsWith("[", refused);
            grid.HideEditor();
            CommonHelper.IsGridViewValidateError = false; // the window is resized, as the person's next click does
            Save(window);

            var run = Page<MotionParamSettingsView>(window, ParameterNodeType.MotionParamSettings);
            GridView runGrid = Grid(run);
            Type(runGrid, 0, "800");
            Save(window);

            var teachSpeeds = new M_AXIS_DBPARAM();
            Assert.Equal(0, DataSerManage.Inst().MReadTeachAxisMaxSpeed(ref teachSpeeds));
            Assert.Equal(120.5, teachSpeeds.dbValue[0]);
            double runPosSpeed = 0;
            Assert.Equal(0, DataSerManage.Inst().MReadCoorMaxSpeed(ref runPosSpeed));
            Assert.Equal(800d, runPosSpeed);
            Field<SimpleButton>(window, "buttonRefresh").PerformClick();
            Assert.Equal(800d, Convert.ToDouble(runGrid.GetRowCellValue(0, "Value1")));
            Page<TeachParamSettingsView>(window, ParameterNodeType.TeachParamSettings);
            Pump();
            Field<SimpleButton>(window, "buttonRefresh").PerformClick();
            Assert.Equal(120.5, Convert.ToDouble(grid.GetRowCellValue(2, "Value1")));
        }

        /// <summary>运动参数 -> 高级功能 -> 力矩模型校正: a manager holding control types the J1 and J2 coefficients; a
        /// third beyond the rule's 0.5-1.5 is not taken (1.5 stays); saved, the controller holds them and 刷新 shows them.</summary>
        [Fact]
        public void TorqueModelCoefficientsTypedAreSavedAndOneBeyondTheRangeNotTaken()
        {
            ParameterSettingsView window = OpenWindow();
            _controller.UserAuthority.Authority = M_EUSER_MODE.USER_MANAGE;
            var page = Page<TorqueModelRectifyView>(window, ParameterNodeType.TorqueModelRectify);
            GridView grid = Grid(page);
            string coefficient = TorqueModelRectifyDataStr.RectifyPara;
            Assert.Equal("J1", grid.GetRowCellValue(0, TorqueModelRectifyDataStr.ParaName));
            Type(grid, 0, "1.2", coefficient);
            Type(grid, 1, "0.8", coefficient);
            Type(grid, 2, "2", coefficient);
            Assert.Equal(1.5, Convert.ToDouble(grid.GetRowCellValue(2, coefficient)));
            Save(window);

            double[] held = new double[8];
            Assert.Equal(0, DataSerManage.Inst().MReadTorqueModelRectifyPara(ref held));
            Assert.Equal(new[] { 1.2, 0.8, 1.5 }, held.Take(3).ToArray());
            Type(grid, 0, "1", coefficient);
            Pump();
            Field<SimpleButton>(window, "buttonRefresh").PerformClick();
            Assert.Equal(1.2, Convert.ToDouble(grid.GetRowCellValue(0, coefficient)));
        }

        /// <summary>运动参数 -> 碰撞检测: on a controller whose collision records are new (trigger action 0, which the
        /// page does not list), J1's switch and J2's sensitivity are saved, J1's 20 (below 25) refused, J3's cell clicked (the
        /// narrow grid scrolls it into view) takes 500 typed as 50; with 立即回退 a retreat of 150 mm is refused
        /// (5-100 mm) and 100 mm typed saved (its mask forces a line break after it); 立即停止 saved with the retreat box
        /// emptied; 刷新 shows what the controller holds.</summary>
        [Fact]
        public void CollisionSwitchAndSensitivitySavedAndARetreatBeyondTheRangeRefused()
        {
            DataSerManage.Inst().MWriteColDetectPara_Teach(new M_COLDETECTPARA());
            DataSerManage.Inst().MWriteColDetectPara_PlayBack(new M_COLDETECTPARA());
            ParameterSettingsView window = OpenWindow();
            _controller.UserAuthority.Authority = M_EUSER_MODE.USER_MANAGE;
            var page = Page<CrashDetectionSettingView>(window, ParameterNodeType.CrashDetection);
            var sub = All(page).OfType<CrashDetectionSettingSubview>().Single();
            GridView grid = Field<GridView>(sub, "teachGridView");
            grid.SetRowCellValue(0, CrashDetectionDataStr.SwitchSts, true);
            Type(grid, 1, "150.5", CrashDetectionDataStr.Sensitivity);
            // J1's 20 (which could still grow into 200) is refused when its cell closes: the mask does not match it whole.
            bool below = false;
            grid.InvalidValueException += (s, e) => { below = true; e.ExceptionMode = DevExpress.XtraEditors.Controls.ExceptionMode.NoAction; };
            grid.FocusedRowHandle = 0;
            grid.ShowEditor();
            ((TextEdit)grid.ActiveEditor).SelectAll();
            TestUi.TypeKeys((TextEdit)grid.ActiveEditor, "20");
            grid.CloseEditor();
            Assert.True(below);
            grid.HideEditor();
            // J3's cell clicked in the middle of its shown part, which the narrow grid scrolls into view (the mouse's press
            // and release as the grid gets them), and 500 typed key by key: the mask (25-300) refuses the last 0, and 50
            // passes (its "." forced).
            Pump();
            DataGridView dgv = grid.GridControl.Grid;
            System.Drawing.Rectangle cell = dgv.GetCellDisplayRectangle(dgv.Columns[CrashDetectionDataStr.Sensitivity].Index, 2, false);
            int x = (cell.X + Math.Min(cell.Right, dgv.ClientSize.Width)) / 2;
            TestUi.Click(dgv, x, cell.Y + 5);
            ((TextEdit)grid.ActiveEditor).SelectAll();
            TestUi.TypeKeys((TextEdit)grid.ActiveEditor, "500");
            grid.CloseEditor();
            Save(window);
            var teach = new M_COLDETECTPARA();
            Assert.Equal(0, DataSerManage.Inst().MReadColDetectPara_Teach(ref teach));
            Assert.Equal(new byte[] { 1, 0 }, teach.iActive.Take(2).ToArray());
            Assert.Equal(150.5, teach.dDegree[1]);
            Assert.NotEqual(20, teach.dDegree[0]);
            Assert.Equal(50, teach.dDegree[2]);
            int retreat = teach.i32CollDict;

            Field<ComboBoxEdit>(sub, "cbeTrigActTeach").SelectedItem = CrashDetectionTrigActStr.GobackWarning;
            Field<TextEdit>(sub, "editRebackDist").Text = "150";
            string refused = null;
            WhileModal(() => Save(window), dialog => { refused = dialog.Text; dialog.Close(); });
            Assert.Equal("提示", refused);
            Assert.Equal(0, DataSerManage.Inst().MReadColDetectPara_Teach(ref teach));
            Assert.Equal(retreat, teach.i32CollDict);
            Field<TextEdit>(sub, "editRebackDist").SelectAll();
            TestUi.TypeKeys(Field<TextEdit>(sub, "editRebackDist"), "100");
            Save(window);
            Assert.Equal(0, DataSerManage.Inst().MReadColDetectPara_Teach(ref teach));
            Assert.Equal((byte)CrashDetectionTrigActStr.CrashDetectTrigActVal.CRASH_DETECTTRIG_GOBACKWARING, teach.iTrigEvent);
            Assert.Equal(100, teach.i32CollDict);
            Field<TextEdit>(sub, "editRebackDist").Text = "";
            Field<ComboBoxEdit>(sub, "cbeTrigActTeach").SelectedItem = CrashDetectionTrigActStr.QuickStop;
            Save(window);
            Assert.Equal(0, DataSerManage.Inst().MReadColDetectPara_Teach(ref teach));
            Assert.Equal((byte)CrashDetectionTrigActStr.CrashDetectTrigActVal.CRASH_DETECTTRIG_QUICKSTOP, teach.iTrigEvent);
            grid.SetRowCellValue(1, CrashDetectionDataStr.Sensitivity, 100d);
            Field<SimpleButton>(window, "buttonRefresh").PerformClick();
            Assert.Equal(150.5, Convert.ToDouble(grid.GetRowCellValue(1, CrashDetectionDataStr.Sensitivity)));
        }

        /// <summary>运动参数 -> 碰撞检测 (on a V4R24C06 controller, 25-200%): J1's 20 is saved as the mask completes it,
        /// 200; J2's 2 stays in its open editor while the recommended values refresh (the grid resized, which Mono's grid
        /// reports as a scroll), and they show the list the controller's settings give.</summary>
        [Fact]
        public void CollisionSensitivityOfANewerControllerTakenAsItsMaskCompletesIt()
        {
            string version = _vc.ControllerVersion, settings = System.IO.Path.Combine(_vc.Root, FennoRex.VirtualController.SettingsFile);
            string before = System.IO.File.Exists(settings) ? System.IO.File.ReadAllText(settings) : null;
            System.IO.File.WriteAllText(settings, "ControllerVersion=V4R24C06\nRecommedColDetectDegree_Teach=81,92,73,64,55,46\n");
            try
            {
                DataSerManage.Inst().MWriteColDetectPara_Teach(new M_COLDETECTPARA());
                ParameterSettingsView window = OpenWindow();
                _controller.UserAuthority.Authority = M_EUSER_MODE.USER_MANAGE;
                var sub = All(Page<CrashDetectionSettingView>(window, ParameterNodeType.CrashDetection)).OfType<CrashDetectionSettingSubview>().Single();
                GridView grid = Field<GridView>(sub, "teachGridView");
                bool refused = false;
                grid.InvalidValueException += (s, e) => { refused = true; e.ExceptionMode = DevExpress.XtraEditors.Controls.ExceptionMode.NoAction; };
                foreach (var (row, keys) in new[] { (0, "20"), (1, "2") })
                {
                    grid.CloseEditor();
                    grid.FocusedRowHandle = row;
                    grid.FocusedColumn = grid.Columns[CrashDetectionDataStr.Sensitivity];
                    grid.ShowEditor();
                    ((TextEdit)grid.ActiveEditor).SelectAll();
                    TestUi.TypeKeys((TextEdit)grid.ActiveEditor, keys);
                }
                sub.RefreshView();
                Pump();
                Assert.False(refused);
                Assert.Equal("2", grid.ActiveEditor.Text);
                Assert.Equal(new[] { 81, 92 }, new[] { 0, 1 }.Select(r => Convert.ToInt32(grid.GetRowCellValue(r, CrashDetectionDataStr.Recommend))));
                grid.HideEditor();
                Save(window);
                var teach = new M_COLDETECTPARA();
                Assert.Equal(0, DataSerManage.Inst().MReadColDetectPara_Teach(ref teach));
                Assert.Equal(200, teach.dDegree[0]);
            }
            finally
            {
                if (before == null) System.IO.File.Delete(settings); else System.IO.File.WriteAllText(settings, before);
                _vc.ControllerVersion = version;
                _vc.Remove("RecommedColDetectDegree_Teach");
            }
        }

        /// <summary>安装参数 -> 工具: tools 1 and 2 typed (the frame, the load's mass, tool 1 held by the robot) and
        /// saved reach the controller; chosen again, tool 1 shows what the controller holds. Tool 2's mass of 25 kg, left
        /// by Tab, is refused with one box and keeps the keyboard focus; 30 left by a press on another box is refused
        /// with one box, and that box lets the mouse go. The page opens at all: its load box once painted
        /// and laid out without end.</summary>
        [Fact]
        public void TwoToolsTypedAreSavedAndReadBack()
        {
            ParameterSettingsView window = OpenWindow();
            _controller.UserAuthority.Authority = M_EUSER_MODE.USER_MANAGE;
            Environment.CurrentDirectory = AppContext.BaseDirectory; // the page's pictures (skin2), as the IDE is started
            var page = Page<ToolSettingsView>(window, ParameterNodeType.ToolSettings);
            var tool = TestUi.Find<ComboBoxEdit>(page, "combTool");
            var frame = TestUi.Find<XYZABCEdit>(page, "txtTFrame");
            var mass = TestUi.Find<TextEdit>(page, "txtTLoadMass");
            foreach (var (name, z, kg, held) in new[] { ("tool1", 150d, "2.5", true), ("tool2", 250d, "8", false) })
            {
                tool.Text = name;
                Pump();
                frame.EditValue = new double[] { 10, 20, z, 0, 0, 0 };
                if (!held)
                {
                    Assert.Equal(1, TypeAndTab(mass, "25"));
                    Assert.True(mass.ContainsFocus);
                    // Left by a press on another box: one box, and that box lets the mouse go (it took the next click).
                    mass.SelectAll();
                    TestUi.TypeKeys(mass, "30");
                    TextBox other = TestUi.Find<TextBox>(frame);
                    int boxes = 0;
                    WhileModal(() => { TestUi.Send(other, 0x201, (IntPtr)1, IntPtr.Zero); Pump(); }, box => { boxes++; box.Close(); });
                    Pump();
                    Assert.Equal(1, boxes);
                    Assert.False(other.Capture);
                    Assert.True(mass.ContainsFocus);
                }
                mass.Text = kg;
                TestUi.Find<ToggleSwitch>(page, "switchRobHold").IsOn = held;
                Save(window);
            }
            var saved = new M_ToolData();
            Assert.True(MController.GetInstance().GetTool().GetToolParam(1, ref saved));
            Assert.Equal(new double[] { 10, 20, 150, 0, 0, 0 }, saved.TFrame.Data);
            Assert.Equal(2.5, saved.TLoad.mass);
            Assert.True(saved.RobHold);
            Assert.True(MController.GetInstance().GetTool().GetToolParam(2, ref saved));
            Assert.Equal(250, saved.TFrame.Data[2]);
            Assert.Equal(8, saved.TLoad.mass);

            tool.Text = "tool1";
            Pump();
            Assert.Equal(150, frame.EditValue[2]);
            Assert.Equal(2.5, Convert.ToDouble(mass.Text));
            mass.Text = "3";
            mass.Text = "2.5";
            tool.Text = "tool2"; // the edit undone: tool2's own values show
            Pump();
            Assert.Equal(8, Convert.ToDouble(mass.Text));
        }

        /// <summary>安装参数 -> 自动热机参数: a controller supporting overheat protection is offered the strategy
        /// 考虑轴温度与热机时间 (not yet temperature-calibrated, the page says so once); it and the time saved reach the
        /// controller.</summary>
        [Fact]
        public void WarmUpTemperatureStrategyOfferedAndSaved()
        {
            ParameterSettingsView window = OpenWindow(("OverHeatSupportFlag", 1));
            MWarmUpMachine warmUp = MController.GetInstance().GetWarmUpMachine();
            var before = new M_WarmUpMachineParam();
            Assert.Equal(0, warmUp.ReadWarmUpMachineParam(before));
            try
            {
                _controller.UserAuthority.Authority = M_EUSER_MODE.USER_MANAGE;
                var page = Page<WarmUpMachineView>(window, ParameterNodeType.WarmUpMachine);
                var mode = TestUi.Find<ComboBoxEdit>(page, "cmbMode");
                Assert.Equal(3, mode.Properties.Items.Count);
                int notices = 0;
                WhileModal(() => mode.SelectedIndex = 2, dialog => { notices++; dialog.DialogResult = DialogResult.OK; });
                Assert.Equal(1, notices);
                TestUi.Find<SpinEdit>(page, "spinEditTime").Value = 15;
                Save(window);
                var read = new M_WarmUpMachineParam();
                Assert.Equal(0, warmUp.ReadWarmUpMachineParam(read));
                Assert.Equal(2, read.mode);
                Assert.Equal(15, read.time);
            }
            finally
            {
                warmUp.WriteWarmUpMachineParam(before);
                _vc.Remove("OverHeatSupportFlag");
                _vc.Remove("WarmUpActive");
            }
        }

        /// <summary>安装参数 -> 自动热机参数 shown while overheat protection is not supported; once it is and the controller
        /// holds the temperature strategy, 刷新 chooses that strategy and 保存 keeps it.</summary>
        [Fact]
        public void WarmUpTemperatureStrategyStoredIsChosenAfterSupportReturns()
        {
            ParameterSettingsView window = OpenWindow();
            MWarmUpMachine warmUp = MController.GetInstance().GetWarmUpMachine();
            var before = new M_WarmUpMachineParam();
            Assert.Equal(0, warmUp.ReadWarmUpMachineParam(before));
            try
            {
                _controller.UserAuthority.Authority = M_EUSER_MODE.USER_MANAGE;
                var page = Page<WarmUpMachineView>(window, ParameterNodeType.WarmUpMachine);
                var mode = TestUi.Find<ComboBoxEdit>(page, "cmbMode");
                Assert.Equal(2, mode.Properties.Items.Count);
                _vc.Write("OverHeatSupportFlag", 1);
                var stored = new M_WarmUpMachineParam();
                Assert.Equal(0, warmUp.ReadWarmUpMachineParam(stored));
                stored.mode = 2;
                Assert.Equal(0, warmUp.WriteWarmUpMachineParam(stored));
                Pump(); // one operation at a time, 100 ms apart
                WhileModal(() => Field<SimpleButton>(window, "buttonRefresh").PerformClick(), dialog => dialog.DialogResult = DialogResult.OK);
                Assert.Equal(2, mode.SelectedIndex);
                Save(window);
                var read = new M_WarmUpMachineParam();
                Assert.Equal(0, warmUp.ReadWarmUpMachineParam(read));
                Assert.Equal(2, read.mode);
            }
            finally
            {
                warmUp.WriteWarmUpMachineParam(before);
                _vc.Remove("OverHeatSupportFlag");
                _vc.Remove("WarmUpActive");
            }
        }

        /// <summary>安装参数 -> 工件: a user frame typed for wobj1 and saved reaches the controller; a robot-held work
        /// object whose user frame is not fixed is refused and the controller keeps what it had.</summary>
        [Fact]
        public void WorkObjectFrameTypedIsSavedAndAHeldOneWithALooseFrameRefused()
        {
            ParameterSettingsView window = OpenWindow();
            _controller.UserAuthority.Authority = M_EUSER_MODE.USER_MANAGE;
            // The page reads its pictures (skin2) from the working folder: the program's, as the IDE is started.
            Environment.CurrentDirectory = AppContext.BaseDirectory;
            var page = Page<WobjSettingsView>(window, ParameterNodeType.WorkpieceSettings);
            TestUi.Find<ComboBoxEdit>(page, "combWobj").Text = "wobj1";
            Pump();
            TestUi.Find<XYZABCEdit>(page, "txtUFrame").EditValue = new double[] { 100, 200, 300, 0, 0, 90 };
            WhileModal(() => Save(window), dialog => dialog.DialogResult = DialogResult.OK);
            var saved = new M_WobjData();
            Assert.True(MController.GetInstance().GetWobj().GetWobjParam(1, ref saved));
            Assert.Equal(new double[] { 100, 200, 300, 0, 0, 90 }, saved.UFrame.Data);

            TestUi.Find<ToggleSwitch>(page, "switchRobHold").IsOn = true;
            TestUi.Find<XYZABCEdit>(page, "txtUFrame").EditValue = new double[] { 1, 2, 3, 0, 0, 0 };
            WhileModal(() => Save(window), dialog => dialog.DialogResult = DialogResult.OK);
            Assert.True(MController.GetInstance().GetWobj().GetWobjParam(1, ref saved));
            Assert.False(saved.RobHold);
            Assert.Equal(100, saved.UFrame.Data[0]);
            MController.GetInstance().GetWobj().SetWobjParam(1, new M_WobjData());
        }

        /// <summary>安装参数 -> 工件 -> 标定 (目标标定 三点法): with a robot-held tool active, wobj1's object frame taught
        /// by three points where the robot stands (origin, a point on +X, one in the XY plane) is calculated and applied to
        /// the controller; the list, 修改位置 and 应用 lie within their groups (the page's layout under Mono).</summary>
        [Fact]
        public void WorkObjectFrameByThreePointsIsCalibratedAndApplied()
        {
            MTool tools = MController.GetInstance().GetTool();
            MWobj wobjs = MController.GetInstance().GetWobj();
            ParameterSettingsView window = OpenWindow();
            ushort toolId = tools.GetCurrentId();
            var tool1 = new M_ToolData();
            var wobj1 = new M_WobjData();
            Assert.True(tools.GetToolParam(1, ref tool1));
            Assert.True(wobjs.GetWobjParam(1, ref wobj1));
            double[] cart = (double[])_vc.CartPos.Clone();
            try
            {
                _controller.UserAuthority.Authority = M_EUSER_MODE.USER_MANAGE;
                Assert.True(tools.SetToolParam(1, new M_ToolData { RobHold = true }));
                Assert.True(tools.SetCurrentId(1));
                Environment.CurrentDirectory = AppContext.BaseDirectory; // the page's pictures (skin2)
                var page = Page<WobjSettingsView>(window, ParameterNodeType.WorkpieceSettings);
                TestUi.Find<ComboBoxEdit>(page, "combWobj").Text = "wobj1";
                Pump();
                TestUi.Find<SimpleButton>(page, "btnCalibrate").PerformClick();
                Pump();
                WhileModal(() => TestUi.Find<ComboBoxEdit>(page, "combTargetCalib").SelectedIndex = 1, dialog => dialog.DialogResult = DialogResult.Yes);
                Pump();
                foreach (var (group, name) in new[] { ("groupCalibPoints", "gridPoints"), ("groupCalibPoints", "btnCalibPoint"), ("groupCalibResult", "btnCalibApply") })
                {
                    Control outer = TestUi.Find<Control>(page, group), inner = TestUi.Find<Control>(page, name);
                    Assert.True(outer.ClientRectangle.Contains(outer.RectangleToClient(inner.RectangleToScreen(inner.ClientRectangle))), name);
                }
                var points = (GridView)TestUi.Find<GridControl>(page, "gridPoints").MainView;
                Assert.Equal(3, points.RowCount);
                double[][] taught = { new double[] { 100, 50, 20, 0, 0, 0 }, new double[] { 160, 50, 20, 0, 0, 0 }, new double[] { 130, 90, 20, 0, 0, 0 } };
                // A refusal's message box is closed, so a failure ends the test instead of waiting on it.
                WhileModal(() =>
                {
                    for (int i = 0; i < 3; i++)
                    {
                        _vc.CartPos = taught[i];
                        points.FocusedRowHandle = i;
                        TestUi.Find<SimpleButton>(page, "btnCalibPoint").PerformClick();
                    }
                    TestUi.Find<SimpleButton>(page, "btnCalibResultCount").PerformClick();
                    TestUi.Find<SimpleButton>(page, "btnCalibApply").PerformClick();
                }, dialog => dialog.DialogResult = DialogResult.OK);
                var saved = new M_WobjData();
                Assert.True(wobjs.GetWobjParam(1, ref saved));
                Assert.Equal(new double[] { 100, 50, 20, 0, 0, 0 }, saved.OFrame.Data.Select(v => Math.Round(v, 6)).ToArray());
                Pump(1200); // the list moves on to the next point a second after each one is taught
                Assert.True(ReleaseStopsAfterAnIndependentAxisMoved(TestUi.Find<Control>(page, "btnCalibPointMove")));
            }
            finally
            {
                tools.SetToolParam(1, tool1);
                tools.SetCurrentId(toolId);
                wobjs.SetWobjParam(1, wobj1);
                _vc.Remove("WobjOCalibPoints");
                _vc.CartPos = cart;
            }
        }

        /// <summary>安装参数 -> 工具 -> 标定 (手持工具 ROB_HOLD_TOOL_3TCP): for tool1 held by the robot, 应用 before any
        /// point is taught is refused (the calculation found nothing); three flange poses pointing at one fixed point,
        /// taught where the robot stands, give the TCP (0, 0, 50), 应用 writes it to the controller, and 标定 again lists
        /// the taught points the controller keeps.</summary>
        [Fact]
        public void ToolTcpByThreePointsIsCalibratedAndApplied()
        {
            MTool tools = MController.GetInstance().GetTool();
            ParameterSettingsView window = OpenWindow();
            var tool1 = new M_ToolData();
            Assert.True(tools.GetToolParam(1, ref tool1));
            double[] cart = (double[])_vc.CartPos.Clone();
            try
            {
                _controller.UserAuthority.Authority = M_EUSER_MODE.USER_MANAGE;
                Environment.CurrentDirectory = AppContext.BaseDirectory; // the page's pictures (skin2)
                var page = Page<ToolSettingsView>(window, ParameterNodeType.ToolSettings);
                TestUi.Find<ComboBoxEdit>(page, "combTool").Text = "tool1";
                Pump();
                TestUi.Find<ToggleSwitch>(page, "switchRobHold").IsOn = true;
                TestUi.Find<SimpleButton>(page, "btnCalibrate").PerformClick();
                Pump();
                var points = (GridView)TestUi.Find<GridControl>(page, "gridPoints").MainView;
                Assert.Equal(3, points.RowCount);
                foreach (string name in new[] { "RPosLabel", "btnCalibPointMove", "RPosBodyLabel", "groupCalibPoints" }) // none cut off
                {
                    Control c = TestUi.Find<Control>(page, name);
                    Assert.True(c.Parent.ClientRectangle.Contains(c.Bounds), name);
                }
                // The fixed point (100, 0, 100) reached with no turn, turned 90° about X, and turned 90° about Y.
                double[][] taught = { new double[] { 100, 0, 50, 0, 0, 0 }, new double[] { 100, 50, 100, 0, 0, 90 }, new double[] { 50, 0, 100, 0, 90, 0 } };
                int refusals = 0;
                WhileModal(() =>
                {
                    TestUi.Find<SimpleButton>(page, "btnCalibResultCount").PerformClick();
                    TestUi.Find<SimpleButton>(page, "btnCalibApply").PerformClick();
                    for (int i = 0; i < 3; i++)
                    {
                        _vc.CartPos = taught[i];
                        TestUi.Find<SimpleButton>(page, "btnCalibPoint").PerformClick();
                        // The list moves on to the next point a second after one is taught.
                        for (int wait = 0; wait < 100 && i < 2 && points.FocusedRowHandle != i + 1; wait++) Pump(100);
                    }
                    TestUi.Find<SimpleButton>(page, "btnCalibResultCount").PerformClick();
                    TestUi.Find<SimpleButton>(page, "btnCalibApply").PerformClick();
                }, dialog => { refusals++; dialog.DialogResult = DialogResult.OK; });
                Assert.Equal(1, refusals);
                var saved = new M_ToolData();
                Assert.True(tools.GetToolParam(1, ref saved));
                Assert.Equal(new double[] { 0, 0, 50, 0, 0, 0 }, saved.TFrame.Data.Select(v => Math.Round(v, 6)).ToArray());
                Assert.True(saved.RobHold);

                TestUi.Find<SimpleButton>(page, "btnCalibCancel").PerformClick();
                Pump();
                Assert.Equal(50, TestUi.Find<XYZABCEdit>(page, "txtTFrame").EditValue[2], 6);
                TestUi.Find<SimpleButton>(page, "btnCalibrate").PerformClick();
                Pump();
                Assert.Equal(taught.Select(p => p[0]), Enumerable.Range(0, 3).Select(r => ((M_RobPos)points.GetDataRow(r)["Tag"]).RPosData[0]));
                Assert.True(ReleaseStopsAfterAnIndependentAxisMoved(TestUi.Find<Control>(page, "btnCalibPointMove")));
            }
            finally
            {
                tools.SetToolParam(1, tool1);
                _vc.Remove("ToolCalibPoints");
                _vc.CartPos = cart;
            }
        }

        /// <summary>安装参数 -> 负载: load1's mass, centre and inertia typed and saved reach the controller and show
        /// again when chosen; a mass of 21 kg, beyond the robot's 20 kg, left by Tab is refused with one box and keeps the
        /// keyboard focus, where 6.5 typed is saved. 负载辨识 for load2 (axis limits ±170, tool1 held
        /// by the robot): the no-load calibration runs and ends (确认 shows the trajectory calibrated), the identification
        /// ends with the result the controller holds, and 应用此结果 writes it to load2. After that a no-load calibration on
        /// the tool page; then, on a V4R24C03 controller, the tool page's 负载辨识 and 所有轨迹使用上次值 show the tool's run, and
        /// joints typed there, each checked within the axis limits, leave the limits as saved; the start typed stays after
        /// 下一轨迹/上一轨迹, 轨迹2 shows J1..J6 start and end (the load page's too) and keeps a start (J2, J5) and an end J6
        /// typed, the end's other joints the start's, and
        /// 所有轨迹使用推荐值 keeps the points while the controller has no trajectory to recommend and shows the one it has.</summary>
        [Fact]
        public void LoadTypedIsSavedAndAnIdentifiedLoadApplied()
        {
            MLoad loads = MController.GetInstance().GetLoad();
            MTool tools = MController.GetInstance().GetTool();
            ParameterSettingsView window = OpenWindow();
            string version = _vc.ControllerVersion, passwords = System.IO.Path.Combine(_vc.Root, FennoRex.VirtualController.PasswordFile);
            int robotType = _vc.RobotType;
            var before = new[] { new M_LoadData(), new M_LoadData() };
            var tool1 = new M_ToolData();
            var positive = new M_AXIS_DBPARAM();
            var negative = new M_AXIS_DBPARAM();
            Assert.True(loads.Refresh(1, ref before[0]) && loads.Refresh(2, ref before[1]) && tools.GetToolParam(1, ref tool1));
            DataSerManage.Inst().MReadPosLimt(ref positive);
            DataSerManage.Inst().MReadNegLimt(ref negative);
            try
            {
                _controller.UserAuthority.Authority = M_EUSER_MODE.USER_MANAGE;
                _vc.Write("LoadIdentifyResult", 6.5, 12.0, -3.0, 45.0, 0.0, 0.0, 0.0, 0.02, 0.02, 0.01);
                DataSerManage.Inst().MWritePosLimt(new M_AXIS_DBPARAM { dbValue = Enumerable.Repeat(170.0, positive.dbValue.Length).ToArray() });
                DataSerManage.Inst().MWriteNegLimt(new M_AXIS_DBPARAM { dbValue = Enumerable.Repeat(-170.0, negative.dbValue.Length).ToArray() });
                Assert.True(tools.SetToolParam(1, new M_ToolData { RobHold = true }));
                Environment.CurrentDirectory = AppContext.BaseDirectory; // the page's pictures (skin2)
                Control page = Page<LoadSettingsView>(window, ParameterNodeType.LoadSettings);
                var load = TestUi.Find<ComboBoxEdit>(page, "combLoad");
                var mass = TestUi.Find<TextEdit>(page, "txtTLoadMass");
                var box = TestUi.Find<LoadEdit>(page, "loadEdit");
                load.Text = "load1";
                Pump();
                Assert.All(box.Controls.Cast<Control>(), c => Assert.True(box.ClientRectangle.Contains(c.Bounds), c.Name)); // no box cut off
                mass.Text = "5";
                box.EditValue = new double[] { 30, -10, 80, 0, 0, 0, 0, 0, 0.05 };
                Save(window);
                var saved = new M_LoadData();
                Assert.True(loads.Refresh(1, ref saved));
                Assert.Equal(5, saved.mass);
                Assert.Equal(new double[] { 30, -10, 80 }, saved.cog);
                Assert.Equal(0.05, saved.inertia[2]);
                Assert.Equal(1, TypeAndTab(mass, "21"));
                Assert.True(mass.ContainsFocus);
                mass.SelectAll();
                TestUi.TypeKeys(mass, "6.5");
                Save(window);
                Assert.True(loads.Refresh(1, ref saved));
                Assert.Equal(6.5, saved.mass);
                load.Text = "load2"; // load2's own values show
                Pump();
                Assert.Equal(before[1].mass, Convert.ToDouble(mass.Text));
                load.Text = "load1";
                Pump();
                Assert.Equal(80, box.EditValue[2]);
                // A box cleared and left keeps the focus, without a message, until a number is typed.
                var cogX = TestUi.Find<TextEdit>(box);
                cogX.Focus();
                cogX.SelectAll();
                TestUi.Find<TextBox>(cogX).SelectedText = "";
                Assert.Equal(0, TypeAndTab(cogX, ""));
                Assert.True(cogX.ContainsFocus);
                Assert.Equal(0, TypeAndTab(cogX, "30"));
                Assert.Equal(30, box.EditValue[0]);

                load.Text = "load2";
                Pump();
                Control Find(string name) => TestUi.Find<Control>(page, name);
                void Click(string name) => TestUi.Find<SimpleButton>(page, name).PerformClick();
                void WaitFor(string name) { for (int i = 0; i < 100 && !Find(name).Visible; i++) Pump(100); Assert.True(Find(name).Visible, name); }
                Click("btnIdentifyFuntion");
                Click("btnIDReCalibrate");
                Assert.True(ReleaseStopsAfterAnIndependentAxisMoved(Find("btnIDGoToCalibP1")));
                WhileModal(() => Click("btnIDCalibStart"), dialog => dialog.DialogResult = DialogResult.OK);
                WaitFor("btnIDCalibOK");
                Click("btnIDCalibOK");
                Assert.Equal(DTOTools.GTR("是"), Find("labelCalibYOrN").Text);
                Click("btnNextStep");
                TestUi.Find<ComboBoxEdit>(page, "combIDToolNum").SelectedIndex = 1;
                Click("btnNextStep");
                WhileModal(() => Click("btnIDidentifyStart"), dialog => dialog.DialogResult = DialogResult.Yes);
                WaitFor("btnIDidentifyApply");
                Assert.Equal("6.500", Find("txtIDResultMass").Text);
                Click("btnIDidentifyApply");
                Click("btnIDExit");
                Assert.True(loads.Refresh(2, ref saved));
                Assert.Equal(6.5, saved.mass);
                Assert.Equal(new double[] { 12, -3, 45 }, saved.cog);
                Assert.Equal(new double[] { 0.02, 0.02, 0.01 }, saved.inertia);

                // Then a run on the tool page: tool1's no-load calibration from P1 -25,12,-30,8,-70,-45 to P2 (J5, J6 turned).
                double[] p1 = { -25, 12, -30, 8, -70, -45 };
                page = Page<ToolSettingsView>(window, ParameterNodeType.ToolSettings);
                TestUi.Find<ComboBoxEdit>(page, "combTool").Text = "tool1";
                Pump();
                Click("btnIdentifyFuntion");
                Click("btnIDReCalibrate");
                TestUi.Find<J1J6Edit>(page, "txtP1").EditValue = p1;
                TestUi.Find<J1J6Edit>(page, "txtP2").EditValue = new double[] { -25, 12, -30, 8, 70, 45 };
                WhileModal(() => Click("btnIDCalibStart"), dialog => dialog.DialogResult = DialogResult.OK);
                WaitFor("btnIDCalibOK");
                Click("btnIDCalibOK");
                WhileModal(() => Click("btnIDExit"), dialog => dialog.DialogResult = DialogResult.Yes);

                // A six-axis V4R24C03 controller connected, 工具 opened again and a manager logging in (the page refreshes):
                // 负载辨识 entered again shows the last trajectory run, the tool's, on the newer trajectory page, and
                // 所有轨迹使用上次值 reads it again.
                _vc.ControllerVersion = "V4R24C03";
                _vc.RobotType = (int)M_RBTTYPE_E.RBTYPE_SIXR_A;
                window.FindForm().Close();
                page = Page<ToolSettingsView>(window = OpenWindow(), ParameterNodeType.ToolSettings);
                System.IO.File.WriteAllText(passwords, "3:135790\n");
                Assert.True(_controller.UserAuthority.Login(M_EUSER_MODE.USER_MANAGE, "135790"));
                TestUi.Find<ComboBoxEdit>(page, "combTool").Text = "tool1";
                Pump();
                Click("btnIdentifyFuntion");
                Click("btnNextStep");
                var start = TestUi.Find<J1J6Edit>(page, "j1J6EditStartC3");
                Assert.Equal(p1, start.EditValue.Take(6));
                start.EditValue = new double[6];
                WhileModal(() => Click("inoBtnUseLastValue"), dialog => dialog.DialogResult = DialogResult.Yes);
                Assert.Equal(p1, start.EditValue.Take(6));
                // J1 10, J2 15, J4 5 typed, each checked within the axis limits (6° inside ±170): the limits stay as
                // saved, and J5 160 is taken.
                foreach (var (axis, value) in new[] { (0, "10"), (1, "15"), (3, "5"), (4, "160") })
                    TypeAndTab(start.GetTextEditObject(axis), value);
                var limit = new M_AXIS_DBPARAM();
                Assert.Equal(0, DataSerManage.Inst().MReadPosLimt(ref limit));
                Assert.Equal(170, limit.dbValue[0]);
                Assert.False(start.GetTextEditObject(4).ContainsFocus);
                var end = TestUi.Find<J1J6Edit>(page, "j1J6EditEndC3");
                double[] typed = { 10, 15, -30, 5, 160, -45 };
                Click("inoBtnNextTraj");
                Click("inoBtnLastTraj");
                Assert.Equal(typed, start.EditValue.Take(6)); // the start typed stays
                Click("inoBtnNextTraj");
                void AllBoxesShow() // 轨迹2 shows J1..J6, start and end
                {
                    foreach (J1J6Edit edit in new[] { "j1J6EditStartC3", "j1J6EditEndC3" }.Select(name => TestUi.Find<J1J6Edit>(page, name)))
                        Assert.All(Enumerable.Range(0, 6), axis => Assert.True(edit.Parent.ClientRectangle.Contains(edit.Bounds) && edit.ClientRectangle.Contains(edit.GetTextEditObject(axis).Bounds), "J" + (axis + 1)));
                }
                AllBoxesShow();
                TypeAndTab(start.GetTextEditObject(1), "20");
                TypeAndTab(start.GetTextEditObject(4), "35");
                TypeAndTab(end.GetTextEditObject(5), "30");
                Click("inoBtnLastTraj");
                Click("inoBtnNextTraj");
                Assert.Equal(20, start.EditValue[1]);
                Assert.Equal(start.EditValue.Take(5).Append(30), end.EditValue.Take(6)); // J1..J5 the start's, J6 as typed
                // 所有轨迹使用推荐值: none configured, the page keeps its points; one configured (point k's joints each 5k, k from 0), it shows.
                WhileModal(() => Click("inoBtnUseRecommendValue"), dialog => dialog.DialogResult = DialogResult.Yes);
                Assert.Equal(20, start.EditValue[1]);
                _vc.Write("LoadIdentifyRecommendTraj", Enumerable.Range(0, 36).Select(i => (object)(i / 6 * 5f)).ToArray());
                WhileModal(() => Click("inoBtnUseRecommendValue"), dialog => dialog.DialogResult = DialogResult.Yes);
                Assert.Equal(Enumerable.Repeat(10.0, 6), start.EditValue.Take(6));
                Assert.Equal(Enumerable.Repeat(15.0, 6), end.EditValue.Take(6));
                WhileModal(() => Click("btnIDExit"), dialog => dialog.DialogResult = DialogResult.Yes);
                // The load page's alike, 负载辨识 -> 下一步 with tool1 (a log-in refreshes the page: it takes the version then).
                page = Page<LoadSettingsView>(window, ParameterNodeType.LoadSettings);
                Assert.True(_controller.UserAuthority.Login(M_EUSER_MODE.USER_MANAGE, "135790"));
                TestUi.Find<ComboBoxEdit>(page, "combLoad").Text = "load2";
                Pump();
                Click("btnIdentifyFuntion");
                Click("btnNextStep");
                TestUi.Find<ComboBoxEdit>(page, "combIDToolNum").SelectedIndex = 1;
                Click("btnNextStep");
                Click("inoBtnNextTraj");
                AllBoxesShow();
            }
            finally
            {
                _vc.ControllerVersion = version;
                _vc.RobotType = robotType;
                System.IO.File.Delete(passwords);
                _vc.Command("LoadIdentifyStop");
                _vc.Remove("ToolNoLoadCalibrated");
                _vc.Remove("IdentifyTrajectory");
                _vc.IdentifyFunctionType = 0;
                _vc.IdentifyState = false;
                _vc.Remove("LoadIdentify");
                _vc.Remove("LoadNoLoadCalibrated");
                _vc.Remove("LoadIdentifyRecommendTraj");
                loads.Save(1, before[0]);
                loads.Save(2, before[1]);
                tools.SetToolParam(1, tool1);
                DataSerManage.Inst().MWritePosLimt(positive);
                DataSerManage.Inst().MWriteNegLimt(negative);
            }
        }
    }
}
