using System;

namespace MelraLia
{
    /// <summary>
    /// The members the business layer core (BLL.Core) calls that the other DataSerManage files do not
    /// have: values kept on and read back from the controller, like the neighbouring members.
    /// </summary>
    public unsafe partial class DataSerManage
    {
        /// <summary>
        /// 读数据预处理出错的行号(-1：无)
        /// </summary>
        public int MReadDSPWaringNo(ref short whichLnError)
        {
            return Load("DSPWaringNo", 0, ref whichLnError);
        }

        /// <summary>
        /// 读 FactoryHomingRecord：各轴是否已记录出厂回零(每轴一个Int16)
        /// </summary>
        public int MReadFactoryHomingRecord(ref Int16[] temp)
        {
            return Load("FactoryHomingRecord", 0, ref temp);
        }

        /// <summary>
        /// 写传送带(跟随)参数；按功能序号保存，MReadCnvorPara以同一序号读回
        /// </summary>
        public int MWriteCnvorPara(M_CNVOR_PARA para, ushort funcIndex)
        {
            return Store(Key("CnvorPara", funcIndex), para);
        }

        #region 数据订阅(UDP)

        /// <summary>
        /// 建立到控制器ip的订阅通道
        /// </summary>
        public int MInitUdpClient(string ip)
        {
            return s_pDataSrv->Command("InitUdpClient", ip);
        }

        /// <summary>
        /// 向控制器发送一帧订阅请求
        /// </summary>
        public int MUdpSendTo(byte[] data)
        {
            return s_pDataSrv->Command("UdpSendTo", (object)data.Clone());
        }

        /// <summary>
        /// 取控制器推送的订阅数据；控制器没有推送过数据时返回false，data不变
        /// </summary>
        public bool MReadSubscribeData(ref byte[] data)
        {
            if (!s_pDataSrv->Has("SubscribeData"))
                return false;
            return Load("SubscribeData", 0, ref data) == 0;
        }

        #endregion

        /// <summary>
        /// 向控制器发一条命令(EtherCAT/EtherNet/IP 对象用)
        /// </summary>
        internal static int Run(string name, params object[] args)
        {
            return s_pDataSrv->Command(name, args);
        }
    }

    public partial class MController
    {
        private bool _isRealData = true;

        /// <summary>
        /// 是否接收实时数据(连接和初始化读数据期间关闭)
        /// </summary>
        public void SetIsRealData(bool isRealData)
        {
            _isRealData = isRealData;
        }

        /// <summary>
        /// IRLink配置权限
        /// </summary>
        public int GetIrLinkAuthority()
        {
            int authority = 0;
            DataSerManage.Load("IrLinkAuthority", 0, ref authority);
            return authority;
        }

        /// <summary>
        /// 机器人本体结构型号
        /// </summary>
        public string GetRobotBodyModel()
        {
            string model = "";
            DataSerManage.Load("RobotBodyModel", 0, ref model);
            return model;
        }

        /// <summary>
        /// 硬件版本号
        /// </summary>
        public uint GetHardWareVersion()
        {
            uint version = 0;
            DataSerManage.Load("HardWareVersion", 0, ref version);
            return version;
        }

        /// <summary>
        /// 控制器版本是否可用：控制器报告了版本号
        /// </summary>
        public bool IsVersionMatch()
        {
            return !string.IsNullOrEmpty(GetControllerVersion());
        }
    }

    public partial class MGlobalData
    {
        private static string s_robotStructType = "";

        /// <summary>
        /// 控制器是否处于API数据流模式
        /// </summary>
        public static bool MIsAPIDataStream()
        {
            bool apiDataStream = false;
            DataSerManage.Load("APIDataStream", 0, ref apiDataStream);
            return apiDataStream;
        }

        /// <summary>
        /// 记下当前机器人的结构型号
        /// </summary>
        public static void MSetRobotStructType(string structType)
        {
            s_robotStructType = structType ?? "";
        }

        /// <summary>
        /// 机器人类型对应的轴数：型号码的首位数字(4、46、4110 → 4轴；5、51 → 5轴；6、61 → 6轴)
        /// </summary>
        public static int MGetAxisCoutByRobotType(int robotType)
        {
            if (robotType <= 0)
                return 0;
            while (robotType >= 10)
                robotType /= 10;
            return robotType;
        }

        /// <summary>
        /// 控制柜FPGA版本
        /// </summary>
        public static uint MGetCabinetFPGAVer()
        {
            return MController.GetInstance().GetFpgaVersion();
        }
    }

    public partial class MEtherCAT
    {
        /// <summary>
        /// 读EtherCAT模拟量(mode：AD输入/DA输出)的通道数和各通道状态
        /// </summary>
        public int EtherCATADDAStateRead(short mode, ref short channelNum, ref M_EcatAdDaState[] status)
        {
            int nErr = DataSerManage.Load(DataSerManage.Key("EcatAdDaState", mode), 0, ref status);
            if (nErr == 0)
                nErr = DataSerManage.Load(DataSerManage.Key("EcatAdDaState", mode), 1, ref channelNum);
            return nErr;
        }

        /// <summary>
        /// 写一个EtherCAT DA通道(通道号从64起)的状态；setFlag：写数据或开关
        /// </summary>
        public int EtherCATADDAStateWrite(int setFlag, int channelId, ref M_EcatAdDaState status)
        {
            const short daMode = 1;
            string key = DataSerManage.Key("EcatAdDaState", daMode);
            M_EcatAdDaState[] states = new M_EcatAdDaState[16];
            short channelNum = 0;
            DataSerManage.Load(key, 0, ref states);
            DataSerManage.Load(key, 1, ref channelNum);
            int slot = channelId - 64;
            if (slot < 0 || slot >= states.Length)
                return -1;
            states[slot] = status;
            if (slot + 1 > channelNum)
                channelNum = (short)(slot + 1);
            return DataSerManage.Store(key, states, channelNum);
        }

        /// <summary>
        /// 让控制器解析已上传的EtherCAT网络配置文件
        /// </summary>
        public int EtherCATAnalysisFileWrite()
        {
            return DataSerManage.Run("EtherCATAnalysisFileWrite");
        }

        /// <summary>
        /// 让控制器启用已上传的EtherCAT配置文件
        /// </summary>
        public int EtherCATUpdateFileWrite()
        {
            return DataSerManage.Run("EtherCATUpdateFileWrite");
        }
    }

    public partial class MEthernetIP
    {
        /// <summary>
        /// EtherNet/IP扫描：data[0]=0 以data中的IP列表开始扫描，data[0]=1 读回扫描结果(控制器没有结果时data不变)
        /// </summary>
        public int EthernetIPScanRead(ref byte[] data)
        {
            if (data[0] == 0)
                return DataSerManage.Run("EthernetIPScan", (object)data.Clone());
            return DataSerManage.Load("EthernetIPScanResult", 0, ref data);
        }
    }
}
