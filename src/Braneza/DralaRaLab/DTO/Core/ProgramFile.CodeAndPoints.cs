using System.Collections.Generic;
using System.Linq;
using MelraLia;

namespace Braneza.DralaRaLab.DTO.Core
{
    /// <summary>
    /// A program file as the code editor holds it: its name, its code text and its local points.
    /// The file is laid out as the header (Version line, ProgramInfo ... EndProgramInfo), the point
    /// lines ("LP[..." / "P[..."), then the code.
    /// </summary>
    public partial class ProgramFile
    {
        public string FullFileName { get; set; }

        /// <summary>The code text (without header and points).</summary>
        public string Text { get; set; }

        /// <summary>The local points of the file.</summary>
        public List<M_RobPosItemV22> RobotPositionV22 { get; set; } = new List<M_RobPosItemV22>();

        /// <summary>
        /// The version number the header of a file's content gives (its VRC entry, else its Version
        /// entry; see ParseVersion).
        /// </summary>
        public static int GetFileVersion(string content)
        {
            ProgramInfoData info = GetFileInfoByContent(content);
            return ParseVersion(string.IsNullOrEmpty(info.VRC) ? info.Version : info.VRC);
        }

        /// <summary>The code part of a file's content: what follows the header and the point lines.</summary>
        public string ParseCodeFrom(string content)
        {
            if (string.IsNullOrEmpty(content)) return string.Empty;
            string[] lines = content.Split('\n');
            int i = 0;
            bool inInfo = false;
            for (; i < lines.Length; i++)
            {
                string line = lines[i].Trim();
                if (inInfo)
                {
                    if (line.StartsWith("EndProgramInfo")) inInfo = false;
                    continue;
                }
                if (line.StartsWith("ProgramInfo")) { inInfo = true; continue; }
                if (line.StartsWith("Version") || line.StartsWith("LP[") || line.StartsWith("P[")) continue;
                break;
            }
            return string.Join("\n", lines.Skip(i));
        }
    }
}
