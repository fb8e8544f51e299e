/*
 * Packs a plugin folder into a .plugin zip archive and unpacks such an archive into a target
 * folder. PluginPackage opens the output stream and hands it to the recursive ZipSetp, which
 * writes one entry per file with a path relative to the packed folder. UnPluginZip reads the
 * entries back and skips any whose resolved path leaves the target folder, as checked by
 * IsWithinDirectory.
 */
using ICSharpCode.SharpZipLib.Checksum;
using ICSharpCode.SharpZipLib.Zip;
using Microsoft.Win32;
using System;
using System.IO;
using System.Windows.Forms;

namespace Braneza.DralaRaLab.BLL.PluginManager
{
    public class ZipHelper
    {
        public static void PluginPackage(string DirectoryToZip, string ZipedPath, string ZipedFileName = "", bool IsEncrypt = false)
        {
            // With no file name given, the archive is named after the packed folder: packing
            // out\Demo into pkg gives pkg\Demo.plugin.
            string ZipFileName = string.IsNullOrEmpty(ZipedFileName) ? ZipedPath + "\\" + new DirectoryInfo(DirectoryToZip).Name + ".plugin" : ZipedPath + "\\" + ZipedFileName + ".plugin";

            using (var fileStream = File.Create(ZipFileName))
            {
                using (var zipOutStream = new ZipOutputStream(fileStream))
                {
                    // The password is set on the stream before any entry is written, so every
                    // entry added afterwards is encrypted.
                    if (IsEncrypt)
                    {
                        zipOutStream.Password = "PLUGIN_PACKAGE_PASSWORD";
                    }
                    ZipSetp(DirectoryToZip, zipOutStream, "");
                }
            }
        }

        static void ZipSetp(string strDirectory, ZipOutputStream s, string parentPath)
        {
            if (strDirectory[strDirectory.Length - 1] != Path.DirectorySeparatorChar)
            {
                strDirectory += Path.DirectorySeparatorChar;
            }
            Crc32 crc = new Crc32();
            string[] filenames = Directory.GetFileSystemEntries(strDirectory);
            foreach (string file in filenames)
            {
                if (Directory.Exists(file))
                {
                    string pPath = parentPath;
                    // Subfolder paths are built with backslashes and passed down, so a file at
                    // Demo\sub\a.dll becomes the entry sub\a.dll.
                    pPath += file.Substring(file.LastIndexOf("\\") + 1);
                    pPath += "\\";
                    ZipSetp(file, s, pPath);
                }
                else
                {
                    using (var fileStream = File.OpenRead(file))
                    {
                        // Each file is read whole into memory so its CRC and size can be set on
                        // the entry before PutNextEntry writes the header.
                        byte[] buffer = new byte[fileStream.Length];
                        fileStream.Read(buffer, 0, buffer.Length);
                        string tempFile = parentPath + file.Substring(file.LastIndexOf("\\") + 1);
                        ZipEntry entry = new ZipEntry(tempFile);
                        // Entries are stamped with the packing time, not the file's own modified
                        // time.
                        entry.DateTime = DateTime.Now;
                        entry.Size = fileStream.Length;
                        fileStream.Close();
                        crc.Reset();
                        crc.Update(buffer);
                        entry.Crc = crc.Value;
                        s.PutNextEntry(entry);
                        s.Write(buffer, 0, buffer.Length);
                    }
                }
            }
        }

        public static void UnPluginZip(string ZipFile, string TargetDirectory, string Password, bool OverWrite = true)
        {
            if (!Directory.Exists(TargetDirectory))
            {
                // The target folder must already exist; it is not created here.
                throw new FileNotFoundException("指定的目录: " + TargetDirectory + " 不存在!");
            }
            if (!TargetDirectory.EndsWith("\\"))
            {
                TargetDirectory += "\\";
            }
            // The resolved full target path is the root that every entry must stay inside.
            string rootDirectory = Path.GetFullPath(TargetDirectory);
            using (var fileStream = File.OpenRead(ZipFile))
            {
                using (var zipInputStream = new ZipInputStream(fileStream))
                {
                    zipInputStream.Password = Password;
                    ZipEntry theEntry;
                    while ((theEntry = zipInputStream.GetNextEntry()) != null)
                    {
                        string directoryName = "";
                        string pathToZip = "";
                        pathToZip = theEntry.Name;
                        if (pathToZip != "")
                            directoryName = Path.GetDirectoryName(pathToZip) + "\\";
                        string fileName = Path.GetFileName(pathToZip);
                        // An entry such as ..\x.dll resolves outside the root and is skipped, for
                        // its folder and its file alike; its data is passed over by the next
                        // GetNextEntry call.
                        if (!IsWithinDirectory(rootDirectory, Path.GetFullPath(TargetDirectory + directoryName)))
                            continue;
                        if (fileName != "" && !IsWithinDirectory(rootDirectory, Path.GetFullPath(TargetDirectory + directoryName + fileName)))
                            continue;
                        Directory.CreateDirectory(TargetDirectory + directoryName);

                        if (fileName != "")
                        {
                            // An existing file is replaced only when OverWrite is true; otherwise
                            // it is kept and the entry's data is not read.
                            if ((File.Exists(TargetDirectory + directoryName + fileName) && OverWrite) || (!File.Exists(TargetDirectory + directoryName + fileName)))
                            {
                                using (FileStream streamWriter = File.Create(TargetDirectory + directoryName + fileName))
                                {
                                    int size = 2048;
                                    byte[] data = new byte[2048];
                                    while (true)
                                    {
                                        // Read returns only the current entry's data, in chunks of
                                        // up to 2048 bytes, and returns 0 at the entry's end,
                                        // which ends the copy loop.
                                        size = zipInputStream.Read(data, 0, data.Length);
                                        if (size > 0)
                                            streamWriter.Write(data, 0, size);
                                        else
                                            break;
                                    }
                                    streamWriter.Close();
                                }
                            }
                        }
                    }
                    zipInputStream.Close();
                }
            }
        }

        private static bool IsWithinDirectory(string rootDirectory, string path)
        {
            // Compared with the platform's separator, which Path.GetFullPath gives back (not always "\\").
            string sep = Path.DirectorySeparatorChar.ToString();
            rootDirectory = rootDirectory.Replace('\\', Path.DirectorySeparatorChar);
            path = path.Replace('\\', Path.DirectorySeparatorChar);
            // Both paths get a trailing separator before the prefix test, so a root ending in plug
            // does not accept plug2\x, while the root itself counts as inside; case is ignored.
            string root = rootDirectory.EndsWith(sep) ? rootDirectory : rootDirectory + sep;
            string candidate = path.EndsWith(sep) ? path : path + sep;
            return candidate.StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// 从文件路径中提取文件名
        /// </summary>
        /// <param name="filePath">文件路径</param>
        /// <returns>文件名</returns>
        public static string ExtractDataFromPath(string filePath)
        {
            string fileName = Path.GetFileName(filePath);
            int dotIndex = fileName.LastIndexOf(".");
            if (dotIndex >= 0)
            {
                fileName = fileName.Substring(0, dotIndex);
            }
            // Strips two extensions in turn: plugin.1.2.plugin loses .plugin, then
            // GetFileNameWithoutExtension drops .2, giving plugin.1.
            string version = Path.GetFileNameWithoutExtension(fileName);
            return version;
        }
    }
}
