using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Framework;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using Braneza.DralaRaLab.UI.View;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using MelraLia;
using Xunit;
using static RobotLab.Tests.TestUi;

namespace RobotLab.Tests
{
    /// <summary>
    /// The parameter pages (settings views over ParamSetBaseView) as the parameter window opens them: a
    /// view built with its DocumentInfo (the controller in its tag), edited through its grid, saved as the
    /// window's save button saves it, and read back through a page opened afterwards.
    /// </summary>
    public class ParamsTests : IDisposable
    {
        private class Docks : IOutputViewPresenterService, IOperationLogService
        {
            public readonly List<string> Lines = new List<string>();
            public void StartUp() { }
            public void TearDown() { }
            public void PrintText(InoLogLevel level, string msg) { Lines.Add(msg); }
            public void PrintTexts(InoLogLevel level, IList<string> msgs) { Lines.AddRange(msgs); }
            public void AddOperationLog(DateTime dt, string data) { }
            public void AddOperationLogFromFile(string fileName) { }
            public void ClearOperationLogDataList() { }
            public void ShowCalendarView(object sender) { }
        }

        private readonly Docks _docks = new Docks();

        public ParamsTests()
        {
            ServiceLocator.Instance().AddService<IOutputViewPresenterService>(_docks);
            ServiceLocator.Instance().AddService<IOperationLogService>(_docks);
        }

        public void Dispose()
        {
            ServiceLocator.Instance().RemoveService<IOutputViewPresenterService>();
            ServiceLocator.Instance().RemoveService<IOperationLogService>();
        }


        private static IEnumerable<Control> All(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (Control inner in All(c)) yield return inner;
            }
        }

