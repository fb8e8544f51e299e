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

        /// <summary>The IDE started and connected, the parameter window opened from the workstation tree.</summary>
        private ParameterSettingsView OpenWindow()
        {
            FrameMain main = _ide.Start();
            _controller = ControllerManager.GetActiveController();
            Task<bool> connect = _controller.Connect(new ConnectParameters { Ip = "192.0.2.10", Port = 3333 }, false, true);
            while (!connect.IsCompleted) Pump(50);
            Assert.True(connect.Result);
            _vc.Write("FileSaveFlag", 0); // not busy saving parameters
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
    }
}
