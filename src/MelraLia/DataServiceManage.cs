/*
 * Managed mirror classes for controller data: connection and fieldbus memory settings, PROFINET
 * control and status, system time, robot status and init data, paged register variables, search
 * results, pallet and position records, EMC test counters and vision values. Several classes carry
 * ToUm and FromUm methods that copy each field to or from an unmanaged block at fixed byte offsets
 * through raw pointers. Those methods need an unsafe context and a pointer to a block at least as
 * large as the highest offset written. The other classes only hold defaults, and op_Assign or Copy
 * transfer values between existing instances.
 */
using System;

namespace MelraLia
{

#region run_param

    /// <summary>
    /// Connection entry for one server; the index, IP text, port and two flag bytes are packed into
    /// an unmanaged block by ToUm.
    /// </summary>
    public class M_MC_CONNECT_PARA
    {
        public byte ConnectIndex;
        /// <summary>
        /// Holds 16 characters, but ToUm packs each one into a single byte.
        /// </summary>
        public char[] ServerIp;
        public ushort Port;
        public byte ConnectFlag;         
        public byte IsAutoConnect;
        /// <summary>
        /// The index is cast to byte, so under the default unchecked context only the low 8 bits
        /// survive (256 becomes 0).
        /// </summary>
        public M_MC_CONNECT_PARA(int i)
        {
            // The 11 preset characters fill slots 0–10; slots 11–15 keep the default '\0', so the
            // text stays zero-terminated inside the 16-char buffer.
            ServerIp = new char[16];
            char[] tmpStr = { '1', '9', '2', '.', '1', '6', '8', '.', '0', '.', '1' };
            for(int j=0; j<tmpStr.Length; j++)
            {
                ServerIp[j] = tmpStr[j];
            }
            ConnectIndex =(byte)i;
            Port = 1024;
            ConnectFlag = 0;
            IsAutoConnect = 0; 
        }
        /// <summary>
        /// Same defaults as the indexed constructor, with ConnectIndex fixed at 0.
        /// </summary>
        public M_MC_CONNECT_PARA()
        {
            ServerIp = new char[16];
            char[] tmpStr = { '1', '9', '2', '.', '1', '6', '8', '.', '0', '.', '1' };
            for (int i = 0; i < tmpStr.Length; i++)
            {
                ServerIp[i] = tmpStr[i];
            }
            ConnectIndex =0;
            Port = 1024;
            ConnectFlag = 0;
            IsAutoConnect = 0;
        }
        
        /// <summary>
        /// Packs the fields at fixed offsets: index at byte 0, IP text at bytes 1–16, port at 18
        /// and the two flags at 20 and 21; byte 17 is never written.
        /// </summary>
        public unsafe void ToUm(_MC_CONNECT_PARA_* umPara)
        {
            byte* bIndex = (byte*)(umPara);
            *bIndex =ConnectIndex;

            // Port is stored as a native-endian ushort at an even offset.
            ushort* uPort = (ushort*)((byte*)umPara + 18);
            *uPort = Port;

            byte* bFlag = (byte*)((byte*)umPara + 20);
            *bFlag = ConnectFlag;
            bFlag = (byte*)((byte*)umPara + 21);
            *bFlag = IsAutoConnect;

            // Writes ServerIp.Length bytes from offset 1, so the array must stay 16 long: with 16
            // the last byte lands at offset 16, and a longer array would run over the port at 18.
            // Each char keeps only its low 8 bits.
            for (int i = 0; i < ServerIp.Length; ++i)
            {
                sbyte* s = (sbyte*)((byte*)(umPara) + 1 + i);
                *s = (sbyte)ServerIp[i];
            }
        }
    }

    /// <summary>
    /// Modbus share of the fieldbus I/O area; by default the 20 coil and 236 register slots add up
    /// to the 256 of each side's total size.
    /// </summary>
    public class M_MODBUS_ADDRASSIGN_CONFIG
    {
        public UInt16 inputSize;
        public UInt16 outputSize;

        public UInt16 modbusInputCoilSize;
        public UInt16 modbusInputRegSize;
        
        public UInt16 modbusOutputCoilSize;
        public UInt16 modbusOutputRegSize;

        public M_MODBUS_ADDRASSIGN_CONFIG()
        {
            inputSize = 256;
            outputSize = 256;

            modbusInputCoilSize = 20;
            modbusInputRegSize = 236;
            
            modbusOutputCoilSize = 20;
            modbusOutputRegSize = 236;

        }
    }

    /// <summary>
    /// EtherNet/IP input and output sizes, both 256 by default.
    /// </summary>
    public class M_EIP_ADDRASSIGN_CONFIG
    {
        public UInt16 inputSize;
        public UInt16 outputSize;
    
        public M_EIP_ADDRASSIGN_CONFIG()
        {
            inputSize=256;
            outputSize=256;
        }
    }

    /// <summary>
    /// EtherCAT input and output sizes, both 256 by default.
    /// </summary>
    public class M_ETHERCAT_ADDRASSIGN_CONFIG
    {
        public UInt16 inputSize;
        public UInt16 outputSize;
        public M_ETHERCAT_ADDRASSIGN_CONFIG()
        {
            inputSize = 256;
            outputSize = 256;
        }
    }
    
