// Stand-in for the native DSP library's track-file analysis that DSPInvokeCon calls. The
// native track format is not in the code: this stand-in reads its own plain text form, one line
// "SampleTime=<seconds>" and one line per parameter "<group>;<name>;<value>;<value>;...".
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace FennoRex
{
    public static class DspTrack
    {
        /// <summary>Fills labels ([group, name]) and data per parameter; 0, -101 (file not opened) or -112 (no data).</summary>
        public static int TrackInfoAnalyze(string filePath, List<List<string>> labels, List<List<double>> data, ref double sampleTime)
        {
            string[] lines;
            try { lines = File.ReadAllLines(filePath); }
            catch (Exception) { return -101; }
            foreach (string line in lines)
            {
                if (line.StartsWith("SampleTime=", StringComparison.Ordinal))
                {
                    sampleTime = double.Parse(line.Substring("SampleTime=".Length), CultureInfo.InvariantCulture);
                    continue;
                }
                string[] parts = line.Split(';');
                if (parts.Length < 3) continue;
                labels.Add(new List<string> { parts[0], parts[1] });
                var values = new List<double>();
                for (int i = 2; i < parts.Length; i++) values.Add(double.Parse(parts[i], CultureInfo.InvariantCulture));
                data.Add(values);
            }
            return data.Count == 0 ? -112 : 0;
        }
    }
}
