using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using MelraLia;
using Newtonsoft.Json;

namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    /// <summary>
    /// A virtual controller of this PC: a system folder made from a controller version
    /// (VC\Versions\&lt;version&gt;) under VC\Systems\&lt;name&gt;, whose runtime executables (the motion
    /// server and the controller, in usr\lib) are started and then reached like a controller over
    /// the loopback address. The created ones are stored as a JSON list (RelativeStorePath).
    /// Paths are relative to the program folder until the attribute presenter makes them absolute.
    /// </summary>
    public class VirtualController : RobotDevice
    {
        public const string RelativeVersionPath = "\\VC\\Versions";
        public const string RelativeSystemPath = "\\VC\\Systems";
        public const string RelativeStorePath = "\\VC\\Historys\\VirtualControllers.vc";

        /// <summary>Model, cabinet, firmware mapping and version files of a version (after its folder).</summary>
        public const string Rel_RP_Body_Src = "\\params\\Standard\\Body";
        public const string Rel_RP_Cabi_Src = "\\params\\Standard\\Cabinet";
        public const string Rel_RP_DspMapping_Src = "\\params\\Standard\\dspfw_mapping.list";
        public const string Rel_RP_Version_Src = "\\params\\Standard\\version";

        public static readonly string tstrMakeaChoice = DTOTools.GTR("请选择");
        public static readonly string tstrSixJoint = DTOTools.GTR("六轴机器人");
        public static readonly string tstrScaraA = DTOTools.GTR("SCARA机器人");
        public static readonly string tstrScaraR = DTOTools.GTR("SCARA机器人(R)");

        /// <summary>The product of each robot family offered.</summary>
        public static readonly Dictionary<string, string> ReRobotTypeDict = new Dictionary<string, string>
        {
            { tstrSixJoint, "ArticulatedArm_A" },
            { tstrScaraA, "Scara_A" },
            { tstrScaraR, "Scara_R" },
        };

        /// <summary>The motion server of each robot family.</summary>
        private static readonly Dictionary<string, string> ServerExeDict = new Dictionary<string, string>
        {
            { tstrSixJoint, "dsp_Six.exe" },
            { tstrScaraA, "dsp_Scara.exe" },
            { tstrScaraR, "dsp_ScaraR.exe" },
        };

        public Guid Id { get; set; }

        public string Ip { get; set; } = "127.0.0.1";

        public ushort Port { get; set; } = 3333;

        public string VersionPath { get; set; } = "";

        public string SystemVersion { get; set; }

        public string RobotType { get; set; }

        public string RobotCabinetType { get; set; }

        public string StorePath { get; set; } = "";

        public string ControllerExeName { get; set; } = "controller.exe";

        public string ServerExeName { get; set; }

        public string RoboProudct { get; set; }

        public string MotioncfgPath { get; set; } = "";

        public string RobotParamsPath { get; set; } = "";

        public bool IsConnected { get; set; }

        [JsonIgnore]
        public object DeviceCommand { get; set; }

        /// <summary>Makes the system folder of a new virtual controller.</summary>
        public void CreateFileByDeviceName(string deviceName, string systemsPath)
        {
            Directory.CreateDirectory(Path.Combine(systemsPath, deviceName));
        }

        /// <summary>
        /// Copies the folder src into dest, leaving out the entries of src named in excludes
        /// (parted by ';'); autoReset is set when done.
        /// </summary>
        public Task CopyDirectoryAsync(string src, string dest, AutoResetEvent autoReset, string excludes)
        {
            return Task.Run(() =>
            {
                try
                {
                    var left = (excludes ?? "").Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                    CopyTree(src, dest, name => !left.Contains(name, StringComparer.OrdinalIgnoreCase));
                }
                finally
                {
                    autoReset.Set();
                }
            });
        }

        /// <summary>
        /// Copies the motion files into dest; the motion server of the robot family chosen
        /// (robotProduct) becomes virtualController's server. autoReset is set when done.
        /// </summary>
        public Task CopyDirectoryAsync(string src, string dest, string robotProduct, VirtualController virtualController, AutoResetEvent autoReset)
        {
            return Task.Run(() =>
            {
                try
                {
                    CopyTree(src, dest, name => true);
                    string server;
                    if (ServerExeDict.TryGetValue(robotProduct ?? "", out server))
                        virtualController.ServerExeName = server;
                }
                finally
                {
                    autoReset.Set();
                }
            });
        }

        /// <summary>
        /// Copies the file of the model (or cabinet) named from src, found by its name without
        /// extension or as the one file of a folder of that name, into dest as targetName;
        /// autoReset is set when done.
        /// </summary>
        public Task CopyDirectoryAsync(string src, string dest, string name, string targetName, AutoResetEvent autoReset)
        {
            return Task.Run(() =>
            {
                try
                {
                    string file = Directory.GetFiles(src, "*", SearchOption.AllDirectories)
                        .FirstOrDefault(f => Path.GetFileNameWithoutExtension(f) == name);
                    if (file == null)
                    {
                        string dir = Directory.GetDirectories(src, name, SearchOption.AllDirectories).FirstOrDefault();
                        if (dir != null) file = Directory.GetFiles(dir).FirstOrDefault();
                    }
                    if (file == null)
                        throw new FileNotFoundException(DTOTools.GTR("找不到文件") + ": " + name, src);
                    Directory.CreateDirectory(dest);
                    File.Copy(file, Path.Combine(dest, targetName), true);
                }
                finally
                {
                    autoReset.Set();
                }
            });
        }

        private static void CopyTree(string src, string dest, Func<string, bool> take)
        {
            Directory.CreateDirectory(dest);
            foreach (string dir in Directory.GetDirectories(src))
            {
                string name = Path.GetFileName(dir);
                if (take(name)) CopyTree(dir, Path.Combine(dest, name), n => true);
            }
            foreach (string file in Directory.GetFiles(src))
            {
                string name = Path.GetFileName(file);
                if (take(name)) File.Copy(file, Path.Combine(dest, name), true);
            }
        }

        /// <summary>
        /// Writes this controller's robot model, cabinet and product into its motion
        /// configuration (motioncfg.ini, key=value lines), keeping its other lines.
        /// </summary>
        public void UpdateMotionCfgData()
        {
            string path = MotioncfgPath.Contains(Application.StartupPath) ? MotioncfgPath : Application.StartupPath + MotioncfgPath;
            var lines = File.Exists(path) ? File.ReadAllLines(path).ToList() : new List<string>();
            var values = new Dictionary<string, string>
            {
                { nameof(RobotType), RobotType ?? "" },
                { nameof(RobotCabinetType), RobotCabinetType ?? "" },
                { nameof(RoboProudct), RoboProudct ?? "" },
            };
            foreach (var pair in values)
            {
                int i = lines.FindIndex(l => l.Split('=')[0].Trim() == pair.Key);
                if (i >= 0) lines[i] = pair.Key + "=" + pair.Value;
                else lines.Add(pair.Key + "=" + pair.Value);
            }
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllLines(path, lines);
        }

        /// <summary>Whether the runtime executable named runs.</summary>
        public bool CheckExeIsExist(string exeName)
        {
            return FennoRex.VirtualControllerRuntime.IsRunning(exeName);
        }

        /// <summary>Stops the runtime executables named; autoReset is set when done.</summary>
        public void CloseExeByName(string[] exeNames, AutoResetEvent autoReset)
        {
            foreach (string name in exeNames)
                FennoRex.VirtualControllerRuntime.Stop(name);
            autoReset.Set();
        }

        /// <summary>
        /// Starts the runtime executable exeName of the folder path; once the controller runs,
        /// this is the current virtual controller (marked on the caller's thread, as the main
        /// window's ribbon follows it). autoReset is set when done (also on failure, which is logged).
        /// </summary>
        public async Task OpenVritualControllerExeAsync(string path, string exeName, AutoResetEvent autoReset, int resetCount)
        {
            try
            {
                if (!await Task.Run(() => FennoRex.VirtualControllerRuntime.Start(Path.Combine(path, exeName ?? ""))))
                {
                    Logger.PrintMessage(DTOTools.GTR("{0}启动失败").Replace("{0}", exeName));
                    return;
                }
                if (string.Equals(exeName, ControllerExeName, StringComparison.OrdinalIgnoreCase))
                    MarkVirtual(this);
            }
            finally
            {
                autoReset.Set();
            }
        }

        /// <summary>Stops the executables of virtualController; it is no longer the current virtual controller.</summary>
        public void CloseItemProcess(VirtualController virtualController)
        {
            if (virtualController == null) return;
            FennoRex.VirtualControllerRuntime.Stop(virtualController.ControllerExeName);
            if (!string.IsNullOrEmpty(virtualController.ServerExeName))
                FennoRex.VirtualControllerRuntime.Stop(virtualController.ServerExeName);
            virtualController.IsConnected = false;
            if (RobotController.CurrentVirtualController == virtualController)
                MarkVirtual(null);
        }

        /// <summary>Ends the link to virtualController.</summary>
        public void Disconnecte(VirtualController virtualController)
        {
            MController.GetInstance().GetConnection().Disconnect();
            if (virtualController != null) virtualController.IsConnected = false;
        }

        /// <summary>
        /// Tries up to times times, intervalSeconds apart, to open a TCP connection to ip:port;
        /// callback gets whether one opened.
        /// </summary>
        public void IsNetworkAvailable(string ip, int port, int times, int intervalSeconds, Action<bool> callback)
        {
            bool ok = false;
            for (int i = 0; i < times && !ok; i++)
            {
                try
                {
                    using (var client = new TcpClient())
                        ok = client.ConnectAsync(ip, port).Wait(intervalSeconds * 1000) && client.Connected;
                }
                catch (Exception)
                {
                    ok = false;
                }
                if (!ok && i + 1 < times) Thread.Sleep(intervalSeconds * 1000);
            }
            callback?.Invoke(ok);
        }

        /// <summary>The real controller's address when a virtual controller took over (none when none was set).</summary>
        private static object _realIp;

        private static void MarkVirtual(VirtualController current)
        {
            Controller controller = ControllerManager.GetActiveController();
            if (current != null && RobotController.CurrentVirtualController == null && controller != null)
                Command.GetData(controller.PathCode, (uint)RobotControllerParaType.IP_ADDR, ref _realIp, null);
            RobotController.CurrentVirtualController = current;
            RobotController.VCProjetName = current?.DeviceName;
            RobotController.IsVritualController = current != null;
            if (current == null && controller != null)
            {
                // The client is a real controller's again, with the address it had before (the virtual controller's
                // loopback address was its own).
                MController.GetInstance().MSetControllerType(0);
                MController.GetInstance().MSetVCRootLocation("");
                Command.SetData(controller.PathCode, (uint)RobotControllerParaType.IP_ADDR, _realIp, null);
            }
            RobotController.IsVirtualControllerDelegate?.Invoke(current != null);
        }
    }
}
