/*
 * Shared entry point that forwards folder copies and deletions to one FolderObj, which is created
 * and cleared in the constructor. The return value and all file work come from FolderObj.
 */
using Braneza.DralaRaLab.DTO.Core;

namespace Braneza.DralaRaLab.BLL.Update
{
    public class FolderHelper
    {
        // singleton  
        private static FolderHelper instance = null;
        private static readonly object obj = new object();
        private FolderObj _folderObj;

        public static FolderHelper Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (obj)
                    {
                        if (instance == null)
                        {
                            instance = new FolderHelper();
                        }
                    }
                }
                return instance;
            }
        }

        /// <summary>
        /// The constructor is public, so code may also build its own instance with a separate
        /// FolderObj, apart from Instance.
        /// </summary>
        public FolderHelper()
        {
            _folderObj = new FolderObj();
            _folderObj.Clear();
        }

        public int CopyToTargetPath(string dirFullPath, string tgtFullPath)
        {
            return _folderObj.CopyToTargetPath(dirFullPath, tgtFullPath);
        }

        public void Delete(string dirFullPath, bool recursive = true)
        {
            _folderObj.Delete(dirFullPath, recursive);
        }
    }
}