    /// <summary>
    /// One MC address block; M_FIELDBUS_MEM_ASSIGN_CONFIG keeps four of these and packs each into a
    /// 12-byte slot.
    /// </summary>
    public class M_MC_ADDRASSIGN_CONFIG
    {
        public UInt16 inputSize;
        public UInt16 outputSize;
    
        public UInt16 mcInputStartAddr;
        public UInt16 mcInputRegSize;

        public UInt16 mcOutputStartAddr;
        public UInt16 mcOutputRegSize;

        public M_MC_ADDRASSIGN_CONFIG()
        {
            inputSize=256;
            outputSize=256;

            mcInputStartAddr=1025;        
            mcInputRegSize=2025;


            mcOutputStartAddr=1000;
            mcOutputRegSize=256;
        }
    }

    

    /// <summary>
    /// PROFINET sizes default to 127 each, unlike the 256 used for the other buses.
    /// </summary>
    public class M_PN_ADDRASSIGN_CONFIG
    {
        public UInt16 inputSize;
        public UInt16 outputSize;
        
        public M_PN_ADDRASSIGN_CONFIG()
        {
            inputSize=127;
            outputSize=127;
        }
    }

    /// <summary>
    /// PROFINET activation command and frame-drop limit, exchanged with an unmanaged block of at
    /// least 4 bytes.
    /// </summary>
    public class M_PN_ACTIVE_CFG
    {
        public byte ActiveCmd;
        public UInt16 MaxFrameDropNumber;

        public M_PN_ACTIVE_CFG()
        {
            ActiveCmd = 0;
            MaxFrameDropNumber = 10;
        }

		/// <summary>
		/// Reads the command byte at offset 0 and the ushort limit at offset 2; byte 1 is skipped.
		/// </summary>
		public unsafe void FromUm(void* umObj)
		{
            _BUS_PN_ACTIVE_CFG_* pUm = (_BUS_PN_ACTIVE_CFG_*)umObj;
			ActiveCmd = *(byte*)(pUm);
            MaxFrameDropNumber = *(ushort*)((byte *)(pUm) + 2);	
		}
		
        /// <summary>
        /// Mirror of FromUm with the same offsets, so a ToUm followed by FromUm returns the same
        /// values.
        /// </summary>
        public unsafe void ToUm(void* umObj)
        {
            _BUS_PN_ACTIVE_CFG_* pUm = (_BUS_PN_ACTIVE_CFG_*)umObj;
			*(byte*)pUm = ActiveCmd;
            *(ushort*)((byte*)(pUm)+2) = MaxFrameDropNumber;

        }
    }
    /// <summary>
    /// PROFINET status with three text fields held as char arrays; FromUm and ToUm map it to a
    /// 56-byte layout.
    /// </summary>
    public class M_PN_CONNECT_STS
    {
        public byte ActiveSts;
        public byte ConnectSts;
        public char[] ProfinetIP;
        public char[] DefaultGateWay;
        public char[] MacAddress;
        public ushort VersionID;
        public ushort MaxFrameDropNumber;

        /// <summary>
        /// Text arrays must stay at 16, 16 and 18 entries, since both conversion loops index them
        /// by those fixed counts and a shorter array throws IndexOutOfRangeException.
        /// </summary>
        public M_PN_CONNECT_STS()
        {
            ProfinetIP = new char[16];
            DefaultGateWay = new char[16];
            ActiveSts = 0;
            ConnectSts = 0;
            for (int i = 0; i < 16; ++i)
            {
                ProfinetIP[i] = '\0';
                DefaultGateWay[i] = '\0';
            }
            MacAddress = new char[18];
            for (int i = 0; i < 18; ++i)
            {
                MacAddress[i] = '\0';
            }
            VersionID = 0;
            MaxFrameDropNumber = 10;
        }
        
		/// <summary>
		/// Layout: ActiveSts at 0, ConnectSts at 1, IP at 2–17, gateway at 18–33, MAC at 34–51,
		/// VersionID at 52 and MaxFrameDropNumber at 54.
		/// </summary>
		public unsafe void FromUm(void* umObj)
		{
            _BUS_PN_CONNECT_STS_* pUm = (_BUS_PN_CONNECT_STS_*)umObj;
			ActiveSts = *(byte*)pUm;
            ConnectSts = *((byte *)(pUm) + 1);
			for (int i = 0 ; i < 16 ; ++i)
			{
                // Each byte is read as sbyte and then widened to char, so a byte of 0x80 or above
                // sign-extends: 0xE9 reads as -23 and becomes char 0xFFE9.
                ProfinetIP[i] = (char)(*((sbyte *)(pUm)+2 + i));
                DefaultGateWay[i] = (char)(*((sbyte*)(pUm)+18 + i));
			}
			for (int i = 0 ; i < 18 ; ++i)
			{
                MacAddress[i] = (char)(*((sbyte *)(pUm)+34 + i));
			}
			// 34 + 18 = 52, so the version follows directly after the last MAC byte.
			VersionID = *(ushort *)((byte *)(pUm) + 52);	
			MaxFrameDropNumber = *(ushort *)((byte *)(pUm) + 54);	
		}
		
