using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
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
    /// The robot pages of the parameter window (控制器参数配置, J17-J21): the IDE started as StartWindowTests starts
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
            _vc.Command("EmgeStopOff");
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
            Task<bool> connect = _controller.Connect(new ConnectParameters { Ip = "192.0.2.10", Port = 3333 }, false, true);
            for (int i = 0; i < 400 && !connect.IsCompleted; i++) Pump(50);
            Assert.True(connect.IsCompleted && connect.Result);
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
        private static void Type(GridView grid, int row, string text)
        {
            grid.FocusedRowHandle = row;
            grid.FocusedColumn = grid.Columns["Value1"];
            grid.ShowEditor();
            grid.ActiveEditor.Text = text;
            grid.CloseEditor();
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

        /// <summary>J17 (零点设置 -> 绝对零点): J1 and J2 typed, a value beyond the pulse range refused; saving outside
        /// emergency stop is refused, in emergency stop the controller holds the two values and 刷新 shows them.</summary>
        [Fact]
        public void J17_AbsoluteZeroTypedIsSavedInEmergencyStopAndReadBack()
        {
            ParameterSettingsView window = OpenWindow();
            var page = Page<AbsoluteZeroPointSettingsView>(window, ParameterNodeType.AbsoluteZeroPointSettings);
            GridView grid = Grid(page);
            Assert.Equal("J1(pulse)", grid.GetRowCellValue(0, "ParamName"));
            Type(grid, 0, "1234");
            Type(grid, 1, "-56");
            string refused = null;
            grid.InvalidValueException += (s, e) => { refused = e.ErrorText; e.ExceptionMode = DevExpress.XtraEditors.Controls.ExceptionMode.NoAction; };
            Type(grid, 2, "3000000000");
            Assert.Equal("[-2147483648, 2147483647]", refused);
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

        /// <summary>J21 (工作空间, the controller's safety module in its cabinet): on 干涉区设置 zones 2 and 4 switched on in
        /// the overview; an operator's save is refused, a manager holding control saves them and 刷新 shows them; on
        /// 轴极限设置 J1's forward and backward soft limits saved reach the controller.</summary>
        [Fact]
        public void J21_TwoInterferenceZonesSwitchedOnAreSavedAndReadBack()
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

        /// <summary>J20 (功能安全设置, behind its password): opening the group asks for the safety password, a wrong one is
        /// refused; with the right one, safety input 1 given the external emergency stop on 功能安全IO and synchronised
        /// is what the controller holds.</summary>
        [Fact]
        public void J20_SafetyInputSetBehindThePasswordReachesTheController()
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

        /// <summary>J19 (运动参数 -> 示教参数设置 and 运行参数设置): a manager holding control changes the J1 teach speed and the
        /// run page's first value; a text typed for a speed is refused; saved, the pages read the two values back.</summary>
        [Fact]
        public void J19_TeachAndRunParametersChangedAreSavedAndATextRefused()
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

        /// <summary>J18 (安装参数 -> 工件): a user frame typed for wobj1 and saved reaches the controller; a robot-held work
        /// object whose user frame is not fixed is refused and the controller keeps what it had.</summary>
        [Fact]
        public void J18_WorkObjectFrameTypedIsSavedAndAHeldOneWithALooseFrameRefused()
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
        }
    }
}
