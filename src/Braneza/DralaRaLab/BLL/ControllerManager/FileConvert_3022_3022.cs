/*
 * Rewrites a file that is already in the current format so that only its header changes. The old
 * ProgramInfo lines are removed and a new header with the controller's version is put first.
 * ProgramFile works on the whole text in memory. PointsFile parses the header from at most the
 * first 20 lines, then streams the file through a temporary file that replaces the original.
 */
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Helper;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using System;
using System.IO;
using System.Text;

namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    public class FileConvert_3022_3022 : IFileConvert
    {
        /// <summary>
        /// Header of the file being converted; set by each public call before FileInfoContent reads
        /// it.
        /// </summary>
        DTO.Core.ProgramInfoData _fileInfo;

        public bool ProgramFile(RcProject project, string fullFileName)
        {
            if (!File.Exists(fullFileName))
            {
                return false;
            }

            Encoding der = EncodingType.GetType(fullFileName);
            string content = File.ReadAllText(fullFileName, der);

            _fileInfo = DTO.Core.ProgramFile.GetFileInfoByContent(content);
            _fileInfo.Version = DTO.Core.ProgramFile.VRCToVersion(RobotController.Version);
            _fileInfo.VRC = DTO.Core.ProgramFile.VersionToVRC(RobotController.Version);

            // Removes only the leading header lines and drops blank lines; the remaining lines
            // keep their indentation and are joined with CRLF.
            content = RemoveFileInfo(content);//删除版本信息
            content = FileInfoContent + content;//工程所在机器人版本信息加入
            FileHelper.Create(fullFileName);
            File.WriteAllText(fullFileName, content, new UTF8Encoding(false));
            return true;
        }

        public bool PointsFile(RcProject project, string fullFileName)
        {
            if (!File.Exists(fullFileName))
            {
                return false;
            }
            string headcontent = string.Empty;
            // Reads at most 20 lines, each prefixed with a newline, so the header parse never
            // needs the whole file.
            using (StreamReader head = new StreamReader(fullFileName))
            {
                int Linenumber = 1;
                string headlin;
                while ((headlin = head.ReadLine()) != null)
                {
                    headcontent += Environment.NewLine + headlin;
                    if (Linenumber == 20)
                    {
                        break;
                    }
                    Linenumber ++;
                }
            }
            _fileInfo = DTO.Core.ProgramFile.GetFileInfoByContent(headcontent);
            _fileInfo.Version = DTO.Core.ProgramFile.VRCToVersion(RobotController.Version);
            _fileInfo.VRC = DTO.Core.ProgramFile.VersionToVRC(RobotController.Version);

            // The new text goes to fullFileName plus "temp" and replaces the original only after
            // the using blocks have closed both streams.
            string TempFilePath = fullFileName + "temp";
            using (StreamReader sr = new StreamReader(fullFileName))
            {
                using (StreamWriter sw = new StreamWriter(TempFilePath))
                {
                    sw.WriteLine(FileInfoContent);
                    string lin;
                    while((lin = sr.ReadLine()) != null)
                    {
                        if (!string.IsNullOrWhiteSpace(lin))
                        {
                            // Non-blank lines lose their leading whitespace and are skipped when
                            // they start with a header keyword anywhere in the file, not only at
                            // the top. Blank lines are written unchanged.
                            lin = lin.TrimStart(Array.Empty<char>());
                            if (lin.StartsWith("ProgramInfo") || lin.StartsWith("Version") || lin.StartsWith("VRC") || lin.StartsWith("Time") || lin.StartsWith("RobotName") || lin.StartsWith("EndProgramInfo"))
                            {
                                continue;
                            }
                        }
                        sw.WriteLine(lin);
                    }
                }
            }

            // The original must be deleted first, because File.Move throws when the target already
            // exists.
            File.Delete(fullFileName);
            File.Move(TempFilePath, fullFileName);

            return true;
        }

        /// <summary>
        /// Header keywords, VRC included, are removed only before the first other non-blank line.
        /// </summary>
        private string RemoveFileInfo(string content)
        {
            string[] lines = content.Split(new[] { '\r', '\n' });
            bool isFirst = true;
            string newContent = string.Empty;
            for (int i = 0; i < lines.Length; i++)
            {
                if (string.IsNullOrWhiteSpace(lines[i]))//空行去空行
                {
                    continue;
                }

                string line = lines[i].Trim();

                //去掉文件头版本信息
                if (isFirst && (line.StartsWith("ProgramInfo") 
                    || line.StartsWith("Version") 
                    || line.StartsWith("VRC")  
                    || line.StartsWith("Time") 
                    || line.StartsWith("RobotName") 
                    || line.StartsWith("EndProgramInfo")))
                {
                    continue;
                }
                isFirst = false;
                if (!string.IsNullOrWhiteSpace(lines[i]))
                    newContent += lines[i] + "\r\n";
            }
            return newContent;
        }

        /// <summary>
        /// Rebuilt from _fileInfo on each read; FileInfoCreator_3022 keeps that object's Version
        /// and VRC.
        /// </summary>
        public string FileInfoContent
        {
            get
            {
                FileInfoCreator_3022 fileInfoCreator = new FileInfoCreator_3022();
                return fileInfoCreator.Create(_fileInfo);
            }
        }
    }
}
