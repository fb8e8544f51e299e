/*
 * Collects path and file-name strings. These include relative local paths under Temp and
 * Config\UpdateConfig, names of package contents, and absolute or relative paths on the remote
 * Linux side, written with forward slashes. Callers combine the values; for example,
 * RemoteFPGAAbs, SafeHardwareFolder and SafeHardwareShellFolder together form
 * RemoteSafeFWShellAbs.
 */
namespace Braneza.DralaRaLab.BLL.Update
{
    /// <summary>
    /// 机控器安装的路径规则
    /// </summary>
    public class RcInstallPathRule
    {
        //本地路径相关
        public static readonly string LocalTempFolderPath = "Temp";
        /// <summary>
        /// Local paths are relative; passed as-is to file APIs, they resolve against the process's
        /// current directory, which need not be the executable's folder.
        /// </summary>
        public static readonly string VerReleasePath = @"Temp\VersionPackage";
        public static readonly string VerReleasePath2 = @"Temp\VersionPackage2";
        public static readonly string VerReleasePathSmall = @"Temp\Small";
        public static readonly string LocalUploadFolderPath = @"Temp\Upload";
        public static readonly string LocalReadyDownloadPath = @"Temp\InstallFile";
        /// <summary>
        /// Verbatim strings keep the doubled backslashes, so these values contain two separators
        /// where CfgRootPath has one.
        /// </summary>
        public static readonly string DecompressImgExe = @"Config\\UpdateConfig\\Tools\\ImageDecode\\ImageDecode.exe";
        public static readonly string RenameBatFile = @"Config\\UpdateConfig\\Tools\\ImageDecode\\RenameFiles.bat";
        public static readonly string RenameBatFile2 = @"Config\\UpdateConfig\\Tools\\Pack\\RenameFiles.bat";
        //自定义ImageMaker工具相关
        public static readonly string ImgModuleCfgFile = @"Config\\UpdateConfig\\Tools\\Pack\\imageModule.cfg";
        public static readonly string AddFilesMsgFile = @"Config\\UpdateConfig\\Tools\\Pack\\addFileCfg.txt";
        public static readonly string ImgCfgFileName = @"image.cfg";
        public static readonly string AddFilesNodeName = @"[addFileCfg]";
        public static readonly string OutImgFileNodeName = @"[imageOutName]";
        public static readonly string ImgPackBatFile = @"Config\\UpdateConfig\\Tools\\Pack\\dragon.bat";
        /// <summary>
        /// Holds the same text as ServoDriverFolder below but is a separate field, so changing one
        /// leaves the other as it is.
        /// </summary>
        public static readonly string ServFilesName = "ServoDriver";
        public static readonly string TeachFilesName = "TeachPandent";
        public static readonly string ImgLastFileName = @"ROBOTSYS.IMG.FEX.fex";
        public static readonly string RobotImgFileName = @"robot.img";
        //升级包
        public static readonly string VerFileExt = @".zip";
        /// <summary>
        /// VerFileExt and VerFileExt2 include the leading dot, which is the form Path.GetExtension
        /// returns.
        /// </summary>
        public static readonly string VerFileExt2 = @".img";



        //驱动器固件包相关
        public static readonly string ServoDriverFolder = "ServoDriver";
        public static readonly string ServoFileExt = ".bin";
        public static readonly string ServoFileName = @"ServoSoft.bin";
        public static readonly string ServoFileNameJZ = @"ServoSoft_JZ.bin";

        //驱动器，config文件格式
        public static readonly string LocalConfigFileName = @"config";


        //安装脚本
        public static readonly string InstallShell = @"systeminstall";

        //更新脚本
        public static readonly string UpdateShell = @"systemupdate";

        //硬重启指令
        public static readonly string RebootBin = @"srst";
        public static readonly string ProductImage = "product_image";

        //配置文件目录
        public static readonly string CfgRootPath = @"Config\UpdateConfig\";

        //完整性文件
        public static readonly string IntegrityManifestFile = @"IntegrityManifest.xml";

        //本地shell相应
        public static readonly string LocalShellPath = @"Config\UpdateConfig\Shell\1.0";
        public static readonly string LocalShellPath2 = @"Config\UpdateConfig\Shell\2.0";
        public static readonly string ShellZipName1 = @"Shell1.0";
        public static readonly string ShellZipName2 = @"Shell2.0";

        //远程机控器文件路径相应
        public static readonly string RemoteCfgFilePath = @"/mnt/robotcfg/InoControlConf/robotConf/initConf/";
        public static readonly string RemoteCfgFileName = @"motioncfg.ini";
        public static readonly string RemoteInstallFolderAbsPath = @"/media/sdcard1/InoTemp/";
        /// <summary>
        /// Relative counterpart of RemoteInstallFolderAbsPath; it names the same folder only when
        /// the remote working directory is /media/sdcard1.
        /// </summary>
        public static readonly string RemoteInstallFolderPath = @"./InoTemp/";
        public static readonly string RemoteInstallFolderName = @"InoTemp";
        public static readonly string RemoteUpateFileName = @"update.zip";
        public static readonly string RemoteTmpUpdateFolderName = "tmp_update";

        //（用于2：电子柜）机控器的参数文件路径相应
        public const string RemoteSafeFW = @"./SafeFW/";
        /// <summary>
        /// Equals RemoteFPGAAbs + SafeHardwareFolder + "/" + SafeHardwareShellFolder + "/". As a
        /// const, its text is compiled into every assembly that uses it, so a change needs those
        /// callers rebuilt, unlike the static readonly fields.
        /// </summary>
        public const string RemoteSafeFWShellAbs = @"/media/sdcard1/SafeFW/SerialBurn_linux/";
        public const string RemoteFPGAAbs = @"/media/sdcard1/";

        //BSP文件
        public static readonly string UpdateBspCmd = "update_bsp";

        //机型
        public const string MachineFolderName = "machine_package";
        public const string MachineFileExt = ".rbt";

        //升级包
        public const string CommonFolder = @"common";
        public const string SafeHardwareFolder = @"SafeFW";
        public const string SafeHardwareShellFolder = @"SerialBurn_linux";
        public const string SerialBurnFolder = @"HeadNode";

        //FPGA
        public const string FPGAFolder = @"firmware";
        public const string FPGACfgFile = "FPGACfgList";
        public const string FPGARemoteDir = "fpgaTemp";
    }
}
