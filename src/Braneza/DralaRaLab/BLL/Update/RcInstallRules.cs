/*
 * Holds Telnet and FTP settings: prompt strings, login names, ports and two shell command strings.
 */
namespace Braneza.DralaRaLab.BLL.Update
{
    /// <summary>
    /// 机控器安装的规则
    /// </summary>
    public class RcInstallRules
    {
        public static readonly string TelnetFinishFlag = "[root@Braneza";
        public static readonly string TelnetLoginMsg = "Braneza login:";
        public static readonly string TelnetPasswordMsg = "Password:";
        public static readonly string TelnetAccount = @"root";
        public static readonly string TelnetPassword = "<telnet-password>";
        public static readonly int TelnetPort = 23;
        public static readonly int TelnetTimeout = 600;
        public static readonly string TelnetChMod = "chmod 777 -R *";
        /// <summary>
        /// In a POSIX shell, this prints the exit status of the previous command, which is 0 on
        /// success.
        /// </summary>
        public static readonly string TelnetEcho = "echo $?";

        //ftp
        public static readonly string FtpAccount = "robot";
        public static readonly string FtpPassword = "<ftp-password>";
        public static readonly int FtpPort = 7777;
        public static readonly int FtpPort2 = 21;
        public static readonly string StrChClosed = "CLOSE";

    }
}
