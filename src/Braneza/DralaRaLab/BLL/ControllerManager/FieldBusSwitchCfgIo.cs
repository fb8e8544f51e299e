/*
 * Groups per-bus configuration objects (Modbus, EtherNet/IP, EtherCAT with a separate property
 * block, MC, PROFINET) with a file type string. The constructor creates each of these except the
 * EtherCAT property block, and From copies selected fields from another instance into them. The
 * EtherNet/IP and EtherCAT setters copy only ActiveCmd into the object already held instead of
 * replacing it, so a reference that a caller got earlier stays the live one.
 */
using MelraLia;
using TelveRia;

namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    public class FieldBusSwitchCfgIo
    {
        private string _fileType;
        M_MODBUS_PARA_CONFIG _modbusPara;
        EthernetIpPara _eipPara;
        EtherCATPara _ecatPara;
        MCPara _mcPara;
        M_PN_ACTIVE_CFG _pnPara;
        M_ETHCAT_PROP _ecatProp;

        public string FileType
        {
            get
            {
                return this._fileType;
            }
            set
            {
                this._fileType = value;
            }
        }
        public M_MODBUS_PARA_CONFIG ModbusParaConfig
        {
            get { return this._modbusPara; }
            set { this._modbusPara = value; }
        }
        public EthernetIpPara EthernetIPPara
        {
            get
            {
                return this._eipPara;
            }
            // Only ActiveCmd is taken into the existing object; the passed instance is not kept,
            // and a null value throws NullReferenceException here.
            set
            {
                this._eipPara.ActiveCmd = value.ActiveCmd;
            }
        }
        public EtherCATPara EthCATPara
        {
            get
            {
                return this._ecatPara;
            }
            // As with EthernetIPPara, only ActiveCmd is copied; SiteAlias, MaxFramLossTimes and
            // the other fields of the value are ignored.
            set
            {
                this._ecatPara.ActiveCmd = value.ActiveCmd;
            }
        }

        public M_ETHCAT_PROP EtherCATProp
        {
            get
            {
                return this._ecatProp;
            }
            set
            {
                this._ecatProp = value;
            }
        }

        public MCPara MCPara
        {
            get
            {
                return this._mcPara;
            }
            set
            {
                this._mcPara = value;
            }
        }
        public M_PN_ACTIVE_CFG ProfinetPara
        {
            get
            {
                return this._pnPara;
            }
            set
            {
                this._pnPara = value;
            }
        }
        public FieldBusSwitchCfgIo()
        {
            _fileType = "";
            _modbusPara = new M_MODBUS_PARA_CONFIG();
            _eipPara = new EthernetIpPara();
            _ecatPara = new EtherCATPara();
            _mcPara = new MCPara();
            _pnPara = new M_PN_ACTIVE_CFG();
        
        }

        /// <summary>
        /// Not a full copy: FileType, the three Modbus members, the EtherNet/IP ActiveCmd (through
        /// its setter), three EtherCAT fields and two PROFINET fields go into this instance's own
        /// objects, while MCPara is assigned by reference, so both instances share one MCPara
        /// afterwards; EtherCATProp is left unchanged.
        /// </summary>
        public void From(FieldBusSwitchCfgIo other)
        {
            this._fileType = other.FileType;
            this.ModbusParaConfig.ModbusAddrType = other.ModbusParaConfig.ModbusAddrType;
            this.ModbusParaConfig.ModbusTcpPara = other.ModbusParaConfig.ModbusTcpPara;
            this.ModbusParaConfig.ModbusRtuPara = other.ModbusParaConfig.ModbusRtuPara;
            this.EthernetIPPara = other.EthernetIPPara;
            this.EthCATPara.ActiveCmd = other.EthCATPara.ActiveCmd;
            this.EthCATPara.SiteAlias = other.EthCATPara.SiteAlias;
            this.EthCATPara.MaxFramLossTimes = other.EthCATPara.MaxFramLossTimes;
            this.MCPara = other.MCPara;
            this.ProfinetPara.ActiveCmd = other.ProfinetPara.ActiveCmd;
            this.ProfinetPara.MaxFrameDropNumber = other.ProfinetPara.MaxFrameDropNumber;
        }
    }

}
