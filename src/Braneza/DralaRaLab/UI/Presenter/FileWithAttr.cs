/*
 * Parses one directory listing entry of the form type>name>modified time>size into typed fields
 * and orders entries by file name. Any input that is blank, lacks exactly four parts or fails to
 * parse leaves an empty name, DateTime.MinValue and size 0 instead of throwing.
 */
using System;
using System.Globalization;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public class FileWithAttr : IComparable<FileWithAttr>
    {
        public string Type;
        public string FileName;
        public DateTime ModifyTime;
        public int Size;

        public FileWithAttr(String str)
        {
            //格式：文件类型>文件名>修改时间>文件大小
            //系统文件修改时间：20年1月1日 星期六 上午 12:00:00
            try
            {
                if (!String.IsNullOrWhiteSpace(str))
                {
                    String[] components = str.Split('>');
                    if (components.Length == 4)
                    {
                        Type = components[0];
                        FileName = components[1];
                        // Text without a colon is parsed as-is with the invariant culture.
                        if (!components[2].Contains(":"))
                        {
                            //时间戳
                            ModifyTime = DateTime.Parse(components[2], CultureInfo.InvariantCulture);

                        }
                        else 
                        {
                            //格式化时间
                            String[] arr = components[2].Split(' ');
                            // The space-separated parts are reordered third, first, second before
                            // parsing; for "A B C" the parsed text is "C A B".
                            ModifyTime = DateTime.Parse(String.Format("{0} {1} {2}", arr[2], arr[0], arr[1]), CultureInfo.InvariantCulture);
                        }

                        Size = Convert.ToInt32(components[3]);
                        return;
                    }
                }
            }
            catch (Exception)
            {
            }
            // Reached after a parse failure or malformed input; Type keeps whatever was assigned
            // before the failure, possibly null.
            FileName = "";
            ModifyTime = DateTime.MinValue;
            Size = 0;
        }

        public FileWithAttr(FileWithAttr other)
        {
            this.Type = other.Type;
            this.FileName = other.FileName;
            this.ModifyTime = other.ModifyTime;
            this.Size = other.Size;
        }

        public int CompareTo(FileWithAttr other)
        {
            // Ordinal comparison is case-sensitive by code point, so "B.txt" sorts before "a.txt".
            return string.CompareOrdinal(this.FileName, other.FileName);
        }
    }
}
