using System.Collections.Generic;
using System.IO;
using Braneza.DralaRaLab.BLL.Config;
using Xunit;

namespace RobotLab.Tests
{
    /// <summary>The business layer (016-023): IDE settings, the data item tree, the logger, the interpreter facade.</summary>
    public class BusinessLayerTests
    {
        /// <summary>The start reads the IDE settings and the IDE saves them on exit: what was saved is read again,
        /// and a missing file gives the defaults.</summary>
        [Fact]
        public void IdeConfigSavedIsReadAgain()
        {
            string file = Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, IdeConfig.FileName);
            File.Delete(file);
            IdeConfig.Refresh();
            Assert.Equal(21, IdeConfig.Data.RemoteFtpPort);
            Assert.Empty(IdeConfig.Data.RecentRcSolutionFullNames);

            IdeConfig.Data.RobotName = "IR-S4-60";
            IdeConfig.Data.AxisCount = 4;
            IdeConfig.Data.MsgServerActive = true;
            IdeConfig.Data.RecentRcSolutionFullNames = new List<string> { @"C:\a\one.sln", @"C:\b\two.sln" };
            IdeConfig.Save();

            IdeConfig.Data.RobotName = "changed in memory";
            IdeConfig.Refresh();
            Assert.Equal("IR-S4-60", IdeConfig.Data.RobotName);
            Assert.Equal(4, IdeConfig.Data.AxisCount);
            Assert.True(IdeConfig.Data.MsgServerActive);

            IdeConfig.ClearThisItem(@"C:\a\one.sln");
            IdeConfig.Refresh();
            Assert.Equal(new[] { @"C:\b\two.sln" }, IdeConfig.Data.RecentRcSolutionFullNames);
            File.Delete(file);
        }
    }
}
