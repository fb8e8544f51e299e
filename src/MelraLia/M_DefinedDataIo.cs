/*
 * Defines managed counterparts of conveyor monitoring, conveyor calibration, IO topology and
 * fieldbus records (Modbus, EtherNet/IP, EtherCAT). The conveyor and calibration classes push
 * their values into unmanaged structs through ToUm, walking nested arrays of M_CaliPoint or a
 * nested error record by index; M_ETHCAT_PROP only reads one in through FromUm. The fieldbus
 * classes instead copy between managed instances with op_Assign, which returns this so a fresh
 * copy can be made in one expression. The IO topology classes compare instances with op_Equality.
 * Constructors allocate every array at the length the copy and compare loops hardcode, so an array
 * replaced by a shorter one makes those loops throw IndexOutOfRangeException.
 */
namespace MelraLia
{
    /// <summary>
    /// 协作读取相关
    /// </summary>
    public class M_CNVOR_MONITOR_PARA
    {
        /// <summary>
        /// 成员变量
        /// </summary>
        public long i64EncoderPos;                                                /*当前编码器值*/
        public double dBeltSpeed;                                                   /*传送带速度*/
        public short i16WorkpieceNum;                                              /*工件个数*/
        public int i32WorkpieceBeyoundBoundaryNum;                                 /*超出边界的工件个数*/
        public short[] i16WorkpieceNo;          /*工件no*/
        public short[] i16WorkpieceType;    /*工件类型*/
        public double[] dWorkpieceDist;                  /*工件拍照编码器差值，包括配置的检测位置补偿*/
        /// <summary>
        /// Jagged array of ten rows with three floats each; ToUm flattens it for the unmanaged
        /// side.
        /// </summary>
        public float[][] fWorkpiecePos;           /*检测到工件的中心坐标*/

        public M_CNVOR_MONITOR_PARA()
        {
            i64EncoderPos = 0;
            dBeltSpeed = 0;
            i16WorkpieceNum = 0;
            i32WorkpieceBeyoundBoundaryNum = 0;
            i16WorkpieceNo = new short[10];
            i16WorkpieceType = new short[10];
            dWorkpieceDist = new double[10];
            // new float[10][] creates only the ten row references, all null. Each row needs its
            // own allocation before ToUm can read fWorkpiecePos[i][j].
            fWorkpiecePos = new float[10][];
            for (uint i = 0; i < 10; ++i)
            {
                fWorkpiecePos[i] = new float[3];
            }
        }
        /// <summary>
        /// 类间拷贝
        /// </summary>
        public unsafe void ToUm(CnvorMonitorPara* umPara)
        {
            umPara->i64EncoderPos = i64EncoderPos;
            umPara->dBeltSpeed = dBeltSpeed;
            umPara->i16WorkpieceNum = i16WorkpieceNum;
            umPara->i32WorkpieceBeyoundBoundaryNum = i32WorkpieceBeyoundBoundaryNum;
            unsafe
            {
                for (uint i = 0; i < 10; ++i)
                {
                    umPara->i16WorkpieceNo[i] = i16WorkpieceNo[i];
                    umPara->i16WorkpieceType[i] = i16WorkpieceType[i];
                    // The value is cast to float before it is stored.
                    umPara->dWorkpieceDist[i] = (float)dWorkpieceDist[i];
                }
                for (uint i = 0; i < 10; ++i)
                {
                    for (uint j = 0; j < 3; ++j)
                    {
                        // Row-major flattening. For example, workpiece 2, component 1 lands at 2 *
                        // 3 + 1 = 7, and the last value, workpiece 9, component 2, lands at 29, so
                        // indices 0 to 29 are written.
                        umPara->fWorkpiecePos[i * 3 + j] = fWorkpiecePos[i][j];
                    }
                }
            }
        }
    }

