/*
 * Classifies an unpacked update package by whether one named file exists in a given folder.
 */
using System.IO;

namespace Braneza.DralaRaLab.BLL.Update
{
    public class UpdateHelper
    {
        /// <summary>
        /// 获取新旧包类型
        /// </summary>
        /// <param name="path"></param>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public static SoftPackageType GetSoftPackageType(string path, string fileName)
        {
            // Presence of the file gives OldPF and absence gives NewJson; no other value is
            // returned, so a folder lacking the file yields NewJson.
            SoftPackageType packageType = SoftPackageType.OldPF;
            if (!File.Exists(Path.Combine(path, fileName)))
            {
                packageType = SoftPackageType.NewJson;
            }

            return packageType;
        }

        /// <summary>
        /// 包文件类型
        /// </summary>
        /// <param name="path"></param>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public static PackageFileType GetPackageFileType(string path, string fileName)
        {
            // Here presence has the opposite meaning: the file present gives NewPackageAndParam,
            // and absent gives OnlyNewPackage.
            PackageFileType packageType = PackageFileType.OnlyNewPackage;
            if (File.Exists(Path.Combine(path, fileName)))
            {
                packageType = PackageFileType.NewPackageAndParam;
            }

            return packageType;
        }
    }
}