        /// <summary>
        /// Writes back to the same offsets as FromUm, cutting each char to its low 8 bits.
        /// </summary>
        public unsafe void ToUm(void* umObj)
        {
            _BUS_PN_CONNECT_STS_* pUm = (_BUS_PN_CONNECT_STS_*)umObj;
			*(byte*)pUm = ActiveSts;
            *((byte*)(pUm)+1) = ConnectSts;
			for (int i = 0 ; i < 16 ; ++i)
			{
                *((sbyte*)(pUm)+2+i) = (sbyte)(ProfinetIP[i]);
                *((sbyte*)(pUm)+18+i) = (sbyte)(DefaultGateWay[i]);
			}
			for (int i = 0 ; i < 18 ; ++i)
			{
                *((sbyte*)(pUm)+34+i) = (sbyte)(MacAddress[i]);
			}
            *((ushort*)((byte*)(pUm)+52)) = VersionID;
            *((ushort*)((byte*)(pUm) + 54)) = MaxFrameDropNumber;

        }
    }

    /// <summary>
    /// Aggregate of every bus's address settings, packed by ToUm into an 80-byte block that ends
    /// with the PROFINET sizes at offsets 76 and 78.
    /// </summary>
    public class M_FIELDBUS_MEM_ASSIGN_CONFIG
    {   
        /// <summary>
        /// Eight signed bytes copied verbatim to offsets 0–7; they start zeroed.
        /// </summary>
        public sbyte[] Version;

        public M_MODBUS_ADDRASSIGN_CONFIG modbusConfig;
        public M_EIP_ADDRASSIGN_CONFIG     eipConfig;
        public M_ETHERCAT_ADDRASSIGN_CONFIG   etherCATConfig;
        /// <summary>
        /// Exactly four entries are expected, since ToUm loops to 4 and dereferences each one.
        /// </summary>
        public M_MC_ADDRASSIGN_CONFIG[]    mcConfig;
        public M_PN_ADDRASSIGN_CONFIG      pnConfig;
        

        public M_FIELDBUS_MEM_ASSIGN_CONFIG()
        {
            Version = new sbyte[8];

            modbusConfig = new M_MODBUS_ADDRASSIGN_CONFIG();
            eipConfig = new M_EIP_ADDRASSIGN_CONFIG();
            etherCATConfig = new M_ETHERCAT_ADDRASSIGN_CONFIG();
            mcConfig=new M_MC_ADDRASSIGN_CONFIG[4];
            // Each slot gets its own instance, so changing one MC block leaves the others
            // untouched.
            for(int i=0;i<4;i++)
            {
                M_MC_ADDRASSIGN_CONFIG tmpMcConfig= new M_MC_ADDRASSIGN_CONFIG();
                mcConfig[i]=tmpMcConfig;

            }
            pnConfig = new M_PN_ADDRASSIGN_CONFIG();
        }



        /// <summary>
        /// Writes are not in offset order, but every target offset is distinct, so the order of the
        /// statements does not affect the result.
        /// </summary>
        public unsafe void ToUm(FIELDBUS_MEM_ASSIGN_CONFIG* um)
        {
            for (int i = 0; i < 8; ++i)
            {
                sbyte* s = (sbyte*)((byte*)um + i);
                *s = Version[i];
            }

            UInt16* uData = (UInt16*)((byte*)um + 8);
            *uData = modbusConfig.inputSize; 
            uData = (UInt16*)((byte*)um + 10);
            *uData = modbusConfig.outputSize;

            // Coil sizes go to 12 (input) and 16 (output) while register sizes go to 14 and 18, so
            // the layout interleaves input coil, input reg, output coil, output reg.
            uData = (UInt16*)((byte*)um + 12);
            *uData = modbusConfig.modbusInputCoilSize;
            uData = (UInt16*)((byte*)um + 16);
            *uData = modbusConfig.modbusOutputCoilSize;

            uData = (UInt16*)((byte*)um + 14);
            *uData = modbusConfig.modbusInputRegSize;
            uData = (UInt16*)((byte*)um + 18);
            *uData = modbusConfig.modbusOutputRegSize;

            uData = (UInt16*)((byte*)um + 20);
            *uData = eipConfig.inputSize;
            uData = (UInt16*)((byte*)um + 22);
            *uData = eipConfig.outputSize;
        
            uData = (UInt16*)((byte*)um + 24);
            *uData = etherCATConfig.inputSize;
            uData = (UInt16*)((byte*)um + 26);
            *uData = etherCATConfig.outputSize;

            // Each MC block takes 12 bytes from offset 28: +0 input size, +2 output size, +4 input
            // start, +6 input reg size, +8 output start, +10 output reg size. For i = 3 the block
            // spans 64–75, right before the PROFINET fields at 76.
            for(int i=0;i<4;i++)
            {
                uData=(UInt16*)((byte*)um + 28+i*12);
                *uData=mcConfig[i].inputSize;
                uData=(UInt16*)((byte*)um+28+i*12+2);
                *uData=mcConfig[i].outputSize;
                uData=(UInt16*)((byte*)um+28+i*12+4);
                *uData=mcConfig[i].mcInputStartAddr;
                uData=(UInt16*)((byte*)um+28+i*12+8);
                *uData=mcConfig[i].mcOutputStartAddr;
                uData=(UInt16*)((byte*)um+28+i*12+6);
                *uData=mcConfig[i].mcInputRegSize;
                uData=(UInt16*)((byte*)um+28+i*12+10);
                *uData=mcConfig[i].mcOutputRegSize;

            }

            uData = (UInt16*)((byte*)um + 76);
            *uData = pnConfig.inputSize;
            uData = (UInt16*)((byte*)um + 78);
            *uData = pnConfig.outputSize;


        }
    }

