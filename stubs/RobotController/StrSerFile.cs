// Stand-in for the native client SDK's FensaDexFileService: the serialized-string configuration files
// (field-bus function IO, self-learning vibration control, follow craft, EtherCAT configuration) that
// the IDE exports and imports. A file is a header line "type|major|minor|robot|version|time" followed
// by the content.
using System;
using System.IO;
using System.Text;

namespace FensaDexFileService
{
    public sealed class StrSerFileHeader
    {
        public int FileType;
        public int MajVersion;
        public int MinVersion;
        public string RobotName = "";
        public string Version = "";
        public DateTime Time;
    }

    public static class StrSerFile
    {
        /// <summary>Result codes: 0 done, -1 file missing, -2 not such a file, -3 write failed.</summary>
        public const int Ok = 0, ErrMissing = -1, ErrFormat = -2, ErrWrite = -3;

        public static int Write(string path, StrSerFileHeader header, string content)
        {
            try
            {
                string head = string.Join("|", header.FileType, header.MajVersion, header.MinVersion,
                    (header.RobotName ?? "").Replace("|", " "), (header.Version ?? "").Replace("|", " "),
                    header.Time.ToString("yyyy-MM-dd HH:mm:ss"));
                File.WriteAllText(path, head + "\n" + (content ?? ""), Encoding.UTF8);
                return Ok;
            }
            catch (IOException) { return ErrWrite; }
            catch (UnauthorizedAccessException) { return ErrWrite; }
        }

        public static int Read(string path, out StrSerFileHeader header, out string content)
        {
            header = new StrSerFileHeader();
            content = null;
            if (!File.Exists(path)) return ErrMissing;
            string all = File.ReadAllText(path, Encoding.UTF8);
            int nl = all.IndexOf('\n');
            string[] f = (nl < 0 ? all : all.Substring(0, nl)).Split('|');
            int type, maj, min;
            DateTime time;
            if (f.Length != 6 || !int.TryParse(f[0], out type) || !int.TryParse(f[1], out maj) || !int.TryParse(f[2], out min))
                return ErrFormat;
            DateTime.TryParse(f[5], out time);
            header.FileType = type;
            header.MajVersion = maj;
            header.MinVersion = min;
            header.RobotName = f[3];
            header.Version = f[4];
            header.Time = time;
            content = nl < 0 ? "" : all.Substring(nl + 1);
            return Ok;
        }
    }
}
