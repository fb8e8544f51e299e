// Stand-in for the robot controller's program side (a device): what the IDE reads back about the program of
// the project synced to it. Variable subscriptions (the frames DataSubscribe sends and reads): each
// subscribed variable is answered with the value its global declaration ("GLOBAL <TYPE> <name> = <value>;")
// in the synced project's programs gives; the controller runs no statement, so values stay as declared.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Web.Script.Serialization;

namespace FennoRex
{
    public sealed partial class VirtualController
    {
        /// <summary>The folder of the project synced last (its programs are what the controller holds).</summary>
        public string ProjectFolder;

        private readonly Dictionary<uint, string> _subscriptions = new Dictionary<uint, string>();
        private int _nextSubscription;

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

        /// <summary>The next subscription's answer, in turn: id, type (0), length, the request's JSON with each
        /// variable's value.</summary>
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
    }
}