    public class M_CNVOR_OFFSET_POINT
    {
        /// <summary>
        /// pointNum starts at 1 while nine point slots exist in each array. ToUm sends all nine
        /// pairs regardless of pointNum.
        /// </summary>
        public M_CNVOR_OFFSET_POINT()
        {
            beltType = 0;
            pointNum = 1;
            dist = 0;
            wobjUFrame = new double[6];
            teachPoints = new M_CaliPoint[9];
            offsetTeachPoints = new M_CaliPoint[9];
            for (int i = 0; i < 9; ++i)
            {
                teachPoints[i] = new M_CaliPoint();
                offsetTeachPoints[i] = new M_CaliPoint();
            }           
        }
        /// <summary>
        /// 类间拷贝
        /// </summary>
        public unsafe void ToUm(CnvorOffsetPoint* umPara)
        {
            umPara->beltType = beltType;
            umPara->pointNum = pointNum;
            umPara->dist = dist;
            // Copies the six wobjUFrame values in index order.
            for (int i = 0; i < 6; ++i)
            {
                umPara->wobjUFrame[i] = wobjUFrame[i];
            }
            // Teach point i and offset teach point i go to the same index i, so the pairing
            // between the two arrays survives the copy.
            for (int i = 0; i < 9; ++i)
            {
                teachPoints[i].ToUm(&umPara->teachPoints[i]);
                offsetTeachPoints[i].ToUm(&umPara->offsetTeachPoints[i]);
            }          
        }
        #region 数据定义
        public int beltType;
        public int pointNum;
        public double dist;
        public double[] wobjUFrame;
        public M_CaliPoint[] teachPoints;
        public M_CaliPoint[] offsetTeachPoints;
        #endregion
    }

    /// <summary>
    /// 成员变量
    /// </summary>
    public class M_CNVOR_CALI_POINT
    {
        /// <summary>
        /// Builds nine image points and nine robot points, so ToUm can index both arrays from 0 to
        /// 8 without null checks.
        /// </summary>
        public M_CNVOR_CALI_POINT()
        {
            imageInputPoints = new M_CaliPoint[9];
            robotInputPoints = new M_CaliPoint[9];

            for(int i = 0; i < 9; ++i)            
            {
                imageInputPoints[i] = new M_CaliPoint();
                robotInputPoints[i] = new M_CaliPoint();
            }
        }
        /// <summary>
        /// 类间拷贝
        /// </summary>
        public unsafe void ToUm( CnvorCaliPoint* umPara)
        {
            // Image point i and robot point i are written at the same index, keeping each
            // image/robot pair together on the unmanaged side.
            for (int i = 0; i < 9; ++i)
            {
                imageInputPoints[i].ToUm(&umPara->imageInputPoints[i]);
                robotInputPoints[i].ToUm(&umPara->robotInputPoints[i]);
            }
        }
        #region 数据定义
        public M_CaliPoint[] imageInputPoints;
        public M_CaliPoint[] robotInputPoints;
        #endregion
    }

    /// <summary>
    /// 成员变量
    /// </summary>
    public class M_CNVOR_CALI_ERR
    {
        /// <summary>
        /// Sets the same zeros that the fields would hold by default; nothing is computed here.
        /// </summary>
        public M_CNVOR_CALI_ERR()
        {
            xAvgError = 0;
            yAvgError = 0;
            xMaxError = 0;
            yMaxError = 0;
            xMmPerPixel = 0;
            yMmPerPixel = 0;
            toolOffsetX = 0;
            toolOffsetY = 0;
        }
        /// <summary>
        /// 类间拷贝
        /// </summary>
        public unsafe void ToUm(CnvorCaliErr* umPara)
        {
            umPara->xAvgError = xAvgError;
            umPara->yAvgError = yAvgError;
            umPara->xMaxError = xMaxError;
            umPara->yMaxError = yMaxError;
            umPara->xMmPerPixel = xMmPerPixel;
            umPara->yMmPerPixel = yMmPerPixel;
            umPara->toolOffsetX = toolOffsetX;
            umPara->toolOffsetY = toolOffsetY;
        }
        #region 数据定义
        public double xAvgError;
        public double yAvgError;
        public double xMaxError;
        public double yMaxError;
        public double xMmPerPixel;
        public double yMmPerPixel;
        public double toolOffsetX;
        public double toolOffsetY;
        #endregion
    }

