using System;
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;

namespace Braneza.DralaRaLab.BLL.Config
{
    /// <summary>
    /// The IDE settings kept between runs: default robot, default folders, recent solutions,
    /// the controller's FTP ports and the message-server switch.
    /// </summary>
    public class IdeConfigData
    {
        /// <summary>自动化消息服务是否启用</summary>
        public bool MsgServerActive { get; set; }
        /// <summary>默认机器人轴数</summary>
        public int AxisCount { get; set; } = 6;
        /// <summary>默认机器人名称</summary>
        public string RobotName { get; set; } = "";
        /// <summary>默认机器人本体型号</summary>
        public string RobotStructName { get; set; } = "";
        /// <summary>默认机器人类型(M_RBTTYPE_E)：六轴机器人</summary>
        public int RobotType { get; set; } = 6;
        /// <summary>最近打开的工程路径</summary>
        public string DefaultPath { get; set; } = "";
        /// <summary>最近打开/保存的文件路径</summary>
        public string DefaultFilePath { get; set; } = "";
        /// <summary>最近的解决方案(最后一项为最近的)</summary>
        public List<string> RecentRcSolutionFullNames { get; set; } = new List<string>();
        /// <summary>控制器FTP端口</summary>
        public int RemoteFtpPort { get; set; } = 21;
        /// <summary>控制器FTP端口(首选)</summary>
        public int RemoteFtpPort1 { get; set; } = 7777;
    }

    /// <summary>
    /// Loads and saves the IDE settings in a JSON file beside the program.
    /// </summary>
    public static class IdeConfig
    {
        public const string FileName = "IdeConfig.json";

        private static readonly object _lock = new object();

        /// <summary>当前的配置数据</summary>
        public static IdeConfigData Data { get; private set; } = new IdeConfigData();

        /// <summary>解决方案变化(sender为解决方案全名)；最近列表变化时也通知，sender为打开的解决方案</summary>
        public static event EventHandler SolutionChanged;

        /// <summary>打开的解决方案全名(无则为空)</summary>
        private static string _solution = "";

        private static string FilePath
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, FileName); }
        }

        /// <summary>
        /// 从配置文件重新读取；文件不存在时使用默认值
        /// </summary>
        public static void Refresh()
        {
            lock (_lock)
            {
                IdeConfigData data = null;
                if (File.Exists(FilePath))
                {
                    data = JsonConvert.DeserializeObject<IdeConfigData>(File.ReadAllText(FilePath));
                }
                Data = data ?? new IdeConfigData();
                if (Data.RecentRcSolutionFullNames == null)
                {
                    Data.RecentRcSolutionFullNames = new List<string>();
                }
            }
        }

        /// <summary>
        /// 保存到配置文件
        /// </summary>
        public static void Save()
        {
            lock (_lock)
            {
                File.WriteAllText(FilePath, JsonConvert.SerializeObject(Data, Formatting.Indented));
            }
        }

        /// <summary>
        /// 默认文件目录: 最近文件所在目录，不存在时为"我的文档"
        /// </summary>
        public static string GetDefaultFileDir()
        {
            string defaultDir = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            if (string.IsNullOrWhiteSpace(Data.DefaultFilePath)) return defaultDir;
            string dir = Path.GetDirectoryName(Data.DefaultFilePath);
            return Directory.Exists(dir) ? dir : defaultDir;
        }

        /// <summary>
        /// 解决方案变化: 打开的解决方案记入最近列表末尾并保存，然后通知(关闭时全名为空)
        /// </summary>
        public static void ChangeSolution(string fullName)
        {
            _solution = fullName ?? "";
            if (!string.IsNullOrWhiteSpace(fullName))
            {
                Data.RecentRcSolutionFullNames.RemoveAll(name => string.Equals(name, fullName, StringComparison.OrdinalIgnoreCase));
                Data.RecentRcSolutionFullNames.Add(fullName);
                Save();
            }
            SolutionChanged?.Invoke(_solution, System.EventArgs.Empty);
        }

        /// <summary>
        /// 清除所有最近的解决方案并保存，通知显示最近列表者(打开的解决方案不变)
        /// </summary>
        public static void ClearRecentItems()
        {
            Data.RecentRcSolutionFullNames.Clear();
            Save();
            SolutionChanged?.Invoke(_solution, System.EventArgs.Empty);
        }

        /// <summary>
        /// 从最近的解决方案中清除一项并保存，通知显示最近列表者(打开的解决方案不变)
        /// </summary>
        public static void ClearThisItem(string fullName)
        {
            Data.RecentRcSolutionFullNames.RemoveAll(name => string.Equals(name, fullName, StringComparison.OrdinalIgnoreCase));
            Save();
            SolutionChanged?.Invoke(_solution, System.EventArgs.Empty);
        }
    }
}
