/*
 * Rewrites a controller program file or point file in place into another syntax and puts a
 * regenerated info header at its top. ProgramFile reads the file in its detected encoding and
 * parses the header into _fileInfo. It then renames P[ to LP[ and GP[ to P[, and turns numbered
 * variables such as R5 into R[5]. PointsFile only renames GP[ to P[, after first recovering a
 * missing P.pts from GP.pts. Both drop the old info lines and blank lines and write UTF-8 without
 * a byte order mark. FileInfoContent builds the header from _fileInfo, so it reflects whichever
 * file was parsed last.
 */
using Braneza.DralaRaLab.BLL.Helper;
using Braneza.DralaRaLab.DTO.Core;
using System.Text;
using System.Text.RegularExpressions;

namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    /// <summary>
    /// 0-3018 工作站文件格式的转换方法
    /// </summary>
    public class FileConvert_0_3018 : IFileConvert
    {
        /// <summary>
        /// 从文件内容中解析出的文件信息
        /// </summary>
        private Braneza.DralaRaLab.DTO.Core.ProgramInfoData _fileInfo;

        /// <summary>
        /// 转换程序文件
        /// </summary>
        /// <param name="project"></param>
        /// <param name="fullFileName"></param>
        /// <returns></returns>
        public bool ProgramFile(RcProject project, string fullFileName)
        {
            if (System.IO.File.Exists(fullFileName) == false)
            {
                return false;
            }
            var currentEncoding = EncodingType.GetType(fullFileName);//获取文件编码
            string content = System.IO.File.ReadAllText(fullFileName, currentEncoding);
            _fileInfo = DTO.Core.ProgramFile.GetFileInfoByContent(content);

            // Order matters here: P[ must become LP[ before GP[ becomes P[, or the new P[ would be
            // renamed again. The lookbehind keeps GP[1] from matching the first pattern, since G
            // is a word character.
            Regex regex;

            //替换 P 为 LP
            regex = new Regex(@"(?<!\w)P\[", RegexOptions.IgnoreCase);
            content = regex.Replace(content, "LP[");

            regex = new Regex(@"(?<!\w)GP\[", RegexOptions.IgnoreCase);
            content = regex.Replace(content, "P[");

            // Numbered names get brackets, so LR12 becomes LR[12] and r3 becomes R[3]. Because of
            // the lookbehind, R does not match inside LR5 or PR5, so each prefix needs its own
            // call.
            content = ReplaceVar(content, "LPR");
            content = ReplaceVar(content, "LB");
            content = ReplaceVar(content, "LR");
            content = ReplaceVar(content, "LD");

            content = ReplaceVar(content, "PR");
            content = ReplaceVar(content, "B");
            content = ReplaceVar(content, "R");
            content = ReplaceVar(content, "D");

            #region add fileinfo
            // Splitting on both CR and LF leaves an empty entry inside each CRLF pair; the
            // blank-line filter below removes these entries.
            var lines = content.Split(new char[] { '\r', '\n' });
            FileConvetFactory.RemoveFileInfoLines(ref lines);
            // The new header is built from _fileInfo, which was parsed from the text before it was
            // rewritten.
            content = FileInfoContent;
            //跳过空行
            for (int i = 0; i < lines.Length; i++)
            {
                if (string.IsNullOrWhiteSpace(lines[i]) == false)
                    content += lines[i] + "\r\n";
            }          
            #endregion          

            //保存修改后的文件
            FileHelper.Create(fullFileName);
            System.IO.File.WriteAllText(fullFileName, content, new UTF8Encoding(false));
            return true;
        }

        private string ReplaceVar(string input, string varName)
        {
            // The lazy digit group still takes every digit, because the lookahead rejects stopping
            // before another word character. So R12 yields R[12], while R12A is left unchanged.
            string pattern = $@"(?<!\w){varName}(\d+?)(?!\w)";
            Regex regex = new Regex(pattern, RegexOptions.IgnoreCase);
            return regex.Replace(input, $"{varName}[$1]");
        }

        /// <summary>
        /// 转换点位文件
        /// </summary>
        /// <param name="project"></param>
        /// <param name="fullFileName"></param>
        /// <returns></returns>
        public bool PointsFile(RcProject project, string fullFileName)
        {
            // When the file is missing, only the exact name P.pts falls back to GP.pts in the same
            // folder. That file is copied over P.pts and then deleted; any other missing name
            // fails.
            string realFullFileName = fullFileName;
            if (System.IO.File.Exists(fullFileName) == false)
            {
                var dir = System.IO.Path.GetDirectoryName(fullFileName);
                var name = System.IO.Path.GetFileName(fullFileName);
                //如果点位文件名为P，则替代为GP文件
                if (name != "P.pts")
                {
                    return false;
                }

                realFullFileName = System.IO.Path.Combine(dir, "GP.pts");
                if (System.IO.File.Exists(realFullFileName) == false)
                {
                    return false;
                }

                //将文件重命名为P.pts
                System.IO.File.Copy(realFullFileName, fullFileName, true);

                System.IO.File.Delete(realFullFileName);
            }

            /* 打开pts文件, */
            {
                var currentEncoding = EncodingType.GetType(fullFileName);//获取文件编码
                string content = System.IO.File.ReadAllText(fullFileName, currentEncoding);
                _fileInfo = DTO.Core.ProgramFile.GetFileInfoByContent(content);

                Regex regex;
                //替换 GP 为 P
                regex = new Regex(@"(?<!\w)GP\[", RegexOptions.IgnoreCase);
                // Point files keep their P[ names; only GP[ is renamed here.
                content = regex.Replace(content, "P[");

                #region add fileinfo
                var lines = content.Split(new char[] { '\r', '\n' });
                FileConvetFactory.RemoveFileInfoLines(ref lines);
                content = FileInfoContent;
                //跳过空行
                for (int i = 0; i < lines.Length; i++)
                {
                    if (string.IsNullOrWhiteSpace(lines[i]) == false)
                        content += lines[i] + "\r\n";
                }
                #endregion

                //保存修改后的文件
                FileHelper.Create(fullFileName);                
                System.IO.File.WriteAllText(fullFileName, content, new UTF8Encoding(false));
            }

            return true;
        }

        /// <summary>
        /// Creates a new header on each read from _fileInfo, which stays unset until ProgramFile or
        /// PointsFile has parsed a file.
        /// </summary>
        public string FileInfoContent
        {
            get
            {
                FileInfoCreator_3018 creator = new FileInfoCreator_3018();
                return creator.Create(_fileInfo);
            }
        }
    }
}
