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
    /// J32: robot-model parameter data, opened from the robot library as the IDE opens it and edited through the views.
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

        /// <summary>A model of the robot library (MachineParamsUI.json, written and read by the program's JsonHelper) opened in the parameter manager: the arm-length parameter chosen in the
        /// tree opens its value view; a new value typed and saved is written to the model's MachineParamsUI.json; a value
        /// above the parameter's maximum is refused with a message and the file keeps the saved value.</summary>
        [Fact]
        public void ParameterValueIsSavedToTheModelFileAndOutOfRangeValueRefused()
        {
            string lib = Path.Combine(Path.GetTempPath(), "robotlib-" + Path.GetRandomFileName());
            const string robot = "IR-S4-60";
            Directory.CreateDirectory(Path.Combine(lib, robot));
            string file = Path.Combine(lib, robot, RobotParamCommonData.RobotParamUIFileName);
            var arm = new RobotParamNode
            {
                ID = "2", Parent = "1", IsLeafParam = true, Definition = "armLen", Name = "臂长一", NamePath = "本体->臂长一",
                Value = 325.0, MinValue = "0", MaxValue = "600", DataType = RobotParamDataType.Double,
                ObjectType = RobotParamObjectType.Simple, RobotParamValueType = RobotParamValueType.Simple
            };
            var body = new RobotParamNode
            {
                ID = "1", Parent = RobotParamCommonData.RootNodeParentID, Definition = "body", Name = "本体", NamePath = "本体",
                RobotParamValueType = RobotParamValueType.VirtualContainer, Items = new List<RobotParamNode> { arm }
            };
            JsonHelper.WriteDataToFile(new List<RobotParamNode> { body }, file);
            ServiceLocator.Instance().AddService<IDocumentService>(new ViewsByName());
            GlobalRobotLibData.CurrentRobotParamPath = lib;
            var form = new Form();
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) => CloseMessageBoxes(form);
            try
            {
                // As RobotLibraryManagerViewPresenter.OnShowPanel opens a model chosen in the library tree.
                var view = new RobotParamManagerView(new DocumentInfo
                {
                    Name = robot,
                    Tag = new RobotParamModel { Controller = NewController(), RobotParamNodes = null, RobotName = robot }
                });
                view.Dock = DockStyle.Fill;
                form.Controls.Add(view);
                form.Show();
                Application.DoEvents();
                timer.Start();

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
