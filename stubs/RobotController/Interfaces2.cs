// Stand-in for the native client SDK's other controller interfaces that MelraLia holds by pointer.
// Each carries the event members MelraLia registers its sinks on; the members MelraLia calls are added as
// the wrappers use them.
using System;
using System.Runtime.InteropServices;

namespace FennoRex
{
    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct IZeroPointRepair
    {
        public int Kind;

        /// <summary>Whether the controller offers zero-point repair to manager-level users (otherwise factory only).</summary>
        public bool CanVisible() { return VirtualController.Instance.Read<int>("ZeroPointRepairVisible") != 0; }

        /// <summary>
        /// Starts a zero-point repair calculation: the points (joint positions), reduction ratios and
        /// current absolute zero are stored as given; refused without a connection.
        /// </summary>
        public bool Calibrate(double[][] points, double[] ratio, double[] zeroPulse)
        {
            return VirtualController.Instance.Write("ZeroPointRepairCalib", points, ratio, zeroPulse) == 0;
        }

        /// <summary>
        /// The result of the last calculation, as the controller holds it ("ZeroPointRepairCalibResult":
        /// success flag, zero pulses, zero changes, tool parameters, point errors, mean and max error); a list
        /// held as text (a .controller value) is its numbers separated by ';'.
        /// Without a connection or a result it answers false and flag 0 (not finished).
        /// </summary>
        public bool ReadResult(out object[] result, out byte finished)
        {
            result = null;
            finished = 0;
            var vc = VirtualController.Instance;
            if (!vc.Connected || !vc.Has("ZeroPointRepairCalibResult")) return false;
            result = new object[7];
            for (int i = 0; i < 7; i++)
            {
                object value = vc.Read<object>("ZeroPointRepairCalibResult", i);
                result[i] = i >= 1 && i <= 4 && value is string list
                    ? Array.ConvertAll(list.Split(';'), v => double.Parse(v, System.Globalization.CultureInfo.InvariantCulture)) : value;
            }
            finished = 1;
            return true;
        }

        public static IZeroPointRepair* Create()
        {
            return NativeHeap.New<IZeroPointRepair>();
        }
    }

    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct ITrajectoryRecovery
    {
        public int Kind;

        public static ITrajectoryRecovery* Create()
        {
            return NativeHeap.New<ITrajectoryRecovery>();
        }
    }

    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct ISoftMove
    {
        public int Kind;

        public static ISoftMove* Create()
        {
            return NativeHeap.New<ISoftMove>();
        }
    }

    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct IRobotMaintenance
    {
        public int Kind;

        /// <summary>Stores the maintenance threshold of a module's axis; refused when not connected or negative.</summary>
        public bool SetMaintenanceThreshold(int module, byte axis, double threshold)
        {
            if (threshold < 0) return false;
            return VirtualController.Instance.Write("MaintenanceThreshold/" + module + "/" + axis, threshold) == 0;
        }

        /// <summary>Stores when a module's axis was last maintained (year, month, day, hour, minute, second).</summary>
        public bool SetMaintenanceTime(int module, byte axis, ushort year, byte month, byte day, byte hour, byte minute, byte second)
        {
            if (month < 1 || month > 12 || day < 1 || day > 31 || hour > 23 || minute > 59 || second > 59) return false;
            return VirtualController.Instance.Write("MaintenanceTime/" + module + "/" + axis, year, month, day, hour, minute, second) == 0;
        }

        public static IRobotMaintenance* Create()
        {
            return NativeHeap.New<IRobotMaintenance>();
        }
    }

    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ILanguage
    {
        public int Kind;

        public int GetLanguageCount() { return VirtualController.Instance.Languages.Count; }

        /// <summary>Fills item with language package index (code, name, factory flag).</summary>
        public bool GetLanguageItem(int index, LanguageItem* item)
        {
            var list = VirtualController.Instance.Languages;
            if (index < 0 || index >= list.Count) return false;
            Copy(list[index].Item1, &item->Code);
            Copy(list[index].Item2, &item->Name);
            item->IsFactory = (byte)(list[index].Item3 ? 1 : 0);
            return true;
        }

        public string GetCurrentLanguage() { return VirtualController.Instance.CurrentLanguage; }

        /// <summary>Switches to the package with that code; false for a code the controller lacks or when not connected.</summary>
        public bool ChangeCurrentLanguage(string code)
        {
            var vc = VirtualController.Instance;
            if (!vc.Connected || !vc.Languages.Exists(l => l.Item1 == code)) return false;
            vc.CurrentLanguage = code;
            vc.SaveLanguage();
            vc.Raise("Language", code);
            return true;
        }

        private static void Copy(string text, std.basic_string* s)
        {
            byte[] b = System.Text.Encoding.Default.GetBytes(text ?? "");
            int n = System.Math.Min(b.Length, 63);
            for (int i = 0; i < n; i++) s->Chars[i] = (sbyte)b[i];
            s->Chars[n] = 0;
        }

        public static ILanguage* Create()
        {
            return NativeHeap.New<ILanguage>();
        }
    }

    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct IInterferenceZonesAndTools
    {
        public int Kind;

        /// <summary>The number of interference zones and of end-of-arm monitoring objects.</summary>
        public const int Count = 16;

        /// <summary>
        /// Reads a record the controller holds under key (zeroes when none was written);
        /// ErrNotConnected when not connected, ErrBadIndex for an index outside 0..Count-1.
        /// </summary>
        public int Read(string key, int index, void* data, int size)
        {
            var vc = VirtualController.Instance;
            if (!vc.Connected) return VirtualController.ErrNotConnected;
            if (index < 0 || index >= Count) return VirtualController.ErrBadIndex;
            vc.ReadBlob(key, data, size);
            return 0;
        }

        /// <summary>Stores a record under key; the same errors as Read.</summary>
        public int Write(string key, int index, void* data, int size)
        {
            var vc = VirtualController.Instance;
            if (!vc.Connected) return VirtualController.ErrNotConnected;
            if (index < 0 || index >= Count) return VirtualController.ErrBadIndex;
            vc.WriteBlob(key, data, size);
            vc.Raise(key, index);
            return 0;
        }

        /// <summary>Activation flags and remarks of all zones (tools: false).</summary>
        public int ReadActivateStatus(bool zones, INTERFER_ZONES_STATUS* status)
        {
            return Read(zones ? "InterferZonesStatus" : "InterferToolsStatus", 0, status, sizeof(INTERFER_ZONES_STATUS));
        }

        public int WriteActivateStatus(bool zones, INTERFER_ZONES_STATUS* status)
        {
            return Write(zones ? "InterferZonesStatus" : "InterferToolsStatus", 0, status, sizeof(INTERFER_ZONES_STATUS));
        }

        /// <summary>Zone index (one never written is zeroes but for its index).</summary>
        public int ReadZone(ushort index, INTERFER_ZONE* zone)
        {
            int nErr = Read("InterferZone/" + index, index, zone, sizeof(INTERFER_ZONE));
            if (nErr == 0) zone->u16Index = index;
            return nErr;
        }

        /// <summary>Stores the zone and, under InterferZoneWobj/&lt;i&gt;, the frames of its work object as the controller holds
        /// them now: its object frame, then its user frame.</summary>
        public int WriteZone(INTERFER_ZONE* zone)
        {
            INTERFER_ZONE_WOBJPARAM param;
            _WobjData_ record; // user frame at byte 20, object frame at 68
            byte* wobj = (byte*)&record;
            VirtualController.Instance.ReadBlob("Wobj/" + zone->u16WobjNum, wobj, sizeof(_WobjData_));
            for (int i = 0; i < 6; i++) { param.InterWobjParams[i] = ((double*)(wobj + 68))[i]; param.InterWobjParams[i + 6] = ((double*)(wobj + 20))[i]; }
            int nErr = Write("InterferZone/" + zone->u16Index, zone->u16Index, zone, sizeof(INTERFER_ZONE));
            if (nErr == 0) VirtualController.Instance.WriteBlob("InterferZoneWobj/" + zone->u16Index, &param, sizeof(INTERFER_ZONE_WOBJPARAM));
            return nErr;
        }

        /// <summary>The zone's work-object frames as they were when the zone was written (zeroes for one never written).</summary>
        public int ReadZoneWobjParam(byte index, INTERFER_ZONE_WOBJPARAM* param)
        {
            return Read("InterferZoneWobj/" + index, index, param, sizeof(INTERFER_ZONE_WOBJPARAM));
        }

        /// <summary>Monitoring object index (one never written is zeroes but for its index).</summary>
        public int ReadTool(ushort index, INTERFER_TOOL* tool)
        {
            int nErr = Read("InterferTool/" + index, index, tool, sizeof(INTERFER_TOOL));
            if (nErr == 0) tool->u16Index = index;
            return nErr;
        }

        public int WriteTool(INTERFER_TOOL* tool) { return Write("InterferTool/" + tool->u16Index, tool->u16Index, tool, sizeof(INTERFER_TOOL)); }

        /// <summary>The tool frames of the object's four reference points' tools as the controller holds them.</summary>
        public int ReadToolMTCPParam(byte index, INTERFER_ZONE_MTCPTOOLPARAM* param)
        {
            INTERFER_TOOL tool;
            int nErr = ReadTool(index, &tool);
            _ToolData_ record; // tool frame at byte 1
            byte* data = (byte*)&record;
            for (int i = 0; i < 4; i++)
            {
                VirtualController.Instance.ReadBlob("Tool/" + tool.stMTcpBox.u16ToolNum[i], data, sizeof(_ToolData_));
                for (int j = 0; j < 6; j++) param->InterTFramePos[j + i * 6] = ((double*)(data + 1))[j];
            }
            return nErr;
        }

        public static IInterferenceZonesAndTools* Create()
        {
            return NativeHeap.New<IInterferenceZonesAndTools>();
        }
    }

    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct IEtherCAT
    {
        public int Kind;

        /// <summary>Reads the electric box type.</summary>
        public int GetElectrixBoxType(ushort* type)
        {
            var vc = VirtualController.Instance;
            if (!vc.Connected) return VirtualController.ErrNotConnected;
            *type = vc.ElectricBoxType;
            return 0;
        }

        /// <summary>Checks an EtherCAT master configuration file against the electric box: the native
        /// file format is not in the tree, so any readable file matches; ErrNotConnected when not
        /// connected, -1 when the file cannot be read.</summary>
        public int IsMatchedCurrentBox(string fileName)
        {
            if (!VirtualController.Instance.Connected) return VirtualController.ErrNotConnected;
            return System.IO.File.Exists(fileName) ? 0 : -1;
        }

        public static IEtherCAT* Create()
        {
            return NativeHeap.New<IEtherCAT>();
        }
    }

    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct IEIP
    {
        public int Kind;

        public static IEIP* Create()
        {
            return NativeHeap.New<IEIP>();
        }
    }

    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct ICustomAction
    {
        public int Kind;

        /// <summary>Reads the safety-I/O action configuration (the text last written; empty when none was); ErrNotConnected when not connected.</summary>
        public int ReadConfig(ref string config)
        {
            if (!VirtualController.Instance.Connected) return VirtualController.ErrNotConnected;
            config = VirtualController.Instance.Read<string>("CustomAction") ?? string.Empty;
            return 0;
        }

        /// <summary>Stores the safety-I/O action configuration.</summary>
        public int WriteConfig(string config)
        {
            return VirtualController.Instance.Write("CustomAction", config);
        }

        /// <summary>Runs the safety-I/O action with that number.</summary>
        public int Exec(int itemNo)
        {
            return VirtualController.Instance.Command("CustomActionExec", itemNo);
        }

        public static ICustomAction* Create()
        {
            return NativeHeap.New<ICustomAction>();
        }
    }

    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct ICalibrate
    {
        public int Kind;

        /// <summary>
        /// A vision calibration (kind: 0 nine points, 1 eye-hand, 2 eye-hand with a work object), recorded as a command.
        /// The vendor's vision algorithm is not rebuilt: the eye-hand calibration is the plainest one, the least-squares
        /// 2-D affine map from the image points (u, v) to the robot points' first two values (x, y; the stand-in has no
        /// kinematics), as a row-major 3x3 matrix {a, b, c, d, e, f, 0, 0, 1} (x = a u + b v + c, y = d u + e v + f);
        /// errs are the fit's mean and largest residuals in x and y and the mm per pixel of u and v (tool offsets 0).
        /// State 0 done, 1 two points coincide (in the image or at the robot), 2 the points are fewer than three or on one line.
        /// </summary>
        public int VisionCalib(int kind, double[][] robotPoints, double[][] imagePoints, int* state, double[] calMatrix, double[] errs)
        {
            int ret = VirtualController.Instance.Command("VisionCalib", kind);
            int n = Math.Min(robotPoints.Length, imagePoints.Length);
            double[,] m = new double[3, 3];
            double[] bx = new double[3], by = new double[3];
            for (int k = 0; k < n; k++)
            {
                double[] q = { imagePoints[k][0], imagePoints[k][1], 1 };
                for (int l = 0; l < k; l++)
                    if (q[0] == imagePoints[l][0] && q[1] == imagePoints[l][1] || robotPoints[k][0] == robotPoints[l][0] && robotPoints[k][1] == robotPoints[l][1]) { *state = 1; return ret; }
                for (int i = 0; i < 3; i++)
                {
                    for (int j = 0; j < 3; j++) m[i, j] += q[i] * q[j];
                    bx[i] += q[i] * robotPoints[k][0];
                    by[i] += q[i] * robotPoints[k][1];
                }
            }
            double det = Det(m, null, 0);
            if (n < 3 || Math.Abs(det) <= 1e-9 * m[0, 0] * m[1, 1] * m[2, 2]) { *state = 2; return ret; }
            for (int i = 0; i < 3; i++)
            {
                calMatrix[i] = Det(m, bx, i) / det;
                calMatrix[3 + i] = Det(m, by, i) / det;
            }
            calMatrix[6] = calMatrix[7] = 0;
            calMatrix[8] = 1;
            for (int k = 0; k < n; k++)
                for (int a = 0; a < 2; a++)
                {
                    double r = Math.Abs(calMatrix[3 * a] * imagePoints[k][0] + calMatrix[3 * a + 1] * imagePoints[k][1] + calMatrix[3 * a + 2] - robotPoints[k][a]);
                    errs[a] += r / n;
                    errs[2 + a] = Math.Max(errs[2 + a], r);
                }
            errs[4] = Math.Sqrt(calMatrix[0] * calMatrix[0] + calMatrix[3] * calMatrix[3]);
            errs[5] = Math.Sqrt(calMatrix[1] * calMatrix[1] + calMatrix[4] * calMatrix[4]);
            *state = 0;
            return ret;
        }

        /// <summary>
        /// The nine points of a vision calibration (kind 0), plainly, as a 3x3 grid read row by row: for the full-automatic
        /// mode (2) around the first point, its first two values (x, y) spaced by distance (the centre is the fifth);
        /// otherwise across the three taught corners, the first the grid's corner, the second the end of its first row,
        /// the third the end of its first column. State 0.
        /// </summary>
        public int VisionCalib(int mode, double[][] inputPoints, double distance, int* state, double[][] outPoints)
        {
            int ret = VirtualController.Instance.Command("VisionCalib", 0, mode);
            double[] p = inputPoints[0];
            for (int k = 0; k < 9; k++)
                for (int i = 0; i < outPoints[k].Length && i < p.Length; i++)
                    outPoints[k][i] = mode == 2 ? p[i] + (i < 2 ? (i == 0 ? k % 3 - 1 : k / 3 - 1) * distance : 0)
                        : p[i] + (inputPoints[1][i] - p[i]) * (k % 3) / 2 + (inputPoints[2][i] - p[i]) * (k / 3) / 2;
            *state = 0;
            return ret;
        }

        /// <summary>The determinant of m, with its column col replaced by b when b is given (Cramer's rule).</summary>
        private static double Det(double[,] m, double[] b, int col)
        {
            Func<int, int, double> e = (i, j) => b != null && j == col ? b[i] : m[i, j];
            return e(0, 0) * (e(1, 1) * e(2, 2) - e(1, 2) * e(2, 1)) - e(0, 1) * (e(1, 0) * e(2, 2) - e(1, 2) * e(2, 0)) + e(0, 2) * (e(1, 0) * e(2, 1) - e(1, 1) * e(2, 0));
        }

        public static ICalibrate* Create()
        {
            return NativeHeap.New<ICalibrate>();
        }
    }

    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct IZeroPoint
    {
        /// <summary>Reads the zero-point calibration mode.</summary>
        public int ReadCalibrateMode(int* mode)
        {
            var vc = VirtualController.Instance;
            if (!vc.Connected) return VirtualController.ErrNotConnected;
            *mode = vc.ZeroPointCalibrateMode;
            return 0;
        }

        /// <summary>Whether the controller offers zero-point calibration (the "ZeroPointCalibrateSupport" flag it holds; none by default).</summary>
        public bool IsSupportZeroPointCalibrate() { return VirtualController.Instance.Read<int>("ZeroPointCalibrateSupport") != 0; }

        public NativeEvent OnStateChange;
        public NativeEvent OnCalibrateIsSuccessed;
        public NativeEvent OnCalibrateIsExit;

        public static IZeroPoint* Create()
        {
            return NativeHeap.New<IZeroPoint>();
        }
    }

    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct IWarmUpMachine
    {
        public NativeEvent peRobProgInstancePart2;

        /// <summary>Turns warm-up on or off; refused when not connected.</summary>
        public bool SetActiveStatus(bool active)
        {
            return VirtualController.Instance.Write("WarmUpActive", active) == 0;
        }

        public static IWarmUpMachine* Create()
        {
            return NativeHeap.New<IWarmUpMachine>();
        }
    }

    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct ISingAreaHandle
    {
        public NativeEvent peRobProgInstancePart2;

        public static ISingAreaHandle* Create()
        {
            return NativeHeap.New<ISingAreaHandle>();
        }

        /// <summary>Whether singular-area handling is on.</summary>
        public bool GetStatus()
        {
            return VirtualController.Instance.SingAreaHandle;
        }

        /// <summary>Turns singular-area handling on or off (raises the status event); refused when not connected.</summary>
        public bool SetStatus(bool on)
        {
            var vc = VirtualController.Instance;
            if (!vc.Connected) return false;
            vc.SingAreaHandle = on;
            peRobProgInstancePart2.Raise("StatusChanged", on);
            return true;
        }
    }

    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct ISafeParaSettingMgr
    {
        public NativeEvent SafeIOStatusChangedEvent;
        public NativeEvent SafeResetStatusChangedEvent;
        /// <summary>The connection (VirtualController.ConnectionNumber) in which the safety password was last checked; 0: none.</summary>
        private int _passwordChecked;

        /// <summary>The safety password was wrong, never set on the controller, or not checked in this connection.</summary>
        public const int ErrPassword = -4;

        private const string Prefix = "SafePara[";

        public static ISafeParaSettingMgr* Create()
        {
            return NativeHeap.New<ISafeParaSettingMgr>();
        }

        /// <summary>Compares with the controller's safety password; a match unlocks writing for this connection.</summary>
        public int CheckPassword(uint password)
        {
            var vc = VirtualController.Instance;
            if (!vc.Connected) return VirtualController.ErrNotConnected;
            if (!vc.Has("SafeParaPassword") || vc.Read<uint>("SafeParaPassword") != password)
            {
                _passwordChecked = 0;
                return ErrPassword;
            }
            _passwordChecked = vc.ConnectionNumber;
            return 0;
        }

        /// <summary>Whether the password was checked in the current connection.</summary>
        public bool PasswordChecked
        {
            get
            {
                var vc = VirtualController.Instance;
                return vc.Connected && _passwordChecked != 0 && _passwordChecked == vc.ConnectionNumber;
            }
        }

        /// <summary>Reads the safety parameter id; value is null when the controller holds none under it.</summary>
        public int Read(int id, out object value)
        {
            var vc = VirtualController.Instance;
            value = null;
            if (!vc.Connected) return VirtualController.ErrNotConnected;
            string key = Prefix + id + "]";
            if (vc.Has(key)) value = vc.Read<object>(key);
            return 0;
        }

        /// <summary>Stores the safety parameter id; refused unless the password was checked in this connection.</summary>
        public int Write(int id, object value)
        {
            var vc = VirtualController.Instance;
            if (!vc.Connected) return VirtualController.ErrNotConnected;
            if (!PasswordChecked) return ErrPassword;
            return vc.Write(Prefix + id + "]", value);
        }

        /// <summary>The ids of the safety parameters the controller holds.</summary>
        public int[] Ids()
        {
            var ids = new System.Collections.Generic.List<int>();
            foreach (string key in VirtualController.Instance.Keys(Prefix))
                ids.Add(int.Parse(key.Substring(Prefix.Length).TrimEnd(']')));
            ids.Sort();
            return ids.ToArray();
        }

        /// <summary>Clears every safety parameter (password checked first), then reports the reset as done (1).</summary>
        public int Reset()
        {
            var vc = VirtualController.Instance;
            if (!vc.Connected) return VirtualController.ErrNotConnected;
            if (!PasswordChecked) return ErrPassword;
            vc.Remove(Prefix);
            SafeResetStatusChangedEvent.Raise("SafeResetStatusChanged", 1);
            return 0;
        }
    }

    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct IRobotControllerEvents
    {
        public NativeEvent OnAuthrityChanged;
        public NativeEvent OnDowelCheckStateChanged;
        public NativeEvent OnIdentifyStatusChange;
        public NativeEvent OnIndStatusChange;
        public NativeEvent OnMSignalMechUnitAuthorityStateChanged;
        public NativeEvent OnMSignalMechUnitConfigStateChanged;
        public NativeEvent OnSignalArmOffsetModeChange;
        public NativeEvent OnSignalECATSlaveManageStateChange;
        public NativeEvent OnSignalEIPSlaveConnsStateChange;
        public NativeEvent OnSignalEIPSlaveManageStateChange;
        public NativeEvent OnSignalInterfereZonesStateChange;
        public NativeEvent OnSignalMSTStateChanged;
        public NativeEvent OnSignalMonitorDeviceStateChanged;
        public NativeEvent OnSignalMonitorMasterDataChanged;
        public NativeEvent OnSignalMonitorSlaveDataChanged;
        public NativeEvent OnSignalReducerDataReadyStateChanged;
        public NativeEvent OnSignalSlaveStateChanged;
        public NativeEvent OnSignalZeroSensorStateChanged;
        public NativeEvent OnWarmUpMachineInfoChange;

        public static IRobotControllerEvents* Create()
        {
            var p = NativeHeap.New<IRobotControllerEvents>();
            Native.Bind(p, (int)Marshal.OffsetOf(typeof(IRobotControllerEvents), nameof(OnIdentifyStatusChange)),
                "IdentifyStatus", "IdentifyStatusChanged");
            Native.Bind(p, (int)Marshal.OffsetOf(typeof(IRobotControllerEvents), nameof(OnSignalReducerDataReadyStateChanged)),
                "SignalReducerDataReady", "SignalReducerDataReadyChanged");
            return p;
        }
    }

    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct IRobPointFileDefault
    {
        public NativeEvent OnCurPointFileChange;

        public static IRobPointFileDefault* Create()
        {
            return NativeHeap.New<IRobPointFileDefault>();
        }
    }

    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct IMechUnitManage
    {
        public NativeEvent peRobProgInstancePart2;
        public NativeEvent peMechUnitLockingPart;

        public static IMechUnitManage* Create()
        {
            return NativeHeap.New<IMechUnitManage>();
        }

        /// <summary>Adds a mechanical unit; false when the name is empty or already used.</summary>
        public bool AddMechUnit(string name, int type, int axisNum)
        {
            var units = VirtualController.Instance.MechUnits;
            if (string.IsNullOrEmpty(name) || units.Exists(u => u.Item1 == name)) return false;
            units.Add(Tuple.Create(name, type, axisNum));
            return true;
        }

        /// <summary>Removes the mechanical unit of that name, and its axes' parameter records; false when there is none.</summary>
        public bool DeleteMechUnit(string name)
        {
            if (VirtualController.Instance.MechUnits.RemoveAll(u => u.Item1 == name) == 0) return false;
            VirtualController.Instance.Remove("ExtAxisParam[" + name + ",");
            return true;
        }

        /// <summary>Renames a mechanical unit; false when it is missing or the new name is empty or used.</summary>
        public bool RenameMechUnit(string oldName, string newName)
        {
            var units = VirtualController.Instance.MechUnits;
            int index = units.FindIndex(u => u.Item1 == oldName);
            if (index < 0 || string.IsNullOrEmpty(newName) || units.Exists(u => u.Item1 == newName)) return false;
            units[index] = Tuple.Create(newName, units[index].Item2, units[index].Item3);
            // Its axes' parameter records go with it.
            var vc = VirtualController.Instance;
            foreach (string key in vc.Keys("ExtAxisParam[" + oldName + ","))
            {
                vc.Write("ExtAxisParam[" + newName + key.Substring(("ExtAxisParam[" + oldName).Length), vc.Read<TalreTorRunTime._EXT_AXIS_PARAM_ITEM_>(key));
                vc.Remove(key);
            }
            return true;
        }

        /// <summary>Keeps an external axis's parameter record under ExtAxisParam[&lt;unit name&gt;,&lt;axis id&gt;], its
        /// name and axis id; false when not connected.</summary>
        public bool WriteExtAxisParamItem(TalreTorRunTime._EXT_AXIS_PARAM_ITEM_* item)
        {
            return VirtualController.Instance.Write(ExtAxisParamKey(item), *item) == 0;
        }

        /// <summary>Reads the parameters kept for the record's unit name and axis id into it (all 0 when none were
        /// written); false when not connected.</summary>
        public bool ReadExtAxisParamItem(TalreTorRunTime._EXT_AXIS_PARAM_ITEM_* item)
        {
            var vc = VirtualController.Instance;
            if (!vc.Connected) return false;
            item->extAxisParam = vc.Read<TalreTorRunTime._EXT_AXIS_PARAM_ITEM_>(ExtAxisParamKey(item)).extAxisParam;
            return true;
        }

        private static string ExtAxisParamKey(TalreTorRunTime._EXT_AXIS_PARAM_ITEM_* item)
        {
            return "ExtAxisParam[" + new string(item->Name, 0, 18).TrimEnd('\0') + "," + item->ExtAxisID + "]";
        }
    }

    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct IIndAxisStatus
    {
        public NativeEvent peRobProgInstancePart2;

        /// <summary>Non-zero while an independent axis moves.</summary>
        public int IsAnyIndAxisOnMoving() { return VirtualController.Instance.IndAxisMoving; }

        public static IIndAxisStatus* Create()
        {
            return NativeHeap.New<IIndAxisStatus>();
        }
    }

    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct IFollowCraft
    {
        public NativeEvent PromptMsgEvent;

        // The follow-craft devices (master and slave vision, monitor devices) are what the
        // controller was told: the written configuration is stored, addresses read back from it.

        public int ReadSlaveIPAndPortAndState(ref string[] ips, ref int[] ports, ref byte[] states)
        {
            var vc = VirtualController.Instance;
            if (!vc.Connected) return VirtualController.ErrNotConnected;
            for (int i = 0; ips != null && i < ips.Length; i++)
            {
                ips[i] = vc.Read<string>("FollowCraftSlaveIp" + i) ?? "";
                if (ports != null && i < ports.Length) ports[i] = vc.Read<int>("FollowCraftSlaveIp" + i, 1);
                if (states != null && i < states.Length) states[i] = 0;
            }
            return 0;
        }

        public int ReadIPAndPort(ref string ip, ref int port, byte funcIndex)
        {
            var vc = VirtualController.Instance;
            if (!vc.Connected) return VirtualController.ErrNotConnected;
            ip = vc.Read<string>("FollowCraftIp" + funcIndex) ?? "";
            port = vc.Read<int>("FollowCraftIp" + funcIndex, 1);
            return 0;
        }

        public int ReadMonitorDeviceIPAndPort(ref string ip, ref int port, ref byte state, byte funcIndex)
        {
            var vc = VirtualController.Instance;
            if (!vc.Connected) return VirtualController.ErrNotConnected;
            ip = vc.Read<string>("FollowCraftMonitorIp" + funcIndex) ?? "";
            port = vc.Read<int>("FollowCraftMonitorIp" + funcIndex, 1);
            state = 0;
            return 0;
        }

        public int DisconnectAllSlave() { return VirtualController.Instance.Command("FollowCraftDisconnectAllSlave"); }

        public int WriteMasterCfgAndDownloadXml(byte memberNum, bool state, byte type)
        {
            return VirtualController.Instance.Write("FollowCraftMasterCfg", memberNum, state, type);
        }

        public int WriteMasterCfg() { return VirtualController.Instance.Command("FollowCraftWriteMasterCfg"); }

        /// <summary>Toggles the link to the master; the new state (1 linked, 0 not) comes back.</summary>
        public int ConnAndDisconnToMaster(byte funcIndex, ref byte state)
        {
            var vc = VirtualController.Instance;
            if (!vc.Connected) return VirtualController.ErrNotConnected;
            state = (byte)(vc.Read<byte>("FollowCraftMasterLink" + funcIndex) == 0 ? 1 : 0);
            return vc.Write("FollowCraftMasterLink" + funcIndex, state);
        }

        public int WriteBeltIndex(sbyte index) { return VirtualController.Instance.Write("FollowCraftBeltIndex", index); }

        /// <summary>Vision data of a device (0 master, 1 slave, 2 first frame): none without a camera.</summary>
        public int ReadVisionData(int kind, ref string info, ref ushort[] sizes)
        {
            var vc = VirtualController.Instance;
            if (!vc.Connected) return VirtualController.ErrNotConnected;
            for (int i = 0; sizes != null && i < sizes.Length; i++) sizes[i] = 0;
            return 0;
        }

        public static IFollowCraft* Create()
        {
            return NativeHeap.New<IFollowCraft>();
        }
    }

    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct ICooperate
    {
        public NativeEvent peCooperatePowerInitSaftyPathPart;

        /// <summary>Name of the mechanical unit the robot cooperates with ("" when none).</summary>
        public string GetRobotCooperateMechUnitName() { return VirtualController.Instance.CooperateMechUnitName; }

        /// <summary>Cooperation can be switched on when an external mechanical unit (not a robot) is configured.</summary>
        public bool GetMechUnitCooperateIsReady() { return VirtualController.Instance.MechUnits.Exists(u => u.Item2 != 0); }

        /// <summary>
        /// Makes the robot cooperate with the named mechanical unit ("" switches cooperation off)
        /// and raises the change; false when not connected or no external unit has that name.
        /// </summary>
        public bool RobotCooperateMechUnit(string name)
        {
            var vc = VirtualController.Instance;
            if (!vc.Connected) return false;
            if (name.Length > 0 && !vc.MechUnits.Exists(u => u.Item1 == name && u.Item2 != 0)) return false;
            vc.CooperateMechUnitName = name;
            fixed (ICooperate* self = &this) self->peCooperatePowerInitSaftyPathPart.Raise("RobotCooperateMechUnitNameChanged", name);
            return true;
        }

        public static ICooperate* Create()
        {
            return NativeHeap.New<ICooperate>();
        }
    }

    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct IMotion
    {
        public NativeEvent peRobProgInstancePart;

        /// <summary>
        /// A joint move to the given joint values (count of them), done at once: the robot's joints stand at the target
        /// and the move reports finished (2); refused when not connected or servo off.
        /// </summary>
        public bool JointMoveToPointStart(double* joints, int count)
        {
            var vc = VirtualController.Instance;
            if (!vc.Connected || !vc.ServoEnabled) return false;
            var target = new double[count];
            for (int i = 0; i < count; i++) target[i] = joints[i];
            if (vc.Command("JointMoveToPoint", target) != 0) return false;
            Array.Copy(target, vc.JointPos, Math.Min(count, vc.JointPos.Length));
            vc.Raise("Position", null);
            fixed (IMotion* self = &this) self->peRobProgInstancePart.Raise("MoveToPointComplete", 2);
            return true;
        }

        /// <summary>Whether a vision calibration is moving the robot.</summary>
        public bool GetIsVisionCalibrating() { return VirtualController.Instance.VisionCalibrating; }

        /// <summary>Marks whether a vision calibration is moving the robot.</summary>
        public void SetIsVisionCalibrating(bool calibrating) { VirtualController.Instance.VisionCalibrating = calibrating; }

        /// <summary>Starts moving every joint to zero; refused when not connected or servo off.</summary>
        public bool JointMoveToZeroStart()
        {
            var vc = VirtualController.Instance;
            if (!vc.Connected || !vc.ServoEnabled) return false;
            return vc.Command("JointMoveToZero") == 0;
        }

        public bool MoveToPointStop()
        {
            return VirtualController.Instance.Command("MoveToPointStop") == 0;
        }

        /// <summary>Starts turning the tool into line with the axes of a coordinate system (its type); refused without servo power.</summary>
        public bool AlignStart(int coordType)
        {
            var vc = VirtualController.Instance;
            if (!vc.Connected || !vc.ServoEnabled) return false;
            return vc.Command("AlignStart", coordType) == 0;
        }

        /// <summary>
        /// Starts a move to a robot position (pos: the 112-byte M_RobPos layout, its 6 coordinates
        /// first) by joint (0), linear (1), jump (2) or jump-linear (3) motion with the given tool
        /// and work object; jumps carry their three heights. Refused when not connected or servo off.
        /// </summary>
        public bool RobPosMoveToPointStart(int moveType, byte* pos, int tool, int wobj, double lh, double mh, double rh)
        {
            var vc = VirtualController.Instance;
            if (!vc.Connected || !vc.ServoEnabled) return false;
            var target = new double[6];
            for (int i = 0; i < 6; i++) target[i] = ((double*)pos)[i];
            return vc.Command("RobPosMoveToPoint", moveType, target, tool, wobj, lh, mh, rh) == 0;
        }

        /// <summary>Stops the alignment motion.</summary>
        public bool AlignStop()
        {
            return VirtualController.Instance.Command("AlignStop") == 0;
        }

        /// <summary>Jogs one axis while the key is pressed (press state 1) and stops it on release (VirtualController.Jog).</summary>
        public bool AxisMove(int axis, int direction, int pressState)
        {
            var vc = VirtualController.Instance;
            if (!vc.Connected || (pressState != 0 && !vc.ServoEnabled)) return false;
            vc.Jog(axis, direction, pressState != 0);
            return vc.Command("AxisMove", axis, direction, pressState) == 0;
        }

        public static IMotion* Create()
        {
            return NativeHeap.New<IMotion>();
        }
    }

}