    /// <summary>
    /// 成员变量
    /// </summary>
    public class M_CNVOR_CALI_RESULT
    {
        /// <summary>
        /// Allocates the nine-value matrix and the nested error record that ToUm reads.
        /// </summary>
        public M_CNVOR_CALI_RESULT()
        {
            caliMatrix = new double[9];
            caliErrPara = new M_CNVOR_CALI_ERR();
        }
        /// <summary>
        /// 类间拷贝
        /// </summary>
        public unsafe void ToUm( CnvorCaliResult* umPara)
        {
            // The nine matrix values are copied in index order, then the nested error record
            // writes itself into its own part of the struct.
            for (int i = 0; i < 9; ++i)
            {
                umPara->caliMatrix[i] = caliMatrix[i];
            }
            caliErrPara.ToUm(&umPara->caliErrPara);
        }
        #region 数据定义
        public double[] caliMatrix;
        public M_CNVOR_CALI_ERR caliErrPara;
        #endregion
    }

    /// <summary>
    /// 成员变量
    /// </summary>
    public class M_SLAVE_IO_CFG
    {
        /// <summary>
        /// Starts with no modules counted and both type slots set to IR_UNKNOWN_IO.
        /// </summary>
        public M_SLAVE_IO_CFG()
        {
            uIoModNumb = 0;
            eIoTypeArr = new M_EIR_IO_TYPE[2];
            for (int i = 0; i < 2; i++)
            {
                eIoTypeArr[i] = M_EIR_IO_TYPE.IR_UNKNOWN_IO;
            }
        }
        /// <summary>
        /// 类间等于比较
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        public bool op_Equality(ref M_SLAVE_IO_CFG other)
        { 
            for (int i = 0; i < 2; i++)
            {
                if (eIoTypeArr[i] != other.eIoTypeArr[i])  
                {
                    return false;
                }
            }    
            return true;
        }
        #region 数据定义
        public byte uIoModNumb;    /*IO模块数量*/
        public M_EIR_IO_TYPE[] eIoTypeArr;   /*IO模块类型*/
        #endregion
    }
    /// <summary>
    /// 成员变量
    /// </summary>
    public class M_IR_DEV_CFG
    {
        /// <summary>
        /// The 26 slot references start out null; op_Equality handles null slots itself.
        /// </summary>
        public M_IR_DEV_CFG()
        {
            uSlaveNumb = 0;
            IRIoArr = new M_SLAVE_IO_CFG[26];
        }
        /// <summary>
        /// 类间等于比较
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        public bool op_Equality(M_IR_DEV_CFG other)
        {
            if (uSlaveNumb != other.uSlaveNumb)
            {
                return false;
            }
            for (int i = 0; i < 26; i++)
            {
                if (!ReferenceEquals(IRIoArr[i], other.IRIoArr[i]) &&
                    (IRIoArr[i] == null || other.IRIoArr[i] == null || !IRIoArr[i].op_Equality(ref other.IRIoArr[i])))
                {
                    return false;
                }
            }
            return true;
        }
        #region 数据定义
        public byte uSlaveNumb;/*从站数量*/
        public M_SLAVE_IO_CFG[] IRIoArr;/*IO模块信息*/
        #endregion
    }
    /// <summary>
    /// 成员变量
    /// </summary>
    public class M_MODBUS_TCP_PARA
    {
        /// <summary>
        /// Defaults to port 502, the standard Modbus TCP port, and framedelay 1.
        /// M_MODBUS_PARA_CONFIG overwrites both with zero when it builds its own instance.
        /// </summary>
        public M_MODBUS_TCP_PARA()
        {
           owner = 0;
           sts = 0;
           port = 502;
           framedelay = 1;
        }
        /// <summary>
        /// 类间拷贝
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        public M_MODBUS_TCP_PARA op_Assign(M_MODBUS_TCP_PARA other)
        {
            this.owner = other.owner;
            this.sts = other.sts;
            this.port = other.port;
            this.framedelay = other.framedelay;
            return this;
        }
        #region 数据定义
        public byte owner; /*命令源 0-界面，1-内部*/
        public byte sts;            /*命令状态 0-默认-未更改，10-更改未开始，20-处理中，30-成功，40-失败*/
        public ushort port;    //TCP/IP端口
        public ushort framedelay; //TCP/IP帧间隔
        #endregion
    }
    /// <summary>
    /// 成员变量
    /// </summary>
    public class M_MODBUS_RTU_PARA
    {
        /// <summary>
        /// The nonzero defaults (baud, slaveid, framedelay) hold only for standalone instances.
        /// M_MODBUS_PARA_CONFIG resets them all to zero right after construction.
        /// </summary>
        public M_MODBUS_RTU_PARA()
        {
            owner = 0;
            sts = 0;
            baud = 5;
            stopbits = 0;
            databits = 0;
            parity = 0;
            tmode = 0;
            slaveid = 1;
            framedelay = 5;
            timeout = 0;
        }
        /// <summary>
        /// 类间拷贝
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        public M_MODBUS_RTU_PARA op_Assign(M_MODBUS_RTU_PARA other)
        {
            this.owner = other.owner;
            this.sts = other.sts;
            this.baud = other.baud;
            this.stopbits = other.stopbits;
            this.databits = other.databits;
            this.parity = other.parity;
            this.tmode = other.tmode;
            this.slaveid = other.slaveid;
            this.framedelay = other.framedelay;
            this.timeout = other.timeout;
            return this;
        }
        #region 数据定义
        public byte owner; /*命令源 0-界面，1-内部*/
        public byte sts;            /*命令状态 0-默认-未更改，10-更改未开始，20-处理中，30-成功，40-失败*/
        public byte baud;      //波特率
        public byte stopbits;  //stopbits
        public byte databits;  //databits
        public byte parity;              //parity
        public byte tmode;               //tmode
        public byte slaveid;     //从站ID
        public ushort framedelay; //RTU帧间隔
        public ushort timeout;   //RTU超时时间
        #endregion

    }
    /// <summary>
    /// 成员变量
    /// </summary>
    public class M_MODBUS_PARA_CONFIG
    {
        /// <summary>
        /// The sub-constructors set defaults first, and every field is then zeroed; a new config
        /// therefore has port 0 rather than 502. M_MODBUS_CONNECT_STS does not do this, so its
        /// sub-objects keep those defaults.
        /// </summary>
        public M_MODBUS_PARA_CONFIG()
        {           
            ModbusAddrType = 0;
            ModbusTcpPara = new M_MODBUS_TCP_PARA();
            ModbusTcpPara.owner = 0;
            ModbusTcpPara.sts = 0;
            ModbusTcpPara.port = 0;
            ModbusTcpPara.framedelay = 0;
            ModbusRtuPara = new M_MODBUS_RTU_PARA();
            ModbusRtuPara.owner = 0;
            ModbusRtuPara.sts = 0;
            ModbusRtuPara.baud = 0;
            ModbusRtuPara.stopbits = 0;
            ModbusRtuPara.databits = 0;
            ModbusRtuPara.parity = 0;
            ModbusRtuPara.tmode = 0;
            ModbusRtuPara.slaveid = 0;
            ModbusRtuPara.framedelay = 0;
            ModbusRtuPara.timeout = 0;
        }
        /// <summary>
        /// 类间拷贝
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        public M_MODBUS_PARA_CONFIG op_Assign(M_MODBUS_PARA_CONFIG other)
        {
            this.ModbusAddrType = other.ModbusAddrType;
            this.ModbusTcpPara = new M_MODBUS_TCP_PARA().op_Assign(other.ModbusTcpPara);
            this.ModbusRtuPara = new M_MODBUS_RTU_PARA().op_Assign(other.ModbusRtuPara);
            return this;
        }
        #region 数据定义
        public byte ModbusAddrType;//modbus功能选择   0-关闭 1-TCP 2-RTU
        public M_MODBUS_TCP_PARA ModbusTcpPara;//modbus TCP属性
        public M_MODBUS_RTU_PARA ModbusRtuPara;    //modbus RTU属性
        #endregion
    }


