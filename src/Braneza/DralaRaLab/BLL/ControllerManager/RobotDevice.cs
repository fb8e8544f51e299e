using Newtonsoft.Json;
using System.Collections.Generic;
using System.IO;

namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    /// <summary>
    /// A robot device of the virtual-controller wizard: a family, a model or a cabinet, named
    /// for display (Name) and by its device name (DeviceName). The wizard caches the lists it
    /// reads as JSON files.
    /// </summary>
    public class RobotDevice
    {
        public string Name { get; set; }

        public string DeviceName { get; set; }

        /// <summary>
        /// The list file that GetRobotDevices reads.
        /// </summary>
        public string SystemPath { get; set; }

        /// <summary>
        /// Reads the devices of the list file at SystemPath: one "DeviceName:Name" a line (as the
        /// cabinet list dsp_pf.list is written); blank lines are skipped. A missing file gives an
        /// empty list.
        /// </summary>
        public List<RobotDevice> GetRobotDevices()
        {
            List<RobotDevice> devices = new List<RobotDevice>();
            if (string.IsNullOrEmpty(SystemPath) || !File.Exists(SystemPath)) return devices;
            foreach (string line in File.ReadAllLines(SystemPath))
            {
                if (string.IsNullOrWhiteSpace(line)) continue;
                int first = line.IndexOf(':');
                int last = line.LastIndexOf(':');
                devices.Add(new RobotDevice()
                {
                    DeviceName = (first < 0 ? line : line.Substring(0, first)).Trim(),
                    Name = (last < 0 ? line : line.Substring(last + 1)).Trim()
                });
            }
            return devices;
        }

        /// <summary>
        /// Reads a JSON file; a missing or empty file gives default(T).
        /// </summary>
        public T GetJsonFile<T>(string path)
        {
            if (string.IsNullOrEmpty(path) || !File.Exists(path)) return default(T);
            return JsonConvert.DeserializeObject<T>(File.ReadAllText(path));
        }

        /// <summary>
        /// Writes data to a JSON file, creating its folder.
        /// </summary>
        public void WriteJsonFile<T>(string path, T data)
        {
            string dir = Path.GetDirectoryName(path);
            if (!string.IsNullOrEmpty(dir) && !Directory.Exists(dir)) Directory.CreateDirectory(dir);
            File.WriteAllText(path, JsonConvert.SerializeObject(data, Formatting.Indented));
        }
    }
}
