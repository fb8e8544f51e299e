// Stand-in for the controller's data sampling (数据采集, a device function): while sampling is switched on
// (SampleDuty 1), the controller records its own joint state, leaves each recording as a data file in
// DataCollectionA/ (where the IDE's data listening fetches it over FTP) and reports the data ready
// (SignalReducerDataReady 1). A recording is one second of samples at the configured interval (SampleFreq
// times 2 ms) of each joint's angle and speed; the next one follows after the sleep period (Dormacy, minutes);
// the folder keeps the newest ACapa recordings.
// The file is the form the IDE's file monitor reads: "(<header length>)", the header JSON masked with the
// file monitor's key and Base64-encoded, then each column's values (double).
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading;
using System.Web.Script.Serialization;

namespace FennoRex
{
    public sealed partial class VirtualController
    {
        public const string SampleFolder = "DataCollectionA";
        private const string SampleHeaderKey = "Braneza";
        private Thread _sampling;

        private bool Sampling { get { return Connected && Read<uint>("SampleDuty") == 1; } }

        private void StartSampling()
        {
            if (!Sampling || (_sampling != null && _sampling.IsAlive)) return;
            _sampling = new Thread(SampleLoop) { IsBackground = true, Name = "Sampling" };
            _sampling.Start();
        }

        private static object ConfigField(object config, string name)
        {
            var field = config == null ? null : config.GetType().GetField(name);
            return field == null ? null : field.GetValue(config);
        }

        private void SampleLoop()
        {
            while (Sampling)
            {
                object config = Read<object>("SampleConfig");
                int interval = 2 * Math.Max(1, Convert.ToInt32(ConfigField(config, "SampleFreq") ?? 1));
                int count = Math.Max(1, 1000 / interval), axes = JointPos.Length;
                var columns = new double[2 * axes][];
                for (int c = 0; c < columns.Length; c++) columns[c] = new double[count];
                double[] last = (double[])JointPos.Clone();
                for (int k = 0; k < count; k++)
                {
                    for (int a = 0; a < axes; a++)
                    {
                        columns[a][k] = JointPos[a];
                        columns[axes + a][k] = (JointPos[a] - last[a]) * 1000.0 / interval;
                        last[a] = JointPos[a];
                    }
                    Thread.Sleep(interval);
                }
                var name = ConfigField(config, "MachineName") as byte[];
                WriteRecording(name == null ? "" : Encoding.UTF8.GetString(name).TrimEnd((char)0), 1000 / interval, columns,
                    Convert.ToInt32(ConfigField(config, "ACapa") ?? 0));
                Raise("SignalReducerDataReady", 1);
                int sleep = 60000 * Convert.ToInt32(ConfigField(config, "Dormacy") ?? 0);
                for (int waited = 0; waited < sleep && Sampling; waited += 200) Thread.Sleep(200);
            }
        }

        private void WriteRecording(string machine, int freq, double[][] columns, int capacity)
        {
            int axes = columns.Length / 2, count = columns[0].Length;
            var names = new List<string>();
            for (int a = 1; a <= axes; a++) names.Add("angle" + a);
            for (int a = 1; a <= axes; a++) names.Add("speed" + a);
            DateTime now = DateTime.Now;
            var header = new Dictionary<string, object>
            {
                { "MajorVer", 1 }, { "MinorVer", 0 }, { "Time", now.ToString("yyyyMMddHHmmss") }, { "Info", machine },
                { "AxisNum", axes }, { "RobotType", RobotName }, { "Project", "" }, { "Freq", freq },
                { "LenB", count }, { "LenTotal", count }, { "LenPer", new[] { count } },
                { "ColumnNames", names }, { "UnitFor", names.ConvertAll(n => "double") },
            };
            byte[] json = Encoding.Default.GetBytes(new JavaScriptSerializer().Serialize(header));
            for (int i = 0; i < json.Length; i++) json[i] ^= (byte)SampleHeaderKey[i % SampleHeaderKey.Length];
            string dir = MapPath(SampleFolder);
            Directory.CreateDirectory(dir);
            using (var file = new BinaryWriter(File.Create(Path.Combine(dir, "ActuatorData_" + now.ToString("yyyyMMdd_HHmmss") + ".json"))))
            {
                file.Write(Encoding.ASCII.GetBytes("(" + json.Length + ")" + Convert.ToBase64String(json)));
                foreach (double[] column in columns)
                    foreach (double value in column) file.Write(value);
            }
            string[] files = Directory.GetFiles(dir, "ActuatorData_*.json");
            Array.Sort(files, StringComparer.Ordinal);
            for (int i = 0; capacity > 0 && i < files.Length - capacity; i++) File.Delete(files[i]);
        }
    }
}