    /// <summary>
    /// 成员变量
    /// </summary>
    public class M_MODBUS_CONNECT_STS
    {
        /// <summary>
        /// Allocates 16 connection flags, 256 IP bytes and 16 ports; op_Assign copies exactly these
        /// lengths.
        /// </summary>
        public M_MODBUS_CONNECT_STS()
        {
            ModbusAddrType = 0;
            stModbusTcpPara = new M_MODBUS_TCP_PARA();
            stModbusRtuPara = new M_MODBUS_RTU_PARA();
            ModbusTcpConnectFlag = new sbyte[16];
            ModbusTcpClientIP = new sbyte[256];
            ModbusTcpClientPort = new ushort[16];
        }
        /// <summary>
        /// 类间拷贝
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        public M_MODBUS_CONNECT_STS op_Assign(M_MODBUS_CONNECT_STS other)
        {
            this.ModbusAddrType = other.ModbusAddrType;
            this.stModbusTcpPara = new M_MODBUS_TCP_PARA().op_Assign(other.stModbusTcpPara);
            this.stModbusRtuPara = new M_MODBUS_RTU_PARA().op_Assign(other.stModbusRtuPara);
            for (int i = 0; i < 16; i++)
            {
                this.ModbusTcpConnectFlag[i] = other.ModbusTcpConnectFlag[i];
            }
            // 16 * 16 is 256, the full length of ModbusTcpClientIP.
            for (int i = 0; i < 16 * 16; i++)
            {
                this.ModbusTcpClientIP[i] = other.ModbusTcpClientIP[i];
            }
            for (int i = 0; i < 16; i++)
            {
                this.ModbusTcpClientPort[i] = other.ModbusTcpClientPort[i];
            }
            return this;
        }
        #region 数据定义
        public byte ModbusAddrType;     /*modbus功能选择   0-关闭 1-TCP 2-RTU*/
        public M_MODBUS_TCP_PARA stModbusTcpPara;  /*TCP协议ip Port等*/
        public M_MODBUS_RTU_PARA stModbusRtuPara;  /*RTU协议ip波特率等*/

