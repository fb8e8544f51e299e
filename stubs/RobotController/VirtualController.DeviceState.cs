// Stand-in for what the robot controller (a device) keeps beyond its plain stored values and reads back: its
// alarm history (the error record file), its Ethernet communication connections, its version file, its
// current language (kept across restarts) and its message server (a loopback TCP port that the appSetting or
// environment variable "MsgServerPort" names, default 9000).
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace FennoRex
{
    public sealed partial class VirtualController
    {
        private VirtualController()
        {
            string language = LanguageFile;
            if (File.Exists(language)) CurrentLanguage = File.ReadAllText(language).Trim();
            _values["CommonNetStatusInfo"] = new object[] { new object[0][], (ushort)1 };
            LoadSettings(); // the device's own settings hold from its start, before the first connection
        }

        /// <summary>The file in the controller's folder that keeps the current language's code.</summary>
        private string LanguageFile => Path.Combine(Root, "CurrentLanguage");

        /// <summary>Keeps the current language across restarts.</summary>
        public void SaveLanguage()
        {
            File.WriteAllText(LanguageFile, CurrentLanguage);
        }

        /// <summary>The alarm the controller raises while the emergency stop is pressed (the alarm table has no codes here).</summary>
        public const int EmergencyStopAlarm = 0x0001;

        /// <summary>The alarms raised, oldest first, each "yyyyMMddHHmmssfff" and the code in 4 hex digits.</summary>
        private readonly List<string> _alarmHistory = new List<string>();

        /// <summary>Raises an alarm (0: none): the error id changes and a raised alarm joins the history.</summary>
        public void SetErrorId(int code)
        {
            if (code != 0)
                lock (_alarmHistory) { _alarmHistory.Add(DateTime.Now.ToString("yyyyMMddHHmmssfff") + code.ToString("X4")); }
            ErrorId = code;
            Raise("ErrorId", code);
        }

        /// <summary>Writes the alarm history to a file of the IDE's (ErrorRecordFile), one alarm a line.</summary>
        private void WriteErrorRecord(string file)
        {
            file = file.Replace('\\', Path.DirectorySeparatorChar);
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            lock (_alarmHistory) { File.WriteAllLines(file, _alarmHistory); }
        }

        /// <summary>Forgets the alarm history (HisWarning).</summary>
        private void ClearErrorRecord()
        {
            lock (_alarmHistory) { _alarmHistory.Clear(); }
        }

        /// <summary>
        /// The native reload of the system data writes the controller's version file VerInfo.ini beside the
        /// program: "key:value;" lines, the type being the cabinet type and every version the controller's.
        /// </summary>
        private void WriteVerInfo()
        {
            string dir = Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath);
            var lines = new List<string> { "type:" + CabinetType + ";" };
            foreach (string key in new[] { "sys_ver", "kernel", "bootloader", "robot_ctr", "robot_fw", "InoRobShop_ver" })
                lines.Add(key + ":" + ControllerVersion + ";");
            File.WriteAllLines(Path.Combine(dir, "VerInfo.ini"), lines);
        }

        /// <summary>The controller's clock: this machine's until it is set (DevSysTime, a SYSTEMTIME record), from then on
        /// it runs on from the time it was given.</summary>
        private TimeSpan _clockOffset;

        private void SetClock(object time)
        {
            Func<string, int> field = name => Convert.ToInt32(time.GetType().GetField(name).GetValue(time));
            _clockOffset = new DateTime(field("wYear"), field("wMonth"), field("wDay"), field("wHour"), field("wMinute"), field("wSecond")) - DateTime.Now;
        }

        private object Clock(Type type)
        {
            DateTime now = DateTime.Now + _clockOffset;
            object time = Activator.CreateInstance(type);
            var fields = new Dictionary<string, int> { { "wYear", now.Year }, { "wMonth", now.Month }, { "wDayOfWeek", (int)now.DayOfWeek },
                { "wDay", now.Day }, { "wHour", now.Hour }, { "wMinute", now.Minute }, { "wSecond", now.Second }, { "wMilliseconds", now.Millisecond } };
            foreach (var f in fields) type.GetField(f.Key).SetValue(time, (ushort)f.Value);
            return time;
        }

        /// <summary>The field-bus memory assignment before one is written: the record's own sizes, each MC device's D
        /// registers 128 in and out (the IDE's defaults; the record's own, 2025, is odd, which no save takes).</summary>
        private static object FactoryMemoryAssign(Type type)
        {
            object config = Activator.CreateInstance(type);
            foreach (object mc in (Array)type.GetField("mcConfig").GetValue(config))
                foreach (string name in new[] { "mcInputRegSize", "mcOutputRegSize" }) mc.GetType().GetField(name).SetValue(mc, (ushort)128);
            return config;
        }

        /// <summary>
        /// A connection operation of the communication services (local type 0 client / 1 server, status, local
        /// IP and port, peer IP and port; the local IP is the controller's own address). A client connects (status 1: a new row, at most 4, or the same row
        /// again) or is disconnected (status 0); a server opens (status 1) or closes (status 2: its rows go). The
        /// rows and the server's status (0 open, 1 closed) are what CommonNetStatusInfo reads; the port of the server
        /// opened (0 once closed) is the server port VisionMode reads (its second value).
        /// </summary>
        private int EthCommonOperation(object[] op)
        {
            int type = Convert.ToInt32(op[0]), status = Convert.ToInt32(op[1]);
            lock (_values)
            {
                object[] info = _values["CommonNetStatusInfo"];
                var rows = new List<object[]>((object[][])info[0]);
                ushort server = (ushort)info[1];
                object[] row = rows.Find(r => Convert.ToInt32(r[0]) == type && Equals(r[3], op[3]) && Equals(r[4], op[4]) && Equals(r[5], op[5]));
                if (type == 1 && status != 0)
                {
                    server = (ushort)(status == 1 ? 0 : 1);
                    _serverPort = (ushort)(status == 1 ? Convert.ToUInt16(op[3]) : 0);
                    if (status == 2) rows.RemoveAll(r => Convert.ToInt32(r[0]) == 1);
                }
                else if (row != null) row[1] = status;
                else if (status == 1 && rows.Count < 4) { rows.Add((object[])op.Clone()); rows[rows.Count - 1][2] = Ip; }
                else return ErrBadIndex;
                _values["CommonNetStatusInfo"] = new object[] { rows.ToArray(), server };
            }
            return 0;
        }

        /// <summary>The port of the server opened; 0 when none is open.</summary>
        private ushort _serverPort;

        /// <summary>Opening the server (VisionMode a port; 0 is client mode) cuts the client connections: their rows go.</summary>
        private void CutClients()
        {
            lock (_values)
            {
                object[] info = _values["CommonNetStatusInfo"];
                var rows = new List<object[]>((object[][])info[0]);
                rows.RemoveAll(r => Convert.ToInt32(r[0]) == 0);
                _values["CommonNetStatusInfo"] = new object[] { rows.ToArray(), info[1] };
            }
        }

        private readonly object _msgSync = new object();
        private TcpListener _msgListener;
        private Action<string> _msgReceive;
        /// <summary>The connection the message being handled came from: the answers go back on it.</summary>
        private NetworkStream _msgAnswer;

        /// <summary>The message server's loopback port.</summary>
        public static int MsgServerPort
        {
            get
            {
                string port = Environment.GetEnvironmentVariable("MsgServerPort");
                if (string.IsNullOrEmpty(port))
                {
                    try { port = ConfigurationManager.AppSettings["MsgServerPort"]; } catch (ConfigurationException) { port = null; }
                }
                return string.IsNullOrEmpty(port) ? 9000 : int.Parse(port);
            }
        }

        /// <summary>
        /// Activates the message server: it listens on the loopback port and hands each message received (the
        /// lines from "Start" to "End", or a line outside such a frame) to receive. Deactivating stops it.
        /// </summary>
        public void MsgServerActive(bool active, Action<string> receive)
        {
            lock (_msgSync)
            {
                if (_msgListener != null) _msgListener.Stop();
                _msgListener = null;
                _msgReceive = receive;
                if (!active) return;
                var listener = new TcpListener(IPAddress.Loopback, MsgServerPort);
                listener.Start();
                _msgListener = listener;
                new Thread(() => Accept(listener)) { IsBackground = true, Name = "MsgServer" }.Start();
            }
        }

        private void Accept(TcpListener listener)
        {
            try
            {
                while (true)
                {
                    TcpClient client = listener.AcceptTcpClient();
                    new Thread(() => Serve(client)) { IsBackground = true, Name = "MsgServer client" }.Start();
                }
            }
            catch (SocketException) { }
            catch (ObjectDisposedException) { }
        }

        private void Serve(TcpClient client)
        {
            using (client)
            using (var reader = new StreamReader(client.GetStream(), Encoding.Default))
            {
                var message = new StringBuilder();
                string line;
                try
                {
                    while ((line = reader.ReadLine()) != null)
                    {
                        message.Append(line).Append('\n');
                        if (message.ToString().Trim().StartsWith("Start", StringComparison.Ordinal) && line.Trim() != "End") continue;
                        Action<string> receive;
                        lock (_msgSync) { receive = _msgReceive; _msgAnswer = client.GetStream(); }
                        if (receive != null) receive(message.ToString());
                        message.Clear();
                    }
                }
                catch (IOException) { }
                catch (ObjectDisposedException) { }
            }
        }

        /// <summary>Sends an answer of the message server on the connection of the message being handled.</summary>
        public int MsgServerSend(byte[] data)
        {
            lock (_msgSync)
            {
                if (_msgListener == null || _msgAnswer == null) return ErrNotConnected;
                try { _msgAnswer.Write(data, 0, data.Length); }
                catch (IOException) { return ErrNotConnected; }
                catch (ObjectDisposedException) { return ErrNotConnected; }
            }
            return 0;
        }
    }
}