    /// <summary>
    /// One I/O function mapping; MemAddr starts at -1, which no non-negative address can equal.
    /// </summary>
    public class M_BUS_IO_FUNC_MAP
    {
        public UInt16 FuncId;
        public Int32 MemAddr;
        public UInt16 Length;

        public M_BUS_IO_FUNC_MAP()
        {
            FuncId = 0;
            MemAddr = -1;
            Length = 0;
        }
    }

    /// <summary>
    /// Array of mappings with FuncNum set to the requested count.
    /// </summary>
    public class M_BUS_IO_FUNC_MAP_INFO
    {
        public UInt32 FuncNum;
        public M_BUS_IO_FUNC_MAP[] BusIoFuncMapArray;

        /// <summary>
        /// A negative size makes the array allocation throw OverflowException after FuncNum has
        /// already been set from the wrapped unsigned value.
        /// </summary>
        public M_BUS_IO_FUNC_MAP_INFO(Int32 size)
        {
            FuncNum = (uint)size;
            BusIoFuncMapArray = new M_BUS_IO_FUNC_MAP[size];
            // Every slot is filled with a fresh default mapping, so no entry is null.
            for(uint i=0; i<(uint)size; i++)
            {
                BusIoFuncMapArray[i] = new M_BUS_IO_FUNC_MAP();
            }
        }
    }
    
    
    /// <summary>
    /// Date and time as eight ushorts, exchanged with a 16-byte unmanaged block at 2-byte steps.
    /// </summary>
    public class M_SYSTEMTIME
    {
        public ushort wYear;
        public ushort wMonth;
        public ushort wDayOfWeek;
        public ushort wDay;
        public ushort wHour;
        public ushort wMinute;
        public ushort wSecond;
        public ushort wMilliseconds;


        /// <summary>
        /// Fields are read in declaration order from offsets 0, 2, 4 … 14.
        /// </summary>
        public unsafe void FromUm(void* um)
        {
            _SYSTEMTIME* pUm = (_SYSTEMTIME*)um;
	        wYear = *(ushort*) (pUm);	
	        wMonth = *(ushort*) ((byte *)(pUm) + 2);	 
	        wDayOfWeek = *(ushort*) ((byte *)(pUm) + 4);	 
	        wDay = *(ushort*) ((byte *)(pUm) + 6);	 
	        wHour = *(ushort*) ((byte *)(pUm) + 8);	 
	        wMinute = *(ushort*) ((byte *)(pUm) + 10);	 
	        wSecond = *(ushort*) ((byte *)(pUm) + 12);	 
	        wMilliseconds = *(ushort*) ((byte *)(pUm) + 14);	 
	    }

        /// <summary>
        /// Writes the same offsets FromUm reads, so the two are exact inverses.
        /// </summary>
        public unsafe void ToUm(void* um)
        {
            _SYSTEMTIME* pUm = (_SYSTEMTIME*)um;
            *(ushort*)(pUm) = wYear;
            *(ushort*)((byte*)(pUm)+2) = wMonth;
            *(ushort*)((byte*)(pUm)+4) = wDayOfWeek;
            *(ushort*)((byte*)(pUm)+6) = wDay;
            *(ushort*)((byte*)(pUm)+8) = wHour;
            *(ushort*)((byte*)(pUm)+10) = wMinute;
            *(ushort*)((byte*)(pUm)+12) = wSecond;
            *(ushort*)((byte*)(pUm)+14) = wMilliseconds;

        }
    }
    
    /// <summary>
    /// Robot status snapshot; tool and user ids default to 1 while every other counter starts at 0.
    /// </summary>
    public class M_RCSTATINFO
    {
        public int i32Start;
        public int i32Emerg;
        public int i32Enable;
        public int i32Mode;
        public int i32Speed;
        public int i32Coord;
        public int i32ToolId;
        public int i32UserId;
        /// <summary>
        /// 100-byte file name buffer, zero-filled at construction.
        /// </summary>
        public sbyte[] szLastFile; //[100]

        public int i32ErrId;
        public int i32WarnId;
        
        public byte iDynBrake;
        
        /// <summary>
        /// Fixed sizes: 8 joint positions, 8 comm states, 128 output bytes and 16 DA bytes.
        /// </summary>
        public double[] arrayCurJpos;
        public ushort[] arrayCommState;
        public byte[] arrayOutState;
        public byte[] arrayDAState;
        
        public M_RCSTATINFO()
        {
            szLastFile = new sbyte[100]; //[100]

            arrayCurJpos = new double[8];
            arrayCommState = new ushort[8];
            arrayOutState = new byte[128];
            arrayDAState = new byte[16];

            i32Start = 0;
            i32Emerg = 0;
            i32Enable = 0;
            i32Mode = 0;
            i32Speed = 0;
            i32Coord = 0;
            i32ToolId = 1;
            i32UserId = 1;
            
            i32ErrId = 0;
            i32WarnId = 0;
            
            iDynBrake = 0;
        }
    }
    
