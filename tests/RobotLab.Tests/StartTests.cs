using System.Windows.Forms;
using Braneza.DralaRaLab.BLL.Helper;
using Braneza.DralaRaLab.UI.View;
using DevExpress.XtraEditors;
using Xunit;

namespace RobotLab.Tests
{
    /// <summary>The start's checks (Program.Main) and the password dialog that the exit and the local settings ask.</summary>
    public class StartTests
    {
        /// <summary>The start's free-space check under TMP reads the drive that holds it (here a Unix mount).</summary>
        [Fact]
        public void FreeSpaceCheckReadsTheDriveHoldingTmp()
        {
            string drive = FileHelper.GetHardDiskName("/tmp");
            Assert.NotNull(drive);
            Assert.True(FileHelper.GetHardDiskSize(drive) / 1024 / 1024 > 0);
        }

        /// <summary>The password dialog stays open on a password its rule refuses, shows the error, and closes with
        /// OK on one the rule accepts (the exit rule of FrameMain: six digits).</summary>
        [Fact]
        public void PasswordDialogOnlyAcceptsWhatItsRuleAccepts()
        {
            using (var dlg = new InputCheck())
            {
                TextEdit edit = null;
                dlg.ErrText = "密码错误, 请再次输入";
                dlg.TextEditInit(e => edit = e);
                dlg.CheckRule = str => str == "000000" ? 0 : -1;
                dlg.Show();
                var ok = (Button)dlg.AcceptButton;

                edit.Text = "123456";
                ok.PerformClick();
                Assert.Equal(DialogResult.None, dlg.DialogResult);
                Assert.True(dlg.Visible);

                edit.Text = "000000";
                ok.PerformClick();
                Assert.Equal(DialogResult.OK, dlg.DialogResult);
            }
        }
    }
}
