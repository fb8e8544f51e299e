// Stand-in for the robot controller itself (a device): one in-process virtual controller that the
// native client SDK stand-ins (TConvertFunc, CDataSrvBase, IController, ITool, FTPHelper, ...) talk to.
// Its state lives in memory; its file system (what FTP reaches) lives in a folder named by the
// appSetting or environment variable "RobotControllerRoot" (default: <bin>/RobotController).
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;

namespace FennoRex
{
    public sealed partial class VirtualController
    {
        /// <summary>Error code the SDK returns when a call needs a connection and there is none.</summary>
        public const int ErrNotConnected = -1;
        /// <summary>Error code for an index or id outside what the controller holds.</summary>
        public const int ErrBadIndex = -2;

        private static VirtualController _instance;
        private static readonly object _sync = new object();

        public static VirtualController Instance
        {
            get
            {
                lock (_sync)
                {
                    if (_instance == null) _instance = new VirtualController();
                    return _instance;
                }
            }
        }

        /// <summary>Written values by name; the controller starts neither compiling nor taking files (TransforFileFlag 0)
        /// and runs no configuration-file operation (BackupStatus 0).</summary>
        private readonly Dictionary<string, object[]> _values = new Dictionary<string, object[]>
        {
            { "TransforFileFlag", new object[] { (short)0 } },
            { "BackupStatus", new object[] { 0 } },
            // The controller's slave buses: the newer Modbus address table (EtherNet/IP and PROFINET slaves
            // offered) and an EtherCAT slave card installed (bit 0).
            { "ModbusAddrType", new object[] { (byte)1 } },
            { "BusInstall", new object[] { 1u } },
            // No field-bus master network downloaded yet, so the CANopen master is stopped.
            { "NetworkFieldBusUpload", new object[] { System.Text.Encoding.UTF8.GetBytes("[]") } },
            { "CanOpenMasterState", new object[] { System.Text.Encoding.UTF8.GetBytes("{\"Status\":\"stopped\"}") } },
        };
        private readonly List<KeyValuePair<string, object[]>> _commands = new List<KeyValuePair<string, object[]>>();

        public bool Connected;
        public string Ip = "";
        /// <summary>The run mode: teach (manual, 1) at the start, as the control panel shows it.</summary>
        public int RunMode = 1;
        public bool ServoEnabled;
        public bool EmergencyStop;
        public bool MechLock;
        public bool DynamicBrake;
        public bool SingAreaHandle;
        public int Speed = 100;
        public int MoveStepGrade;
        public int CoordType = 1;
        /// <summary>The position format (MPosFormat): joint (1) at the start.</summary>
        public int PosFormat = 1;
        public int CurrentTool;
        public int CurrentWobj;
        public int CurrentLoad;
        public int Language;
        /// <summary>Who holds control (M_CTL_AUTHORITY): this software (0, DralaRaLab) at the start.</summary>
        public int ControlAuthority = 0;
        public int RunStatus;
        public int ErrorId;
        public int WarningId;
        public int RobotType;
        public string RobotName = "ROBOT";
        public int CabinetType = 1;
        private DateTime _restoreEnds, _sdFormatEnds;
        public int ToolWobjMatchStatus;
        public bool IdentifyState;
        public int RmtIoStopEnableState;
        public int RmtIoSubMode;
        /// <summary>The modules' communication states; the storage card (3, RC_COMM_SD_STATUS) is in and mounted (1).</summary>
        public ushort[] ModuleCommState = { 0, 0, 0, 1, 0, 0, 0, 0 };
        /// <summary>The mechanical units (name, type, axis count); the first is the active one.</summary>
        public readonly List<Tuple<string, int, int>> MechUnits = new List<Tuple<string, int, int>> { Tuple.Create("ROB_1", 0, 6) };
        public int ActiveMechUnit;
        /// <summary>Whether an independent axis has moved, as IsAnyIndAxisOnMoving answers: 0 one has, 1 none.</summary>
        public int IndAxisMoving = 1;
        public int ZeroPointCalibrateMode;
        public byte SafeDoorState;
        public int IdentifyFunctionType;
        public string ControllerVersion = "1.0.0";
        /// <summary>The controller type and virtual-controller root recorded before connecting.</summary>
        public int ControllerType;
        public string VCRootLocation = string.Empty;
        /// <summary>The automatic-test flag set at the start (message server active).</summary>
        public bool AutoTestFlag;
        public int InputNum = 16, OutputNum = 16, AdNum = 4, DaNum = 4;
        /// <summary>The language packages the controller holds (code, name, factory) and the current one.</summary>
        public readonly List<Tuple<string, string, bool>> Languages = new List<Tuple<string, string, bool>>
        {
            Tuple.Create("ZH-CN", "简体中文", true),
            Tuple.Create("EN", "English", true),
        };
        /// <summary>The current language; the controller keeps it across starts, in the file CurrentLanguage of its folder.</summary>
        public string CurrentLanguage
        {
            get
            {
                string file = Path.Combine(Root, "CurrentLanguage");
                return _currentLanguage ?? (_currentLanguage = File.Exists(file) ? File.ReadAllText(file).Trim() : "ZH-CN");
            }
            set { File.WriteAllText(Path.Combine(Root, "CurrentLanguage"), _currentLanguage = value); }
        }
        private string _currentLanguage;
        public string CooperateMechUnitName = "";
        public ushort ElectricBoxType;
        public bool VisionCalibrating;
        /// <summary>Jog step sizes: joint (degrees), position (mm), pose (degrees).</summary>
        public double[] MoveStepSize = { 1.0, 1.0, 1.0 };
        /// <summary>Load limits of the robot: mass (kg), centroid (mm), inertia (kg*m^2), each min and max.</summary>
        public double MinMass = 0, MaxMass = 20, MinCentroid = -500, MaxCentroid = 500, MinInertia = 0, MaxInertia = 10;
        public double[] JointPos = new double[6];
        public double[] CartPos = new double[6];
        /// <summary>The joints of each mechanical unit other than the robot, by name.</summary>
        private readonly Dictionary<string, double[]> _unitJoints = new Dictionary<string, double[]>();

