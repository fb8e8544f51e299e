/*
 * Builds an in-memory snapshot of a directory tree, then copies or deletes files by walking that
 * snapshot instead of the live disk. Each FolderObj node has a full-path Name, a list of bare file
 * names and a list of child nodes. LoadFolder fills the snapshot. The two-argument
 * CopyToTargetPath and Delete overloads call LoadFolder themselves, while the one-argument
 * overloads use whatever the snapshot already holds. Because the snapshot stores only names, each
 * later step checks the disk again and skips or reports entries that have vanished since loading.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Braneza.DralaRaLab.BLL.Update
{
    public class FolderObj
    {
        private string _name;
        /// <summary>
        /// Child nodes, each carrying its own full path as Name rather than a name relative to this
        /// node.
        /// </summary>
        private List<FolderObj> _folerList;
        private List<FileObj> _fileList;

        /// <summary>
        /// Both events pass the bare file name as sender and null event args, once for each file
        /// copied or deleted.
        /// </summary>
        public event EventHandler CopyFileEvent;
        public event EventHandler DeleteFileEvent;

        public FolderObj()
        {
            _name = "";
            _folerList = new List<FolderObj>();
            _fileList = new List<FileObj>();
        }

        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                _name = value;
            }
        }

        public List<FolderObj> FolderList
        {
            get
            {
                return _folerList;
            }
            set
            {
                _folerList = value;
            }
        }

        /// <summary>
        /// There is no setter, so the list instance created in the constructor is kept, and Clear
        /// empties it in place.
        /// </summary>
        public List<FileObj> FileList
        {
            get
            {
                return _fileList;
            }
        }

        public void Clear()
        {
            _folerList.Clear();
            _fileList.Clear();
        }

        /// <summary>
        /// Returns false when the root is missing or when any exception occurs, after logging it.
        /// Nodes added before a failure stay in the lists, so the snapshot can be partial.
        /// </summary>
        public bool LoadFolder(string rootPath)
        {
            try
            {
                Clear();
                Name = rootPath;
                DirectoryInfo rootInfo = new DirectoryInfo(rootPath);
                // Clearing the root's attributes comes before the existence check, so on a missing
                // root the exception path also ends in false.
                rootInfo.Attributes = 0;
                string curPath = rootPath;
                if (!Directory.Exists(curPath))
                {
                    return false;
                }

                // Only names are kept, so later steps rebuild each full path with
                // Path.Combine(Name, file.Name).
                string[] files = Directory.GetFiles(curPath);
                foreach (string file in files)
                {
                    FileObj fileObj = new FileObj();
                    fileObj.Name = Path.GetFileName(file);
                    FileList.Add(fileObj);
                }

                string[] folders = Directory.GetDirectories(curPath);
                foreach (string folder in folders)
                {
                    FolderObj subFolder = new FolderObj();
                    // Errors raised while walking deeper folders are not caught in the private
                    // overload, so they reach this method's catch.
                    LoadFolder(folder, ref subFolder);
                    FolderList.Add(subFolder);
                }
                return true;
            }
            catch (Exception ex)
            {
                LogFile.Exception(ex);
                return false;
            }
        }

        /// <summary>
        /// Does the same walk for one subfolder, without resetting attributes or catching errors. A
        /// folder that has disappeared leaves the node with only its Name set.
        /// </summary>
        private void LoadFolder(string curFullPath, ref FolderObj folderObj)
        {
            folderObj.Clear();
            folderObj.Name = curFullPath;
            string curPath = curFullPath;
            if (!Directory.Exists(curPath))
            {
                return;
            }

            string[] files = Directory.GetFiles(curPath);
            foreach (string file in files)
            {
                FileObj fileObj = new FileObj();
                fileObj.Name = Path.GetFileName(file);
                folderObj.FileList.Add(fileObj);
            }

            string[] folders = Directory.GetDirectories(curPath);
            foreach (string folder in folders)
            {
                FolderObj subFolder = new FolderObj();
                LoadFolder(folder, ref subFolder);
                folderObj.FolderList.Add(subFolder);
            }
        }

        /// <summary>
        /// Reloads the snapshot from srcFullName and then copies it. A missing source or a failed
        /// load both return -1 before any target is touched.
        /// </summary>
        public int CopyToTargetPath(string srcFullName, string tgtFullPath)
        {
            Clear();
            if (!Directory.Exists(srcFullName))
            {
                return -1;
            }

            if (!LoadFolder(srcFullName))
            {
                return -1;
            }
            return CopyToTargetPath(tgtFullPath);
        }

        /// <summary>
        /// Returns 0 on success, -1 if the source is missing, -2 if the target cannot be created,
        /// and -3 if a listed file has gone. A root file already in the target is overwritten.
        /// </summary>
        public int CopyToTargetPath(string tgtFullPath)
        {
            // Name is the snapshot root, so a source removed after loading gives -1 here.
            if (!Directory.Exists(Name))
            {
                return -1;
            }

            if (!Directory.Exists(tgtFullPath))
            {
                // CreateDirectory also creates missing parent folders. The re-check turns a silent
                // failure into -2.
                Directory.CreateDirectory(tgtFullPath);
                if (!Directory.Exists(tgtFullPath))
                {
                    return -2;
                }
            }

            foreach (FileObj file in FileList)
            {
                string srcFile = Path.Combine(Name, file.Name);
                string tgtFile = Path.Combine(tgtFullPath, file.Name);
                if (!File.Exists(srcFile))
                {
                    return -3;
                }
                // Root files overwrite existing target files, and target files that are absent
                // from the source are left in place.
                File.Copy(srcFile, tgtFile, true);
                if (CopyFileEvent != null)
                {
                    CopyFileEvent(file.Name, null);
                }
            }

            foreach (FolderObj folder in FolderList)
            {
                // Taking the last path part leaves only the leaf folder name, because
                // subfolder names are full paths under Name.
                string relativeName = Path.GetFileName(folder.Name);
                // Example: folder.Name "C:\src\bin" with tgtFullPath "D:\out" gives the target
                // "D:\out\bin".
                string tgtFolder = Path.Combine(tgtFullPath, relativeName);
                // CopyFiles reports a missing file as -1, so a file gone from a subfolder surfaces
                // as -1 here, not -3.
                int result = CopyFiles(tgtFolder, folder);
                if (result != 0)
                {
                    return result;
                }
            }
            return 0;
        }

        /// <summary>
        /// Each target subfolder is wiped and recreated first, so subfolders match the source
        /// exactly, unlike the root. A failure from a nested call is returned.
        /// </summary>
        private int CopyFiles(string tgtFullPath, FolderObj folderObj)
        {
            // Deleting and recreating the folder means File.Copy below needs no overwrite flag. IO
            // exceptions in this method are not caught and reach the caller of CopyToTargetPath.
            if (Directory.Exists(tgtFullPath))
            {
                Directory.Delete(tgtFullPath, true);
            }
            Directory.CreateDirectory(tgtFullPath);

            foreach (FileObj file in folderObj.FileList)
            {
                string srcFile = Path.Combine(folderObj.Name, file.Name);
                string tgtFile = Path.Combine(tgtFullPath, file.Name);
                if (!File.Exists(srcFile))
                {
                    return -1;
                }
                File.Copy(srcFile, tgtFile);
                if (CopyFileEvent != null)
                {
                    CopyFileEvent(file.Name, null);
                }
            }

            foreach (FolderObj folder in folderObj.FolderList)
            {
                string relativeName = Path.GetFileName(folder.Name);
                string tgtFolder = Path.Combine(tgtFullPath, relativeName);
                int result = CopyFiles(tgtFolder, folder);
                if (result != 0)
                {
                    return result;
                }
            }
            return 0;
        }

        /// <summary>
        /// Returns silently when the directory is missing. Otherwise it snapshots the directory and
        /// then deletes along that snapshot.
        /// </summary>
        public void Delete(string directoryFullName, bool recursice = true)
        {
            Clear();
            if (!Directory.Exists(directoryFullName))
            {
                return;
            }

            LoadFolder(directoryFullName);
            Delete(recursice);
        }

        /// <summary>
        /// Root files are deleted in every case. Subfolders and the root directory itself are
        /// removed only when recursive is true.
        /// </summary>
        public void Delete(bool recursive = true)
        {
            if (!Directory.Exists(Name))
            {
                return;
            }

            foreach (FileObj file in FileList)
            {
                string fullFile = Path.Combine(Name, file.Name);
                if (!File.Exists(fullFile))
                {
                    continue;
                }

                FileAttributes attributes = File.GetAttributes(fullFile);
                // Files are reset to Normal first, because File.Delete throws on read-only files.
                if (attributes != FileAttributes.Normal)
                {
                    File.SetAttributes(fullFile, FileAttributes.Normal);
                }
                File.Delete(fullFile);
                if (DeleteFileEvent != null)
                {
                    DeleteFileEvent(file.Name, null);
                }
            }

            if (recursive)
            {
                foreach (FolderObj folder in FolderList)
                {
                    if (!Directory.Exists(folder.Name))
                    {
                        continue;
                    }

                    // Emptying the subtree file by file makes DeleteFileEvent fire for every
                    // nested file before the directory itself goes.
                    Delete(folder);
                    if (new DirectoryInfo(folder.Name).Attributes != FileAttributes.Normal)
                    {
                        // File.SetAttributes also works on directory paths and clears flags such
                        // as read-only on the folder.
                        File.SetAttributes(folder.Name, FileAttributes.Normal);
                    }
                    DirDeleteWithoutException(folder.Name, recursive);
                }

                if (new DirectoryInfo(Name).Attributes != FileAttributes.Normal)
                {
                    File.SetAttributes(Name, FileAttributes.Normal);
                }
                // Failures here are swallowed, so Delete can return normally while the root still
                // exists, for example when another process holds a file open.
                DirDeleteWithoutException(Name, true);
            }
        }

        /// <summary>
        /// Suppresses every exception from Directory.Delete and reports no result.
        /// </summary>
        private void DirDeleteWithoutException(string dir, bool recursive)
        {
            try
            {
                Directory.Delete(dir, recursive);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Unlike the top-level pass, the Directory.Delete calls here are not wrapped, so an
        /// exception from a nested folder propagates out of the public Delete.
        /// </summary>
        private void Delete(FolderObj folderObj)
        {
            string fullFile = "";
            foreach (FileObj file in folderObj.FileList)
            {
                fullFile = Path.Combine(folderObj.Name, file.Name);
                if (!File.Exists(fullFile))
                {
                    continue;
                }

                FileAttributes attributes = File.GetAttributes(fullFile);
                if (attributes != FileAttributes.Normal)
                {
                    File.SetAttributes(fullFile, FileAttributes.Normal);
                }
                File.Delete(fullFile);
                if (DeleteFileEvent != null)
                {
                    DeleteFileEvent(file.Name, null);
                }
            }

            foreach (FolderObj folder in folderObj.FolderList)
            {
                if (!Directory.Exists(folder.Name))
                {
                    continue;
                }

                Delete(folder);
                if (new DirectoryInfo(folder.Name).Attributes != FileAttributes.Normal)
                {
                    File.SetAttributes(folder.Name, FileAttributes.Normal);
                }
                // The recursive flag is true, so this also removes anything created under the
                // folder after the snapshot was taken.
                Directory.Delete(folder.Name, true);
            }
        }
    }
}