        public sbyte[] ModbusTcpConnectFlag;/*客户端连接标志*/
        public sbyte[] ModbusTcpClientIP;/*Tcpclient ip*///ip以结构体形式出现，机器人以结构体形式返回数组。
        public ushort[] ModbusTcpClientPort; /*tcp client port*/
        #endregion
    }
    /// <summary>
    /// 成员变量
    /// </summary>
    public class M_ETHERNET_IP_PARA
    {
        public M_ETHERNET_IP_PARA()
        {
            ActiveCmd = 0;
        }
        /// <summary>
        /// 类间拷贝
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        public M_ETHERNET_IP_PARA op_Assign(M_ETHERNET_IP_PARA other)
        {
            this.ActiveCmd = other.ActiveCmd;
            return this;
        }
        #region 数据定义
        public byte ActiveCmd;  /*激活命令 0-默认,1-激活,2-去激活 主机配置在输出数据首字节上*/
        #endregion
    }
    /// <summary>
    /// 成员变量
    /// </summary>
    public class M_ETHERNET_IP_STS
    {
        /// <summary>
        /// MasterIP is a 16-byte array; op_Assign copies exactly 16 entries.
        /// </summary>
        public M_ETHERNET_IP_STS()
        {
            activeSts = 0;
            connectSts = 0;
            MasterIP = new sbyte[16];
            MasterPort = 0;
            SlavePort = 0;
        }
        /// <summary>
        /// 类间拷贝
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        public M_ETHERNET_IP_STS op_Assign(M_ETHERNET_IP_STS other)
        {
            this.activeSts = other.activeSts;
            this.connectSts = other.connectSts;
            for (int i = 0; i < 16; i++)
            {
                this.MasterIP[i] = other.MasterIP[i];
            }
            this.MasterPort = other.MasterPort;
            this.SlavePort = other.SlavePort;
            return this;
        }
        #region 数据定义
        public byte activeSts;     /*激活状态 0-未激活 1-激活 主机状态在输入数据头字节上*/
        public byte connectSts;                 /*连接状态 0-未连接 1-连接上，主机状态在输入数据首字节上*/
        public sbyte[] MasterIP;                    /*master ip*/
        public ushort MasterPort;                      /*master port*/
        public ushort SlavePort;                        /*目前默认为0*/
        #endregion
    }
    /// <summary>
    /// 成员变量
    /// </summary>
    public class M_ETHCAT_PARA
    {
        /// <summary>
        /// The three command fields start at zero; op_Assign below copies them unchanged.
        /// </summary>
        public M_ETHCAT_PARA()
        {
            ActiveCmd = 0;
            SiteAlias = 0;
            MaxFramLossTimes = 0;
        }
        /// <summary>
        /// 类间拷贝
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        public M_ETHCAT_PARA op_Assign(M_ETHCAT_PARA other)
        {
            this.ActiveCmd = other.ActiveCmd;
            this.SiteAlias = other.SiteAlias;
            this.MaxFramLossTimes = other.MaxFramLossTimes;
            return this;
        }
        #region 数据定义