        /// <summary>The joints of the active mechanical unit: the robot's (JointPos), else the unit's own, as many as it
        /// has axes (zero at first).</summary>
        public double[] ActiveJoints
        {
            get
            {
                var unit = MechUnits[Math.Min(ActiveMechUnit, MechUnits.Count - 1)];
                lock (_unitJoints)
                    return unit.Item2 == 0 ? JointPos : _unitJoints.TryGetValue(unit.Item1, out double[] joints) ? joints : _unitJoints[unit.Item1] = new double[unit.Item3];
            }
        }
        public readonly Dictionary<int, int> TaskStatus = new Dictionary<int, int>();
        public readonly Dictionary<int, bool> DigitalOut = new Dictionary<int, bool>();
        public readonly Dictionary<int, bool> DigitalIn = new Dictionary<int, bool>();
        public int ToolCount = 16;
        public int WobjCount = 16;
        public int LoadCount = 16;

        /// <summary>Raised after the state named by the first argument changed; the second is the new value or the id.</summary>
        public event Action<string, object> Changed;

        public void Raise(string what, object value)
        {
            var h = Changed;
            if (h != null) h(what, value);
        }

        public string Root
        {
            get
            {
                string root = Environment.GetEnvironmentVariable("RobotControllerRoot");
                if (string.IsNullOrEmpty(root))
                {
                    try { root = ConfigurationManager.AppSettings["RobotControllerRoot"]; } catch (ConfigurationException) { root = null; }
                }
                if (string.IsNullOrEmpty(root))
                    root = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "RobotController");
                Directory.CreateDirectory(root);
                // The controller's craft-parameter folder is part of its file system (the code reads craft files from it
                // and takes the folder missing as a fault).
                Directory.CreateDirectory(Path.Combine(root, "TecParameter"));
                return root;
            }
        }

        /// <summary>Maps a controller path ("/a/b.txt" or "a\b.txt") into the folder; refuses paths leaving it.</summary>
        public string MapPath(string remote)
        {
            string rel = (remote ?? "").Replace('\\', '/').TrimStart('/');
            string root = Path.GetFullPath(Root);
            string full = Path.GetFullPath(Path.Combine(root, rel));
            if (!full.StartsWith(root, StringComparison.Ordinal))
                throw new UnauthorizedAccessException(remote);
            return full;
        }

        /// <summary>Counts the connections made, so that what holds for one connection can tell it from the next.</summary>
        public int ConnectionNumber;

        /// <summary>
        /// The controller's own settings, which the program reads but never writes (its model, options, the state
        /// a person sets at the device): the "name=value[,value...]" lines of this file in Root, taken when the
        /// stand-in starts and at each connection; a name of one of the public fields above sets that field (and is
        /// reported as its change), any other is held as a written value. None by default.
        /// </summary>
        public const string SettingsFile = ".controller";