        /// <summary>Tool frames of the project (资源 → 工具参数): for Tool 1 the X offset and an angle typed into the
        /// page are saved as the document is saved, into the project's Data\ToolCoordSysParam.jsn; an angle past 180°
        /// is clamped to 180° with a message.</summary>
        [Fact]
        public void ToolFrameTypedIsSavedToTheProjectAndAngleClamped()
        {
            string dir = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "toolcs-" + System.IO.Path.GetRandomFileName());
            System.IO.Directory.CreateDirectory(dir);
            string prj = System.IO.Path.Combine(dir, "Demo.prj");
            System.IO.File.WriteAllText(prj, Newtonsoft.Json.JsonConvert.SerializeObject(new RcProjectData()));
            ServiceLocator.Instance().AddService(NoMainWindow<IMainViewPresenterService>.Service);
            try
            {
                Controller controller = ConnectedController();
                RcProject project = controller.GetDefaultRcProject();
                Assert.True(project.Open(prj));
                ToolCsParamData Saved() => Newtonsoft.Json.JsonConvert.DeserializeObject<ToolCsParamData>(System.IO.File.ReadAllText(System.IO.Path.Combine(dir, "Data", "ToolCoordSysParam.jsn")));
                using (var view = new ToolCsParamView(new DocumentInfo { Name = "ToolCsParamView", Text = "工具参数", Tag = project }))
                using (Host(view))
                {
                    All(view).OfType<DevExpress.XtraEditors.ComboBoxEdit>().First(c => c.Name == "comboCsNo").SelectedItem = "Tool 1";
                    var main = (GridView)All(view).OfType<GridControl>().First(g => g.Name == "gridControl").MainView;
                    foreach (var cell in new[] { Tuple.Create("X(mm)", 12.5), Tuple.Create("A(°)", 200d) })
                    {
                        main.FocusedRowHandle = 0;
                        main.FocusedColumn = main.Columns[cell.Item1];
                        main.ShowEditor();
                        ((DevExpress.XtraEditors.TextEdit)main.ActiveEditor).Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
                        main.ActiveEditor.EditValue = cell.Item2;
                        main.CloseEditor();
                    }
                    Assert.True(((IDocument)view.Presenter).Save());
                    var saved = Saved();
                    Assert.Equal(12.5, saved.Items[1].PosData[0]);
                    Assert.Equal(180d, saved.Items[1].PosData[3]);
                    Assert.Contains(_docks.Lines, l => l.Contains("[-180,180]"));
                    Assert.Equal(0d, saved.Items[0].PosData[0]);
                    // 清除标定点, then saved: the file holds Tool 1 cleared.
                    All(view).OfType<DevExpress.XtraEditors.SimpleButton>().First(b => b.Name == "btnClearCalibPts").PerformClick();
                    Assert.True(((IDocument)view.Presenter).Save());
                }
                Assert.Equal(0d, Saved().Items[1].PosData[0]);
                controller.Disconnect(false);
            }
            finally
            {
                ServiceLocator.Instance().RemoveService<IMainViewPresenterService>();
                System.IO.Directory.Delete(dir, true);
            }
        }

        /// <summary>User and tool frames (用户坐标系设置, 工具坐标系设置, 保存): a frame the coordinate node refuses to
        /// take is not marked saved.</summary>
        [Fact]
        public void UserFrameRefusedIsNotMarkedSaved()
        {
            Controller controller = ConnectedController();
            try
            {
                UserCoordParam param = controller.UserCoordParam;
                Assert.True(param.GetParameter(1));
                param.CoordParams[0].CoordData.Value = 5.0;
                param.SetParameter();
                Assert.False(param.CoordParams[0].CoordData.Saved);
                UserCoordParam tool = controller.ToolCoordParam;
                Assert.True(tool.GetParameter(1));
                tool.CoordParams[0].CoordData.Value = 5.0;
                tool.SetParameter();
                Assert.False(tool.CoordParams[0].CoordData.Saved);
            }
            finally
            {
                controller.Disconnect(false);
            }
        }

        /// <summary>结构及运动学 (保存): values the controller does not take (its link dropped) are not marked saved, in
        /// the structure, reduction ratio and coupling tables; so too on 轴极限设置 and 绝对零点.</summary>
        [Fact]
        public void StructuralParametersNotTakenAreNotMarkedSaved()
        {
            Controller controller = ConnectedController();
            try
            {
                Robot robot = controller.RobotCollect.CurrentRobot;
                foreach (ParameterCollection param in new ParameterCollection[] { robot.GetStructuralParameter(),
                    robot.GetReductionRatioParam(), robot.GetCouplingParameter(), robot.GetAxisLimitParameter(),
                    robot.GetAbsZeroPointParam() })
                {
                    FennoRex.VirtualController.Instance.Connected = true;
                    param.GetParameter();
                    param.ParameterList[0].Value = 3.5;
                    FennoRex.VirtualController.Instance.Connected = false;
                    Assert.False(param.SetParameter());
                    Assert.False(param.ParameterList[0].Saved);
                }
            }
            finally
            {
                FennoRex.VirtualController.Instance.Connected = true;
                controller.Disconnect(false);
            }
        }

        /// <summary>运动参数 -> 振动抑制 (保存): a mode the controller does not take (its link dropped) is reported as not
        /// saved, as the page reports a failed write; 自学习振动抑制 (加载): data the controller is still loading when the
        /// 10 s wait ends is reported as not loaded; average load limits read are taken back as they are.</summary>
        [Fact]
        public void MotionParameterNotTakenIsReportedAsFailed()
        {
            string root = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "rc-" + System.IO.Path.GetRandomFileName());
            System.IO.Directory.CreateDirectory(System.IO.Path.Combine(root, "robotConfParameter"));
            // The controller's FTP account as the load uses it (its password stays the code's placeholder).
            System.IO.File.WriteAllText(System.IO.Path.Combine(root, ".ftpusers"), "robot:<FTP_PASSWORD>\n");
            Environment.SetEnvironmentVariable("RobotControllerRoot", root);
            Controller controller = ConnectedController();
            string file = System.IO.Path.Combine(root, "SelfLearningData.dat");
            try
            {
                string path = Command.GetItemPathCode(Command.GetItemPathCode(Command.GetItemPathCode(controller.PathCode,
                    (uint)NodeItemType.SYS_CONFIG), (uint)NodeItemType.ROBOT_CONFIG), (uint)NodeItemType.MOTION);
                IntPtr data = System.Runtime.InteropServices.Marshal.AllocHGlobal(4);
                Assert.Equal(0, MSelfLearningVibrationControlFile.ToFile(file, data, 4,
                    RobotController.GetControllerItemOnPath(controller.PathCode).GetRobotName(), "S01.01"));
                System.Runtime.InteropServices.Marshal.FreeHGlobal(data);
                FennoRex.VirtualController.Instance.Write("LearnDataLoad", (short)2);
                Assert.Equal(0, Command.SetData(path, (uint)MotionParametersParaType.SLV_UPLOAD, file, null));
                FennoRex.VirtualController.Instance.Write("LearnDataLoad", (short)1);
                Assert.NotEqual(0, Command.SetData(path, (uint)MotionParametersParaType.SLV_UPLOAD, file, null));
                object avgLoad = new object();
                Assert.Equal(0, Command.GetData(path, (uint)MotionParametersParaType.AXIS_PARA_AVG_LOAD_LIMITS, ref avgLoad, null));
                Assert.Equal(0, Command.SetData(path, (uint)MotionParametersParaType.AXIS_PARA_AVG_LOAD_LIMITS, avgLoad, null));
                FennoRex.VirtualController.Instance.Connected = false;
                Assert.NotEqual(0, Command.SetData(path, (uint)MotionParametersParaType.VIB_CTRL_MODE, (ushort)1, null));
            }
            finally
            {
                FennoRex.VirtualController.Instance.Connected = true;
                FennoRex.VirtualController.Instance.Remove("LearnDataLoad");
                controller.Disconnect(false);
                Environment.SetEnvironmentVariable("RobotControllerRoot", null);
                System.IO.Directory.Delete(root, true);
            }
        }

        /// <summary>Maintenance: while the teach pendant holds control, confirming a maintenance is refused by
        /// the controller's operation check; the dialog closes and no maintenance time is written.</summary>
        [Fact]
        public void MaintenanceRefusedWithoutPcControl()
        {
            Controller controller = ConnectedController();
            FennoRex.VirtualController.Instance.ControlAuthority = (int)M_CTL_AUTHORITY.AUTHORITY_INOROBSHOP;
            try
            {
                using (var dialog = new MaintSettingsView(M_MaintenanceModule.SYNC_BELT_USETIME, new[] { 1 }, null))
                {
                    dialog.Show();
                    Application.DoEvents();
                    All(dialog).OfType<DevExpress.XtraEditors.SimpleButton>().First(b => b.Name == "btnConfirm").PerformClick();
                    Application.DoEvents();
                    Assert.False(dialog.Visible);
                }
                var time = new M_MaintenanceTime();
                MController.GetInstance().GetRobotMaintenance().ReadMaintenanceTime(M_MaintenanceModule.SYNC_BELT_USETIME, 1, ref time);
                Assert.Equal(0, time.Year);
            }
            finally
            {
                // Control back at this software, as the controller starts.
                FennoRex.VirtualController.Instance.ControlAuthority = (int)M_CTL_AUTHORITY.AUTHORITY_TEACHPAD;
                controller.Disconnect(false);
            }
        }
    }
}
