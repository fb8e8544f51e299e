using System.Collections.Generic;
using Braneza.DralaRaLab.BLL.Common;
using Braneza.DralaRaLab.DTO.Core;
using MelraLia;
using Xunit;

namespace RobotLab.Tests
{
    /// <summary>Presenters (main window, editor): rules the code editor's load holds.</summary>
    public class ProgramFileTests
    {
        /// <summary>
        /// A program file as the editor saves it (header, local points, code) loads back into the
        /// same code, points and version.
        /// </summary>
        [Fact]
        public void SavedProgramFileSplitsIntoCodeAndPoints()
        {
            var points = new List<M_RobPosItemV22> { new M_RobPosItemV22 { PointNo = 2, Pos = new M_RobPos() } };
            string header = "Version = 23\r\nProgramInfo\r\nVersion = \"S04.24\"\r\nVRC = \"V4R24\"\r\nEndProgramInfo\r\n";
            string code = "Function Main\r\n    Movj LP[2]\r\nEndFunction\r\n";
            string content = header + RobotPositionSerializerV22.Serialize(points, 1) + code;

            Assert.Equal(code, new ProgramFile().ParseCodeFrom(content));
            Assert.Single(RobotPositionSerializerV22.Deserialize(content, 1, false));
            Assert.Equal(4024, ProgramFile.GetFileVersion(content));

            // Saved and read back where the decimal separator is a comma, the point keeps its value.
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
            try
            {
                points[0].Pos.RPosData[0] = 1.5;
                string saved = RobotPositionSerializerV22.Serialize(points, 1);
                Assert.Equal(1.5, Assert.Single(RobotPositionSerializerV22.Deserialize(saved, 1, false)).Pos.RPosData[0]);
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            }
        }
    }
}
