using System.IO;
using System.Text.RegularExpressions;

namespace Braneza.DralaRaLab.DTO.Core
{
    /// <summary>
    /// A robot program file (.pro/.pts) as the editor and the converters see it.
    /// </summary>
    public class ProgramFile
    {
        /// <summary>
        /// The number of a version text. "V{major}R{minor}" gives major * 1000 + minor (e.g. "V3R22"
        /// gives 3022, "V4R24" 4024); any other text gives its first number (a point file's
        /// "Version = 18" line gives 18). Text without a number gives 0.
        /// </summary>
        public static int ParseVersion(string version)
        {
            if (string.IsNullOrEmpty(version)) return 0;
            Match vr = Regex.Match(version, @"V(\d+)R(\d+)", RegexOptions.IgnoreCase);
            if (vr.Success)
                return int.Parse(vr.Groups[1].Value) * 1000 + int.Parse(vr.Groups[2].Value);
            Match number = Regex.Match(version, @"\d+");
            return number.Success ? int.Parse(number.Value) : 0;
        }

        /// <summary>
        /// The ProgramInfo header of a program or point file (its lines Name = "value"); entries
        /// the file lacks stay null. A missing file gives an empty header.
        /// </summary>
        public static ProgramInfoData GetFileInfo(string fullFileName)
        {
            if (!File.Exists(fullFileName)) return new ProgramInfoData();
            return GetFileInfoByContent(File.ReadAllText(fullFileName));
        }

        public static ProgramInfoData GetFileInfoByContent(string content)
        {
            var info = new ProgramInfoData();
            if (string.IsNullOrEmpty(content)) return info;
            Match block = Regex.Match(content, @"ProgramInfo\s*(.*?)EndProgramInfo", RegexOptions.Singleline);
            if (!block.Success) return info;
            foreach (Match m in Regex.Matches(block.Groups[1].Value, "(\\w+)\\s*=\\s*\"([^\"]*)\""))
            {
                string value = m.Groups[2].Value;
                switch (m.Groups[1].Value)
                {
                    case "Version": info.Version = value; break;
                    case "VRC": info.VRC = value; break;
                    case "Time": info.Time = value; break;
                    case "RobotName": info.RobotName = value; break;
                }
            }
            return info;
        }
    }
}
