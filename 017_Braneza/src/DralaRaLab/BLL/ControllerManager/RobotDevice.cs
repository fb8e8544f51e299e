using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;

namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    /// <summary>
    /// An entry of a virtual controller's model lists (family and model, or model and cabinet),
    /// read from a list file of the controller version (SystemPath) and cached as JSON.
    /// </summary>
    public class RobotDevice
    {
        public string Name { get; set; }

        public string DeviceName { get; set; }

        public string SystemPath { get; set; }

        /// <summary>
        /// The entries of the list file at SystemPath: one a line, the name and the device name
        /// parted by white space (a line with one word names both). Empty when there is no file.
        /// </summary>
        public List<RobotDevice> GetRobotDevices()
        {
            var devices = new List<RobotDevice>();
            if (string.IsNullOrEmpty(SystemPath) || !File.Exists(SystemPath)) return devices;
            foreach (string line in File.ReadAllLines(SystemPath))
            {
                string[] words = line.Split(new[] { ' ', '\t' }, System.StringSplitOptions.RemoveEmptyEntries);
                if (words.Length == 0) continue;
                devices.Add(new RobotDevice { Name = words[0], DeviceName = words.Length > 1 ? words[1] : words[0] });
            }
            return devices;
        }

        /// <summary>The object stored as JSON at path; the default when there is no such file.</summary>
        public T GetJsonFile<T>(string path)
        {
            if (string.IsNullOrEmpty(path) || !File.Exists(path)) return default(T);
            return JsonConvert.DeserializeObject<T>(File.ReadAllText(path));
        }

        /// <summary>Stores value as JSON at path (its folder is made when missing).</summary>
        public void WriteJsonFile<T>(string path, T value)
        {
            string dir = Path.GetDirectoryName(path);
            if (!string.IsNullOrEmpty(dir)) Directory.CreateDirectory(dir);
            File.WriteAllText(path, JsonConvert.SerializeObject(value, Formatting.Indented));
        }
    }
}
