/*
 * Static helpers for files and directories that work on Windows-style paths: joining and finding
 * paths, copying and clearing directory trees, listing files and subdirectories, reading and
 * writing text, formatting sizes, and checking version strings built from V, R and C markers.
 * Recursive methods such as CopyDirectory, DeleteDir, ClearPath and GetFolderSize call themselves
 * once for each subdirectory. Several methods catch every exception and report failure as false,
 * an empty string, an empty list or the unchanged input. Recycle-bin deletion goes through the
 * shell's SHFileOperation with the _SHFILEOPSTRUCT layout declared here. GetControllerVersion
 * reads a version file through ReadTxtFile and asks DataSerManage to refresh it while the file is
 * missing or empty.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Runtime.InteropServices;
using MelraLia;

namespace Braneza.DralaRaLab.BLL.Helper
{
    public class FileHelper
    {
        /// <summary>
        /// Mirrors the shell's file-operation structure with sequential Unicode layout so it can be
        /// marshaled to SHFileOperation, so the field order and types must stay as they are; only
        /// DeleteFileToRecyclebin fills it.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public class _SHFILEOPSTRUCT
        {
            public IntPtr hwnd;
            public uint wFunc;
            /// <summary>
            /// Holds a list of paths, each ended by a null character, with one more null at the
            /// end; DeleteFileToRecyclebin appends '\0' for that final terminator.
            /// </summary>
            public string pFrom;
            public string pTo;
            public ushort fFlags;
            public Int32 fAnyOperationsAborted;
            public IntPtr hNameMappings;
            public string lpszProgressTitle;

        }

        /// <summary>
        /// delete file method
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        [DllImport("shell32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        static extern int SHFileOperation([In, Out] _SHFILEOPSTRUCT str);

        /// <summary>
        /// teach pad version file name
        /// </summary>
        public const string TeachPadVersionFileName = @"Config\TeachPadVersion.ini";

        /// <summary>
        /// controller version file name
        /// </summary>
        public const string ControllerVersionFileName = @"VerInfo.ini";
        
        /// <summary>
        /// Placed in wFunc so that the shell deletes the items named in pFrom.
        /// </summary>
        private const int FO_DELETE = 3;
        private const ushort FOF_NOCONFIRMATION = 0x0010;               // Don't ask for confirm 
        private const ushort FOF_ALLOWUNDO = 0x0040;                    // Preserve undo info 
        
        /// <summary>
        /// find file exit in path
        /// </summary>
        /// <param name="path"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public static string FindFileName(string path, string name)
        {
            // Returns the joined path only when a file exists there, and string.Empty otherwise,
            // so callers test for an empty result rather than null.
            string path1 = StrcatFullFileNameFrom(path, name);
            if (File.Exists(path1))
            {
                return path1;
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// splicer path and name
        /// </summary>
        /// <param name="path"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public static string StrcatFullFileNameFrom(string path, string name)
        {
            // Forward slashes become backslashes before joining, and exactly one separator goes
            // between the parts. For example, path "C:/data" and name "/cfg/a.ini" give "C:\data\"
            // + "cfg\a.ini" = "C:\data\cfg\a.ini". Only one leading backslash is stripped from
            // name.
            path = path.Replace("/", "\\");
            name = name.Replace("/", "\\");
            if (!path.EndsWith("\\"))
            {
                path = path + "\\";
            }
            if (name.StartsWith("\\"))
            {
                name = name.Substring(1);
            }
            return path + name;
        }

        /// <summary>
        /// copy directory
        /// </summary>
        /// <param name="srcPath">source path</param>
        /// <param name="destPath">destination path</param>
        /// <returns></returns>
        public static bool CopyDirectory(string srcPath, string destPath)
        {
            // Copies the whole tree under srcPath into destPath and overwrites files that have the
            // same name. Any exception, such as a missing srcPath, makes it return false, and
            // items already copied stay in place.
            try
            {
                //目标目录不存在则创建 
                if (!Directory.Exists(destPath)) Directory.CreateDirectory(destPath);
                //获得源文件下所有文件 
                DirectoryInfo dir = new DirectoryInfo(srcPath);
                // GetFileSystemInfos lists files and subdirectories of this level only; the deeper
                // levels come from the recursive call for each subdirectory, and a false result
                // from that call ends the whole copy.
                FileSystemInfo[] fileinfo = dir.GetFileSystemInfos();
                foreach (FileSystemInfo i in fileinfo)
                {
                    //判断是否文件夹 
                    if (i is DirectoryInfo)
                    {
                        //目标目录下不存在此文件夹即创建子文件夹 
                        if (!Directory.Exists(destPath + "\\" + i.Name))
                        {
                            Directory.CreateDirectory(destPath + "\\" + i.Name);
                        }
                        //递归调用复制子文件夹 
                        if (!CopyDirectory(i.FullName, destPath + "\\" + i.Name)) return false;
                    }
                    else
                    {
                        File.Copy(i.FullName, destPath + "\\" + i.Name, true);//不是文件夹即复制文件，true表示覆盖同名文件 
                    }
                }
            }
            catch (Exception )
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Get file With FileExt in path
        /// </summary>
        /// <param name="path">path include file </param>
        /// <param name="ext">file extern name like .pro</param>
        /// <returns></returns>
        public static IList<string> GetFilesWithExt(string path, string ext)
        {
            // Lists only the top level of path. A missing or unreadable directory gives an empty
            // list instead of an exception.
            List<string> fileNames = new List<string>();
            try
            {
                string[] allFiles;
                allFiles = Directory.GetFiles(path);
                // The extension test is a plain suffix match that is case-sensitive. With ext
                // ".pro", "a.pro" is kept but "a.PRO" is not; an ext given without its dot would
                // also match names such as "xpro".
                fileNames.AddRange(from file in allFiles where file.EndsWith(ext) select file);
            }
            catch (Exception )
            {
                // ignored
            }

            IList<string> ret = fileNames;
            return ret;
        }

        /// <summary>
        /// copy pro or prj directory
        /// </summary>
        /// <param name="srcPath">source path</param>
        /// <param name="destPath">destination path</param>
        /// <returns></returns>
        public static bool CopyPrjDirectory(string srcPath, string destPath)
        {
            // Copies only the top-level .prj files and then the .pro files of srcPath into
            // destPath, overwriting files with the same name. Subdirectories are not copied. Any
            // failure returns false and leaves the files already copied.
            try
            {
                //目标目录不存在则创建 
                if (!Directory.Exists(destPath)) Directory.CreateDirectory(destPath);
                //获得源文件下所有文件 
                IList<string> names = GetFilesWithExt(srcPath, ".prj");
                foreach (string srcName in names)
                {
                    string name = Path.GetFileName(srcName);

                    File.Copy(srcName, Path.Combine(destPath, name), true);
                    //不是文件夹即复制文件，true表示覆盖同名文件 
                }


                IList<string> srcNames = GetFilesWithExt(srcPath, ".pro");
                foreach (string srcName in srcNames)
                {
                    string destName = Path.GetFileName(srcName);
                    File.Copy(srcName, Path.Combine(destPath, destName), true);
                    //不是文件夹即复制文件，true表示覆盖同名文件 
                }
            }
            catch (Exception )
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Get file content with UTF8 string
        /// </summary>
        /// <param name="fullFileName"></param>
        /// <returns></returns>
        public static string GetFileContent(string fullFileName)
        {
            // Uses the encoding that EncodingType.GetType reports for the file, converts the bytes
            // to UTF-8 and decodes them. FileShare.ReadWrite lets the read go ahead while another
            // process has the file open for writing.
            string file = string.Empty;

            Encoding encoding = EncodingType.GetType(fullFileName);

            using (FileStream fs = File.Open(fullFileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                // The buffer is sized to the whole file, so the entire content is read in one
                // pass.
                byte[] array = new byte[fs.Length];
                fs.Read(array, 0, (int)fs.Length);
                array = Encoding.Convert(encoding, Encoding.UTF8, array);
                file = Encoding.UTF8.GetString(array, 0, array.Length);
            }

            return file;
        }

        /// <summary>
        /// Deletes dir and everything under it after clearing attributes that would block deletion.
        /// If WinApi.HasWindow reports a window for the folder's own name, that window is closed
        /// first. Every exception is swallowed, so the caller cannot tell whether the folder is
        /// gone.
        /// </summary>
        public static void DeleteDir(string dir, bool closeFolder)
        {
            try
            {
                DirectoryInfo info = new DirectoryInfo(dir);
                // Clears the directory's own attributes, such as read-only, before its contents
                // are touched.
                info.Attributes = (FileAttributes)0;
                File.SetAttributes(dir, FileAttributes.Normal);
                if (Directory.Exists(dir))
                {
                    // Each file is set to Normal first so that read-only files can be deleted.
                    // Each entry that is not a file is treated as a subdirectory and handled by
                    // the recursive call.
                    foreach (string str in Directory.GetFileSystemEntries(dir))
                    {
                        if (File.Exists(str))
                        {
                            File.SetAttributes(str, FileAttributes.Normal);
                            File.Delete(str);
                        }
                        else
                        {
                            DeleteDir(str, closeFolder);
                        }
                    }
                }

                // info.Name is the last path segment; for "D:\proj\Demo" the window is looked up
                // by "Demo".
                if (WinApi.HasWindow(info.Name))
                {
                    WinApi.CloseWindow(info.Name);
                    // The one-second pause lets the closed window go away before the folder is
                    // removed.
                    System.Threading.Thread.Sleep(1000);
                }

                // The recursive flag removes anything the loop above left behind.
                Directory.Delete(dir, true);
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// create a file 
        /// </summary>
        /// <param name="fileName">file</param>
        public static void Create(string fileName)
        {
            // Creates an empty file, and any missing parent directories, only when the file does
            // not exist yet; an existing file is left untouched, and errors are ignored.
            try
            {
                if (!File.Exists(fileName))
                {
                    string directoryName = Path.GetDirectoryName(fileName);
                    if (!Directory.Exists(directoryName))
                        Directory.CreateDirectory(directoryName);
                    // Close releases the handle that File.Create opens, so the new file is not
                    // held open.
                    File.Create(fileName).Close();
                }
            }
            catch (Exception )
            {
                // ignored
            }
        }

        /// <summary>
        /// change file size unit
        /// </summary>
        /// <param name="fileSize"></param>
        /// <returns></returns>
        public static string FileSizeStr(long fileSize)
        {
            // Picks the unit from binary thresholds: below 1024 bytes, then below 1048576 (1 MiB),
            // then below 1073741824 (1 GiB), then GB. Values are rounded to two decimals with
            // midpoint away from zero, and the unit word goes through HelperTools.GTR. Negative
            // sizes fall into the bytes branch.
            string fileSizeStr = "";

            if (fileSize < 1024)
            {
                fileSizeStr = fileSize.ToString() + HelperTools.GTR(" 字节");
            }
            else if (fileSize >= 1024 && fileSize < 1048576)
            {
                // Example: 1536 gives 1536 / 1024 = 1.5, so the result is "1.5 KB(1536" followed
                // by the translated bytes suffix. The decimal separator follows the current
                // culture.
                fileSizeStr = Math.Round(fileSize * 1.0 / 1024, 2, MidpointRounding.AwayFromZero).ToString() + " KB(" +
                              fileSize.ToString() + HelperTools.GTR("字节)");
            }
            else if (fileSize >= 1048576 && fileSize < 1073741824)
            {
                fileSizeStr = Math.Round(fileSize * 1.0 / (1048576), 2, MidpointRounding.AwayFromZero).ToString() +
                              " MB(" + fileSize.ToString() + HelperTools.GTR("字节)");
            }
            else if (fileSize >= 1073741824)
            {
                fileSizeStr = Math.Round(fileSize * 1.0 / (1073741824), 2, MidpointRounding.AwayFromZero).ToString() +
                              " GB(" + fileSize.ToString() + HelperTools.GTR("字节)");
            }

            return fileSizeStr;
        }

        /// <summary>
        /// Get VRC key version from a string
        /// </summary>
        /// <param name="tempVersion"></param>
        /// <param name="isNeedC"></param>
        /// <returns></returns>
        public static string GetVRCVersion(string tempVersion, bool isNeedC)
        {
            // Cuts a version string at its C marker. When isNeedC is false, everything before the
            // first C is kept. When it is true, the C and at most three digits that follow it are
            // kept. Example "V1R2C03SP1": false gives "V1R2", and true gives "V1R2C03". Input
            // without V, R and C in that order comes back unchanged.
            try
            {
                var firstVIdx = tempVersion.IndexOf("V");
                var firstRIdx = tempVersion.IndexOf("R");
                var firstCIdx = tempVersion.IndexOf("C");

                // V, R and C must all be present; otherwise the input is returned as it is.
                if (!((firstVIdx >= 0) && (firstRIdx >= 0)) || firstCIdx < 0)
                {
                    return tempVersion;
                }

                // The first V must come no later than the first R, and the first R no later than
                // the first C. For example, "R1V2C3" fails this check and comes back unchanged.
                if (!((firstRIdx >= firstVIdx) && (firstCIdx >= firstRIdx)) || (firstCIdx < firstVIdx))
                {
                    return tempVersion;
                }

                var idxC = tempVersion.IndexOf("C");
                if (idxC < 0)
                {
                    return tempVersion;
                }
                
                var end = idxC;

                if (isNeedC)
                {
                    end++;

                    var mPattern = @"^\d*$";
                    // Each lookahead reads one character after the C. If the digits run to the end
                    // of the string, Substring throws, and the catch returns the whole input,
                    // which is the same text in that case.
                    var curChar = tempVersion.Substring(idxC + 1, 1);
                    if (System.Text.RegularExpressions.Regex.IsMatch(curChar, mPattern))
                    {
                        end++;
                        curChar = tempVersion.Substring(idxC + 2, 1);
                        if (System.Text.RegularExpressions.Regex.IsMatch(curChar, mPattern))
                        {
                            end++;
                            curChar = tempVersion.Substring(idxC + 3, 1);
                            if (System.Text.RegularExpressions.Regex.IsMatch(curChar, mPattern))
                            {
                                end++;
                            }
                        }
                    }
                }

                tempVersion = tempVersion.Substring(0, end);

                return tempVersion;
            }
            catch (Exception)
            {
                return tempVersion;
            }
        }

        /// <summary>
        /// Check VRC version
        /// </summary>
        /// <param name="tempVersion"></param>
        /// <param name="versionVRNum"></param>
        /// <param name="versionCNum"></param>
        /// <returns></returns>
        public static bool CheckVRCVersion(string tempVersion, int versionVRNum, int versionCNum)
        {
            // Returns true when the version is at least versionVRNum with C part versionCNum.
            // Example "V100R001C10": the V is removed and the R becomes "0", giving "1000001C10".
            // The VR number is 1000001 and the C number is 10. Against (1000001, 5) the result is
            // true. A larger VR number wins whatever the C part is.
            try
            {
                var firstVIdx = tempVersion.IndexOf("V");
                var firstRIdx = tempVersion.IndexOf("R");
                var firstCIdx = tempVersion.IndexOf("C");
                // V, R and C must all appear, with the first of each in V, R, C order; otherwise
                // the result is false.
                if (!((firstVIdx >= 0) && (firstRIdx >= 0) && firstCIdx >= 0))
                {
                    return false;
                }
                if (!((firstRIdx >= firstVIdx) && (firstCIdx >= firstRIdx)) || (firstCIdx < firstVIdx))
                {
                    return false;
                }

                tempVersion = tempVersion.Replace("V", "");
                // Every R becomes "0", so the R digits follow the V digits as a single integer.
                tempVersion = tempVersion.Replace("R", "0");

                var idxC = tempVersion.IndexOf("C");
                if (idxC < 0)
                {
                    return false;
                }

                var strVer = tempVersion.Substring(0, idxC);
                strVer = strVer.Replace("C", "");

                if (tempVersion.Length - idxC < 0)
                {
                    return false;
                }

                // Everything after the first C, with all other C letters removed, must parse as an
                // integer. A suffix such as "SP1" makes Convert throw, and the catch then returns
                // false.
                var subCstr = tempVersion.Substring(idxC, tempVersion.Length - idxC);
                subCstr = subCstr.Replace("C", "");

                var tempVr = Convert.ToInt32(strVer);
                if (tempVr > versionVRNum)
                {
                    return true;
                }

                if (tempVr == versionVRNum)
                {
                    tempVr = Convert.ToInt32(subCstr);
                    return tempVr >= versionCNum;
                }

                return false;
            }
            catch (Exception e)
            {
                // Any failure, including numbers that do not parse or that overflow Int32, is
                // written to the console and treated as not meeting the version.
                Console.WriteLine(e.Message);
                return false;
            }
        }

        /// <summary>
        /// move file to recyclebin
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static int DeleteFileToRecyclebin(string path)
        {
            // Sends one existing file to the recycle bin without a confirmation prompt and returns
            // SHFileOperation's result, where 0 means success. A missing path, or a path that
            // names a directory, also returns 0 without calling the shell.
            if (!File.Exists(path)) return 0;

            _SHFILEOPSTRUCT fileop = new _SHFILEOPSTRUCT();
            fileop.wFunc = FO_DELETE;
            // The appended '\0' together with the terminator added by marshaling gives the
            // double-null ending that the shell expects for the path list.
            fileop.pFrom = path + '\0';
            fileop.pTo = null;

            fileop.fFlags = FOF_ALLOWUNDO | FOF_NOCONFIRMATION; //操作标记
            return SHFileOperation(fileop);
        }

        /// <summary>
        /// Get HardDisk Name By Path
        /// </summary>
        /// <param name="pathName"></param>
        /// <returns></returns>
        public static string GetHardDiskName(string pathName)
        {
            if (string.IsNullOrWhiteSpace(pathName)) return null;
            // A Unix path ("/tmp") lies on the mounted drive whose root (DriveInfo.Name, e.g. "/")
            // is the longest one that holds it.
            if (pathName[0] == '/')
                return DriveInfo.GetDrives().Select(d => d.Name).Where(n => pathName == n || pathName.StartsWith(n.TrimEnd('/') + "/")).OrderByDescending(n => n.Length).FirstOrDefault();
            // A Windows path must start with an uppercase drive letter, a colon and a backslash.
            // "D:\data\x" gives "D:\", while "d:\data" and "D:/data" give null.
            if (pathName.Length < 3) return null;
            if (pathName[0] < 'A' || pathName[0] > 'Z') return null;
            if (pathName[1] != ':' || pathName[2] != '\\') return null;

            return pathName.Substring(0, 3);
        }

        /// <summary>
        /// Get HardDisk Size By HardDisk Name
        /// </summary>
        /// <param name="HardDiskName"></param>
        /// <returns></returns>
        public static long GetHardDiskSize(string HardDiskName)
        {
            // Returns the TotalFreeSpace of the drive whose Name equals HardDiskName exactly, such
            // as "D:\" from GetHardDiskName, or 0 when no drive matches.
            long FreeSpace = 0;
            DriveInfo[] dirs = DriveInfo.GetDrives();
            
            foreach (DriveInfo di in dirs)
            {
                if (di.Name == HardDiskName)
                {
                    FreeSpace = di.TotalFreeSpace;
                }
            }

            return FreeSpace;
        }

        /// <summary>
        /// Get All Dir Names in sourcePath
        /// </summary>
        /// <param name="sourcePath"></param>
        /// <returns></returns>
        public static List<string> GetAllDirNames(string sourcePath)
        {
            // Returns the names of the immediate subdirectories only. A missing sourcePath throws
            // rather than returning an empty list.
            List<string> allDirNames = new List<string>();

            var dirInfo = new DirectoryInfo(sourcePath);
            var subDirInfo = dirInfo.GetDirectories();

            foreach (var item in subDirInfo)
            {
                allDirNames.Add(item.Name);
            }

            return allDirNames;
        }

        /// <summary>
        /// get all dirs in sourcePath
        /// </summary>
        /// <param name="sourcePath"></param>
        /// <returns></returns>
        public static List<string> GetAllDirs(string sourcePath)
        {
            // Same as GetAllDirNames, but returns full paths of the immediate subdirectories.
            List<string> allDirs = new List<string>();

            var dirInfo = new DirectoryInfo(sourcePath);
            var subDirInfo = dirInfo.GetDirectories();

            foreach (var item in subDirInfo)
            {
                allDirs.Add(item.FullName);
            }

            return allDirs;
        }

        /// <summary>
        /// "First" is the first entry in the order GetDirectories returns, which is file-system
        /// order, not a sorted order. Returns string.Empty when there are no subdirectories.
        /// </summary>
        public static string GetFirstDirPath(string sourcePath)
        {
            var dirInfo = new DirectoryInfo(sourcePath);
            var subDirInfo = dirInfo.GetDirectories();
            if (subDirInfo != null && subDirInfo.Length > 0)
                return subDirInfo[0].FullName;
            else
                return string.Empty;
        }

        public static string GetFirstDirName(string sourcePath)
        {
            var dirInfo = new DirectoryInfo(sourcePath);             
            var subDirInfo = dirInfo.GetDirectories();
            if (subDirInfo != null && subDirInfo.Length > 0)
                return subDirInfo[0].Name;
            else
                return string.Empty;
        }

        /// <summary>
        /// Matches dirName exactly and case-sensitively against the immediate subdirectories, and
        /// returns string.Empty when none match.
        /// </summary>
        public static string GetSpecialDirPath(string sourcePath, string dirName)
        {
            var dirInfo = new DirectoryInfo(sourcePath);
            var subDirInfo = dirInfo.GetDirectories();
            if (subDirInfo != null && subDirInfo.Length > 0)
            {
                return subDirInfo.ToList().FirstOrDefault(p => p.Name == dirName)?.FullName ?? string.Empty;
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// 删除文件夹，并且创建空文件夹
        /// </summary>
        /// <param name="path"></param>
        public static void DeleteAndCreateDirectory(string path)
        {
            // DeleteDir swallows its errors, so CreateDirectory always runs. If the old folder
            // could not be removed, it stays with whatever content is left.
            FileHelper.DeleteDir(path, true);
            Directory.CreateDirectory(path);
        }

        /// <summary>
        /// Empties dataPath but keeps the folder itself; a missing folder is a no-op. Exceptions
        /// from deleting are not caught.
        /// </summary>
        public static void ClearPath(string dataPath)
        {
            if (!Directory.Exists(dataPath)) return;

            var dir = new DirectoryInfo(dataPath);
            var fileInfo = dir.GetFiles("*");
            foreach (var curfileInfo in fileInfo)
            {
                // Any attribute set other than exactly Normal, such as read-only, is reset so that
                // Delete can succeed.
                if (curfileInfo.Attributes != FileAttributes.Normal) curfileInfo.Attributes = FileAttributes.Normal;
                curfileInfo.Delete();
            }

            var dirInfo = dir.GetDirectories("*");
            foreach (var curdirInfo in dirInfo)
            {
                if (curdirInfo.Attributes != FileAttributes.Normal) curdirInfo.Attributes = FileAttributes.Normal;
                // Each subdirectory is emptied recursively, with attributes cleared at every
                // level, before it is deleted itself.
                ClearPath(curdirInfo.FullName);
                curdirInfo.Delete(true);
            }
        }

        /// <summary>
        /// Sums the lengths of all files under folder, recursing into every subdirectory; a missing
        /// folder counts as 0.
        /// </summary>
        public static long GetFolderSize(string folder)
        {
            long folderSize = 0;
            //如果目录不存在
            if (!(Directory.Exists(folder)))
            {
                return folderSize;
            }

            DirectoryInfo diInfo = new DirectoryInfo(folder);
            FileInfo[] fiArr = diInfo.GetFiles("*");
            foreach (var fi in fiArr)
            {
                folderSize += fi.Length;
            }

            DirectoryInfo[] diArr = diInfo.GetDirectories("*");
            foreach (var info in diArr)
            {
                folderSize += GetFolderSize(info.FullName);
            }

            return folderSize;
        }

        /// <summary>
        /// 获得指定目录下所有文件路径
        /// </summary>
        /// <param name="sourcePath"></param>
        /// <returns></returns>
        public static List<string> GetAllFilesPath(string sourcePath)
        {
            // Lists the top level only and returns full paths.
            List<string> allFilesPath = new List<string>();

            var dirInfo = new DirectoryInfo(sourcePath);
            var allFileInfo = dirInfo.GetFiles("*", SearchOption.TopDirectoryOnly);

            foreach (var item in allFileInfo)
            {
                allFilesPath.Add(item.FullName);
            }

            return allFilesPath;
        }

        /// <summary>
        /// 获得指定目录下所有文件名
        /// </summary>
        /// <param name="sourcePath"></param>
        /// <returns></returns>
        public static List<string> GetAllFilesName(string sourcePath)
        {
            List<string> allFilesName = new List<string>();

            var dirInfo = new DirectoryInfo(sourcePath);
            var allFileInfo = dirInfo.GetFiles("*", SearchOption.TopDirectoryOnly);

            foreach (var item in allFileInfo)
            {
                allFilesName.Add(item.Name);
            }

            return allFilesName;
        }

        /// <summary>
        /// Returns the first file in file-system order, or string.Empty when the folder has no
        /// files.
        /// </summary>
        public static string GetFirstFilePath(string sourcePath)
        {
            var dirInfo = new DirectoryInfo(sourcePath);
            var subFileInfo = dirInfo.GetFiles();
            if (subFileInfo != null && subFileInfo.Length > 0)
                return subFileInfo[0].FullName;
            else
                return string.Empty;
        }

        /// <summary>
        /// Looks only at top-level files and compares names exactly and case-sensitively.
        /// </summary>
        public static string GetSpecialFilePath(string sourcePath, string fileName)
        {
            var dirInfo = new DirectoryInfo(sourcePath);
            var subFileInfo = dirInfo.GetFiles();
            if (subFileInfo != null && subFileInfo.Length > 0)
            {
                foreach (var item in subFileInfo)
                {
                    if (item.Name == fileName) return item.FullName;
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// 查询父目录及子目录下的所有文件(完整路径)
        /// </summary>
        /// <param name="parentPath">父目录</param>
        public static List<string> GetAllFilesFullName(string parentPath)
        {
            // Returns null, not an empty list, for a blank or missing parentPath; otherwise it
            // searches every subdirectory.
            if (string.IsNullOrWhiteSpace(parentPath)) return null;
            if (!Directory.Exists(parentPath)) return null;

            List<string> allFilesFullName = Directory.GetFiles(parentPath, "*.*", SearchOption.AllDirectories).ToList<string>();

            return allFilesFullName;
        }

        /// <summary>
        /// 查询特定目录或子目录下的指定文件(完整路径)
        /// </summary>
        /// <param name="parentPath">父目录</param>
        public static string GetSpecialFileFullName(string parentPath, string fileName)
        {
            var allFilesFullName = GetAllFilesFullName(parentPath);

            // The match is a suffix test, so "a.ini" also matches "data.ini". The first hit in
            // enumeration order wins. No match gives null, while a blank or missing parentPath
            // gives string.Empty.
            if (allFilesFullName != null) return allFilesFullName.FirstOrDefault(p => p.EndsWith(fileName));

            return string.Empty;
        }

        /// <summary>
        /// 写入json数据到文件
        /// </summary>
        /// <param name="jsonData"></param>
        /// <param name="filePath"></param>
        public static void WriteJsonDataToFile(string jsonData, string filePath)
        {
            // Replaces any existing file. Encoding.UTF8 writes a byte-order mark before the text.
            File.WriteAllText(filePath, jsonData, Encoding.UTF8);
        }

        /// <summary>
        /// 写入文件
        /// </summary>
        /// <param name="array"></param>
        /// <param name="filename"></param>
        public static void WriterFile(byte[] array, string filename)
        {
            // FileMode.Create replaces an existing file, so its old content is discarded.
            using (FileStream fs = new FileStream(filename, FileMode.Create))
            {
                fs.Write(array, 0, array.Length);
            }
        }

        /// <summary>
        /// 写入文件
        /// </summary>
        /// <param name="encryptData"></param>
        /// <param name="filePath"></param>
        public static void WriteEncryptData(string encryptData, string filePath)
        {
            File.WriteAllText(filePath, encryptData, Encoding.UTF8);
        }

        /// <summary>
        /// 读取文件信息
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public static string ReadFileData(string filePath)
        {
            var encodingType = EncodingType.GetType(filePath);

            return File.ReadAllText(filePath, encodingType);
        }

        public static string ReadEncryptData(string filePath)
        {
            // Uses Encoding.Default instead of the detected encoding used by ReadFileData.
            return File.ReadAllText(filePath, Encoding.Default);
        }

        /// <summary>
        /// 读取json文件，并且返回二进制字节内容
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public static byte[] ReadJsonDataToBytes(string filePath)
        {
            // Returns the raw bytes with no decoding, so any byte-order mark is kept.
            return File.ReadAllBytes(filePath);
        }

        /// <summary>
        /// Returns null for a missing file. An empty file gives one empty element, which is the
        /// case GetControllerVersion retries on.
        /// </summary>
        public static string[] ReadTxtFile(string filePath)
        {
            if (!File.Exists(filePath))
            {
                return null;
            }
            var charset = EncodingType.GetType(filePath);
            var buff = File.ReadAllText(filePath, charset);
            // Splits on each newline character separately, so "a\r\nb" gives ["a", "", "b"] when
            // the newline is "\r\n".
            return buff.Split(Environment.NewLine.ToCharArray());
        }

        /// <summary>
        /// An empty filePath means VerInfo.ini in the current directory. Returns the text that
        /// StringHelper.GetSubBetween takes between ':' and ';' on the first line starting with
        /// "sys_ver", or string.Empty if there is no such line or an error occurs.
        /// </summary>
        public static string GetControllerVersion(string filePath = "")
        {
            try
            {
                if (filePath == "") filePath = Path.Combine(Environment.CurrentDirectory, FileHelper.ControllerVersionFileName);
                var buff = FileHelper.ReadTxtFile(filePath);

                var count = 0;

                // && binds tighter than ||, so this retries while the file is missing or empty, at
                // most three times. Each retry calls MReConectReadSysData on a new DataSerManage
                // and then reads the file again.
                while ((buff == null || buff.Count() == 1 && buff[0] == "") && count < 3)
                {
                    var mTools = new DataSerManage();

                    mTools.MReConectReadSysData();

                    buff = FileHelper.ReadTxtFile(filePath);
                    count++;
                }

                if (buff != null)
                {
                    var verFromFile = buff.FirstOrDefault(p => p.StartsWith("sys_ver"));
                    if (!string.IsNullOrWhiteSpace(verFromFile))
                    {
                        return StringHelper.GetSubBetween(verFromFile, ':', ';');
                    }
                }
            }
            catch (Exception)
            {
                return string.Empty;
            }
            return string.Empty;
        }
    }
}
