using System.Collections.Generic;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.UI.Presenter;
using Xunit;

namespace RobotLab.Tests
{
    /// <summary>
    /// Rules the presenters hold that no view test reaches.
    /// </summary>
    public class VirtualControllerWizardTests
    {
        /// <summary>The wizard's view as the presenter sees it: plain state.</summary>
        private class WizardView : ICreateVirtualControllerWizardAttrView
        {
            public IPresenter<IView> Presenter { get { return null; } }
            public void InitMvvmContext() { }
            public void DoDataBind() { }
            public void ViewShowRefresh(object controller, uint refreshType) { }
            public string Name { get; set; }
            public string Text { get; set; }
            public void DoAfterDisposed() { }
            public Controller Controller { get; set; }
            public string Ip { get; set; }
            public ushort Port { get; set; }
            public int PageIndex { get; set; }
            public string Msg { set { } }
            public string DeviceName { get; set; }
            public string SystemVersion { get; set; }
            public List<string> SystemVersions { get; set; }
            public string SystemPath { get; set; }
            public string VersionPath { get; set; }
            public string StorePath { get; set; }
            public string RobotProduct { get; set; }
            public List<RobotDevice> RobotProducts { get; set; }
            public string RobotType { get; set; }
            public List<RobotDevice> RobotTypes { get; set; }
            public string RobotCabinetType { get; set; }
            public List<RobotDevice> RobotCabinetTypes { get; set; }
            public List<VirtualController> VirtualControllers { get; set; }
            public bool IsCreateFinish { get; set; }
            public bool InputIsValid { get; set; }
            public string Watermark { get; set; }
        }

        [Theory]
        [InlineData("", true)]                                      // empty: the robot model is used
        [InlineData("Robot1", true)]
        [InlineData("Robot_1", false)]                              // only ASCII letters and digits
        [InlineData("机器人", false)]
        [InlineData("A234567890123456789012345678901234567", false)] // 37 characters: too long
        public void VirtualControllerNameRule(string name, bool valid)
        {
            var view = new WizardView { DeviceName = name, InputIsValid = !valid };
            new CreateVirtualControllerWizardtAttrPresenter(view).BtnInputIsVaild(null, null);
            Assert.Equal(valid, view.InputIsValid);
        }
    }
}
