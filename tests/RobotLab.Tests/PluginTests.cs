using System;
using System.IO;
using Braneza.DralaRaLab.BLL.PluginManager;
using Braneza.DralaRaLab.BLL.PluginManager.Framework;
using Braneza.DralaRaLab.BLL.PluginManager.FtpClientHelper;
using Xunit;

namespace RobotLab.Tests
{
    /// <summary>The plug-in manager (BLL.PluginManager): plug-in packages mirrored to and from the controller, plug-in texts.</summary>
    public class PluginTests
    {
        private static string NewFolder(string name)
        {
            string dir = Path.Combine(Path.GetTempPath(), name + "-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>A controller whose FTP account is the one the plug-in transfers log on with.</summary>
        private static string ControllerFolder()
        {
            string root = NewFolder("robotcontroller");
            var info = new FtpInfo();
            File.WriteAllText(Path.Combine(root, ".ftpusers"), info.UserName + ":" + info.Password + "\n");
            Environment.SetEnvironmentVariable("RobotControllerRoot", root);
            return root;
        }

        private static FtpInfo Ftp(string localStorePath, string pluginFileName)
        {
            return new FtpInfo { Ip = "127.0.0.1", Port = 7777, LocalStorePath = localStorePath, PluginFileName = pluginFileName };
        }

        /// <summary>
        /// A manufacturer plug-in package is pushed to the controller's TPPlugins folder, and on
        /// sync only the packages the local Plugins folder does not hold yet come back.
        /// </summary>
        [Fact]
        public void PackagePushedToControllerIsSyncedBackWhereMissingLocally()
        {
            string root = ControllerFolder();
            string packages = NewFolder("packages");
            File.WriteAllText(Path.Combine(packages, "Weld.plugin"), "weld package");
            File.WriteAllText(Path.Combine(packages, "Glue.plugin"), "glue package");
            var ftp = new FtpClient();
            Assert.True(ftp.PushPluginPackageToTTPluginBy(Ftp(packages + @"\Weld.plugin", "Weld.plugin")).IsSuccess);
            Assert.True(ftp.PushPluginPackageToTTPluginBy(Ftp(packages + @"\Glue.plugin", "Glue.plugin")).IsSuccess);
            Assert.Equal("weld package", File.ReadAllText(Path.Combine(root, "TPPlugins", "Weld.plugin")));

            string plugins = NewFolder("Plugins");
            Directory.CreateDirectory(Path.Combine(plugins, "Glue"));
            Result result = ftp.GetPluginPackageToLocalBy(Ftp(plugins + @"\", null));

            Assert.True(result.IsSuccess);
            Assert.Equal(new[] { "Weld.plugin" }, result.RecordNeedSyncPluginPackage);
            Assert.Equal("weld package", File.ReadAllText(Path.Combine(plugins, "Weld.plugin")));
            Assert.False(File.Exists(Path.Combine(plugins, "Glue.plugin")));
        }

        /// <summary>
        /// A transfer is refused when the controller does not know the account, and a push whose
        /// package file is missing leaves the controller's package as it was.
        /// </summary>
        [Fact]
        public void TransfersAreRefusedWithoutAccountOrPackage()
        {
            string root = ControllerFolder();
            string packages = NewFolder("packages");
            File.WriteAllText(Path.Combine(packages, "Weld.plugin"), "weld package");
            var ftp = new FtpClient();
            Assert.True(ftp.PushPluginPackageToTTPluginBy(Ftp(packages + @"\Weld.plugin", "Weld.plugin")).IsSuccess);

            Result missing = ftp.PushPluginPackageToTTPluginBy(Ftp(packages + @"\Other.plugin", "Weld.plugin"));
            Assert.False(missing.IsSuccess);
            Assert.Equal("weld package", File.ReadAllText(Path.Combine(root, "TPPlugins", "Weld.plugin")));

            File.WriteAllText(Path.Combine(root, ".ftpusers"), "");
            Result refused = ftp.GetPluginPackageToLocalBy(Ftp(NewFolder("Plugins") + @"\", null));
            Assert.False(refused.IsSuccess);
            Assert.Equal(1, refused.ErrorCode);
            Assert.Empty(refused.RecordNeedSyncPluginPackage);
        }

        /// <summary>
        /// The language package a plug-in brings (Language\ZH-CN\ZH-CN.lang under its folder)
        /// translates the plug-in's keys once loaded, and no longer once the plug-in is removed.
        /// </summary>
        [Fact]
        public void PluginLanguagePackageTranslatesItsKeysUntilRemoved()
        {
            string plugin = NewFolder("WeldPlugin");
            Directory.CreateDirectory(Path.Combine(plugin, "Language", "ZH-CN"));
            File.WriteAllText(Path.Combine(plugin, "Language", "ZH-CN", "ZH-CN.lang"),
                "{\"lang\":\"ZH-CN\",\"name\":\"中文\",\"ver\":\"1\",\"date\":\"2024-01-01\",\"entries\":{\"WeldStart\":\"起弧\"}}");
            PluginLanguage language = PluginLanguage.GetInstance();

            Assert.True(language.LoadPluginPackage("Weld", plugin));
            Assert.Equal("起弧", language.PluginGTR("WeldStart"));
            Assert.Equal("WeldStop", language.PluginGTR("WeldStop"));

            language.RemovePluginPackage("Weld");
            Assert.Equal("WeldStart", language.PluginGTR("WeldStart"));
        }

        /// <summary>Two plug-in items read apart (two objects) with the same fields are the same plug-in.</summary>
        [Fact]
        public void PluginItemsWithTheSameFieldsAreEqual()
        {
            TestUi.NewController();
            Func<PluginParamsItem> item = () => new PluginParamsItem { Id = "Weld", ViewName = "WeldView", EntranceLibName = "Weld.dll", FullName = "Weld.Entry", InvokeLibName = "Weld.dll", Version = "1.0" };
            Assert.True(Braneza.DralaRaLab.BLL.PluginManager.PluginManager.GetInstance().IsEqual(item(), item()));
        }
    }
}