    /// <summary>
    /// Initialization record with robot counts, limits and parameter arrays sized at construction.
    /// </summary>
    public class M_INITDATA
    {
        public Int16 i16SysAuthority;
        public Int32 i32IrAuthority;
        public Int32 i32DINum;
        public Int32 i32DONum;
        public Int32 i32ADNum;
        public Int32 i32DANum;
        public UInt16 u16EleType;
        public Int32 i32LockFlag;
        public Int32 i32RobotType;         //robot_type
        /// <summary>
        /// 8 structure values, 16 rotation values, 8 negative and 8 positive limits, all starting
        /// at 0.0.
        /// </summary>
        public double[] arrayStructPara;	//[8]
        public double[] arrayRobRotPara;      //[16];
        public double[] arrayNegLimt;     //[8];
        public double[] arrayPosLimt;     //[8];
        /// <summary>
        /// Four install bytes, starting at zero.
        /// </summary>
        public sbyte[] arrayFiledBusInstall; //[4];


        public M_INITDATA()
        {
            i16SysAuthority = 0;
            i32IrAuthority = 0;

            i32DINum = 0;
            i32DONum = 0;
            i32ADNum = 0;
            i32DANum = 0;

            u16EleType = 0;
            i32LockFlag = 0;
            i32RobotType = 0;

            arrayStructPara = new double[8]; //[8];
            arrayRobRotPara = new double[16];       //[16];
            arrayNegLimt = new double[8];      //[8];
            arrayPosLimt = new double[8];      //[8];
            
            arrayFiledBusInstall = new sbyte[4]; //[4];
        }
    }

#endregion

#region var_realtime

    /// <summary>
    /// Real-time command snapshot; tool and user ids start at 1 and everything else at 0.
    /// </summary>
    public class M_REALCMD_INFO
    {
        public Int32 nStart;
        public Int32 nCursorLine;
        public sbyte[] szLastFile; //[100]
        public Int32 nEmerg;
        public Int32 nReset;
        public Int32 nEnable;
        public Int32 nMode;
        public Int32 nSpeedGrade;
        public Int32 nCoord;
        public Int32 nTeachstrError;
        public Int32 nHmState;
        public Int32 nCleanWarn;
        public Int32 nToolId;
        public Int32 nUserId;
        public UInt16[] uCommState; //[8];


        public M_REALCMD_INFO()
        {
            szLastFile = new sbyte[100]; //[100]
            uCommState = new ushort[8]; //[8]

            nStart = 0;
            nCursorLine = 0;
            nEmerg = 0;
            nReset = 0;
            nEnable = 0;
            nMode = 0;
            nSpeedGrade = 0;
            nCoord = 0;
            nTeachstrError = 0;
            nHmState = 0;
            nCleanWarn = 0;
            nToolId = 1;
            nUserId = 1;
        }

        /// <summary>
        /// Copies element by element into this instance's existing arrays rather than sharing
        /// other's, so later changes to other do not show here. Both instances need szLastFile of
        /// at least 100 and uCommState of at least 8; a null other throws NullReferenceException.
        /// Returns this so calls can chain.
        /// </summary>
        public M_REALCMD_INFO op_Assign(M_REALCMD_INFO other)
        {
            this.nStart = other.nStart;
            this.nCursorLine = other.nCursorLine;
            for (int i = 0; i < 100; ++i)
            {
                this.szLastFile[i] = other.szLastFile[i];
            }
            this.nEmerg = other.nEmerg;
            this.nReset = other.nReset;
            this.nEnable = other.nEnable;
            this.nMode = other.nMode;
            this.nSpeedGrade = other.nSpeedGrade;
            this.nCoord = other.nCoord;
            this.nTeachstrError = other.nTeachstrError;
            this.nHmState = other.nHmState;
            this.nCleanWarn = other.nCleanWarn;
            this.nToolId = other.nToolId;
            this.nUserId = other.nUserId;
            for (int i = 0; i < 8; ++i)
                this.uCommState[i] = other.uCommState[i];

            return this;
        }

    }


#endregion

#region var_R_B_D

    /// <summary>
    /// One page of ten int values; MaxPageId caps the page number at 25 and nOffset starts at 0.
    /// </summary>
    public class M_R_VAR
    {
        public Int32 nOffset;
        public Int32[] IntValue;//[10];
        public Int32 nCurPageId;
        public Int32 MaxPageId;


        public M_R_VAR()
        {
            IntValue = new int[10];//[10];

            // The array is already zeroed on allocation; this loop sets the same 0s explicitly.
            for (int i = 0; i < 10; ++i)
            {
                IntValue[i] = 0;
            }
            nCurPageId = 0;
            MaxPageId = 25;
        }
    }

    /// <summary>
    /// One page of 256 byte values with the same page limit of 25.
    /// </summary>
    public class M_B_VAR
    {
        public byte[] IntValue;//[256];
        public Int32 nCurPageId;
        public Int32 MaxPageId;


        public M_B_VAR()
        {
            IntValue = new byte[256];//[256];
            for (int i = 0; i < 256; ++i)
            {
                IntValue[i] = 0;
            }
            nCurPageId = 0;
            MaxPageId = 25;
        }
    }

    /// <summary>
    /// One page of ten double values, page limit 25.
    /// </summary>
    public class M_D_VAR
    {
        public Int32 nOffset;
        public double[] DbValue;
        public Int32 nCurPageId;
        public Int32 MaxPageId;

        public M_D_VAR()
        {
            DbValue = new double[10];

            for (int i = 0; i < 10; ++i)
            {
                DbValue[i] = 0.0;
            }
            nCurPageId = 0;
            MaxPageId = 25;
        }
    }

#endregion

#region var_LR_LB_LD

    /// <summary>
    /// Local counterpart of M_B_VAR: 256 bytes per page, up to page 25.
    /// </summary>
    public class M_LB_VAR
    {
        public byte[] IntValue;//[256];
        public Int32 nCurPageId;
        public Int32 MaxPageId;


