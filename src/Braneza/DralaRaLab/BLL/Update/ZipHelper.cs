/*
 * Extracts zip archives into a directory, and builds zip archives from a directory tree, using
 * SharpZipLib. Decompress streams each entry to disk and skips any entry whose resolved path would
 * leave the target directory, as checked by IsUnderPath. Compress loads the source tree into a
 * FolderObj and writes its top-level files with bare names. It hands each subfolder to
 * CompressFolder, which recurses and names entries relative to the source root. Folders that
 * contain no files produce no entries.
 */
using System;
using System.IO;
using ICSharpCode.SharpZipLib.Core;
using ICSharpCode.SharpZipLib.Zip;
using Braneza.DralaRaLab.DTO.Core;

namespace Braneza.DralaRaLab.BLL.Update
{
    /// <summary>
    /// Stateless; each call opens and closes its own streams.
    /// </summary>
    public static class ZipHelper
    {
        /// <summary>
        /// 解压缩
        /// </summary>
        /// <param name="sourceFile">源文件路径</param>
        /// <param name="targetPath">目标路径</param>
        /// <returns>成功true，失败false</returns>
        public static bool Decompress(string sourceFile,string targetPath)
        {
            //如果文件不存在，则报错
            if (!File.Exists(sourceFile))
            {
                // The message template is localized through DTOTools.GTR, and its {0} placeholder
                // is replaced with the path.
                throw new FileNotFoundException(DTOTools.GTR("未能找到文件'{0}'").Replace("{0}", sourceFile));
            }
            //如果目标文件夹不存在，则创建
            if (!Directory.Exists(targetPath))
            {
                Directory.CreateDirectory(targetPath);
            }
            using (ZipInputStream zipStream = new ZipInputStream(File.OpenRead(sourceFile)))
            {
                ZipEntry theEntry;
                while ((theEntry = zipStream.GetNextEntry()) != null)
                {
                    //以zip原目录结构创建文件夹
                    string dirPath = Path.Combine(targetPath, Path.GetDirectoryName(theEntry.Name));
                    // Example: target "C:\out" and entry "../x.txt" give "C:\out\..", which
                    // resolves to "C:\". That does not start with "C:\out\", so the entry is
                    // skipped.
                    if (!IsUnderPath(targetPath, dirPath))
                    {
                        continue;
                    }
                    if (Directory.Exists(dirPath) == false)
                    {
                        Directory.CreateDirectory(dirPath);
                    }

                    //跳过文件夹处理
                    if (theEntry.IsDirectory)
                    {
                        // The directory was already created above, so a directory entry needs no
                        // further work.
                        continue;
                    }

                    //创建文件
                    string fileName = Path.Combine(dirPath, Path.GetFileName(theEntry.Name));
                    if (!string.IsNullOrEmpty(fileName) && IsUnderPath(targetPath, fileName))
                    {
                        using (FileStream streamWriter = File.Create(fileName))
                        {
                            int size = 4096;//缓存字节长度
                            byte[] data = new byte[size];//缓存区
                            size = zipStream.Read(data, 0, data.Length);//读取长度
                            // Copies in 4096-byte chunks until Read returns 0 at the end of the
                            // current entry's data.
                            while (size > 0)
                            {
                                streamWriter.Write(data, 0, size);
                                size = zipStream.Read(data, 0, data.Length);
                            }
                            streamWriter.Flush();
                        }
                    }
                }
            }
            // Reached only after every entry is processed; errors surface as exceptions rather
            // than as false.
            return true;
        }

