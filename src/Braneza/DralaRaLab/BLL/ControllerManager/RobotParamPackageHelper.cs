/*
 * Unpacks one robot parameter archive in the robot library folder. It picks the first .zip path in
 * descending name order, extracts it into a folder of the same name without extension, and deletes
 * the archive once that folder exists. Any exception, extraction errors included, is logged and
 * reported as false.
 */
using ICSharpCode.SharpZipLib.Zip;
using Braneza.DralaRaLab.BLL.Helper;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    /// <summary>
    /// 机器人参数压缩包解压管理类
    /// </summary>
    public class RobotParamPackageHelper
    {

        /// <summary>
        /// 解压机器人参数包
        /// </summary>
        public static bool DecompressParamPackage()
        {
            try
            {
                var robotLibraryRelativePath = RobotParamCommonData.RobotLibraryAbsolutePath;

                if (!System.IO.Directory.Exists(robotLibraryRelativePath))
                {
                    return false;
                }


                List<string> filenames = FileHelper.GetAllFilesPath(robotLibraryRelativePath);

                // An empty file list counts as failure only when there is also no subfolder; with
                // an empty list and a subfolder present, the loop finds nothing and the method
                // still returns true.
                if (filenames == null || filenames.Count == 0)
                {
                    if (string.IsNullOrEmpty(FileHelper.GetFirstDirName(robotLibraryRelativePath)))
                    {
                        return false;
                    }
                }

                // With descending order, params_v2.zip is chosen over params_v1.zip. Only one
                // archive is extracted per call, and the EndsWith match is case-sensitive, so .ZIP
                // files are skipped.
                filenames = filenames.OrderByDescending(p => p).ToList();
                string newPath = "";
                string oldZipFielPath = "";
                foreach (var zipFile in filenames)
                {
                    if (zipFile.EndsWith(".zip"))
                    {
                        oldZipFielPath = zipFile;
                        newPath = System.IO.Path.Combine(robotLibraryRelativePath, System.IO.Path.GetFileNameWithoutExtension(zipFile));
                        FastZip fastZip = new FastZip();
                        fastZip.ExtractZip(zipFile, newPath, @"");
                        break;
                    }
                }

                if (!string.IsNullOrEmpty(newPath) && System.IO.Directory.Exists(newPath) && System.IO.File.Exists(oldZipFielPath))
                {
                    System.IO.File.Delete(oldZipFielPath);
                }

                return true;
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
                return false;
            }
        }
    }
}