        private void LoadSettings()
        {
            string file = Path.Combine(Root, SettingsFile);
            if (!File.Exists(file)) return;
            foreach (string line in File.ReadAllLines(file))
            {
                int eq = line.IndexOf('=');
                if (eq <= 0) continue;
                string name = line.Substring(0, eq).Trim();
                string[] values = line.Substring(eq + 1).Split(',');
                var field = GetType().GetField(name);
                if (field != null && !field.IsInitOnly && (field.FieldType.IsPrimitive || field.FieldType == typeof(string)))
                {
                    field.SetValue(this, Convert.ChangeType(values[0].Trim(), field.FieldType, System.Globalization.CultureInfo.InvariantCulture));
                    Raise(name, field.GetValue(this));
                }
                else
                    lock (_values) { _values[name] = Array.ConvertAll(values, v => (object)v.Trim()); }
            }
        }

        public int Connect(string ip)
        {
            Ip = ip ?? "";
            ConnectionNumber++;
            Connected = true;
            LoadSettings();
            Raise("Connection", true);
            return 0;
        }

        public void Disconnect()
        {
            Jog(0, 0, false);
            Connected = false;
            lock (_subscriptions) { _subscriptions.Clear(); }
            Raise("Connection", false);
        }

        /// <summary>Milliseconds between two steps of a jog.</summary>
        public const int JogTick = 100;
        private System.Threading.Timer _jog;
        private readonly object _jogSync = new object();

        /// <summary>
        /// Jogging: while a jog key is held (pressed) the axis (counted from 1) moves every JogTick ms by Speed/100,
        /// forward for direction 0 and back for 1, while the servo is on: the active unit's joint (an external unit's
        /// always, the robot's in the joint coordinate system, CoordType 1), otherwise the robot's Cartesian coordinate;
        /// each step is reported as a position change.
        /// A release, another key or the end of the connection stops it.
        /// </summary>
        public void Jog(int axis, int direction, bool pressed)
        {
            lock (_jogSync)
            {
                if (_jog != null) _jog.Dispose();
                _jog = null;
                double[] pos = CoordType == 1 || ActiveJoints != JointPos ? ActiveJoints : CartPos;
                if (!pressed || axis < 1 || axis > pos.Length) return;
                double step = (direction == 0 ? 1 : -1) * Speed / 100.0;
                _jog = new System.Threading.Timer(_ =>
                {
                    if (!ServoEnabled) return;
                    pos[axis - 1] += step;
                    Raise("Position", null);
                }, null, JogTick, JogTick);
            }
        }

        /// <summary>A change of the coordinate system also changes the position format to the one of the same number
        /// (joint 1, base 2, tool 3 shown at the flange, work object 4, world 5), so a Cartesian jog shows its position;
        /// the position is reported at once in the new format.</summary>
        public void SetCoordType(int type)
        {
            CoordType = type;
            Raise("CoordType", type);
            if (type < 1 || type > 5) return;
            PosFormat = type;
            Raise("PosFormat", type);
            Raise("Position", null);
        }

        /// <summary>Stores a written value set; returns 0 or ErrNotConnected.</summary>
        public int Write(string key, params object[] values)
        {
            if (!Connected) return ErrNotConnected;
            if (PasswordName(key) != null)
            {
                WritePassword(PasswordName(key), Convert.ToString(values[0], System.Globalization.CultureInfo.InvariantCulture));
                return 0;
            }
            lock (_values) { _values[key] = values; }
            if (!Apply(key, values.Length > 0 ? values[0] : null))
                Raise(key, values.Length == 1 ? values[0] : values);
            return 0;
        }

