/*
 * Keeps the file names taken from a list of log file paths in one static list shared by all
 * callers, and answers whether any name contains a given day as eight digits (year, month, day).
 * GetAllLogFiles must run before HasLogFile can report true, and each call replaces the list for
 * every caller.
 */
using Braneza.DralaRaLab.BLL.Core;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Braneza.DralaRaLab.UI.View
{
    /// <summary>
    /// 系统诊断日志展示界面协助Calendar类
    /// </summary>
    public static class SystemGetLogFilesHelper
    {
        /// <summary>
        /// Null until the first GetAllLogFiles call; HasLogFile treats null as having no files.
        /// </summary>
        private static List<string> logFiles;

        /// <summary>
        /// 获取文件路径列表中的文件名
        /// </summary>
        /// <param name="list"></param>
        public static void GetAllLogFiles(List<string> list)
        {
            try
            {
                List<string> fileList = new List<string>();
                // A null list throws NullReferenceException here; it is rethrown and the previous
                // names stay in place.
                foreach (string filePath in list)
                {
                    string fileName = System.IO.Path.GetFileName(filePath);
                    fileList.Add(fileName);
                }
                logFiles=fileList;
            }
            catch (Exception)
            {

                throw;
            }
        }

        /// <summary>
        /// 判断是有有日志的文件
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static bool HasLogFile(DateTime dt)
        {
            for (int i = 0; logFiles != null && i < logFiles.Count(); i++)
            {
                if (logFiles[i].Contains(dt.ToString("yyyyMMdd")))
                    return true;
            }
            return false;
        }
    }
}
