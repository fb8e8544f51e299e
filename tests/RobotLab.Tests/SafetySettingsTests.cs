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
using MelraLia;
using Xunit;
using static RobotLab.Tests.TestUi;

namespace RobotLab.Tests
{
    /// <summary>
    /// Safety setting views as the parameter window opens them (a view built with its DocumentInfo, the controller in
    /// its tag), driven through their controls, the result read back from the controller stand-in.
    /// </summary>
    public class SafetySettingsTests : IDisposable
    {
        /// <summary>What the main window's output and operation-log docks would show.</summary>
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

        public SafetySettingsTests()
        {
            ServiceLocator.Instance().AddService<IOutputViewPresenterService>(_docks);
            ServiceLocator.Instance().AddService<IOperationLogService>(_docks);
        }

        public void Dispose()
        {
            ServiceLocator.Instance().RemoveService<IOutputViewPresenterService>();
            ServiceLocator.Instance().RemoveService<IOperationLogService>();
        }

        /// <summary>A connected controller of the workstation, built and activated as the workstation does.</summary>

        private static DocumentInfo Doc(string name, Controller controller)
        {
            return new DocumentInfo { Name = name, Text = name, Tag = controller };
        }

        /// <summary>System settings: the dynamic brake switched on and saved as the parameter window saves reaches
        /// the controller, and a page opened afterwards reads it back as on.</summary>
        [Fact]
        public void DynamicBrakeSwitchedOnIsReadBack()
        {
            Controller controller = ConnectedController();
            using (var view = new DynBrakeView(Doc("DynBrakeView", controller)))
            using (Host(view))
            {
                view.RefreshData();
                Find<RadioButton>(view, "radioOpen").Checked = true;
                view.SaveData(controller);
            }
            using (var again = new DynBrakeView(Doc("DynBrakeView", controller)))
            using (Host(again))
            {
                again.RefreshData();
                Assert.True(again.CurrentSwitchStatus);
                Assert.True(again.DynBrakeSwitch);
            }
            controller.Disconnect(false);
        }

        /// <summary>The quick-stop trigger saved as the parameter window saves is read back; saving with no
        /// trigger chosen is refused and leaves the controller's value as it was.</summary>
        [Fact]
        public void QuickStopTriggerSavedAndEmptyChoiceRefused()
        {
            Controller controller = ConnectedController();
            using (var view = new EmgTrigTypeView(Doc("EmgTrigTypeView", controller)))
            using (Host(view))
            {
                Find<RadioButton>(view, "OnlySydaDexRadio").Checked = true;
                view.SaveData(controller);
            }
            using (var view = new EmgTrigTypeView(Doc("EmgTrigTypeView", controller)))
            using (Host(view))
            {
                view.RefreshData();
                Assert.True(Find<RadioButton>(view, "OnlySydaDexRadio").Checked);
                Find<RadioButton>(view, "OnlySydaDexRadio").Checked = false;
                view.SaveData(controller);
            }
            Assert.Contains(_docks.Lines, l => l.Contains("请选择一种快速停机触发方式"));
            using (var view = new EmgTrigTypeView(Doc("EmgTrigTypeView", controller)))
            using (Host(view))
            {
                view.RefreshData();
                Assert.True(Find<RadioButton>(view, "OnlySydaDexRadio").Checked);
            }
            controller.Disconnect(false);
        }

        /// <summary>Collision detection: with a trigger action chosen for both modes, the page opened as the
        /// parameter window opens it saves its values to the controller, and a page opened afterwards reads the
        /// action back.</summary>
        [Fact]
        public void CollisionDetectionReadAndSaved()
        {
            Controller controller = ConnectedController();
            using (var view = new CrashDetectionSettingView(Doc("CrashDetectionSettingView", controller)))
            using (Host(view))
            {
                view.RefreshData();
                Find<DevExpress.XtraEditors.ComboBoxEdit>(view, "cbeTrigActTeach").SelectedIndex = 0;
                Find<DevExpress.XtraEditors.ComboBoxEdit>(view, "cbeTrigActRepeat").SelectedIndex = 1;
                view.SaveData(controller);
            }
            Assert.Contains(_docks.Lines, l => l.Contains("保存碰撞检测参数成功"));
            using (var again = new CrashDetectionSettingView(Doc("CrashDetectionSettingView", controller)))
            using (Host(again))
            {
                again.RefreshData();
                Assert.Equal(1, Find<DevExpress.XtraEditors.ComboBoxEdit>(again, "cbeTrigActRepeat").SelectedIndex);
            }
            controller.Disconnect(false);
        }

        /// <summary>Diagnosis: the EMMC check switch opened and saved from its parameter page reaches the
        /// controller, and a page opened afterwards reads it back as open.</summary>
        [Fact]
        public void EmmcCheckSwitchSavedIsReadBack()
        {
            Controller controller = ConnectedController();
            using (var view = new EMMCConfigView(Doc("EMMCConfigView", controller)))
            using (Host(view))
            {
                Find<RadioButton>(view, "openRadio").Checked = true;
                view.SaveData(controller);
            }
            Assert.Contains(_docks.Lines, l => l.Contains("EMMC检查开关设置成功"));
            using (var view = new EMMCConfigView(Doc("EMMCConfigView", controller)))
            using (Host(view))
            {
                view.RefreshData();
                Assert.Equal(EMMC.Open, view.GetEMMCSelection());
            }
            controller.Disconnect(false);
        }

        /// <summary>Posture alignment: holding the align button with the world system chosen starts the
        /// alignment on the controller and releasing it stops it.</summary>
        [Fact]
        public void AlignButtonHeldStartsAndReleaseStopsAlignment()
        {
            Controller controller = ConnectedController();
            var vc = FennoRex.VirtualController.Instance;
            vc.ServoEnabled = true;
            int before = vc.Commands.Count;
            using (var view = new AlignView(Doc("AlignView", controller)))
            using (Host(view))
            {
                var button = Find<Button>(view, "btnAlign");
                var press = typeof(Control).GetMethod("OnMouseDown", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
                var release = typeof(Control).GetMethod("OnMouseUp", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
                var left = new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0);
                press.Invoke(button, new object[] { left });
                Assert.True(view.IsMouseKeyDown);
                var right = new MouseEventArgs(MouseButtons.Right, 1, 5, 5, 0);
                press.Invoke(button, new object[] { right });
                release.Invoke(button, new object[] { right });
                release.Invoke(button, new object[] { left });
                Assert.False(view.IsMouseKeyDown);
            }
            var sent = vc.Commands.Skip(before).ToList();
            Assert.Contains(sent, c => c.Key == "AlignStart" && (int)c.Value[0] == (int)MCoordType.COORD_WORLD);
            Assert.Contains(sent, c => c.Key == "AlignStop");
            vc.ServoEnabled = false;
            controller.Disconnect(false);
        }
    }
}
