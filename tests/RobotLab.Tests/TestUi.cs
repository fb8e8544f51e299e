using System;
using System.Linq;
using System.Windows.Forms;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.PluginManager.ControllerService;
using Braneza.DralaRaLab.DTO.Core;
using MelraLia;
using Xunit;

namespace RobotLab.Tests
{
    /// <summary>Finding a view's controls and showing a view in a window, as the document tab holds it.</summary>
    internal static class TestUi
    {
        /// <summary>The task's end, waited for on this thread while its window messages are handled: what the
        /// program's code awaits on the window's thread comes back to it there, and would never run while the test
        /// waited elsewhere.</summary>
        public static T Wait<T>(System.Threading.Tasks.Task<T> task)
        {
            Wait((System.Threading.Tasks.Task)task);
            return task.Result;
        }

        public static void Wait(System.Threading.Tasks.Task task)
        {
            while (!task.IsCompleted) StartWindowTests.Pump(20);
            task.GetAwaiter().GetResult();
        }

        /// <summary>Types the keys into an editor as a person does: each one offered to the inner text box's KeyPress
        /// (where a mask may refuse it), then put in place of the selection.</summary>
        public static void TypeKeys(DevExpress.XtraEditors.TextEdit edit, string keys)
        {
            TextBox box = Find<TextBox>(edit);
            var press = typeof(Control).GetMethod("OnKeyPress", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
            foreach (char c in keys)
            {
                var e = new KeyPressEventArgs(c);
                press.Invoke(box, new object[] { e });
                if (!e.Handled) box.SelectedText = c.ToString();
            }
        }

        /// <summary>The first control below the parent with this name and type; null when there is none.</summary>
        public static T Find<T>(Control parent, string name) where T : Control
        {
            foreach (Control c in parent.Controls)
            {
                if (c.Name == name && c is T found) return found;
                var inner = Find<T>(c, name);
                if (inner != null) return inner;
            }
            return null;
        }

        /// <summary>The first control below the parent of this type; null when there is none.</summary>
        public static T Find<T>(Control parent) where T : Control
        {
            foreach (Control c in parent.Controls)
            {
                if (c is T found) return found;
                var inner = Find<T>(c);
                if (inner != null) return inner;
            }
            return null;
        }

        /// <summary>A controller node built and activated as the workstation builds one, and made the controller the
        /// plug-in manager is told about.</summary>
        public static Controller NewController()
        {
            MController.GetInstance().GetConnection().Disconnect();
            MController.GetInstance().MSetControllerType(0);
            MController.GetInstance().MSetVCRootLocation("");
            var builder = new RobotControllerBuilder();
            Assert.True(builder.BuildRobotControllerNode(new WorkstationNodeData { PathCode = Command.CreateSubItem(null, null), SelfId = Guid.NewGuid() }));
            Command.SendCommand(builder.Controller.PathCode, (uint)CommandType.ACTIVE_CONTROLLER, true);
            ControllerFactory.GetInstance().GetControllerInfo().SetController(builder.Controller);
            return builder.Controller;
        }

        /// <summary>That controller, connected to the stand-in controller.</summary>
        public static Controller ConnectedController()
        {
            Controller controller = NewController();
            Assert.True(Wait(controller.Connect(new ConnectParameters { Ip = "127.0.0.1", Port = 3333 }, false, true)));
            return controller;
        }

        /// <summary>Whether every shown column of the grid is as wide as its header's and its cells' texts (a narrower
        /// one shows "…").</summary>
        public static bool Readable(DevExpress.XtraGrid.GridControl grid)
        {
            DataGridView dgv = grid.Grid;
            return dgv.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).All(c =>
                c.Width >= TextRenderer.MeasureText(c.HeaderText, dgv.ColumnHeadersDefaultCellStyle.Font ?? dgv.Font).Width
                && dgv.Rows.Cast<DataGridViewRow>().All(r => c.Width >= TextRenderer.MeasureText(Convert.ToString(r.Cells[c.Index].FormattedValue), dgv.Font).Width));
        }

        /// <summary>A window message, as the control gets it from the system.</summary>
        public static void Send(Control control, int msg, IntPtr wParam, IntPtr lParam) =>
            typeof(Control).GetMethod("WndProc", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(control, new object[] { Message.Create(control.Handle, msg, wParam, lParam) });

        /// <summary>The mouse's left press and release at a point of the control, as the control gets them.</summary>
        public static void Click(Control control, int x, int y)
        {
            Send(control, 0x201, (IntPtr)1, (IntPtr)((y << 16) | x));
            Send(control, 0x202, IntPtr.Zero, (IntPtr)((y << 16) | x));
        }

        public static Form Host(Control view)
        {
            var form = new Form { Width = 900, Height = 700 };
            view.Dock = DockStyle.Fill;
            form.Controls.Add(view);
            form.Show();
            Application.DoEvents();
            return form;
        }
    }
}
