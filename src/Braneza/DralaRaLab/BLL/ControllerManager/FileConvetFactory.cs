/*
 * Chooses the converter for a version step by reflection and blanks header lines in a line array.
 * Create maps a description such as "3020_3022" to FileConvert_3020_3022 in the ControllerManager
 * assembly. An unknown name falls back to InvalidFileConvert.
 */
using Braneza.DralaRaLab.BLL.Log;

namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    public class FileConvetFactory
    {
        public static IFileConvert Create(string versionDescription)
        {
            var tyep = GetType(versionDescription);
            try
            {
                return System.Activator.CreateInstance(tyep) as IFileConvert;
            }
            catch (System.Exception ex)
            {
                Logger.LogException(ex);
            }
            // Reached only when CreateInstance throws, after the exception is logged.
            return new InvalidFileConvert();
        }
        private static System.Type GetType(string versionDescription)
        {
            var typeName = $"Braneza.DralaRaLab.BLL.ControllerManager.FileConvert_{versionDescription}, Braneza.DralaRaLab.BLL.ControllerManager";

            var type = System.Type.GetType(typeName);

            if (type == null)
            {
                return typeof(InvalidFileConvert);
            }

            return type;
        }

        /// <summary>
        /// Blanks lines in place and keeps the array length. It blanks the first VERSON[ line among
        /// all entries but the last, then the ProgramInfo to EndProgramInfo block. ProgramInfo,
        /// Version = x, EndProgramInfo, MoveJ becomes "", "", "", MoveJ.
        /// </summary>
        public static void RemoveFileInfoLines(ref string[] lines)
        {
            if (lines == null) return;

            // 删除方舟版本的文件头
            for (int i = 0; i < lines.Length - 1; i++)
            {
                if(lines[i].StartsWith("VERSON["))
                {
                    lines[i] = "";
                    break;
                }
            }

            // RobotName这一段算是机器人工程文件标准
            // 删除标准入的文件头
            int start = -1;
            int end = -1;
            for (int i = 0; i < lines.Length; i++)
            {
                if(lines[i].Trim() == "ProgramInfo")
                {
                    start = i;
                }
                else if(lines[i].Trim() == "EndProgramInfo")
                {
                    end = i;
                }

                // The scan stops once both markers are set. If EndProgramInfo comes before
                // ProgramInfo, start ends past end and nothing is blanked.
                if (start == -1 || end == -1)
                {

                }
                else
                {
                    break;
                }
            }

            if (start == -1 || start >= end) return;

            for (int i = start; i <= end; i++)
            {
                lines[i] = "";
            }
        }
    }
}
