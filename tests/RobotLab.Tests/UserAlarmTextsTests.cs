using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Windows.Forms;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Framework;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using Braneza.DralaRaLab.UI.View;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using MelraLia;
using Xunit;

namespace RobotLab.Tests
{
    /// <summary>
    /// The user alarm texts view, opened with its DocumentInfo as the IDE opens it and driven through its controls.
    /// </summary>
    public class UserAlarmTextsTests
    {
        /// <summary>The controller node and its Controller, built as the workstation builds them.</summary>
        private static Controller NewController()
        {
            MController.GetInstance().GetConnection().Disconnect();
            MController.GetInstance().MSetControllerType(0);
            var builder = new RobotControllerBuilder();
            Assert.True(builder.BuildRobotControllerNode(new WorkstationNodeData { PathCode = Command.CreateSubItem(null, null), SelfId = Guid.NewGuid() }));
            return builder.Controller;
        }

        /// <summary>The project's user alarm texts (用户自定义报警). A text typed into a row is saved at once to
        /// Data\UserDefineWarning.jsn and the controller is marked for synchronisation; a text longer than 40
        /// characters is refused in the cell and not saved.</summary>
        [Fact]
        public void UserAlarmTextIsSavedToTheProjectAndTooLongTextRefused()
        {
            string dir = Path.Combine(Path.GetTempPath(), "alarms-" + Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            string prj = Path.Combine(dir, "Demo.prj");
            File.WriteAllText(prj, Newtonsoft.Json.JsonConvert.SerializeObject(new RcProjectData()));
            ServiceLocator.Instance().AddService(NoMainWindow<IMainViewPresenterService>.Service);
            var form = new Form();
            try
            {
                Controller controller = NewController();
                RcProject project = controller.GetDefaultRcProject();
                Assert.True(project.Open(prj));

                var view = new UserDefineWarningView(new DocumentInfo { Name = "UserDefineWarningView", Text = "用户自定义报警", Tag = project });
                view.Dock = DockStyle.Fill;
                form.Controls.Add(view);
                form.Show();
                Application.DoEvents();
                var grid = (GridView)view.Controls.OfType<GridControl>().Single().MainView;
                Assert.Equal(16, grid.RowCount);

                string refused = null;
                grid.InvalidValueException += (s, e) => { refused = e.ErrorText; e.ExceptionMode = DevExpress.XtraEditors.Controls.ExceptionMode.NoAction; };
                grid.FocusedRowHandle = 2;
                grid.FocusedColumn = grid.Columns[UserDefineWarningPresenter.InfoName];
                grid.ShowEditor();
                grid.ActiveEditor.EditValue = "Door open";
                grid.CloseEditor();

                string file = Path.Combine(dir, UserDefineWarings.RelativeName.Replace('\\', Path.DirectorySeparatorChar));
                var saved = Newtonsoft.Json.JsonConvert.DeserializeObject<UserDefineWaringsData>(File.ReadAllText(file));
                Assert.Equal("Door open", saved.Warings[2]);
                Assert.True(controller.NeedSync());
                Assert.Null(refused);

                grid.FocusedRowHandle = 3;
                grid.ShowEditor();
                grid.ActiveEditor.EditValue = new string('x', UserDefineWarningPresenter.MaxEnglishStrLen + 1);
                grid.CloseEditor();
                Assert.Contains(UserDefineWarningPresenter.MaxEnglishStrLen.ToString(), refused);
                grid.HideEditor();
                saved = Newtonsoft.Json.JsonConvert.DeserializeObject<UserDefineWaringsData>(File.ReadAllText(file));
                Assert.Equal("", saved.Warings[3]);
            }
            finally
            {
                form.Dispose();
                ServiceLocator.Instance().RemoveService<IMainViewPresenterService>();
                Directory.Delete(dir, true);
            }
        }
    }
}
