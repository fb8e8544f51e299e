/*
 * Drives external tools that unpack and repack update images. Decompress runs toolExe into a
 * folder named after the image and polls for a marker file. It then runs a batch file in that
 * folder through RenameFiles, unzips two archives there and deletes them. HandleImageCfg writes a
 * config file into targetPath by substituting the contents of a second file and an output name
 * into placeholders, and CompressAsImg runs a batch file inside the source folder. Missing inputs
 * throw FileNotFoundException with localized text from DTOTools.GTR. The bool results turn false
 * only when a ZipHelper call returns false.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading;
using Braneza.DralaRaLab.DTO.Core;

namespace Braneza.DralaRaLab.BLL.Update
{
    public static class ImgHelper
    {
        /// <summary>
        /// 解压缩..img文件
        /// </summary>
        public static bool Decompress(string toolExe, string batFile, string sourceFile, string targetPath)
        {
            // Steps run in a fixed order: extract, wait for the marker file, run the batch, then
            // unzip. Each later step relies on files the previous one leaves in subFileName.
            bool bRtn = true;

            if (!File.Exists(toolExe))
            {
                // The localized template's {0} is replaced with the path, and a null path becomes
                // an empty string.
                throw new FileNotFoundException(DTOTools.GTR("未能找到解析应用程序'{0}'").Replace("{0}", toolExe ?? ""));
            }

            if (!File.Exists(sourceFile))
            {
                throw new FileNotFoundException(DTOTools.GTR("未能找到文件'{0}'").Replace("{0}", sourceFile ?? ""));
            }

            //根据Img文件名称建立独立文件夹
            string subFileName = Path.Combine(targetPath, Path.GetFileNameWithoutExtension(sourceFile));
            if (!Directory.Exists(subFileName))
            {
                Directory.CreateDirectory(subFileName);
            }
            string fileArgs = "-p " + string.Format("\"{0}\"", sourceFile);
            string targetArgs = "-o " + string.Format("\"{0}\"", subFileName);
            string args = targetArgs + " " + fileArgs;

            var tool = new Process();
            tool.StartInfo.FileName = toolExe;
            tool.StartInfo.CreateNoWindow = true;
            tool.StartInfo.WindowStyle = ProcessWindowStyle.Normal;
            tool.StartInfo.Arguments = args;
            tool.StartInfo.UseShellExecute = false;
            tool.Start();
            // Waits at most 60 seconds. The tool's exit code is not read.
            if (tool != null) tool.WaitForExit(60000);
            tool.Dispose();
            DateTime lastCheckTime = DateTime.Now;

            // iTickCount holds the milliseconds elapsed since lastCheckTime, so the loop polls
            // every 100 ms for about 10 seconds. If the marker file never appears, processing
            // still continues.
            int iTickCount = 0;
            //等待文件出现,sto升级包解析需要时间过长
            while (!File.Exists(Path.Combine(subFileName, RcInstallPathRule.ImgLastFileName)) && iTickCount < 10000)
            {
                iTickCount = (int)(DateTime.Now - lastCheckTime).TotalMilliseconds;

                Thread.Sleep(100);
            }

            // Runs the batch copy inside the extracted folder, as RenameFiles describes.
            bRtn = RenameFiles(batFile, subFileName);

            if (!bRtn)
            {
                return bRtn;
            }

            // Both archive names are built from RcInstallPathRule constants and looked up inside
            // the extracted folder.
            string srvZipFile = Path.Combine(subFileName, RcInstallPathRule.ServFilesName + RcInstallPathRule.VerFileExt);
            string teachZipFile = Path.Combine(subFileName, RcInstallPathRule.TeachFilesName + RcInstallPathRule.VerFileExt);

            bRtn = DecompressServAndTeach(srvZipFile, teachZipFile, subFileName);
            if (!bRtn)
            {
                return bRtn;
            }

            return bRtn;
        }

        /// <summary>
        /// Copies batFile into filesPath, runs that copy, waits up to 10 seconds, then deletes it.
        /// Unless an exception is thrown, the result is true.
        /// </summary>
        public static bool RenameFiles(string batFile, string filesPath)
        {
            bool bReturn = true;

            if (!File.Exists(batFile))
            {
                throw new FileNotFoundException(DTOTools.GTR("未能找到文件'{0}'").Replace("{0}", batFile ?? ""));
            }

            if (!Directory.Exists(filesPath))
            {
                throw new FileNotFoundException(DTOTools.GTR("未能找到文件夹'{0}'").Replace("{0}", filesPath ?? ""));
            }


            string newFile  = Path.Combine(filesPath, Path.GetFileName(batFile));

            // Overwrite is enabled, so a copy left by an earlier run does not block this one.
            File.Copy(batFile, newFile, true);

            var p = new Process();
            p.StartInfo.FileName = newFile;
            p.StartInfo.CreateNoWindow = true;
            p.StartInfo.WindowStyle = ProcessWindowStyle.Normal;

            p.StartInfo.UseShellExecute = false;
            p.Start();
            if (p != null) p.WaitForExit(10000);
            p.Dispose();
            File.Delete(newFile);



            return bReturn;
        }

        /// <summary>
        /// 处理压缩配置文件，包括 image.cfg、addfiles.cfg
        /// </summary>
        public static bool HandleImageCfg(string imgModuleCfgFile, string addFilesCfgFile, string outImgFileName , string targetPath)
        {
            bool bReturn = true;

            if (!File.Exists(imgModuleCfgFile))
            {
                throw new FileNotFoundException(DTOTools.GTR("未能找到文件'{0}'").Replace("{0}", imgModuleCfgFile ?? ""));
            }

            if (!File.Exists(addFilesCfgFile))
            {
                throw new FileNotFoundException(DTOTools.GTR("未能找到文件'{0}'").Replace("{0}", addFilesCfgFile??""));
            }

            if (!Directory.Exists(targetPath))
            {
                Directory.CreateDirectory(targetPath);
            }

            // The name must contain a dot. Example: "update.img" passes and "update" throws.
            if (outImgFileName == string.Empty || !outImgFileName.Contains("."))
            {
                throw new FileNotFoundException(DTOTools.GTR("重新压缩升级包时，所指定压缩包名称'{0}'格式不符").Replace("{0}", outImgFileName ?? ""));
            }

            //读取image.cfg和addfiles.cfg文件内容，并解析成一个独立文件
            Encoding addFileCode = EncodingTypeHelper.GetType(addFilesCfgFile);
            // The file is read with the encoding EncodingTypeHelper reports for it.
            var addFileContext = File.ReadAllText(addFilesCfgFile, addFileCode);
            // The ASCII round trip turns every non-ASCII character into '?', so the text written
            // back is pure ASCII.
            byte[] addFileByte = Encoding.ASCII.GetBytes(addFileContext);
            var addFileStr = Encoding.ASCII.GetString(addFileByte);
           
            //拷贝image.cfg到目标路径
            string imgCfgFile = Path.Combine(targetPath, RcInstallPathRule.ImgCfgFileName);
            // The template is copied first and only the copy is edited, so imgModuleCfgFile stays
            // unchanged.
            File.Copy(imgModuleCfgFile, imgCfgFile, true);
           
            Encoding imgFileCode = EncodingTypeHelper.GetType(imgCfgFile);
            var imgCfgContext = File.ReadAllText(imgCfgFile, imgFileCode);
            byte[] imgCfgByte = Encoding.ASCII.GetBytes(imgCfgContext);
            var imgCfgStr = Encoding.ASCII.GetString(imgCfgByte);

            byte[] outImgFileNameByte = Encoding.ASCII.GetBytes(outImgFileName);
            var outImgFileNameStr = Encoding.ASCII.GetString(outImgFileNameByte);

          

            // Every occurrence of the add-files placeholder receives the whole second file's text.
            // Then every occurrence of the output placeholder receives the output name.
            string newImgCfgContenxt = imgCfgStr.Replace(RcInstallPathRule.AddFilesNodeName, addFileStr);
            string resultContext = newImgCfgContenxt.Replace(RcInstallPathRule.OutImgFileNodeName, outImgFileNameStr);

            // The result is written as ASCII and replaces the copied file's contents.
            File.WriteAllText(imgCfgFile, resultContext, Encoding.ASCII);

            return bReturn;
        }


        #region 压缩与解压缩
        /// <summary>
        /// 独立ServFile.zip及TeachFile.zip两个文件
        /// </summary>
        private static bool DecompressServAndTeach(string servFile, string teachFile, string targetPath)
        {
            // Both archives must exist before either is unzipped, and both are extracted into the
            // same targetPath.
            bool bReturn = true;

            if (!File.Exists(servFile))
            {
                
                throw new FileNotFoundException(DTOTools.GTR("未能找到文件'{0}'").Replace("{0}", servFile??""));
            }


            if(!File.Exists(teachFile))
            {
                throw new FileNotFoundException(DTOTools.GTR("未能找到文件'{0}'").Replace("{0}", teachFile ?? ""));
            }

            if (!Directory.Exists(targetPath))
            {
                Directory.CreateDirectory(targetPath);
            }

            bReturn = ZipHelper.Decompress(servFile, targetPath);
            if (!bReturn)
            {
                return bReturn;
            }

            bReturn = ZipHelper.Decompress(teachFile, targetPath);
            if (!bReturn)
            {
                return bReturn;
            }

            // The archives are deleted only after both extractions succeed. A failure leaves them
            // in place.
            File.Delete(servFile);
            File.Delete(teachFile);
            return bReturn;
        }

        /// <summary>
        /// 做 .zip处理
        /// </summary>
        /// <param name="sourcePath">Servo文件路径，或Para文件路径，或Teach文件路径，</param>
        /// <param name="fullZipFileName">.sto.zip文件路径</param>
        private static bool CompressAsZip(string sourcePath, string fullZipFileName)
        {
            bool bReturn = true;

            bReturn = ZipHelper.Compress(sourcePath, fullZipFileName);

            return bReturn;
        }
        #endregion

        #region  压缩..img
        /// <summary>
        /// 制作 .img
        /// </summary>
        public static bool CompressAsImg(string batFile, string sourcePath, string targetPath)
        {
            // Copies batFile into sourcePath, runs it with a 60-second wait, then deletes the
            // copy. targetPath is created if it is missing.
            bool bReturn = true;

            if (!File.Exists(batFile))
            {
                throw new FileNotFoundException(DTOTools.GTR("未能找到文件'{0}'").Replace("{0}", batFile ?? ""));
            }

            if (!Directory.Exists(sourcePath))
            {
                throw new FileNotFoundException(DTOTools.GTR("未能找到文件夹'{0}'").Replace("{0}", sourcePath ?? ""));
            }

            if (!Directory.Exists(targetPath))
            {
                Directory.CreateDirectory(targetPath);
            }

            // Overwrite is enabled, so an existing file with the same name in sourcePath is
            // replaced and then deleted along with the copy.
            string curBatFile = Path.Combine(sourcePath, Path.GetFileName(batFile));
            File.Copy(batFile, curBatFile, true);

            var curProcess = new Process();
            curProcess.StartInfo.FileName = curBatFile;
            curProcess.StartInfo.CreateNoWindow = true;
            curProcess.StartInfo.WindowStyle = ProcessWindowStyle.Normal;

            curProcess.StartInfo.UseShellExecute = false;
            curProcess.Start();
            if (curProcess != null) curProcess.WaitForExit(60000);
            curProcess.Dispose();
            File.Delete(curBatFile);

            return bReturn;
        }

        #endregion


    }
}
