namespace Braneza.DralaRaLab.DTO.Core
{
    /// <summary>
    /// 程序文件头: the ProgramInfo block at the top of a program or point file.
    /// </summary>
    public class ProgramInfoData
    {
        private const string FormatStr = "ProgramInfo\r\n    Version = \"{0}\"\r\n    VRC = \"{1}\"\r\n    Time = \"{2}\"\r\n    RobotName = \"{3}\"\r\nEndProgramInfo\r\n";

        public string Version { get; set; }

        public string VRC { get; set; }

        public string Time { get; set; }

        public string RobotName { get; set; }

        /// <summary>
        /// The header as it is written into the file.
        /// </summary>
        public override string ToString()
        {
            return string.Format(FormatStr, Version, VRC, Time, RobotName);
        }
    }
}

