/*
 * Upgrades a project from V1.0 to V1.1 while a waiting form is shown. It converts each .pro file
 * in the project folder and then the points file P.pts, first moving GP.pts to P.pts when needed.
 * Each file's converter is picked from the file's own version and the capped controller version.
 * Afterwards the project's version is saved as 1.1. An exception is logged and gives false, and
 * the waiting form is closed on both paths.
 */
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.BLL.Helper;
using System;
using System.Collections.Generic;
using System.IO;

namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    /// <summary>
    /// 工程V1.0.1升级V1.1
    /// </summary>
    public class RcProjectConvert_1_0_1_1 : IRcProjectConvert
    {
        public int SrcMajorV
        {
            get { return 1; }
        }
        public int SrcMinorV
        {
            get { return 0; }
        }
        public int DestMajorV
        {
            get { return 1; }
        }
        public int DestMinorV
        {
            get { return 1; }
        }
        public bool Excute(RcProject project)
        {
            FormsManage.CreateWaitingForm(DTOTools.GTR("工程版本转换"), DTOTools.GTR("正在进行"));

            try
            {
                string folder = project.Dir;

                // The controller version is the conversion target, capped at 3022. A controller
                // reporting 3100 converts to 3022, while one reporting 2900 converts to 2900.
                int nVersion = ProgramFile.ParseVersion(RobotController.Version);
                if (nVersion >= 3022)
                    nVersion = 3022;

                // Every .pro file that FileHelper.GetFilesWithExt returns is converted, whatever
                // its version. The V1.1 to V2.0 step instead scans only the project's listed
                // program files.
                IList<string> L = FileHelper.GetFilesWithExt(folder, ".pro");
                foreach (string path in L)
                {
                    DTO.Core.ProgramInfoData fileInfo = ProgramFile.GetFileInfo(path);
                    string ver = fileInfo.Version;

                    int nVer = ProgramFile.ParseVersion(ver);
                    // The converter key joins the file's own version and the target with an
                    // underscore. A file at 2800 with target 3022 uses "2800_3022".
                    IFileConvert convert = FileConvetFactory.Create(string.Format("{0}_{1}", nVer, nVersion));
                    convert.ProgramFile(project, path);
                }

                //点位文件转换，转换生成P.pts文件
                string oldPath = Path.Combine(folder, "Data\\GP.pts");
                string newPath = Path.Combine(folder, "Data\\P.pts");
                // GP.pts is copied to P.pts and then deleted only when P.pts is missing, so an
                // existing P.pts is never overwritten and GP.pts stays beside it.
                if (!File.Exists(newPath))
                {
                    if (File.Exists(oldPath))
                    {
                        File.Copy(oldPath, newPath, true);
                        File.Delete(oldPath);
                    }
                }

                DTO.Core.ProgramInfoData fileInfoP = ProgramFile.GetFileInfo(newPath);
                int nverP = ProgramFile.ParseVersion(fileInfoP.Version);
                IFileConvert convertP = FileConvetFactory.Create(string.Format("{0}_{1}", nverP, nVersion));
                convertP.PointsFile(project, newPath);

                // The new version is saved only after all conversions, so an exception above
                // leaves the stored version unchanged.
                project.Data.MajorVersion = DestMajorV;
                project.Data.MinorVersion = DestMinorV;
                project.SaveData();

                Logger.PrintTranslatedMessage("版本更新到V1.1完成");
                FormsManage.CloseWaitingForm();
                return true;
            }
            catch (Exception ex)
            {
                Logger.PrintTranslatedError("版本更新异常");
                Logger.LogException(ex);
            }

            FormsManage.CloseWaitingForm();
            return false;
        }
    }
}
