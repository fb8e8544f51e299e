using System.IO;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Xunit;
using DtoProgramFile = Braneza.DralaRaLab.DTO.Core.ProgramFile;

namespace RobotLab.Tests
{
    /// <summary>
    /// BLL.ControllerManager: what its project upgrade rests on.
    /// </summary>
    public class ControllerManagerTests
    {
        /// <summary>Project upgrade (RcProjectConvert_*): the converter of a program file is chosen by the version in
        /// the file's ProgramInfo header; a file without a header counts as version 0 (the "0_30xx" converters).</summary>
        [Fact]
        public void ProgramHeaderGivesTheVersionThatPicksTheConverter()
        {
            string dir = Path.Combine(Path.GetTempPath(), "ctrlmgr-" + Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            try
            {
                string withHeader = Path.Combine(dir, "main.pro");
                File.WriteAllText(withHeader, "ProgramInfo\r\n    Version = \"V3R20\"\r\n    VRC = \"VRC3.0\"\r\n"
                    + "    Time = \"2020-01-02 03:04:05\"\r\n    RobotName = \"SCARA-600\"\r\nEndProgramInfo\r\nMoveJ P[1]\r\n");
                string withoutHeader = Path.Combine(dir, "old.pro");
                File.WriteAllText(withoutHeader, "MoveJ P[1]\r\n");

                var info = DtoProgramFile.GetFileInfo(withHeader);
                Assert.Equal("SCARA-600", info.RobotName);
                Assert.Equal("VRC3.0", info.VRC);
                Assert.Equal(3020, DtoProgramFile.ParseVersion(info.Version));

                var old = DtoProgramFile.GetFileInfo(withoutHeader);
                Assert.Null(old.Version);
                Assert.Equal(0, DtoProgramFile.ParseVersion(old.Version));
                Assert.Null(DtoProgramFile.GetFileInfo(Path.Combine(dir, "missing.pro")).RobotName);
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        /// <summary>Project upgrade of a point file while connected: when the controller's robot data cannot be read
        /// (the link dropped), the file is not converted and keeps its points.</summary>
        [Fact]
        public void PointFileKeptWhenTheControllerCannotBeRead()
        {
            string pts = Path.Combine(Path.GetTempPath(), "ctrlmgr-" + Path.GetRandomFileName() + ".pts");
            string text = "P[1]\t=\t1.000000,\t2.000000,\t3.000000,\t0.000000,\t0.000000,\t0.000000;\t0,\t0,\t0,\t0;\t2,\t0,\t0;\r\n";
            File.WriteAllText(pts, text);
            var controller = TestUi.ConnectedController();
            FennoRex.VirtualController.Instance.Connected = false;
            try
            {
                bool converted = new FileConvert_3020_3022().PointsFile(controller.GetDefaultRcProject(), pts);
                Assert.Equal(text, File.ReadAllText(pts));
                Assert.False(converted);
            }
            finally
            {
                FennoRex.VirtualController.Instance.Connected = true;
                controller.Disconnect(false);
                File.Delete(pts);
            }
        }
    }
}
