/*
 * Holds fixed lists of file names, filled once in the constructor and shared through a lazily
 * created instance. On every read, CheckList chooses between the two firmware lists by asking
 * RobotControllerVersion.Instance for the version; the other properties return their stored list
 * directly. Because the stored lists are handed out rather than copied, a caller that edits one
 * changes it for every later reader.
 */
using System.Collections.Generic;

namespace Braneza.DralaRaLab.BLL.Update
{
    public class RcVerFileIntegrity
    {
        // singleton  
        private static RcVerFileIntegrity instance = null;
        private static readonly object obj = new object();
        private List<string> _checkList;
        /// <summary>
        /// 2.0版本的CPU数据
        /// </summary>
        private List<string> _checkList2;
        //升级包中要校验的文件名
        private List<string> _checkList_OldRobotParamVerify;
        //sw应用相关固件包
        private List<string> _checkList_SW;
        //通用架构下，安全板
        private List<string> _safeHardwareCheckList;
        //通用架构下，安全板中的接管监控
        private List<string> _safeHardwareShellCheckList;
        //通用架构下，接管监控下的固件
        private List<string> _serialBurnCheckList;

        public static RcVerFileIntegrity Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (obj)
                    {
                        if (instance == null)
                        {
                            instance = new RcVerFileIntegrity();
                        }
                    }
                }
                return instance;
            }
        }

        /// <summary>
        /// The constructor is public, so objects built with new get their own lists; only Instance
        /// is shared.
        /// </summary>
        public RcVerFileIntegrity()
        {
            _checkList = new List<string>();
            // Both firmware lists exist before any Add; _checkList2 ends up with twelve names, in
            // the order the comment below requires.
            _checkList2 = new List<string>();

            // Eleven names, returned by CheckList when the version is Version1.
            _checkList.Add("config");
            _checkList.Add("version");
            _checkList.Add("MLO");
            _checkList.Add("MLO.spi");
            _checkList.Add("u-boot.img");
            _checkList.Add("u-boot.bin");
            _checkList.Add("uImage");
            _checkList.Add("uImage.ud");
            _checkList.Add("robotcfg.img");
            _checkList.Add("robotsys.img");
            _checkList.Add("robotsys.img.ud");

            // 2.0版本CPU的固件，实际移额定集和IPC保持一致，以下顺序须与IPC配置文件：imageModule.cfg中保持一致
            _checkList2.Add("boot.fex");
            _checkList2.Add("boot_package.fex");
            _checkList2.Add("boot0_nand.fex");
            _checkList2.Add("config");
            _checkList2.Add("defualt_config");
            _checkList2.Add("fpga.bin");
            _checkList2.Add("inocfg-ubifs.fex");
            _checkList2.Add("inosys-ubifs.fex");
            _checkList2.Add("pack.zip");
            _checkList2.Add("ROBOT.hex");
            _checkList2.Add("robotsys.img.ud");
            _checkList2.Add("version");

            // 升级包中要校验的文件
            _checkList_OldRobotParamVerify = new List<string>();
            _checkList_OldRobotParamVerify.Add("machine_package.zip");
            _checkList_OldRobotParamVerify.Add("dsp_pf.list");
            _checkList_OldRobotParamVerify.Add("dsp_fw.list");

            // sw include params_package.zip
            _checkList_SW = new List<string>();
            _checkList_SW.Add("params_package.zip");

            // The three safe-hardware lists are exposed unchanged by SafeHardwareCheckList,
            // SafeHardwareShellCheckList and SerialBurnCheckList.
            _safeHardwareCheckList = new List<string>();
            _safeHardwareCheckList.Add("SafeFWABs.bin");

            _safeHardwareShellCheckList = new List<string>();
            _safeHardwareShellCheckList.Add("libIvtAes.so");
            _safeHardwareShellCheckList.Add("com.ini");


            _serialBurnCheckList = new List<string>();
            _serialBurnCheckList.Add("SerialBurn");
        }

        /// <summary>
        /// 要计算的文件完整性的文件列表。
        /// versionc.json文件部分内容自身不计算MD5计算，以便于工具修改ReleaseTime时兼容，完整性进行跳过文件版本部分json的MD5运算，改为修改后计算MD5。
        /// </summary>
        public List<string> CheckList
        {
            get
            {
                // Stays a new empty list for any version other than Version1 or Version2, so
                // callers get zero names instead of null.
                List<string> checkListConfig = new List<string>();
                // Version1 selects the eleven-name list and Version2 the twelve-name list.
                switch (RobotControllerVersion.Instance.Version)
                {
                    case RobotControllerVersionType.Version1:
                        checkListConfig = _checkList;
                        break;
                    case RobotControllerVersionType.Version2:
                        checkListConfig = _checkList2;
                        break;
                    default :
                        {
                            break;
                        }
                }
                return checkListConfig;
            }
        }

        /// <summary>
        /// 安全硬件相关文件
        /// </summary>
        public List<string> SafeHardwareCheckList
        {
            // The same list object on every read, holding one name, SafeFWABs.bin.
            get { return _safeHardwareCheckList; }
        }

        /// <summary>
        /// 安全硬件中，接管监控文件夹下的隐私文件
        /// </summary>
        public List<string> SafeHardwareShellCheckList
        {
            get { return _safeHardwareShellCheckList; }
        }

        /// <summary>
        /// 安全硬件中，接管监控文件夹下的SerialBurn_l文件夹下的文件
        /// </summary>
        public List<string> SerialBurnCheckList
        {
            get { return _serialBurnCheckList; }
        }
        /// <summary>
        /// 要计算的文件完整性的文件列表。旧版本的参数文件
        /// </summary>
        public List<string> CheckList_OldVer
        {
            // Returns the three-name list of machine_package.zip, dsp_pf.list and dsp_fw.list.
            get { return _checkList_OldRobotParamVerify; }
        }

        public List<string> CheckList_SW
        {
            // Returns the one-name list holding params_package.zip.
            get { return _checkList_SW; }
        }
    }
}