        /// <summary>
        /// 判断路径是否位于根目录之内
        /// </summary>
        /// <param name="basePath">根目录</param>
        /// <param name="path">路径</param>
        /// <returns>位于根目录内true，否则false</returns>
        private static bool IsUnderPath(string basePath, string path)
        {
            char[] separators = { Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar };
            // Appending one separator after trimming makes "C:\out2" fail against root "C:\out\",
            // while the root itself still matches. The comparison ignores case.
            string root = Path.GetFullPath(basePath).TrimEnd(separators) + Path.DirectorySeparatorChar;
            string full = Path.GetFullPath(path).TrimEnd(separators) + Path.DirectorySeparatorChar;
            return full.StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// 压缩目录
        /// </summary>
        /// <param name="sourcePath">源目录</param>
        /// <param name="fullZipFileName">完整的压缩包名</param>
        /// <returns>成功true，失败false</returns>
        public static bool Compress(string sourcePath,string fullZipFileName)
        {
            //加载源目录树
            FolderObj folder = new FolderObj();
            folder.Clear();
            folder.LoadFolder(sourcePath);
            //如果压缩文件目录不存在，则不操作
            if(!Directory.Exists(Path.GetDirectoryName(fullZipFileName)))
            {
                // No zip file is created when its containing directory is missing.
                return false;
            }
            //压缩文件操作
            using (var outStream = File.Create(fullZipFileName))
            {
                using (var zipStream = new ZipOutputStream(outStream))
                {
                    //压缩根目录
                    foreach (var file in folder.FileList)
                    {
                        string srcFileName = Path.Combine(folder.Name, file.Name);                           
                        FileInfo info = new FileInfo(srcFileName);
                        string entry = file.Name;                       
                        var newEntry = new ZipEntry(entry);
                        newEntry.DateTime = info.LastWriteTime;
                        // Date and size are taken from the file on disk before PutNextEntry writes
                        // the entry header.
                        newEntry.Size = info.Length;
                        zipStream.PutNextEntry(newEntry);

                        var buffer = new byte[4096];
                        using (var fileStream = File.OpenRead(srcFileName))
                        {
                            StreamUtils.Copy(fileStream, zipStream, buffer);
                        }
                        zipStream.CloseEntry();
                    }
                   
                    //压缩子目录
                    foreach (var sub in folder.FolderList)
                    {
                        //递归处理压缩文件夹
                        CompressFolder(zipStream, folder.Name, sub);                  
                    }

                    // With IsStreamOwner false, Close does not close outStream, which the outer
                    // using disposes. Finish writes the archive's central directory.
                    zipStream.IsStreamOwner = false;
                    zipStream.Finish();
                    zipStream.Close();
                }
            }
            return true;
        }

        /// <summary>
        /// 压缩目录
        /// </summary>
        /// <param name="zipStream">压缩类型</param>
        /// <param name="folderObj">文件夹目录对象</param>
        /// <returns>成功true，失败false</returns>
        public static bool CompressFolder(ZipOutputStream zipStream, string rootPath, FolderObj folderObj)
        {
            foreach (var file in folderObj.FileList)
            {
                //压缩类型存储的路径不含跟目录所以，需要截取分割
                string refrPath = folderObj.Name.Replace(rootPath + Path.DirectorySeparatorChar, "");

                string srcFileName = Path.Combine(folderObj.Name, file.Name);
                FileInfo info = new FileInfo(srcFileName);

                // Example: rootPath "D:\src" and folder "D:\src\a\b" give refrPath "a\b", so file
                // x.dll gets the entry "a\b\x.dll". This relies on folderObj.Name being a full
                // path that starts with rootPath.
                string entry = Path.Combine(refrPath, file.Name);//刷新的路径
                var newEntry = new ZipEntry(entry);
                newEntry.DateTime = info.LastWriteTime;
                newEntry.Size = info.Length;
                zipStream.PutNextEntry(newEntry);

                var buffer = new byte[4096];
                using (var fileStream = File.OpenRead(srcFileName))
                {
                    StreamUtils.Copy(fileStream, zipStream, buffer);
                }
                zipStream.CloseEntry();
            }

            //递归处理压缩文件夹
            foreach (var sub in folderObj.FolderList)
            {
                
                // rootPath stays the original source root at every depth, so nested entries keep
                // paths relative to it.
                CompressFolder(zipStream, rootPath, sub);
            }
            // Always returns true; failures throw instead.
            return true;
        }
    }
}
