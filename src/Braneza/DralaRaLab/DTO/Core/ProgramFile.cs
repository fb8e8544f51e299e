using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;

namespace Braneza.DralaRaLab.DTO.Core
{
    /// <summary>
    /// A robot program file (.pro/.pts) as the editor and the converters see it.
    /// </summary>
    public partial class ProgramFile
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

        /// <summary>
        /// Files whose format could not be read during a project upgrade (RcProjectConvert_1_1_2_0
        /// clears it before a run and stops when it is not empty).
        /// </summary>
        public static List<string> FileFormatExceptionList { get; set; } = new List<string>();

        /// <summary>
        /// A controller version in VRC form ("V4R24") as the Version line of a file header writes it
        /// ("S04.24", like the fixed "S03.20" of the older headers). Other text is returned unchanged.
        /// </summary>
        public static string VRCToVersion(string vrc)
        {
            if (string.IsNullOrEmpty(vrc)) return vrc;
            Match vr = Regex.Match(vrc, @"^V(\d+)R(\d+)", RegexOptions.IgnoreCase);
            if (!vr.Success) return vrc;
            return string.Format("S{0:D2}.{1:D2}", int.Parse(vr.Groups[1].Value), int.Parse(vr.Groups[2].Value));
        }

        /// <summary>
        /// The VRC form ("V4R24") of a version, given as a header Version ("S04.24") or as a controller
        /// version ("V4R24C05", cut to its V and R parts). Other text is returned unchanged.
        /// </summary>
        public static string VersionToVRC(string version)
        {
            if (string.IsNullOrEmpty(version)) return version;
            Match s = Regex.Match(version, @"^S(\d+)\.(\d+)", RegexOptions.IgnoreCase);
            if (s.Success)
                return "V" + int.Parse(s.Groups[1].Value) + "R" + int.Parse(s.Groups[2].Value);
            Match vr = Regex.Match(version, @"^V(\d+)R(\d+)", RegexOptions.IgnoreCase);
            return vr.Success ? "V" + vr.Groups[1].Value + "R" + vr.Groups[2].Value : version;
        }
    }
}
