// Stand-in for the robot controller's program side (a device): what the IDE reads back about the program of
// the project synced to it. Variable subscriptions (the frames DataSubscribe sends and reads): each
// subscribed variable is answered with the value its global declaration ("GLOBAL <TYPE> <name> = <value>;")
// in the synced project's programs gives; the controller runs no statement, so values stay as declared.
// The main task (0) runs the project's first program: its code lines (after the header the IDE writes) are
// numbered from 1, and the statements between "Start;" and "End;" are gone through one by one; a run moves
// on one statement every RunInterval ms and stops before a line that has a breakpoint (the breakpoints the
// IDE sent, BreakpointsContent), a step moves on one, a stop holds the line, back-to-start returns to the
// first statement. What the IDE reads is the task's record TaskRunInfo[0]: state (0 stop, 1 running,
// 10 finished), start line, run line (both the line to run next), breakpoint flag, program (both the program).
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Linq;
using System.Threading;
using System.Web.Script.Serialization;

namespace FennoRex
{
    public sealed partial class VirtualController
    {
        /// <summary>The folder of the project synced last (its programs are what the controller holds).</summary>
        public string ProjectFolder;

        private readonly Dictionary<uint, string> _subscriptions = new Dictionary<uint, string>();
        // Each reader (a client's receiving thread) gets the subscriptions in turn.
        [ThreadStatic] private static int _nextSubscription;

        private bool HasSubscriptions { get { lock (_subscriptions) { return Connected && _subscriptions.Count > 0; } } }

        /// <summary>A subscription frame: opcode (1 add, 2 delete, 3 clear), id, type, length, the JSON text.</summary>
        private void Subscribe(byte[] frame)
        {
            byte op = frame[0];
            uint id = BitConverter.ToUInt32(frame, 1);
            string text = Encoding.Default.GetString(frame, 9, BitConverter.ToUInt16(frame, 7));
            lock (_subscriptions)
            {
                if (op == 1) _subscriptions[id] = text;
                else if (op == 2) _subscriptions.Remove(id);
                else _subscriptions.Clear();
            }
        }

        /// <summary>The next subscription's answer for the reading thread, in turn: id, type (0), length, the
        /// request's JSON with each variable's value.</summary>
        private byte[] NextSubscribeFrame()
        {
            uint id;
            string request;
            lock (_subscriptions)
            {
                if (_subscriptions.Count == 0) return null;
                var pair = new List<KeyValuePair<uint, string>>(_subscriptions)[_nextSubscription++ % _subscriptions.Count];
                id = pair.Key;
                request = pair.Value;
            }
            var json = new JavaScriptSerializer();
            var obj = json.Deserialize<Dictionary<string, object>>(request);
            Dictionary<string, string> declared = DeclaredValues();
            object items;
            if (obj != null && obj.TryGetValue("Items", out items) && items is System.Collections.ArrayList)
                foreach (Dictionary<string, object> item in (System.Collections.ArrayList)items)
                {
                    object vars;
                    if (!item.TryGetValue("Vars", out vars) || !(vars is Dictionary<string, object>)) continue;
                    var values = (Dictionary<string, object>)vars;
                    foreach (string name in new List<string>(values.Keys))
                    {
                        string v;
                        if (declared.TryGetValue(name, out v)) values[name] = v;
                    }
                }
            byte[] body = Encoding.Default.GetBytes(json.Serialize(obj));
            var frame = new List<byte>(BitConverter.GetBytes(id));
            frame.AddRange(BitConverter.GetBytes((ushort)0));
            frame.AddRange(BitConverter.GetBytes((ushort)body.Length));
            frame.AddRange(body);
            return frame.ToArray();
        }

        private static readonly Regex GlobalDecl = new Regex(@"^\s*GLOBAL\s+[A-Z]+\s+(\w+)\s*=\s*([^;]*);", RegexOptions.Compiled);

        /// <summary>The global variables the synced project's programs declare, with their declared values.</summary>
        private Dictionary<string, string> DeclaredValues()
        {
            var values = new Dictionary<string, string>();
            if (ProjectFolder == null || !Directory.Exists(ProjectFolder)) return values;
            foreach (string file in Directory.GetFiles(ProjectFolder, "*.pro"))
                foreach (string line in File.ReadAllLines(file))
                {
                    Match m = GlobalDecl.Match(line);
                    if (m.Success) values[m.Groups[1].Value] = m.Groups[2].Value.Trim();
                }
            return values;
        }
        /// <summary>Milliseconds a running program spends on one statement.</summary>
        public int RunInterval = 300;

        private readonly object _run = new object();
        private string _program = "";
        private List<int> _statements = new List<int>();
        private int _next;
        private byte _taskState;
        private Timer _runTimer;