        /// <summary>
        /// Written values that are part of the controller's own state (run mode, coordinate type,
        /// servo enable, emergency stop, mechanical lock) change that state, so the sub-objects read
        /// them back and raise their events.
        /// </summary>
        private bool Apply(string key, object value)
        {
            switch (key)
            {
                case "Mode": RunMode = Convert.ToInt32(value); Raise("RunMode", RunMode); return true;
                // The mode switch's codes are 1 teach and 3 play-back; the run mode reads play-back as 2.
                case "ChangeMode": RunMode = Convert.ToInt32(value) == 3 ? 2 : Convert.ToInt32(value); Raise("RunMode", RunMode); return true;
                case "CoordType": SetCoordType(Convert.ToInt32(value)); return true;
                case "DevSysTime": SetClock(value); return true;
                case "SpeedGrade": Speed = Convert.ToInt32(value); Raise("Speed", (ushort)Speed); return true;
                case "ElecMachiEnable": ServoEnabled = Convert.ToInt64(value) != 0; Raise("ServoEnabled", ServoEnabled); return true;
                case "MechaLock": MechLock = Convert.ToInt64(value) != 0; Raise("MechLock", MechLock); return true;
                case "CtlAuthority": ControlAuthority = Convert.ToInt32(value); return true;
                // A save of the parameters (the flag 1..10 while saving) is done at once: the flag reads 0 again.
                case "FileSaveFlag": lock (_values) { _values["FileSaveFlag"] = new object[] { 0 }; } return true;
                case "VisionMode": if (Convert.ToInt32(value) != 0) CutClients(); return false;
                case "RmtIoSubMode": RmtIoSubMode = Convert.ToInt32(value); return true;
                case "RmtIoStopEnableState": RmtIoStopEnableState = Convert.ToInt32(value); return true;
                // An emergency stop drops the drives' enable.
                case "EmgeStopOn": EmergencyStop = true; Raise("EmergencyStop", true); ServoEnabled = false; Raise("ServoEnabled", false); SetErrorId(EmergencyStopAlarm); return true;
                case "EmgeStopOff": EmergencyStop = false; Raise("EmergencyStop", false); SetErrorId(0); return true;
                case "ErrorRecordFile": WriteErrorRecord(Convert.ToString(value)); return true;
                case "HisWarning": ClearErrorRecord(); return true;
                case "ReConectReadSysData": WriteVerInfo(); return true;
                case "SyncProjectInfo": SyncProject(Convert.ToString(value)); return true;
                case "DeleteProject": case "ReNameProject": case "PasteProject": ProjectOp(key); return true;
                // The project send folder emptied before a project is sent into it.
                case "ClearProjectTempDir": if (Directory.Exists(MapPath(SentProjectFolder))) Directory.Delete(MapPath(SentProjectFolder), true); Directory.CreateDirectory(MapPath(SentProjectFolder)); return true;
                case "UdpSendTo": Subscribe((byte[])value); return false;
                case "StartMove": RunProgram(); return false;
                case "StopMove": StopProgram(); return false;
                case "OneStepAhead": StepProgram(); return false;
                case "AllTasksBackToStartLine":
                case "TaskBackStartLine": ProgramBackToStart(); return false;
                case "MaintenanceDataClear": ClearValues("MaintenanceUsage/"); return true;
                case "StartupBackupConfigure": BackupConfigure(); return true;
                case "StartupLoadConfigure": LoadConfigure(); return true;
                // A factory reset (the default-value mark 1 while restoring) takes a second, as a controller's is not
                // over at once: the IDE hears of its end only after it has sent the command and registered for that end.
                case "DefValueMark": _restoreEnds = DateTime.Now.AddSeconds(1); return true;
                // Nor is a storage-card format (SDFormatCmd 1): its status reads 1 (formatting) for three seconds, then 11 (done).
                case "SDFormatCmd": if (Convert.ToInt32(value) == 1) _sdFormatEnds = DateTime.Now.AddSeconds(3); return true;
                case "SampleDuty": StartSampling(); return false;
                case "HomingOpt": Home(value); return false;
                case "ToolNoLoadCalib": case "ToolLoadIdentify": case "LoadNoLoadCalib": case "LoadLoadIdentify": Identify(key); return false;
                case "ToolIdentifyStop": case "LoadIdentifyStop": Identify(null); return false;
                case "NetworkFieldBusDownload": KeepNetworkFieldBus(Convert.ToString(value)); return true;
                case "CanOpenMasterStop": SetCanOpenMaster(false); return true;
                // A system diagnosis started (nEnable 1) runs until it is stopped (0): its progress is that state
                // (1 running, 3 stopped) and percent 0.
                case "SystemDiagnoseConfig":
                    lock (_values) { _values["SystemDiagnoseProgress"] = new object[] { Convert.ToInt32(value.GetType().GetField("nEnable").GetValue(value)) == 1 ? 1 : 3, 0 }; }
                    return true;
                default: return false;
            }
        }

        /// <summary>Milliseconds a no-load calibration or load identification runs.</summary>
        public const int IdentifyRunTime = 1000;
        private System.Threading.Timer _identify;

