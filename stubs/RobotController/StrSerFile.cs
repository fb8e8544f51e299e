// Stand-in for the native client SDK's FensaDexFileService: the configuration files with a header
// (field-bus function IO, EtherCAT configuration, self-learning vibration data) that the IDE exports
// and imports. A file is one header line "type|major|minor|system version|robot|time|crc32" followed by
// the content bytes; the CRC-32 of the content lets a reader check the data.
using System;
using System.IO;
using System.Text;
using FensaDexUtil;

namespace FensaDexFileService
{
    public sealed class StrSerFileHeader
    {
        public string FileType = "";
        public ushort MajVersion;
        public ushort MinVersion;
        public string SystemVersion = "";
        public string RobotName = "";
        public string Time = "";
        public uint CheckCode;
        public bool CheckResult;
    }

    public static unsafe class StrSerFile
    {
        /// <summary>Result codes: 0 done, 1 bad argument, 2 read failed, 3 write failed, 13 not such a file.</summary>
        public const int Ok = 0, ErrParam = 1, ErrRead = 2, ErrWrite = 3, ErrFormat = 13;

        private static uint Crc(byte[] data)
        {
            var crc = new Crc32();
            fixed (byte* p = data) return crc.M_FromData(p, (uint)data.Length, 0);
        }

        private static string Clean(string s) { return (s ?? "").Replace("|", " ").Replace("\n", " "); }

        public static int Write(string path, StrSerFileHeader header, byte[] content)
        {
            if (string.IsNullOrEmpty(path) || content == null) return ErrParam;
            header.CheckCode = Crc(content);
            string head = string.Join("|", Clean(header.FileType), header.MajVersion, header.MinVersion,
                Clean(header.SystemVersion), Clean(header.RobotName), Clean(header.Time), header.CheckCode) + "\n";
            try
            {
                using (var f = File.Create(path))
                {
                    byte[] h = Encoding.UTF8.GetBytes(head);
                    f.Write(h, 0, h.Length);
                    f.Write(content, 0, content.Length);
                }
                return Ok;
            }
            catch (IOException) { return ErrWrite; }
            catch (UnauthorizedAccessException) { return ErrWrite; }
        }

        /// <summary>Reads header and content; CheckResult tells whether the content matches the header's CRC.</summary>
        public static int Read(string path, out StrSerFileHeader header, out byte[] content)
        {
            header = new StrSerFileHeader();
            content = null;
            if (string.IsNullOrEmpty(path)) return ErrParam;
            byte[] all;
            try { all = File.ReadAllBytes(path); }
            catch (IOException) { return ErrRead; }
            catch (UnauthorizedAccessException) { return ErrRead; }
            int nl = Array.IndexOf(all, (byte)'\n');
            if (nl < 0) return ErrFormat;
            string[] f = Encoding.UTF8.GetString(all, 0, nl).Split('|');
            ushort maj, min;
            uint crc;
            if (f.Length != 7 || !ushort.TryParse(f[1], out maj) || !ushort.TryParse(f[2], out min) || !uint.TryParse(f[6], out crc))
                return ErrFormat;
            content = new byte[all.Length - nl - 1];
            Array.Copy(all, nl + 1, content, 0, content.Length);
            header.FileType = f[0];
            header.MajVersion = maj;
            header.MinVersion = min;
            header.SystemVersion = f[3];
            header.RobotName = f[4];
            header.Time = f[5];
            header.CheckCode = crc;
            header.CheckResult = Crc(content) == crc;
            return Ok;
        }

        /// <summary>Whether the file starts with a header this service wrote.</summary>
        public static bool HasHeader(string path)
        {
            StrSerFileHeader header;
            byte[] content;
            return File.Exists(path) && Read(path, out header, out content) == Ok;
        }
    }
}
