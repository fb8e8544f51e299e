using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.EventArgs;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using Braneza.DralaRaLab.UI.View;
using DevExpress.XtraEditors;
using Xunit;
using static RobotLab.Tests.StartWindowTests;

namespace RobotLab.Tests
{
    /// <summary>The craft pages of the workstation tree (J29), connected to the stand-in controller.</summary>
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
            _ide.Dispose();
            if (_savedUsers == null) File.Delete(_users); else File.WriteAllText(_users, _savedUsers);
        }

        /// <summary>The IDE started and connected, then a double click on the tree's node of that type.</summary>
        private FrameMain OpenNode(NodeItemType type)
        {
            FrameMain main = _ide.Start();
            _controller = ControllerManager.GetActiveController();
            Task<bool> connect = _controller.Connect(new ConnectParameters { Ip = "192.0.2.10", Port = 3333 }, false, true);
            while (!connect.IsCompleted) Pump(50);
            Assert.True(connect.Result);
            var tree = (WorkstationViewPresenter)All(main).OfType<WorkstationView>().Single().Presenter;
            DataRow node = tree.WorkstationNodes.Select("NodeType=" + (uint)type)[0];
            tree.OnWorkStationItemDoubleClick(null, new WorkstationNodeEventArgs(tree.WorkstationNodes.Rows.IndexOf(node)));
            Pump();
            return main;
        }

        /// <summary>J29 vision calibration: the camera typed on the basic-parameter page and finished is in the
        /// vision calibration file on the controller.</summary>
        [Fact]
        public void J29_VisionCameraParametersReachTheController()
        {
            OpenNode(NodeItemType.CRAFT_VISION_CALIB);
            VisionCalibrationView view = Application.OpenForms.Cast<Form>().SelectMany(All).OfType<VisionCalibrationView>().Single();
            Field<SimpleButton>(All(view).OfType<MainViewPage>().Single(), "btnBasicParam").PerformClick();
            Pump();
            BasicParaMeterPage page = All(view).OfType<BasicParaMeterPage>().Single();
            Field<TextEdit>(page, "txtIP").Text = "192.0.2.20";
            Field<TextEdit>(page, "txtPort").Text = "5000";
            Field<TextEdit>(page, "txtCameraName").Text = "cam1";
            All(view).OfType<ProcedurePage>().Single().btnStepNext.PerformClick();
            Pump();

            string file = Path.Combine(FennoRex.VirtualController.Instance.MapPath(VisionCaliResource.RemoteCfgPath), VisionCaliResource.FileName);
            string text = File.ReadAllText(file);
            Assert.Contains("\"Ip\": \"192.0.2.20\"", text);
            Assert.Contains("\"Name\": \"cam1\"", text);
            File.Delete(file);
        }
    }
}
