using System.IO;
using System.Text;

namespace DralaRa.Util
{
    /// <summary>
    /// 文件读写工具
    /// </summary>
    public static class Io
    {
        /// <summary>
        /// The encoding a text file was written in, told by its byte order mark; Encoding.Default
        /// when it has none.
        /// </summary>
        public static Encoding FileEncoding(string path)
        {
            byte[] head = new byte[4];
            int count;
            using (FileStream stream = File.OpenRead(path))
            {
                count = stream.Read(head, 0, head.Length);
            }
            if (count >= 3 && head[0] == 0xEF && head[1] == 0xBB && head[2] == 0xBF)
            {
                return Encoding.UTF8;
            }
            if (count >= 2 && head[0] == 0xFF && head[1] == 0xFE)
            {
                return Encoding.Unicode;
            }
            if (count >= 2 && head[0] == 0xFE && head[1] == 0xFF)
            {
                return Encoding.BigEndianUnicode;
            }
            return Encoding.Default;
        }

        /// <summary>
        /// The whole text of a file, read in its own encoding.
        /// </summary>
        public static string TextRead(string path)
        {
            return File.ReadAllText(path, FileEncoding(path));
        }

        /// <summary>
        /// Writes (or with append adds) the text to the file, creating its folder when needed. The
        /// project's relative paths use '\' ("Data\P.pts"); it separates folders here too.
        /// </summary>
        public static void TextWrite(string path, string text, bool append, Encoding encoding)
        {
            path = path.Replace('\\', Path.DirectorySeparatorChar);
            string dir = Path.GetDirectoryName(Path.GetFullPath(path));
            if (!Directory.Exists(dir))
            {
                Directory.CreateDirectory(dir);
            }
            using (StreamWriter writer = new StreamWriter(path, append, encoding))
            {
                writer.Write(text);
            }
        }
    }
}
