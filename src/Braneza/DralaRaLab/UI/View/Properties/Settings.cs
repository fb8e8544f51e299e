namespace Braneza.DralaRaLab.UI.View.Properties
{
    /// <summary>
    /// The IDE's application settings (the userSettings section of RobotLab.exe.config).
    /// </summary>
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default => defaultInstance;

        /// <summary>Whether the plug-in management (the Add-Ins page) is on.</summary>
        [global::System.Configuration.UserScopedSetting]
        [global::System.Configuration.DefaultSettingValue("True")]
        public bool IsOpenPluginManage
        {
            get { return (bool)this["IsOpenPluginManage"]; }
            set { this["IsOpenPluginManage"] = value; }
        }
    }
}