        /// <summary>
        /// A no-load calibration or load identification (command &lt;Tool|Load&gt;NoLoadCalib or ...LoadIdentify) runs
        /// IdentifyRunTime ms and ends finished: a calibration marks its trajectory calibrated (&lt;Tool|Load&gt;NoLoadCalibrated
        /// 1), then the identify status 1 (finished) is reported. A stop (command null here) ends the run unreported.
        /// </summary>
        private void Identify(string command)
        {
            lock (_jogSync)
            {
                if (_identify != null) _identify.Dispose();
                _identify = command == null ? null : new System.Threading.Timer(_ =>
                {
                    if (command.EndsWith("NoLoadCalib", StringComparison.Ordinal))
                        lock (_values) { _values[command.Substring(0, 4) + "NoLoadCalibrated"] = new object[] { 1 }; }
                    Raise("IdentifyStatus", 1);
                }, null, IdentifyRunTime, System.Threading.Timeout.Infinite);
            }
        }

        /// <summary>
        /// A homing started (HomingOpt, cmd 1) in the homing mode (run mode 6) is done at once: the axis homed (0 J1,
        /// 1 J2, 2 J3 and J4) stands at its home position, joint 0, and the result (HomingSts, the record the IDE reads:
        /// axis, status 2 success, the zero pulses found) holds for each the zero the controller holds under
        /// ZeroPointCalibrateValue (index = axis, 0 when none), as a zero-point calibration finds it.
        /// </summary>
        private void Home(object opt)
        {
            Func<object, string, object> field = (o, name) => o.GetType().GetField(name).GetValue(o);
            if (Convert.ToInt32(field(opt, "cmd")) != 1 || RunMode != 6) return;
            short axis = Convert.ToInt16(field(opt, "axis"));
            object result = Activator.CreateInstance(opt.GetType().Assembly.GetType("MelraLia.M_ST_HOMING_RES"));
            var zero = (int[])field(result, "zeroAbsPos");
            for (int i = 0; i < (axis == 2 ? 2 : 1); i++)
            {
                JointPos[axis + i] = 0;
                zero[i] = Read<int>("ZeroPointCalibrateValue", axis + i);
            }
            result.GetType().GetField("axis").SetValue(result, axis);
            result.GetType().GetField("status").SetValue(result, (short)2);
            lock (_values) { _values["HomingSts"] = new object[] { result }; }
            Raise("Position", null);
        }

        /// <summary>Where the controller keeps the configuration file of a master bus (by its type: CANopen 0, DeviceNet 1,
        /// EtherNet/IP 3), as the IDE puts it there by FTP; EtherCAT keeps its own files.</summary>
        private static readonly Dictionary<int, string> FieldBusFiles = new Dictionary<int, string>
        {
            { 0, "CANopen/canopen.json" }, { 1, "DeviceNet/devicenet.json" }, { 3, "robotConfParameter/EtIPConfig.json" },
        };

        /// <summary>
        /// The master buses downloaded last (a JSON list of Type, IsActivated, IsChanged, Path) are what an upload
        /// reports (NetworkFieldBusUpload: Type, ActiveCmd, Path), each with the file the controller keeps for it; the
        /// CANopen master runs when CANopen is activated, else it is stopped. The EtherCAT bus's entry (Type 2) is the
        /// controller's EtherCAT management file, robotConfParameter/FBusMEcatManageCfg.jsn, which an EtherCAT upload fetches.
        /// </summary>
        private void KeepNetworkFieldBus(string download)
        {
            var json = new System.Web.Script.Serialization.JavaScriptSerializer();
            var upload = new List<Dictionary<string, object>>();
            foreach (var bus in json.Deserialize<List<Dictionary<string, object>>>(download) ?? new List<Dictionary<string, object>>())
                if (FieldBusFiles.TryGetValue(Convert.ToInt32(bus["Type"]), out string file))
                {
                    upload.Add(new Dictionary<string, object> { { "Type", bus["Type"] }, { "ActiveCmd", bus["IsActivated"] }, { "Path", file } });
                    if (Convert.ToInt32(bus["Type"]) == 0) SetCanOpenMaster(Convert.ToInt32(bus["IsActivated"]) == 1);
                }
                else if (Convert.ToInt32(bus["Type"]) == 2)
                {
                    Directory.CreateDirectory(MapPath("robotConfParameter"));
                    File.WriteAllText(MapPath("robotConfParameter/FBusMEcatManageCfg.jsn"), json.Serialize(bus));
                }
            lock (_values) { _values["NetworkFieldBusUpload"] = new object[] { System.Text.Encoding.UTF8.GetBytes(json.Serialize(upload)) }; }
        }

        /// <summary>The CANopen master's state as the controller reports it (CanOpenMasterState): running or stopped.</summary>
        private void SetCanOpenMaster(bool running)
        {
            string state = "{\"Status\":\"" + (running ? "running" : "stopped") + "\"}";
            lock (_values) { _values["CanOpenMasterState"] = new object[] { System.Text.Encoding.UTF8.GetBytes(state) }; }
        }

