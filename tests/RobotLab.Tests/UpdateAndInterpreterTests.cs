using System;
using System.IO;
using Braneza.DralaRaLab.BLL.Update;
using Xunit;

namespace RobotLab.Tests
{
    /// <summary>The update wizard's package checks (025) and the interpreter bridge (030).</summary>
    public class UpdateAndInterpreterTests
    {
        private static string NewFolder(string name)
        {
            string dir = Path.Combine(Path.GetTempPath(), name + "-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>An unpacked package checked against its manifest: a package that lost a file is refused
        /// and the lost file is named.</summary>
        [Fact]
        public void IntegrityCheckRefusesPackageWithMissingFile()
        {
            string package = NewFolder("package");
            Directory.CreateDirectory(Path.Combine(package, "SafeFW"));
            File.WriteAllText(Path.Combine(package, "version"), "V4R24");
            File.WriteAllText(Path.Combine(package, "SafeFW", "SafeFWABs.bin"), "fw");
            var folder = new FolderObj();
            Assert.True(folder.LoadFolder(package));
            string manifest = Path.Combine(NewFolder("manifest"), "filelist.xml");
            File.WriteAllText(manifest, XmlHelper.GetInstance().Serializer(typeof(FolderObj), folder));

            Assert.True(IntegrityHelper.Instance.IsIntegrity(manifest));

            File.Delete(Path.Combine(package, "SafeFW", "SafeFWABs.bin"));
            Assert.False(IntegrityHelper.Instance.IsIntegrity(manifest));
            Assert.Equal(new[] { Path.Combine(package, "SafeFW", "SafeFWABs.bin") }, IntegrityHelper.Instance.LostList);
        }
    }
}