        public M_LB_VAR()
        {
            IntValue = new byte[256];//[256];
            for (int i = 0; i < 256; ++i)
            {
                IntValue[i] = 0;
            }
            nCurPageId = 0;
            MaxPageId = 25;

        }
    }

    /// <summary>
    /// Local counterpart of M_D_VAR: ten doubles per page, up to page 25.
    /// </summary>
    public class M_LD_VAR
    {
        public Int32 nOffset;
        public double[] DbValue;// [10];
        public Int32 nCurPageId;
        public Int32 MaxPageId;

        public M_LD_VAR()
        {
            DbValue = new double[10];

            for (int i = 0; i < 10; ++i)
            {
                DbValue[i] = 0.0;
            }
            nCurPageId = 0;
            MaxPageId = 25;
        }

    }

    /// <summary>
    /// Local counterpart of M_R_VAR: ten ints per page, up to page 25.
    /// </summary>
    public class M_LR_VAR
    {
        public Int32 nOffset;
        public Int32[] IntValue;// [10];
        public Int32 nCurPageId;
        public Int32 MaxPageId;

        public M_LR_VAR()
        {
            IntValue = new Int32[10];

            for (int i = 0; i < 10; ++i)
            {
                IntValue[i] = 0;
            }
            nCurPageId = 0;
            MaxPageId = 25;
        }

    }

    /// <summary>
    /// 256 string slots that all start null, so readers must handle null entries.
    /// </summary>
    public class M_STR_VAR
    {
        public Int32 nOffset;
        public string[] Str;// [256];

        public M_STR_VAR()
        {
            Str = new string[256];

            nOffset = 0;
        }

    }

#endregion

#region var_Search

    /// <summary>
    /// Byte search result; Reset brings it back to the constructor state, index -1 and value 0.
    /// </summary>
    public class M_SearchB
    {
        public int nIndex;
        public byte nValue;

        public M_SearchB()
        {
            nIndex = -1;
            nValue = 0;
        }
        public void Reset()
        {
            nIndex = -1;
            nValue = 0;
        }
    }

    /// <summary>
    /// Int search result, reset to index -1 and value 0.
    /// </summary>
    public class M_SearchR
    {
        public int nIndex;
        public int nValue;

        public M_SearchR()
        {
            nIndex = -1;
            nValue = 0;
        }
        public void Reset()
        {
            nIndex = -1;
            nValue = 0;
        }
    }

    /// <summary>
    /// Double search result, reset to index -1 and value 0.0.
    /// </summary>
    public class M_SearchD
    {
        public int nIndex;
        public double nValue;
        public M_SearchD()
        {
            nIndex = -1;
            nValue = 0.0;
        }
        public void Reset()
        {
            nIndex = -1;
            nValue = 0.0;
        }
    }

    /// <summary>
    /// Combined result with one value field per kind (byte, int, double) next to nType; Reset
    /// clears all of them together with the index.
    /// </summary>
    public class M_MixSearchV
    {
        public int nType;
        public int nIndex;
        public byte nValueB;
        public int nValueR;
        public double nValueD;
        public M_MixSearchV()
        {
            nType = 0;
            nIndex = -1;
            nValueB = 0;
            nValueR = 0;
            nValueD = 0.0;
        }
        public void Reset()
        {
            nType = 0;
            nIndex = -1;
            nValueB = 0;
            nValueR = 0;
            nValueD = 0.0;
        }
    }

#endregion

#region var_Pallet

    /// <summary>
    /// Pallet definition with counts, two 20-byte names and dimensions, all starting at zero.
    /// </summary>
    public class M_PalletInfo
    {
        public int isdefined;
        public int LayerNum;
        public int RowNum;
        public int ColNum;
        public int NumPerLay;
        public int IsLabel;
        public int IsReverse;
        public int ToolNo;
        public sbyte[] PalletName;//[20];
        public sbyte[] ModelName;//[20];
        public double LayerHi;
        public double ProductLen;
        public double ProductWidth;
        public double TrayLen;
        public double TrayWidth;
        public double LimitHi;
        public double Distance;
        public double dBaseA;



        public M_PalletInfo()
        {
            isdefined = 0;
            LayerNum = 0;
            RowNum = 0;
            ColNum = 0;
            NumPerLay = 0;
            IsLabel = 0;
            IsReverse = 0;
            ToolNo = 0;
            PalletName = new sbyte[20];//[20];
            ModelName = new sbyte[20]; //[20];
            LayerHi = 0.0;
            ProductLen = 0.0;
            ProductWidth = 0.0  ;
            TrayLen = 0.0;
            TrayWidth = 0.0     ;
            LimitHi = 0.0;
            Distance = 0.0;
            dBaseA = 0.0;
        }