        public byte ActiveCmd;    /*激活命令 0-默认,1-激活,2-去激活 主机配置在输出数据首字节上*/
        public ushort SiteAlias;  /*总线位置别名，仅ecat从站适用 0-代表未更改默认 特殊，原始绑定相对位置为0的需要单独处理*/
        public ushort MaxFramLossTimes;  /*容忍丢帧最大次数*/
        #endregion
    }
    /// <summary>
    /// 成员变量
    /// </summary>
    public class M_ETHCAT_STS
    {
        /// <summary>
        /// All four status fields start at zero, the same as their defaults.
        /// </summary>
        public M_ETHCAT_STS()
        {
            activeSts = 0;
            connectSts = 0;
            SiteAlias = 0;
            MaxFramLossTimes = 0;
        }
        /// <summary>
        /// 类间拷贝
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        public M_ETHCAT_STS op_Assign(M_ETHCAT_STS other)
        {
            this.activeSts = other.activeSts;
            this.connectSts = other.connectSts;
            this.SiteAlias = other.SiteAlias;
            this.MaxFramLossTimes = other.MaxFramLossTimes;
            return this;
        }
        #region 数据定义
        public byte activeSts;         /*激活状态 0-未激活 1-激活 */
        public byte connectSts;                     /*连接状态 0-未连接 1-连接上*/
        public ushort SiteAlias;  /*总线位置别名，仅ecat从站适用 0-代表未更改默认,特殊机型协议规定0也是合法的*/
        public ushort MaxFramLossTimes;  /*容忍丢帧最大次数*/
        #endregion
    }
    /// <summary>
    /// 成员变量
    /// </summary>
    public class M_ETHCAT_PROP
    {
        /// <summary>
        /// Every counter and code starts at zero; FromUm is the only way values arrive.
        /// </summary>
        public M_ETHCAT_PROP()
        {
            u8LinkState = 0;
            u8EscState = 0;
            u16AppFaultCode = 0;
            u16AppStateCode = 0;
            u8Port0InvFraCount = 0;
            u8Port0AptErrFraCount = 0;
            u8Port1InvFraCount = 0;
            u8Port1AptErrFraCount = 0;
            u8Port0ForErrCount = 0;
            u8Port1ForErrCount = 0;
            u8DataFrmProcessingErrCount = 0;
            u8PIDErrCount = 0;
            u8Port0LinkLostCount = 0;
            u8Port1LinkLostCount = 0;
            u16MCUUpSlaveLost = 0;
            u16SlaveAdderss = 0;
            u16ESCVerInfor = 0;
            u16MCUUpXMLVerInfor = 0;
            u16SoftVersion = 0;
            u16ARMSetLinkEnhanSwitch = 0;
            u16EtherCATXMLReset = 0;
        }

