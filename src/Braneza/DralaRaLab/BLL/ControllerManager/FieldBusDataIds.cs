using Braneza.DralaRaLab.BLL.Core;

namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    // Ids the field-bus, I/O monitor and communication presenters pass to Command.GetItemPathCode /
    // GetData / SetData: each has the value of the node, or of the datum, that answers it
    // (FieldBusNode, MonitorBusConn, MonitorIo, SystemConfig, RobotController).

    /// <summary>Return code of a data-item call.</summary>
    public enum MControllerError
    {
        SUCCESS = 0,
    }

    /// <summary>Activation state of a field-bus protocol (0 inactive, 1 active).</summary>
    public enum M_FIELDBUS_PROTOCOL : uint
    {
        ACTIVE = 1,
    }

    /// <summary>Connection flag of an MC remote device (0 disconnected, 1 connected).</summary>
    public enum M_ETH_CONNECT_REMOTE : uint
    {
        CONN_CONNECT = 1,
    }

    /// <summary>Data of the field-bus node.</summary>
    public enum FieldbusParaType : uint
    {
        MemoryAssignInfo = FieldBusParaType.MemoryAssignCfg,
        ProfibusActivationState = FieldBusParaType.ModbusCfg,
        EIPActivationState = FieldBusParaType.EipCfg,
        EtherCATActivationState = FieldBusParaType.EtherCATSlaveCfg,
        MCActivationState = FieldBusParaType.MCActiveSts,
        MCConnectState = FieldBusParaType.MCIpConnectCfg,
        ProfineActivationState = FieldBusParaType.ProfinetCfg,
    }

    /// <summary>The monitor node below a controller.</summary>
    public enum ControllerPathCode : uint
    {
        IoMonitor = NodeItemType.MONITOR,
    }

    /// <summary>The I/O monitor node below the monitor node.</summary>
    public enum IoMonitorPathCode : uint
    {
        IoMonitor = NodeItemType.MONITOR_IO,
    }

    /// <summary>The field-bus node and its current bus type.</summary>
    public enum DevPhyDataPathCode : uint
    {
        CODE_MASTER_TYPE = NodeItemType.FIELDBUS,
    }

    public enum PathCodeInfo : uint
    {
        OldTypLenth = FieldBusParaType.CurFieldBusType,
    }

    /// <summary>The nodes on the way to the bus connection states.</summary>
    public static class FieldBusItem
    {
        public const uint FieldBusManageItem = (uint)NodeItemType.MONITOR;
        public const uint FieldBusConnStatus = (uint)NodeItemType.MONITOR_BUS_CONNECT_STATUS;
    }

    /// <summary>The controller's configuration node (its data service).</summary>
    public static class CmdWorkDataTypeConst
    {
        public const uint CONTROLLERITEM = (uint)NodeItemType.SYS_CONFIG;
    }

    /// <summary>Bus states (bus-connection node), EtherCAT slave properties (field-bus node) and
    /// the vision/conveyor function lock (controller node).</summary>
    public static class VISIONCMDENUM
    {
        public const uint MP_CMD_ENUM_M_VisionOTMFnMutex = (uint)RobotControllerParaType.VISION_OTM_MUTEX;
        public const uint MPE_CMD_ENUM_M_ETHCAT_PROP = (uint)FieldBusParaType.EtherCATV2Properties;
        public const uint MPe_CMD_ENUM_M_MODBUS_CONNECT = (uint)MonitorBusConnType.ModbusConnectStatus;
        public const uint MPe_CMD_ENUM_M_ETHERNET_IP = (uint)MonitorBusConnType.EthernetIpConnectStatus;
        public const uint MPe_CMD_ENUM_M_ETHCAT_STS = (uint)MonitorBusConnType.EthercatConnectStatus;
        public const uint MPe_CMD_ENUM_M_MC_CONNECT = (uint)MonitorBusConnType.MCConnectStatus;
        public const uint MPn_CMD_ENUM_M_PN_CONNECT = (uint)MonitorBusConnType.ProfinetConnectStatus;
        public const uint MPeINT_CMD_ENUM_M_FILE_BUS_INSTALL_STS = (uint)MonitorBusConnType.FieldBusInstall;
    }

    /// <summary>Layout of the EtherCAT slave properties (1: with ESC and XML versions).</summary>
    public enum M_ECATPROPERTIESLAYOUTTYPE
    {
        MECATPROPERTIESOLDLAYOUT = 0,
        MECATPROPERTIESNEWLAYOUT = 1,
    }

    /// <summary>Rows of the EtherCAT slave property table, in the order the presenter lists them.</summary>
    public enum M_PROPINFOENUM
    {
        MLinkState = 0,
        MEscState = 1,
        MAppFaultCode = 2,
        MAppStateCode = 3,
        MPort0InvFraCount = 4,
        MPort0AptErrFraCount = 5,
        MPort1InvFraCount = 6,
        MPort1AptErrFraCount = 7,
        MPort0ForErrCount = 8,
        MPort1ForErrCount = 9,
        MDataFrmProcessingErrCount = 10,
        MPIDErrCount = 11,
        MPort0LinkLostCount = 12,
        MPort1LinkLostCount = 13,
        MSlaveLossCount = 14,
        MSlaveName = 15,
        MESCInfoVer = 16,
        MXMLVerInfo = 17,
        MSoftVer = 18,
    }

    /// <summary>Parameter-tree groups a presenter focuses again after rebuilding the tree.</summary>
    public static class CtrlParaGroup
    {
        /// <summary>The hardware (field-bus switch) settings page.</summary>
        public static class GroupHardwareSetting
        {
            public const uint Id = (uint)DTO.Core.ParameterNodeType.FieldBusSwitch;
        }
    }

    /// <summary>The system configuration node and the communication-service data it answers.</summary>
    public static class M_RouterID
    {
        public const uint M_RouterSystemSet = (uint)NodeItemType.SYS_CONFIG;
    }

    public static class M_SysConfigID
    {
        public const uint M_SystemServerInfoGet = (uint)SystemConfigParaType.ETHCONNECTIONINFO;
        public const uint M_SystemCommuTypeGet = (uint)SystemConfigParaType.VISION_CONFIG;
        public const uint M_SystemCommuTypeSet = (uint)SystemConfigParaType.VISION_CONFIG;
        public const uint M_SystemConnectInfoSet = (uint)SystemConfigParaType.ETHCONNECTIONOP;
    }

    /// <summary>Modbus address type of the slave switch settings (0: remote-I/O addresses, 1: bus I/O addresses).</summary>
    public static class ModbusAddrType
    {
        public const byte MODBUS_70XI_ADDRESS = 1;
    }

    /// <summary>Nodes of the B/R/D label tree (the NodeType its presenter gives them).</summary>
    public enum LabelNodeType : uint
    {
        CObject = 20,
        DObject = 21,
        DVal = 22,
    }

    /// <summary>AD and DA nodes of the AD monitor tree (IRLink; the EtherCAT ones are these + 5).</summary>
    public enum ad_da_type_def : uint
    {
        AD_DA_TYPE_AD_DATA = 11,
        AD_DA_TYPE_DA_DATA = 12,
    }
}
