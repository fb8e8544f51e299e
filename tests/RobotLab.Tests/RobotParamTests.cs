using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Framework;
using Braneza.DralaRaLab.BLL.Helper;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using Braneza.DralaRaLab.UI.View;
using DevExpress.XtraTreeList;
using MelraLia;
using Newtonsoft.Json;
using Xunit;

namespace RobotLab.Tests
{
    /// <summary>
    /// Robot-model parameter data, opened from the robot library as the IDE opens it and edited through the views.
    /// </summary>
    public class RobotParamTests
    {
        /// <summary>The IDE's document service as the parameter views call it: a view by its name, built with its DocumentInfo.</summary>
        private class ViewsByName : IDocumentService
        {
            public void StartUp() { }
            public void TearDown() { }
            public object CreateDocumentBy(string type, DocumentInfo param) =>
                Activator.CreateInstance(typeof(RobotParamManagerView).Assembly.GetType("Braneza.DralaRaLab.UI.View." + type), param);
            public object CreatePluginDocumentBy(string type, object param) => null;
            public void AddDocumentType(string viewName, Type type) { }
            public void RemoveDocumentType(string viewName) { }
        }

        /// <summary>Closes each message box the views show and keeps its text.</summary>
        private static readonly List<string> Boxes = new List<string>();

        private static void CloseMessageBoxes(Form host)
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                if (f != host && f.Modal)
                {
                    Boxes.Add(string.Join("|", f.GetType().GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                        .Where(x => x.FieldType == typeof(string)).Select(x => x.GetValue(f))));
                    f.DialogResult = DialogResult.OK;
                    f.Close();
                }
            }
        }

        private static Controller NewController()
        {
            MController.GetInstance().GetConnection().Disconnect();
            MController.GetInstance().MSetControllerType(0);
            var builder = new RobotControllerBuilder();
            Assert.True(builder.BuildRobotControllerNode(new WorkstationNodeData { PathCode = Command.CreateSubItem(null, null), SelfId = Guid.NewGuid() }));
            return builder.Controller;
        }

        /// <summary>The robot library (机型库管理) lists a model of the library folder under its group; the model chosen opens
        /// its parameter tree (MachineParamsUI.json, written and read by the program's JsonHelper), and the arm-length parameter
        /// chosen there opens its value view; a new value typed and saved is written to the model's MachineParamsUI.json; a value
        /// above the parameter's maximum is refused with a message and the file keeps the saved value.</summary>
        [Fact]
        public void ParameterValueIsSavedToTheModelFileAndOutOfRangeValueRefused()
        {
            string lib = Path.Combine(Path.GetTempPath(), "robotlib-" + Path.GetRandomFileName());
            const string robot = "IR-S4-60";
            string body = Path.Combine(lib, RobotParamCommonData.RobotParamBodyPath);
            Directory.CreateDirectory(Path.Combine(body, robot));
            string file = Path.Combine(body, robot, RobotParamCommonData.RobotParamUIFileName);
            var arm = new RobotParamNode
            {
                ID = "2", Parent = "1", IsLeafParam = true, Definition = "armLen", Name = "臂长一", NamePath = "本体->臂长一",
                Value = 325.0, MinValue = "0", MaxValue = "600", DataType = RobotParamDataType.Double,
                ObjectType = RobotParamObjectType.Simple, RobotParamValueType = RobotParamValueType.Simple
            };
            var group = new RobotParamNode
            {
                ID = "1", Parent = RobotParamCommonData.RootNodeParentID, Definition = "body", Name = "本体", NamePath = "本体",
                RobotParamValueType = RobotParamValueType.VirtualContainer, Items = new List<RobotParamNode> { arm }
            };
            JsonHelper.WriteDataToFile(new List<RobotParamNode> { group }, file);
            ServiceLocator.Instance().AddService<IDocumentService>(new ViewsByName());
            GlobalRobotLibData.CurrentRobotParamPath = body;
            var form = new Form();
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) => CloseMessageBoxes(form);
            try
            {
                // Tool -> 机型数据管理 -> 机型库管理 opens the library with the controller as its tag (OpenOnlyOneDocumentFloat).
                var library = new RobotLibraryManagerView(new DocumentInfo { Name = "RobotLibraryManagerView", Text = "机型库管理", Tag = NewController() });
                library.Dock = DockStyle.Fill;
                form.Controls.Add(library);
                form.Show();
                Application.DoEvents();
                timer.Start();

                // The list root is chosen at start: the data-manager page lists the library's models under their groups.
                var libPanel = library.Controls.Find("panelMain", true).Single();
                Assert.IsType<RobotDataManagerView>(libPanel.Controls.Cast<Control>().Single());
                var libTree = (TreeList)library.Controls.Find("treeList", true).Single();
                var model = libTree.FindNodeByFieldValue("Name", robot);
                Assert.Equal("SCARA", model.ParentNode.GetValue("Name"));

                libTree.FocusedNode = model;
                var view = libPanel.Controls.OfType<RobotParamManagerView>().Single();
                var tree = (TreeList)view.Controls.Find("treeList", true).Single();
                tree.FocusedNode = tree.FindNodeByFieldValue("ID", "2");
                var valueView = view.Controls.Find("panelMain", true).Single().Controls.OfType<RobotParamSimpleView>().Single();
                Assert.Equal("325", valueView.textValue.Text);
                var save = valueView.Controls.Find("btnSave", true).OfType<Button>().Single();

                valueView.textValue.Text = "412.5";
                save.PerformClick();
                var saved = JsonConvert.DeserializeObject<List<RobotParamNode>>(JsonHelper.ReadDataFromFile(file));
                Assert.Equal(412.5, Convert.ToDouble(saved[0].Items[0].Value));
                Assert.Contains("保存成功", Assert.Single(Boxes));

                valueView.textValue.Text = "700";
                save.PerformClick();
                saved = JsonConvert.DeserializeObject<List<RobotParamNode>>(JsonHelper.ReadDataFromFile(file));
                Assert.Equal(412.5, Convert.ToDouble(saved[0].Items[0].Value));
                Assert.Equal(2, Boxes.Count);
                Assert.Contains("最大值", Boxes[1]);
            }
            finally
            {
                timer.Dispose();
                form.Dispose();
                ServiceLocator.Instance().RemoveService<IDocumentService>();
                Directory.Delete(lib, true);
            }
        }
    }
}
