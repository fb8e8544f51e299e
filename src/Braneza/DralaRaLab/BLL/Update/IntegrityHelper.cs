/*
 * Checks that every file and folder listed in an XML manifest exists under a root directory.
 * IsIntegrity finds the manifest relative to RootPath and deserializes it into a FolderObj tree.
 * CheckExist then walks that tree recursively and appends each missing path to the one list
 * exposed by LostList. RootPath must be set before checking, and the list is cleared at the start
 * of every call, so read LostList before the next check.
 */
using System.Collections.Generic;
using System.IO;

namespace Braneza.DralaRaLab.BLL.Update
{
    public class IntegrityHelper
    {
        /// <summary>
        /// 根目录
        /// </summary>
        private string strRootPath;
        /// <summary>
        /// 缺失文件列表
        /// </summary>
        private List<string> strLostList;

        #region 单例模式
        private static readonly object syncLock = new object();
        private static IntegrityHelper uniqueInstance;
        public static IntegrityHelper Instance
        {
            get
            {
                // The lock makes creation happen once even when first calls run concurrently. The
                // constructor is public, so separate instances can still be made.
                lock (syncLock)
                {
                    if (uniqueInstance == null)
                    {
                        uniqueInstance = new IntegrityHelper();
                    }
                }
                return uniqueInstance;
            }
        }
        #endregion 单例模式
        /// <summary>
        /// 构造函数
        /// </summary>
        public IntegrityHelper()
        {
            strRootPath = "";
            strLostList = new List<string>();
        }

        /// <summary>
        /// 根目录
        /// </summary>
        public string RootPath
        {
            set
            {
                strRootPath = value;
            }
        }
        /// <summary>
        /// 缺失文件列表
        /// </summary>
        public List<string> LostList
        {
            get
            {
                return strLostList;
            }
        }
        /// <summary>
        /// 判断完整性
        /// </summary>
        /// <param name="checkFilePathToRootPath">校验文件（相对根目录）</param>
        /// <returns>true/false</returns>
        public bool IsIntegrity(string checkFilePathToRootPath)
        {
            // Results of the previous call are dropped first. Example: RootPath "D:\pkg" and
            // "check.xml" give "D:\pkg\check.xml"; with the default empty root the argument is
            // used as given.
            strLostList.Clear();
            //获取校验文件路径
            string fullFileName = Path.Combine(strRootPath, checkFilePathToRootPath);

            //如果校验文件不存在,则保存缺失文件清单
            if (!File.Exists(fullFileName))
            {
                // A missing manifest is reported as the only lost entry.
                strLostList.Add(fullFileName);
                return false;
            }

            //读取校验文件内容
            var xmlDoc = XmlHelper.GetInstance().LoadXml(fullFileName);
            var folder = XmlHelper.GetInstance().Deserialize(typeof(FolderObj), xmlDoc.ToString()) as FolderObj;
            //加载缺失文件
            CheckExist(folder);

            return strLostList.Count > 0 ? false : true;
        }

        /// <summary>
        /// 递归检索目录中的文件是否存在
        /// </summary>
        /// <param name="folder">目录对象</param>
        private void CheckExist(FolderObj folder)
        {
            // folder.Name is combined with the root, not with the parent folder's path. If Name is
            // rooted, Path.Combine returns it unchanged.
            string fileFullName = Path.Combine(strRootPath, folder.Name);
            bool ok = true;
            //如果目录不存在,则记录
            ok = Directory.Exists(fileFullName);
            if (!ok)
            {
                // A missing directory is recorded once, and its files and subfolders are not
                // checked, so the list holds no entries beneath it.
                strLostList.Add(fileFullName);
            }
            else
            {
                foreach (var item in folder.FileList)
                {
                    //如果文件不存在,则记录
                    string fileName = Path.Combine(fileFullName, item.Name);
                    ok = File.Exists(fileName);
                    if (!ok)
                    {
                        strLostList.Add(fileName);
                    }
                }
                //递归检索子目录
                foreach (var item in folder.FolderList)
                {
                    CheckExist(item);
                }
            }
        }
    }
}
