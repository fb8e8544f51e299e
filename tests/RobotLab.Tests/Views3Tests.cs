using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Braneza.DralaRaLab.BLL.Framework;
using Braneza.DralaRaLab.UI.Presenter;
using Braneza.DralaRaLab.UI.View;
using DevExpress.XtraGrid;
using Xunit;

namespace RobotLab.Tests
{
    /// <summary>The views of 031 from N to R, opened as the IDE opens them.</summary>
    public class Views3Tests
    {
        private static T Find<T>(Control parent, string name) where T : Control
        {
            return parent.Controls.Find(name, true).OfType<T>().First();
        }

        /// <summary>
        /// J36: the operation-log dock lists today's log file of the IDE's Log folder, newest first; an
        /// operation reported through the operation-log service (as the ribbon clicks report them) comes on
        /// top.
        /// </summary>
        [Fact]
        public void OperationLogDockListsTodaysLogAndNewOperations()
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

                using (var view = new OperationLogView())
                {
                    var grid = Find<GridControl>(view, "operationGridControl");
                    var rows = ((BindingList<OperationLogData>)grid.DataSource).ToList();
                    Assert.Equal(new[] { "保存工程", "打开工程" }, rows.Select(r => r.Description).ToArray());
                    Assert.Equal("2026-12-13 08:05:00.000", rows[0].Time);

                    ServiceLocator.Instance().GetService<IOperationLogService>().AddOperationLog(new DateTime(2026, 12, 13, 9, 0, 0), "点击 功能区->编译");
                    for (int i = 0; i < 100 && ((BindingList<OperationLogData>)grid.DataSource).Count < 3; i++) { Application.DoEvents(); Thread.Sleep(50); }
                    var top = ((BindingList<OperationLogData>)grid.DataSource)[0];
                    Assert.Equal("用户操作：点击 功能区->编译", top.Description);
                    Assert.Equal("2026-12-13 09:00:00.000", top.Time);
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
    }
}
