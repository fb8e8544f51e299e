/*
 * Central table of folders and file names for device model libraries, field-bus configuration
 * files, and their upload, download and remote locations, grouped by CANopen, DeviceNet, EtherCAT
 * and EtherNet/IP. Most entries are built with Path.Combine from fields declared above them. This
 * works because static field initializers run in textual order. Moving an entry above one it uses
 * would hand Path.Combine a null, which throws and makes the first use of the class fail with a
 * TypeInitializationException.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Braneza.DralaRaLab.DTO.Core;
namespace SyvaTia.Model
{
    public class ComDataPath
    {
        /// <summary>
        /// Const names are copied into callers at build time, unlike the static readonly paths
        /// below, which are computed once when the class is initialized.
        /// </summary>
        public const string SlaveDevice = "SlaveDevice";
        public const string MechUnitFileName = "MechUnits.dat";
        public const string MechUnitCalibFileName = "MechUnitsCalib.dat";
        public const string FBusMasterParaCfgFileName = "FBusMasterParaCfg.jsn";
        public const string FBusMEcatManageCfgFileName = "FBusMEcatManageCfg.jsn";

        /// <summary>
        /// Relative paths like this resolve against the working directory at the moment a file call
        /// uses them.
        /// </summary>
        public static readonly string DevTreeXml = Path.Combine("Data", "DeviceTreeDescription.xml");
        public static readonly string EdsPath = Path.Combine("Data", "EDS");

        //现场总线JSON配置文件的路径不要再用ProjectDataFolder("Config", "FieldBusConfig");这种写法了，
        //已经通过MultiResLanguage项的文件管理，根文件夹中的"其它文件夹"被一次性同到各个目录下，无需再拷贝
        //截至CodeReview为止，现在并无先例需要拷贝该文件
        public static readonly string FieldBusCfgJsonPath = Path.Combine("Config", "FieldBusConfig");
        /// <summary>
        /// A bare folder name with the same text as EtherCATFilesRemotePath and
        /// EthernetIPJsonFileRemotePath.
        /// </summary>
        public static readonly string FBusMasterParaCfgJsonPath = "robotConfParameter";
        /// <summary>
        /// On Windows this is "Config\FieldBusConfig\RC", the folder the Upload paths below point
        /// into.
        /// </summary>
        public static readonly string FieldBusCfgRcPath = Path.Combine(FieldBusCfgJsonPath, "RC");

        //RC\Config\FieldBusConfig
        #region CANopen
        public static readonly string EdsCANopenPath = Path.Combine(EdsPath, "CANopen");
        public static readonly string CANopenJsonFileName = "canopen.json";
        public static readonly string CANopenJsonFilePath = Path.Combine(FieldBusCfgJsonPath, CANopenJsonFileName);
        public static readonly string CANopenJsonFileBP = Path.Combine(FieldBusCfgJsonPath, "canopenBackUp.json");
        public static readonly string CANopenEdsFilePath = Path.Combine(FieldBusCfgJsonPath, "canopenEds.json");
        public static readonly string CANopenJsonFileRemotePath = "CANopen";
        /// <summary>
        /// This path is absolute: the working directory is read once at class initialization. With
        /// a working directory W it is W\Config\FieldBusConfig\RC\canopen.json, and a later change
        /// of directory is not followed.
        /// </summary>
        public static readonly string CANopenUploadFile = Path.Combine(System.Environment.CurrentDirectory, FieldBusCfgRcPath, CANopenJsonFileName);//修改上载文件存储路径，以太网DeviceNet的一样
        /// <summary>
        /// Same file name as the upload path, but directly under FieldBusConfig without the RC
        /// folder.
        /// </summary>
        public static readonly string CANopenDownloadFile = Path.Combine(System.Environment.CurrentDirectory, FieldBusCfgJsonPath, CANopenJsonFileName);
        #endregion

        #region DeviceNet
        public static readonly string EdsDeviceNetPath = Path.Combine(EdsPath, "DeviceNet");
        public const string DeviceNetJsonFileName = "devicenet.json";
        public const string DeviceNetScanJsonFileName = "devicenet_scan.json";
        /// <summary>
        /// Spells "devicenet.json" again instead of using DeviceNetJsonFileName, so a rename must
        /// change both; the same holds for the scan, upload and download paths.
        /// </summary>
        public static readonly string DeviceNetJsonFilePath = Path.Combine(FieldBusCfgJsonPath, "devicenet.json");
        public static readonly string DeviceNetScanJsonFilePath = Path.Combine(FieldBusCfgJsonPath, "devicenet_scan.json");
        public const string DeviceNetJsonFileRemotePath = "DeviceNet";
        public static readonly string DeviceNetUploadFile = Path.Combine(System.Environment.CurrentDirectory, FieldBusCfgRcPath, "devicenet.json");
        public static readonly string DeviceNetDownloadFile = Path.Combine(System.Environment.CurrentDirectory, FieldBusCfgJsonPath, "devicenet.json");
        #endregion

        #region EtherCAT
        public static readonly string EtherCATConfigPath = Path.Combine(FieldBusCfgJsonPath, "EtherCATConfig");
        ////EtherCAT 从站加载文件库中的Xml文件的控制器拓扑，临时使用后会删除
        public static readonly string EtherCATXmlFileName = "master-six.xml";
        /// <summary>
        /// Alternative topology file names; only EtherCATXmlFileName feeds EtherCATXmlOutPutPath.
        /// </summary>
        public static readonly string EtherCATXmlFileNameScara = "master-scara.xml";
        public static readonly string EtherCATXmlFileNameFenrito = "master-six-6.xml";
        /// <summary>
        /// Relative source folder Data\XmlFile, on which the EtherCAT model-library folders below
        /// are built.
        /// </summary>
        public static readonly string EtherCATXmlSrcPath = Path.Combine("Data", "XmlFile");
        ////EtherCAT 修改CfgEditor 生成的EtherCATXmlFileName 控制器拓扑，模拟输出，拷贝到该目录
        public static readonly string EtherCATXmlOutPutPath = Path.Combine(EtherCATConfigPath, EtherCATXmlFileName);
        //// EtherCAT 从站列表可以增加删除的配置文件。不能删除或者增加底层的八轴控制板
        //// 常规从站（RTU，GL20ECAT），机械单元，跟随机，数字输出，数字输入，
        public static readonly string EtherCATJsonFileName = "EcatIoMappingCfg.dat";
        /// <summary>
        /// Despite the Json in its name, the file this points to ends in .dat.
        /// </summary>
        public static readonly string EtherCATJsonFilePath = Path.Combine(EtherCATConfigPath, EtherCATJsonFileName);
        /// <summary>
        /// Repeats the literal of FBusMEcatManageCfgFileName rather than using the constant.
        /// </summary>
        public static readonly string EtherCATManageStateJsonFilePath = Path.Combine(EtherCATConfigPath, "FBusMEcatManageCfg.jsn");

        public static readonly string EtherCATFilesRemotePath = "robotConfParameter";
        public static readonly string EtherCATFolderName = "EtherCAT_Configuration";

        /////****************************模型库目录 ***********************************
        ///////////// EtherCat 顶层XML内配置的从站模型库目录结构， 
        ///////////// / 控制器目录：SydaDex_RC\Data\XmlFile\Slavedevice\CardBoard  存放控制器模型
        ///////////// / 常规从站、机械单元、跟随机、第三方目录：SydaDex_RC\Data\XmlFile\Slavedevice  存放从站模型
        ///////////// /临时存放模型目录：SydaDex_RC\Data\XmlFile\TempSlaveCache            存放临时模型或者XML文件

        ///***********EtherCat 位置1 *************原厂从站模型库目录；存放常规从站、机械单元、跟随机和第三方从站目录 ********************/
        public static readonly string EcatSlaveDevicePath = Path.Combine(EtherCATXmlSrcPath, "SlaveDevice");
        ///***********EtherCat 位置1.1 *************原厂从站模型库目录；存放控制器PDOmappign数据长度的目录********/
        public static readonly string EcatCardBoardPath = Path.Combine(EtherCATXmlSrcPath, "SlaveDevice", "CardBoard");
        ///***********EtherCat 位置2 *************外部模型库目录；存放用户XML配置文件的目录********/
        public static readonly string EcatTempSlaveCachePath = Path.Combine(EtherCATXmlSrcPath, "TempSlaveCache");

        //原厂从站模型库目录结构，按功能划分，如果增加其他功能的从站，请新建目录
        public static readonly string EcatSlaveDeviceMechUnitPath = Path.Combine(EcatSlaveDevicePath, "MechUnit");
        /// <summary>
        /// Sits beside MechUnit under SlaveDevice; per the comment above, new function kinds get
        /// their own folder here.
        /// </summary>
        public static readonly string EcatSlaveDeviceFollowCraftPath = Path.Combine(EcatSlaveDevicePath, "FollowCraft");
        // 第三方厂商模型库目录结构，按厂商划分
        //来自第三方总线的从站设备，均放在该目录下
        public static readonly string EcatSlaveDeviceThirdParty = Path.Combine(EcatSlaveDevicePath, "ThirdPartyDevices");

        //上载或下载配置文件路径  DrareLia\config\fieldBusConfig和DalriRel\config\FieldBusConfig
        //下载的时候创建RC\Config\FieldBusConfig目录，然后进入下级目录，然后判断是否有目标文件，有则删除，没有则创建
        //后续文件均可采用该逻辑，具体参照EtherNetIP和DeviceNet
        public static readonly string EcatUploadIOFile = Path.Combine(System.Environment.CurrentDirectory, FieldBusCfgRcPath, EtherCATJsonFileName);
        /// <summary>
        /// Download reads from EtherCATConfig, while the upload counterpart points under RC. Both
        /// are absolute and fixed to the working directory at initialization.
        /// </summary>
        public static readonly string EcatDownloadIOFile = Path.Combine(System.Environment.CurrentDirectory, EtherCATConfigPath, EtherCATJsonFileName);
        #endregion EtherCAT

        #region EthernetIP

        public static readonly string EdsEthernetIPPath = Path.Combine(EdsPath, "EthernetIP");
        public const string EthernetIPJsonFileName = "EtIPConfig.json";
        public const string EthernetIPScanJsonFileName = "EtIPConfig_scan.json";
        public static readonly string EthernetIPJsonFilePath = Path.Combine(FieldBusCfgJsonPath, "EtIPConfig.json");//发布到文件库的路径
        public static readonly string EthernetIPUploadFile = Path.Combine(System.Environment.CurrentDirectory, FieldBusCfgRcPath, "EtIPConfig.json");
        public static readonly string EthernetIPDownloadFile = Path.Combine(System.Environment.CurrentDirectory, FieldBusCfgJsonPath, "EtIPConfig.json");
        public static readonly string EthernetIPScanJsonFilePath = Path.Combine(FieldBusCfgJsonPath, "EtIPConfig_scan.json");//扫描后生成的临时文件路径
        public const string EthernetIPJsonFileRemotePath = "robotConfParameter";
        #endregion

        //RC上的json配置文件根目录
        public static readonly string TempPath = Path.Combine(System.Environment.CurrentDirectory, "temp");
        /// <summary>
        /// Becomes W\temp\robotConfParameter for a working directory W captured at initialization.
        /// </summary>
        public static readonly string TempConfPath = Path.Combine(TempPath, EtherCATFilesRemotePath);

        /// <summary>
        /// Unlike the other members, this is neither readonly nor initialized here, so it stays
        /// null until some code assigns a list.
        /// </summary>
        public static List<string> EtherCATFilesPath;
    }
}
