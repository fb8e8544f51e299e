using System.Linq;
using System.Collections.Generic;
using Braneza.DralaRaLab.BLL.Update;
using Braneza.DralaRaLab.UI.View;
using Xunit;

namespace RobotLab.Tests
{
    /// <summary>The update wizard's pages reporting to the program's wizard manager (BLL.Update).</summary>
    public class UpdateWizardViewTests
    {
        /// <summary>Step 1: the start page is complete at once; when it reports so, the wizard goes on to the
        /// version selection, and from the start page there is no way back.</summary>
        [Fact]
        public void StartPageCompletedOpensVersionSelection()
        {
            WizardManager.Instance.ClearData();
            var manager = WizardManager.Instance;
            var home = new UpdateHomePageView(WizardNode.Start);
            manager.SetPageList(new List<IWizardPage> { home });
            var activated = new List<WizardNode>();
            manager.ActivateNextPage += (sender, e) => activated.Add((WizardNode)sender);
            manager.ActivatePage(WizardNode.Start);

            Assert.False(manager.CanPrev());
            home.PageCompleted();

            Assert.Equal(new[] { WizardNode.Start, WizardNode.VersionSelect }, activated.ToArray());
            manager.ClearData();
            home.Dispose();
        }

        /// <summary>Servo burn, as the servo page's presenter drives the burn library: a servo software file with a
        /// line that is no chip is refused; one of two chips is parsed into the page's chip table, both chosen and burned
        /// into the one drive chosen (the local address picked in the dialog), which then holds them.</summary>
        [Fact]
        public void ServoSoftwareParsedAndBurnedIntoTheDrive()
        {
            string dir = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "servo-" + System.IO.Path.GetRandomFileName());
            System.IO.Directory.CreateDirectory(dir);
            string file = System.IO.Path.Combine(dir, "ServoSoft.bin");
            string root = System.Environment.GetEnvironmentVariable("RobotControllerRoot");
            System.Environment.SetEnvironmentVariable("RobotControllerRoot", dir); // the controller's folder: its drives
            string drive = System.IO.Path.Combine(dir, "ServoDrives", "127.0.0.2.txt");
            var messages = new List<string>();
            var manager = new ServoParallelBurnManager();
            manager.MessageEvent += messages.Add;
            bool finished = false;
            manager.FinishEvent += span => finished = true;
            manager.AbortEvent += () => messages.Add("aborted");
            try
            {
                System.IO.File.WriteAllText(file, "IRCB500-6LDM1,DSP,1\nFPGA 2\n");
                Assert.Equal(0, manager.SetBurnFile(file).Rows.Count);
                Assert.Contains(messages, m => m.Contains("解析失败"));

                System.IO.File.WriteAllText(file, "IRCB500-6LDM1,DSP,1\r\nIRCB500-6LDM1,FPGA,2\r\n");
                System.Data.DataTable chips = manager.SetBurnFile(file);
                Assert.Equal(new[] { "FPGA", "2" }, new[] { chips.Rows[1][ServoChipInfoStr.ChipType].ToString(), chips.Rows[1][ServoChipInfoStr.ChipId].ToString() });
                Assert.True(manager.SetBurnFileSelection("0,1"));
                var timer = new System.Windows.Forms.Timer { Interval = 100 };
                timer.Tick += (s, e) =>
                {
                    foreach (var f in System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().Where(f => f.Modal && f.Visible).ToList())
                    {
                        TestUi.Find<System.Windows.Forms.ListBox>(f).SelectedIndex = 0;
                        f.DialogResult = System.Windows.Forms.DialogResult.OK;
                    }
                };
                timer.Start();
                try { Assert.True(manager.DoCheck(new[] { "127.0.0.2" }, 1)); }
                finally { timer.Dispose(); }
                manager.Start();
                for (int i = 0; i < 300 && !finished && !messages.Contains("aborted"); i++) StartWindowTests.Pump(100);
                Assert.True(finished);
                Assert.Equal(new[] { "1,DSP,IRCB500-6LDM1", "2,FPGA,IRCB500-6LDM1" }, System.IO.File.ReadAllLines(drive));
            }
            finally
            {
                manager.StopAllWorker();
                System.Environment.SetEnvironmentVariable("RobotControllerRoot", root);
                System.IO.Directory.Delete(dir, true);
            }
        }
    }
}