        /// <summary>
        /// A one-way read: all 21 fields are copied straight from the unmanaged struct with no
        /// conversion, and nothing writes back. The pointer must be non-null.
        /// </summary>
        public unsafe void FromUm(ETHCAT_PROP* other)
        {
            u8LinkState = other->u8LinkState;
            u8EscState = other->u8EscState;
            u16AppFaultCode = other->u16AppFaultCode;
            u16AppStateCode = other->u16AppStateCode;
            u8Port0InvFraCount = other->u8Port0InvFraCount;
            u8Port0AptErrFraCount = other->u8Port0AptErrFraCount;
            u8Port1InvFraCount = other->u8Port1InvFraCount;
            u8Port1AptErrFraCount = other->u8Port1AptErrFraCount;
            u8Port0ForErrCount = other->u8Port0ForErrCount;
            u8Port1ForErrCount = other->u8Port1ForErrCount;
            u8DataFrmProcessingErrCount = other->u8DataFrmProcessingErrCount;
            u8PIDErrCount = other->u8PIDErrCount;
            u8Port0LinkLostCount = other->u8Port0LinkLostCount;
            u8Port1LinkLostCount = other->u8Port1LinkLostCount;
            u16MCUUpSlaveLost = other->u16MCUUpSlaveLost;
            u16SlaveAdderss = other->u16SlaveAdderss;
            u16ESCVerInfor = other->u16ESCVerInfor;
            u16MCUUpXMLVerInfor = other->u16MCUUpXMLVerInfor;
            u16SoftVersion = other->u16SoftVersion;
            u16ARMSetLinkEnhanSwitch = other->u16ARMSetLinkEnhanSwitch;
            u16EtherCATXMLReset = other->u16EtherCATXMLReset;
        }

        public byte u8LinkState;                          //链路状态开启 0-Init 1-PreOP 2-SafeOP 3-Op

        public byte u8EscState;                         //链路状态 0-站点未检测到bit2-4上有周期误差统计

        public ushort u16AppFaultCode;           //故障代码

        public ushort u16AppStateCode;           //状态代码

        public byte u8Port0InvFraCount;                  //端口0帧异常统计

        public byte u8Port0AptErrFraCount;               //端口0帧异常统计

        public byte u8Port1InvFraCount;                  //端口1帧异常统计

        public byte u8Port1AptErrFraCount;               //端口1帧异常统计

        public byte u8Port0ForErrCount;                  //端口0转发错误统计

        public byte u8Port1ForErrCount;                  //端口1转发错误统计

        public byte u8DataFrmProcessingErrCount;              //数据帧处理错误统计

        public byte u8PIDErrCount;                                    //PID错误统计

        public byte u8Port0LinkLostCount;                 //端口0链接丢失统计

        public byte u8Port1LinkLostCount;                 //端口1链接丢失统计

        public ushort u16MCUUpSlaveLost;                    //MCU与上级站点帧丢失

        public ushort u16SlaveAdderss;                      //从站地址

        public ushort u16ESCVerInfor;                       //ESC芯片版本

        public ushort u16MCUUpXMLVerInfor;                   //MCU上XML版本

        public ushort u16SoftVersion;                        //软件版本

        public ushort u16ARMSetLinkEnhanSwitch;          //上位机设置链路增强开关

        public ushort u16EtherCATXMLReset;


    }

    /// <summary>
    /// Holds a single command byte and offers no copy, conversion or comparison methods.
    /// </summary>
    public class M_MC_ACTIVE_PARA
    {
        public M_MC_ACTIVE_PARA()
        {
            activeCmd = 0;
        }

        #region 数据定义
        public byte activeCmd;                        /*激活命令 0-默认,1-激活,2-去激活*/
        #endregion
    }
}