        /// <summary>
        /// Copies every field, writing the 20 name bytes into this instance's own arrays, so both
        /// instances need name arrays of at least 20. Returns this.
        /// </summary>
        public M_PalletInfo op_Assign(M_PalletInfo other)
        {
            this.isdefined = other.isdefined;
            this.LayerNum = other.LayerNum;
            this.RowNum = other.RowNum;
            this.ColNum = other.ColNum;
            this.NumPerLay = other.NumPerLay;
            this.IsLabel = other.IsLabel;
            this.IsReverse = other.IsReverse;
            this.ToolNo = other.ToolNo;
            for (int i = 0; i < 20; ++i)
            {
                this.PalletName[i] = other.PalletName[i];
                this.ModelName[i] = other.ModelName[i];
            }

            this.LayerHi = other.LayerHi;
            this.ProductLen = other.ProductLen;
            this.ProductWidth = other.ProductWidth;
            this.TrayLen = other.TrayLen;
            this.TrayWidth = other.TrayWidth;
            this.LimitHi = other.LimitHi;
            this.Distance = other.Distance;
            this.dBaseA = other.dBaseA;

            return this;
        }
    }

    /// <summary>
    /// 256 pallet slots that stay null until filled; nOffset starts at 0.
    /// </summary>
    public class M_Pallet_VAR
    {
        public Int32 nOffset;
        public M_PalletInfo[] PalletArr;// [256];

        public M_Pallet_VAR()
        {
            PalletArr = new M_PalletInfo[256];

            nOffset = 0;
        }

    }

#endregion

#region var_position

    /// <summary>
    /// Static ints numbered 1 through 14 in field order; they are not readonly, so any code can
    /// change them.
    /// </summary>
    public class PosItemIndex
    {
        public static int PointNo = 1;
        public static Int32 PosData1 = 2;
        public static Int32 PosData2 = 3;
        public static Int32 PosData3 = 4;
        public static Int32 PosData4 = 5;
        public static Int32 PosData5 = 6;
        public static Int32 PosData6 = 7;
        public static Int32 ArmParam1 = 8;
        public static Int32 ArmParam2 = 9;
        public static Int32 ArmParam3 = 10;
        public static Int32 ArmParam4 = 11;
        public static Int32 Coord = 12;
        public static Int32 ToolNo = 13;
        public static Int32 UserNo = 14;
    }

    /// <summary>
    /// Point number paired with a position that is created at construction, so mPos is never null
    /// on a new item.
    /// </summary>
    public class M_POSITEM
    {
        public Int32 PointNo;
        public M_Position mPos;

        public M_POSITEM()
        {
            mPos = new M_Position();
        }
    }

    /// <summary>
    /// Position item with label and description strings that start empty rather than null.
    /// </summary>
    public class M_PosItemV19
    {
        public int PointNo;
        public string LabelName;
        public string Description;
        public M_Position mPos;
        public M_PosItemV19()
        {
            LabelName = "";
            Description = "";
            mPos = new M_Position();
        }
        /// <summary>
        /// Builds a new item with its own string instances and a position from mPos.Copy();
        /// string.Copy throws ArgumentNullException if LabelName or Description has been set to
        /// null.
        /// </summary>
        public M_PosItemV19 Copy()
        {
          M_PosItemV19 copy = null;
          copy = new M_PosItemV19();
          copy.PointNo = this.PointNo;
          copy.LabelName = string.Copy(this.LabelName);
          copy.Description = string.Copy(this.Description);
          copy.mPos = this.mPos.Copy();
          return copy;
        }
    }

    /// <summary>
    /// Ten point slots that stay null until assigned.
    /// </summary>
    public class M_P_VAR
    {
        public Int32 nOffset;
        public M_POSITEM[] PArr;//[10];

        public M_P_VAR()
        {
            PArr = new M_POSITEM[10];//[10];

            nOffset = 0;
        }
    }

    /// <summary>
    /// 256 position slots that stay null until assigned; nOffset starts at 0.
    /// </summary>
    public class M_PR_VAR
    {
        public Int32 nOffset;
        public M_Position[] PR;//[256];

        public M_PR_VAR()
        {
            PR = new M_Position[256];
            nOffset = 0;
        }

    }

#endregion

#region emc_test

    /// <summary>
    /// Module flags for an EMC test run, one byte each, all starting at 0.
    /// </summary>
    public class M_EMC_MOD
    {
        public byte nModNumb;
        public byte nPingEnable;
        public byte nTeachBoxEnable;
        public byte nCanEnable;
        public byte nUsbEnable;
        public byte nSdEnable;
        public byte nDIDOEnable;
        public byte nRS485Enable;
        public byte nRS422;

        public M_EMC_MOD()
        {
            nModNumb = 0;

            nPingEnable = 0;
            nTeachBoxEnable = 0;
            nCanEnable = 0;
            nUsbEnable = 0;
            nSdEnable = 0;
            nDIDOEnable = 0;
            nRS485Enable = 0;
            nRS422 = 0;
        }
    }

    /// <summary>
    /// Ping test results; the IP text is a 16-byte buffer and all counters and rates start at zero.
    /// </summary>
    public class M_EMC_PING
    {
        public uint uErroNumb;

        public uint uDataLen;
        public sbyte[] szIpAddr; //[16];
        public uint uSendNumb;
        public uint uRecvNumb;
        public double dbLossRate;
        public double dbRttAve;

        public M_EMC_PING()
        {
            szIpAddr = new sbyte[16]; //[16];

            uErroNumb = 0;
            uDataLen = 0;
            uSendNumb = 0;
            uRecvNumb = 0;
            dbLossRate = 0.0;
            dbRttAve = 0.0;
        }
    }

    /// <summary>
    /// Error count for the teach box test.
    /// </summary>
    public class M_EMC_TEACHBOX
    {
        public uint uErroNumb;
        public M_EMC_TEACHBOX()
        {
            uErroNumb = 0;
        }
    }