        /// <summary>Takes the synced project's first program: its statements, the first one next.</summary>
        private void LoadProgram()
        {
            lock (_run)
            {
                string prj = Directory.Exists(ProjectFolder) ? Directory.GetFiles(ProjectFolder, "*.prj").FirstOrDefault() : null;
                var data = prj == null ? null : new JavaScriptSerializer().Deserialize<Dictionary<string, object>>(File.ReadAllText(prj));
                object files;
                _program = data != null && data.TryGetValue("ProgramFiles", out files) && files is System.Collections.ArrayList && ((System.Collections.ArrayList)files).Count > 0
                    ? Convert.ToString(((System.Collections.ArrayList)files)[0]) : "";
                _statements = Statements(Path.Combine(ProjectFolder, _program));
                _next = 0;
                _taskState = 0;
                Publish(false);
            }
        }

        private static readonly string[] Declarations = { "GLOBAL", "BOOL", "BYTE", "INT", "FLOAT", "DOUBLE", "CHAR" };

        /// <summary>The numbers of the statement lines between "Start;" and "End;" (code lines count from 1).</summary>
        private static List<int> Statements(string file)
        {
            var result = new List<int>();
            if (!File.Exists(file)) return result;
            string[] lines = File.ReadAllLines(file);
            int i = 0;
            bool inInfo = false;
            for (; i < lines.Length; i++)
            {
                string t = lines[i].Trim();
                if (inInfo) { if (t.StartsWith("EndProgramInfo")) inInfo = false; continue; }
                if (t.StartsWith("ProgramInfo")) { inInfo = true; continue; }
                if (!t.StartsWith("Version") && !t.StartsWith("LP[") && !t.StartsWith("P[")) break;
            }
            bool inMain = false;
            for (int no = 1; i < lines.Length; i++, no++)
            {
                string t = lines[i].Trim();
                if (t == "Start;") inMain = true;
                else if (t == "End;") inMain = false;
                else if (inMain && t.EndsWith(";") && !Declarations.Contains(t.Split(' ')[0])) result.Add(no);
            }
            return result;
        }

        /// <summary>The task record the IDE reads: state, start line, run line, breakpoint flag, programs.</summary>
        private void Publish(bool atBreakpoint)
        {
            int line = _next < _statements.Count ? _statements[_next] : 0;
            lock (_values)
            {
                _values["TaskRunInfo[0]"] = new object[] { _taskState, (ushort)line, (ushort)line, (byte)(atBreakpoint ? 1 : 0), _program, _program };
            }
        }

        /// <summary>Runs the statement next; past the last one the task is finished.</summary>
        private void Advance()
        {
            if (_next < _statements.Count) _next++;
            if (_next >= _statements.Count) _taskState = 10;
        }

        private bool BreakpointAtNext()
        {
            object[] v;
            lock (_values) { if (!_values.TryGetValue("BreakpointsContent", out v) || v.Length == 0) return false; }
            var data = new JavaScriptSerializer().Deserialize<Dictionary<string, object>>(Convert.ToString(v[0]));
            object progs;
            if (data == null || !data.TryGetValue("ProgramsBreaks", out progs) || !(progs is System.Collections.ArrayList)) return false;
            foreach (Dictionary<string, object> prog in (System.Collections.ArrayList)progs)
                if (Convert.ToString(prog["FileName"]) == _program)
                    foreach (object line in (System.Collections.ArrayList)prog["BreakLines"])
                        if (Convert.ToInt32(line) == _statements[_next]) return true;
            return false;
        }

        private void RunProgram()
        {
            lock (_run)
            {
                if (_taskState == 10 || _statements.Count == 0) return;
                _taskState = 1;
                Publish(false);
                if (_runTimer == null) _runTimer = new Timer(s => RunTick(), null, RunInterval, RunInterval);
            }
        }

        private void RunTick()
        {
            lock (_run)
            {
                if (_taskState != 1) return;
                Advance();
                bool atBreakpoint = _taskState == 1 && BreakpointAtNext();
                if (atBreakpoint) _taskState = 0;
                if (_taskState != 1) { _runTimer.Dispose(); _runTimer = null; }
                Publish(atBreakpoint);
            }
        }

        private void StepProgram()
        {
            lock (_run)
            {
                if (_taskState == 10 || _statements.Count == 0) return;
                Advance();
                if (_taskState != 10) _taskState = 0;
                Publish(false);
            }
        }

        private void StopProgram()
        {
            lock (_run)
            {
                if (_runTimer != null) { _runTimer.Dispose(); _runTimer = null; }
                if (_taskState == 1) _taskState = 0;
                Publish(false);
            }
        }

        private void ProgramBackToStart()
        {
            lock (_run)
            {
                if (_runTimer != null) { _runTimer.Dispose(); _runTimer = null; }
                _next = 0;
                _taskState = 0;
                Publish(false);
            }
        }
    }
}
