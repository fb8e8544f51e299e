using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Framework;
using Braneza.DralaRaLab.BLL.PluginManager.ControllerService;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using Braneza.DralaRaLab.UI.View;
using DevExpress.XtraGrid;
using MelraLia;
using Xunit;
using static RobotLab.Tests.TestUi;

namespace RobotLab.Tests
{
    /// <summary>The operation-log dock and the line-number reset policy page, opened as the IDE opens them.</summary>
    public class OperationLogAndLineResetTests
    {
        /// <summary>
        /// The operation-log dock lists today's log file of the IDE's Log folder, newest first.
        /// </summary>
        [Fact]
        public void OperationLogDockListsTodaysLogNewestFirst()
        {
            string dir = Path.Combine(Path.GetTempPath(), "ide-" + Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            string cwd = Environment.CurrentDirectory;
            SynchronizationContext previous = SynchronizationContext.Current;
            Environment.CurrentDirectory = dir;
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            try
            {
                // The file the presenter reads, named as it names it.
                string file = Path.Combine(Environment.CurrentDirectory, @"Log\") + "OperationLog" + DateTime.Now.ToString("yyyyMMdd") + ".log";
                Directory.CreateDirectory(Path.GetDirectoryName(file));
                File.WriteAllLines(file, new[] { "2026-12-13 08:00:00.000 打开工程", "2026-12-13 08:05:00.000 保存工程" }, Encoding.UTF8);

                ServiceLocator.Instance().RemoveService<IOperationLogService>();
                using (var view = new OperationLogView())
                {
                    var grid = Find<GridControl>(view, "operationGridControl");
                    var rows = ((BindingList<OperationLogData>)grid.DataSource).ToList();
                    Assert.Equal(new[] { "保存工程", "打开工程" }, rows.Select(r => r.Description).ToArray());
                    Assert.Equal("2026-12-13 08:05:00.000", rows[0].Time);
                }
            }
            finally
            {
                ServiceLocator.Instance().RemoveService<IOperationLogService>();
                SynchronizationContext.SetSynchronizationContext(previous);
                Environment.CurrentDirectory = cwd;
                Directory.Delete(dir, true);
            }
        }

        /// <summary>
        /// The line-number reset policy page of the parameter tree (行号重置策略) shows the
        /// controller's policy and writes the one chosen on save; a user below the manager level is refused
        /// and the controller keeps its policy.
        /// </summary>
        [Fact]
        public void RunLineResetPolicyIsWrittenToTheController()
        {
            string root = Path.Combine(Path.GetTempPath(), "rc-" + Path.GetRandomFileName());
            Directory.CreateDirectory(root);
            Environment.SetEnvironmentVariable("RobotControllerRoot", root);
            try
            {
                MController.GetInstance().GetConnection().Disconnect();
                MController.GetInstance().MSetControllerType(0);
                var builder = new RobotControllerBuilder();
                Assert.True(builder.BuildRobotControllerNode(new WorkstationNodeData { PathCode = Command.CreateSubItem(null, null), SelfId = Guid.NewGuid() }));
                Command.SendCommand(builder.Controller.PathCode, (uint)CommandType.ACTIVE_CONTROLLER, true);
                ControllerFactory.GetInstance().GetControllerInfo().SetController(builder.Controller);
                Controller controller = builder.Controller;
                Assert.True(Wait(controller.Connect(new ConnectParameters { Ip = "127.0.0.1", Port = 3333 }, false, true)));
                FennoRex.VirtualController.Instance.ControlAuthority = (int)M_CTL_AUTHORITY.AUTHORITY_TEACHPAD;
                DataSerManage.Inst().MChangeMode((int)M_RunMode.RUN_MODE_TEACH);
                Assert.Equal(0, MController.GetInstance().GetControlAuthorityObject().MWriteRunLineResetMode(MRunLineResetMode.NO));
                controller.UserAuthority.Authority = M_EUSER_MODE.USER_MANAGE;

                using (var form = new Form())
                {
                    var view = new RunLineResetView(new DocumentInfo { Name = "RunLineResetView", Text = "行号重置策略", Tag = controller });
                    form.Controls.Add(view);
                    form.Show();
                    Application.DoEvents();
                    var reset = Find<RadioButton>(view, "radioReset");
                    var unreset = Find<RadioButton>(view, "radioUnreset");
                    Assert.True(unreset.Checked);

                    reset.Checked = true;
                    view.SaveData(controller);
                    var mode = MRunLineResetMode.UNKNOWN;
                    Assert.Equal(0, MController.GetInstance().GetControlAuthorityObject().MReadRunLineResetMode(ref mode));
                    Assert.Equal(MRunLineResetMode.YES, mode);

                    controller.UserAuthority.Authority = M_EUSER_MODE.USER_CUSTOMER;
                    unreset.Checked = true;
                    view.SaveData(controller);
                    Assert.Equal(0, MController.GetInstance().GetControlAuthorityObject().MReadRunLineResetMode(ref mode));
                    Assert.Equal(MRunLineResetMode.YES, mode);
                }
                controller.Disconnect(false);
            }
            finally
            {
                FennoRex.VirtualController.Instance.ControlAuthority = 0;
                Environment.SetEnvironmentVariable("RobotControllerRoot", null);
                Directory.Delete(root, true);
            }
        }
    }
}