    /// <summary>
    /// CAN test error, send and receive counts.
    /// </summary>
    public class M_EMC_CAN
    {
        public uint uErroNumb;

        public uint uSendNumb;
        public uint uRecvNumb;
        public M_EMC_CAN()
        {
            uErroNumb = 0;
            uSendNumb = 0;
            uRecvNumb = 0;
        }
    }

    /// <summary>
    /// USB test error count.
    /// </summary>
    public class M_EMC_USB
    {
        public uint uErroNumb;
        public M_EMC_USB()
        {
            uErroNumb = 0;
        }
    }

    /// <summary>
    /// SD test error count.
    /// </summary>
    public class M_EMC_SD
    {
        public uint uErroNumb;
        public M_EMC_SD()
        {
            uErroNumb = 0;
        }
    }

    /// <summary>
    /// DIDO test error count and 64-bit DO and DI values.
    /// </summary>
    public class M_EMC_DIDO
    {
        public uint uErroNumb;
        public UInt64 u64DOValue;
        public UInt64 u64DIValue;
        public M_EMC_DIDO()
        {
            uErroNumb = 0;
            u64DOValue = 0;
            u64DIValue = 0;
        }
    }

    /// <summary>
    /// RS485 test error, send and receive counts.
    /// </summary>
    public class M_EMC_RS485
    {
        public uint uErroNumb;

        public uint uSendNumb;
        public uint uRecvNumb;
        public M_EMC_RS485()
        {
            uErroNumb = 0;
            uSendNumb = 0;
            uRecvNumb = 0;
        }
    }

    /// <summary>
    /// RS422 test results with four per-channel DA/AD error counts and two coder values.
    /// </summary>
    public class M_EMC_RS422
    {
        public uint uDIDOErroNumb;
        public uint[] uDAADChnErroNumb; //[4];

        public uint uCoder1Value;
        public uint uCoder2Value;
        public uint uOfflineNumb;

        public M_EMC_RS422()
        {
            uDAADChnErroNumb = new uint[4]; //[4];

            uDIDOErroNumb = 0;
            for (int i = 0; i < 4; ++i)
            {
                uDAADChnErroNumb[i] = 0;
            }

            uCoder1Value = 0;
            uCoder2Value = 0;
            uOfflineNumb = 0;
        }
    }

    /// <summary>
    /// Holds one result object per EMC test; there is no constructor, so every field is null until
    /// assigned.
    /// </summary>
    public class M_EMCTEST_PARAM
    {
        public M_EMC_MOD EmcMode;

        public M_EMC_PING PingParam;
        public M_EMC_TEACHBOX TeachBoxParam;
        public M_EMC_CAN CanParam;
        public M_EMC_USB UsbParam;
        public M_EMC_SD SdParam;
        public M_EMC_DIDO DIDOParam;
        public M_EMC_RS485 Rs485Param;
        public M_EMC_RS422 Rs422Param;
    }

#endregion 




#region vision

    /// <summary>
    /// Six floats copied to and from an unmanaged block at 4-byte steps, covering offsets 0–23.
    /// </summary>
    public class M_VisionOTMTeulerPos
    {
        public float[] fItem; //[6];

        public M_VisionOTMTeulerPos()
        {
            fItem = new float[6]; //[6];
        }

        /// <summary>
        /// Zeroes the existing array in place, so the instance can be reused without a new
        /// allocation.
        /// </summary>
        public void Initialize()
        {
            for (int i = 0; i < 6; ++i)
            {
                fItem[i] = 0;
            }
        }
        /// <summary>
        /// Reads float i from byte offset i * 4, so the fifth value (i = 4) comes from offset 16.
        /// </summary>
        public unsafe void FromUm(_VISION_ONETOMORE_TEULERPOS_* um)
        {
            for (int i = 0; i < 6; i++)
            {
                this.fItem[i] = *((float*)((byte*)um + i*4));
            }
        }

        /// <summary>
        /// Writes the same offsets FromUm reads.
        /// </summary>
        public unsafe void ToUm(_VISION_ONETOMORE_TEULERPOS_* um)
        {
            for (int i = 0; i < 6; i++)
            {
                *((float*)((byte*)um + i * 4)) = this.fItem[i];
            }
        }
    }

    /// <summary>
    /// Three floats exchanged at 4-byte steps over offsets 0–11.
    /// </summary>
    public class M_VisionOTMTPixelData
    {
        public float[] fItem; //[3]

        public M_VisionOTMTPixelData()
        {
            fItem = new float[3]; //[3];
        }

        /// <summary>
        /// Zeroes the three values in place.
        /// </summary>
        public void Initialize()
        {
            for (int i = 0; i < 3; ++i)
            {
                fItem[i] = 0;
            }
        }
        /// <summary>
        /// Reads float i from byte offset i * 4.
        /// </summary>
        public unsafe void FromUm(_VISION_ONETOMORE_TPIXELDATA_* um)
        {
            for (int i = 0; i < 3; i++)
            {
                this.fItem[i] = *((float*)((byte*)um + i*4));
            }
        }

        /// <summary>
        /// Writes the three floats back at offsets 0, 4 and 8.
        /// </summary>
        public unsafe void ToUm(_VISION_ONETOMORE_TPIXELDATA_* um)
        {
            for (int i = 0; i < 3; i++)
            {
                *((float*)((byte*)um + i * 4)) = this.fItem[i];
            }
        }
    }

#endregion
}
