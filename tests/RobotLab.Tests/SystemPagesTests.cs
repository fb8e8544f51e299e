using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.View;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using MelraLia;
using Xunit;
using WorkstationNodeEventArgs = Braneza.DralaRaLab.BLL.EventArgs.WorkstationNodeEventArgs;

namespace RobotLab.Tests
{
    /// <summary>
    /// The parameter window's system, field-bus, extension, custom-action, backup and diagnosis pages (J22, J25-J27,
    /// J29, J30, J33), each walked from the main window: the workstation tree's 控制器参数配置 double-clicked with the
    /// controller connected, then the page chosen in the window's own tree.
    /// </summary>
    public class SystemPagesTests : IDisposable
    {
        private readonly StartWindowTests _start = new StartWindowTests();
        private Controller _controller;

        public void Dispose()
        {
            _controller?.Disconnect(false);
            _start.Dispose();
        }

        private static IEnumerable<Control> All(Control parent) => StartWindowTests.All(parent);

        /// <summary>The main window started, the controller connected as its attribute page connects it, the
        /// parameter window opened by double-clicking its node in the workstation tree.</summary>
        private async Task<ParameterSettingsView> OpenWindow()
        {
            FrameMain main = _start.Start();
            _controller = ControllerManager.GetActiveController();
            Assert.True(await _controller.Connect(new ConnectParameters { Ip = "192.0.2.10", Port = 3333 }, false, true));
            StartWindowTests.Pump();
            WorkstationView workstation = All(main).OfType<WorkstationView>().Single();
            TreeListNode node = workstation.treeList.GetNodeList().Single(n => (uint)n.GetValue("NodeType") == (uint)NodeItemType.SYS_CONFIG);
            var events = typeof(WorkstationView).GetField("TreeListItemDoubleClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            ((EventHandler<WorkstationNodeEventArgs>)events.GetValue(workstation))(workstation.treeList, new WorkstationNodeEventArgs(node.Id));
            StartWindowTests.Pump(1000);
            return Application.OpenForms.Cast<Form>().SelectMany(All).OfType<ParameterSettingsView>().Single();
        }

        /// <summary>The page under the window's tree node of this caption, chosen as a click chooses it.</summary>
        private static Control Page(ParameterSettingsView window, string caption)
        {
            TreeList tree = StartWindowTests.Field<TreeList>(window, "treeList");
            tree.FocusedNode = tree.GetNodeList().Single(n => (string)n.GetValue("Name") == caption);
            StartWindowTests.Pump();
            return StartWindowTests.Field<Control>(window, "panelMain").Controls.Cast<Control>().SingleOrDefault(c => c.Visible);
        }

        [Fact]
        public async Task Debug()
        {
            ParameterSettingsView window = await OpenWindow();
            TreeList tree = StartWindowTests.Field<TreeList>(window, "treeList");
            foreach (var n in tree.GetNodeList()) Console.WriteLine("NODE " + n.GetValue("Name") + " " + n.GetValue("NodeType"));
            string log = System.IO.Path.Combine(Environment.CurrentDirectory, "Log", "AppException.log");
            foreach (string caption in Environment.GetEnvironmentVariable("PAGES").Split(','))
            {
                long len = System.IO.File.Exists(log) ? new System.IO.FileInfo(log).Length : 0;
                Control page = null;
                try { page = Page(window, caption); } catch (Exception e) { Console.WriteLine("PAGE " + caption + " THROWS " + e); }
                Console.WriteLine("PAGE " + caption + " -> " + page?.GetType().Name);
                if (page != null && Environment.GetEnvironmentVariable("DUMP") == "1") Dump(page, "   ");
                if (System.IO.File.Exists(log) && new System.IO.FileInfo(log).Length > len)
                    using (var f = System.IO.File.OpenRead(log)) { f.Seek(len, System.IO.SeekOrigin.Begin); Console.WriteLine(new System.IO.StreamReader(f).ReadToEnd().Split('\n').Take(12).Aggregate((a, b) => a + "\n" + b)); }
            }
        }

        private static void Dump(Control c, string indent)
        {
            Console.WriteLine($"{indent}{c.GetType().Name} {c.Name} vis={c.Visible} {c.Bounds}");
            foreach (Control i in c.Controls) Dump(i, indent + "  ");
        }
    }
}