        /// <summary>The controller's configuration backup file, which FTP fetches as ./Exchange/robotcfg.cfg.bk.</summary>
        public const string BackupFile = "Exchange/robotcfg.cfg.bk";

        /// <summary>
        /// Backs up the configuration: every value written to the controller, one "name=value;value..." line
        /// each (the native backup format is not in the tree), into BackupFile; then the file operation is
        /// done (BackupStatus 1).
        /// </summary>
        private void BackupConfigure()
        {
            var text = new System.Text.StringBuilder();
            lock (_values)
            {
                foreach (var kv in _values)
                    text.Append(kv.Key).Append('=').Append(string.Join(";", Array.ConvertAll(kv.Value, v => Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture)))).Append('\n');
            }
            string file = MapPath(BackupFile);
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.WriteAllText(file, text.ToString());
            lock (_values) { _values["BackupStatus"] = new object[] { 1 }; }
        }

        /// <summary>
        /// Loads a configuration put into BackupFile: each of its lines whose values are all numbers (the settings; a
        /// record written as a whole has no such text form) is written again, as BackupConfigure wrote it; then the
        /// file operation is done (BackupStatus 1). No file: nothing is loaded and the operation fails (BackupStatus 2).
        /// </summary>
        private void LoadConfigure()
        {
            string file = MapPath(BackupFile);
            if (!File.Exists(file)) { lock (_values) { _values["BackupStatus"] = new object[] { 2 }; } return; }
            foreach (string line in File.ReadAllLines(file))
            {
                int eq = line.IndexOf('=');
                if (eq <= 0) continue;
                string[] parts = line.Substring(eq + 1).Split(';');
                if (Array.TrueForAll(parts, v => double.TryParse(v, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out _)))
                    lock (_values) { _values[line.Substring(0, eq)] = Array.ConvertAll(parts, v => (object)v); }
            }
            lock (_values) { _values["BackupStatus"] = new object[] { 1 }; }
        }

        /// <summary>Forgets every value stored under a key that starts with prefix.</summary>
        private void ClearValues(string prefix)
        {
            lock (_values)
            {
                foreach (string key in new List<string>(_values.Keys))
                    if (key.StartsWith(prefix, StringComparison.Ordinal)) _values.Remove(key);
            }
        }

        /// <summary>The folder a project is sent into before the controller takes it (beside TeachProgram).</summary>
        public const string SentProjectFolder = "RobDefaultProjectFolder";

        /// <summary>
        /// The controller takes the project sent into SentProjectFolder as the project at path
        /// ("/robot/TeachProgram/name"; "/robot" is the folder's root): its files are copied there
        /// and it becomes the active project, parsed (ProjectParserFlag 1).
        /// </summary>
        private void SyncProject(string path)
        {
            string rel = path.StartsWith("/robot/", StringComparison.Ordinal) ? path.Substring("/robot/".Length) : path;
            CopyTree(MapPath(SentProjectFolder), MapPath(rel));
            lock (_values)
            {
                _values["ActiveProjectDir"] = new object[] { Path.GetFileName(rel.TrimEnd('/')) };
                _values["ProjectParserFlag"] = new object[] { (sbyte)1 };
            }
            ProjectFolder = MapPath(rel);
            LoadProgram();
        }

        /// <summary>
        /// A project's delete, rename or paste (op 1, 2, 3 of ProjectOpState) is done at once on its folder under
        /// TeachProgram: removed, moved to the new name, copied under the new name, its project file (name.prj)
        /// renamed with it. Its state reads 1 (done), or -10 (failed) when the project is missing or the new name is taken.
        /// </summary>
        private void ProjectOp(string key)
        {
            string name = Read<string>(key), newName = Read<string>(key, 1);
            string from = MapPath("TeachProgram/" + name), to = MapPath("TeachProgram/" + newName);
            int op = key == "DeleteProject" ? 1 : key == "ReNameProject" ? 2 : 3;
            bool ok = Directory.Exists(from) && (op == 1 || !Directory.Exists(to));
            if (ok && op == 1) Directory.Delete(from, true);
            if (ok && op == 2) Directory.Move(from, to);
            if (ok && op == 3) CopyTree(from, to);
            string prj = Path.Combine(to, name + ".prj");
            if (ok && op > 1 && File.Exists(prj)) File.Move(prj, Path.Combine(to, newName + ".prj"));
            lock (_values) { _values["ProjectOpState[" + op + "]"] = new object[] { (short)(ok ? 1 : -10) }; }
        }

        private static void CopyTree(string src, string dest)
        {
            if (!Directory.Exists(src)) return;
            Directory.CreateDirectory(dest);
            foreach (string f in Directory.GetFiles(src)) File.Copy(f, Path.Combine(dest, Path.GetFileName(f)), true);
            foreach (string d in Directory.GetDirectories(src)) CopyTree(d, Path.Combine(dest, Path.GetFileName(d)));
        }

        /// <summary>Records a command with its arguments; returns 0 or ErrNotConnected.</summary>
        public int Command(string key, params object[] args)
        {
            if (!Connected) return ErrNotConnected;
            lock (_commands) { _commands.Add(new KeyValuePair<string, object[]>(key, args)); }
            if (key == "EthCommonOperation") return EthCommonOperation(args);
            if (key == "VisionTestData") return VisionCamera(args);
            if (!Apply(key, args.Length > 0 ? args[0] : null))
                Raise(key, args);
            return 0;
        }

        /// <summary>
        /// The vision calibration's camera (a device), the plainest one: a trigger (request 1, with the reply's frame
        /// head, separator and terminator) sees where the robot stands, its first two joint values as the image X and
        /// Y, and keeps the reply (VisionCameraReply, e.g. "S;12.5;-40#"), saved and connected (VisionDataSavedFlag 0, 1).
        /// A connect (request 5) sets the controller's connected flag (VisionConectFlag 1), a disconnect (3) clears it.
        /// </summary>
        private int VisionCamera(object[] args)
        {
            if ((int)args[0] == 5 || (int)args[0] == 3) return Write("VisionConectFlag", (int)args[0] == 5 ? 1 : 0);
            if ((int)args[0] != 1) return 0;
            string head = (string)args[1], separator = (string)args[2];
            Write("VisionCameraReply", string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}{1}{2}{3}{4}",
                head == "" ? "" : head + separator, JointPos[0], separator, JointPos[1], args[3]));
            return Write("VisionDataSavedFlag", new[] { 0, 1 });
        }

        public IList<KeyValuePair<string, object[]>> Commands { get { return _commands; } }

        /// <summary>Reads back a value written under key (its index-th part), or the default when none was.</summary>
        public T Read<T>(string key, int index = 0)
        {
            object state = null;
            switch (key)
            {
                case "ErroStop": state = EmergencyStop ? 1 : 0; break;
                case "MechaLock": state = MechLock ? 1 : 0; break;
                case "RunMode": state = RunMode; break;
                case "EmergencyStop": state = EmergencyStop ? 1 : 0; break;
                case "CoordType": state = CoordType; break;
                case "RmtIoSubMode": state = RmtIoSubMode; break;
                case "RmtIoStopEnableState": state = RmtIoStopEnableState; break;
                case "SubscribeData": state = NextSubscribeFrame(); break;
                case "CtlAuthority": state = ControlAuthority; break;
                case "DevSysTime": state = Clock(typeof(T)); break;
                case "VisionMode": if (index == 1) state = _serverPort; break;
                case "DefValueMark": state = DateTime.Now < _restoreEnds ? 1 : 0; break;
                case "SDFormatStatus": state = DateTime.Now < _sdFormatEnds ? 1 : 11; break;
                case "MemoryAssignConfig": lock (_values) { if (!_values.ContainsKey(key)) state = FactoryMemoryAssign(typeof(T)); } break;
                default: if (PasswordName(key) != null) state = ReadPassword(PasswordName(key)); break;
            }
            // An input reads at its forced level: its own state (as written) with the force-low bits cleared, the force-high bits set.
            if (key.StartsWith("FieldBusInputStatus/", StringComparison.Ordinal))
            {
                string addr = key.Substring("FieldBusInputStatus/".Length);
                object[] own;
                lock (_values) { _values.TryGetValue(key, out own); }
                state = ((own == null ? 0 : Convert.ToInt32(own[0])) & ~Read<int>("FieldBusInputForceLowStatus/" + addr) | Read<int>("FieldBusInputForceHighStatus/" + addr)) & 0xFF;
            }
            if (state != null) return (T)Convert.ChangeType(state, typeof(T));
            object[] v;
            lock (_values)
            {
                if (!_values.TryGetValue(key, out v) || v.Length <= index || v[index] == null) return default(T);
            }
            object o = v[index];
            if (o is T) return (T)Copy(o);
            if (typeof(T).IsEnum) return (T)Enum.ToObject(typeof(T), Convert.ToInt64(o));
            if (typeof(T).IsArray && !(o is Array))
            {
                // A list (a settings line's "value,value..."): its parts from index on, as the array asked for.
                Type element = typeof(T).GetElementType();
                Array parts = Array.CreateInstance(element, v.Length - index);
                for (int i = 0; i < parts.Length; i++)
                    parts.SetValue(Convert.ChangeType(v[index + i], element, System.Globalization.CultureInfo.InvariantCulture), i);
                return (T)(object)parts;
            }
            return (T)Convert.ChangeType(o, typeof(T));
        }

        /// <summary>A stored value as a read hands it out, as a native read fills the caller's own record: an array or a
        /// record (a type not the runtime's own) is a copy, its arrays and records copied too, so a caller that changes
        /// what it read leaves the controller's value as it was.</summary>
        private static object Copy(object o)
        {
            if (o is Array array)
            {
                array = (Array)array.Clone();
                if (array.Rank == 1 && !array.GetType().GetElementType().IsPrimitive)
                    for (int i = 0; i < array.Length; i++) array.SetValue(Copy(array.GetValue(i)), i);
                return array;
            }
            if (o == null || o.GetType().IsEnum || o.GetType().Assembly == typeof(object).Assembly) return o;
            object copy = typeof(object).GetMethod("MemberwiseClone", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(o, null);
            foreach (var field in o.GetType().GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic))
                if (!field.FieldType.IsPointer) field.SetValue(copy, Copy(field.GetValue(o)));
            return copy;
        }

        public bool Has(string key)
        {
            if (key == "SubscribeData") return HasSubscriptions;
            if (key == "DevSysTime" || key == "MemoryAssignConfig" || key == "SDFormatStatus") return true;
            if (PasswordName(key) != null) return ReadPassword(PasswordName(key)) != null;
            lock (_values) { return _values.ContainsKey(key); }
        }

        /// <summary>
        /// The controller's password store: the "name:password" lines of this file in Root, name being a user
        /// mode's number (the passwords written as "UserPwd/&lt;mode&gt;") or "safety" (the functional-safety
        /// password, "SafeParaPassword"); none by default.
        /// </summary>
        public const string PasswordFile = ".passwords";

        private static string PasswordName(string key)
        {
            if (key == "SafeParaPassword") return "safety";
            return key.StartsWith("UserPwd/", StringComparison.Ordinal) ? key.Substring("UserPwd/".Length) : null;
        }

        /// <summary>The password stored under name; null when there is none.</summary>
        private string ReadPassword(string name)
        {
            string file = Path.Combine(Root, PasswordFile);
            if (!File.Exists(file)) return null;
            foreach (string line in File.ReadAllLines(file))
                if (line.StartsWith(name + ":", StringComparison.Ordinal)) return line.Substring(name.Length + 1);
            return null;
        }

        private void WritePassword(string name, string password)
        {
            string file = Path.Combine(Root, PasswordFile);
            var lines = File.Exists(file) ? new List<string>(File.ReadAllLines(file)) : new List<string>();
            lines.RemoveAll(l => l.StartsWith(name + ":", StringComparison.Ordinal));
            lines.Add(name + ":" + password);
            File.WriteAllLines(file, lines);
        }

        /// <summary>The keys of the written values that start with prefix.</summary>
        public List<string> Keys(string prefix)
        {
            lock (_values)
            {
                var keys = new List<string>();
                foreach (string k in _values.Keys) if (k.StartsWith(prefix, StringComparison.Ordinal)) keys.Add(k);
                return keys;
            }
        }

        /// <summary>Removes the written values whose keys start with prefix.</summary>
        public void Remove(string prefix)
        {
            foreach (string k in Keys(prefix))
                lock (_values) { _values.Remove(k); }
        }

        private readonly Dictionary<string, byte[]> _blobs = new Dictionary<string, byte[]>();

        /// <summary>Stores a native record as its bytes.</summary>
        public unsafe void WriteBlob(string key, void* data, int size)
        {
            var b = new byte[size];
            for (int i = 0; i < size; i++) b[i] = ((byte*)data)[i];
            lock (_blobs) { _blobs[key] = b; }
        }

        /// <summary>Copies a stored native record out; false (and zeroes) when none was stored.</summary>
        public unsafe bool ReadBlob(string key, void* data, int size)
        {
            byte[] b;
            lock (_blobs) { _blobs.TryGetValue(key, out b); }
            for (int i = 0; i < size; i++) ((byte*)data)[i] = b != null && i < b.Length ? b[i] : (byte)0;
            return b != null;
        }

    }
}
