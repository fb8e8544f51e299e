/*
 * Enumerations shared by the field-bus configuration model. They cover the kinds of node in the
 * network tree, communication mode and port, bus and hardware device types, EtherCAT device and
 * function kinds, and field-bus kinds. They also cover editor kinds for cursors, tools, shapes,
 * vectors and undo/redo. An unset enum field holds 0, so it matters which member each enum gives
 * 0; several give their null or unknown member another value.
 */
namespace SyvaTia.Model
{
    /// <summary>
    /// Backed by uint, so no member can be negative; None = 0 is also the unset value.
    /// </summary>
    public enum BusMsType : uint
    {
        None = 0,
        Controller_Device = 1,
        Network_Config = 2,
        CANopen_Master = 3,
        CANopen_Slaver = 4,
        DeviceNet_Master = 5,
        DeviceNet_Slaver = 6,
        EtherCAT_Master = 7,
        EtherCAT_Slave = 8,
        EtherCAT_CardBoard = 9,
        EthernetIP_Master = 10,
        EthernetIP_Slave = 11
    }

    /// <summary>
    /// CM_NULL is 2, so an unset field reads as CM_MASTER; the BusDescriptioin constructor sets
    /// CM_NULL explicitly.
    /// </summary>
    public enum CommunicationMode
    {
        CM_MASTER = 0,
        CM_SALVE = 1,
        CM_NULL = 2
    }

    /// <summary>
    /// Numbering starts at 1, so the unset value 0 matches no named port.
    /// </summary>
    public enum CommunicationPortType
    {
        CPT_COM_PORT = 1,
        CPT_CAN_PORT = 2,
        CPT_ETHERNET_PORT = 3,
        CPT_DP_PORT = 4,
        CPT_ETHERCAT_NET_PORT = 5,
        CPT_HIGH_SPEED_IO = 6,
        CPT_SD_CARD = 7,
        CPT_IRLINK_PORT = 8,
        CPT_DEVICENET_PORT = 9
    }

    public enum ConfigType
    {
        CT_HW = 0,
        CT_NW = 1
    }

    public enum CursorShape
    {
        CS_DEV = 0,
        CS_INVALID = 1,
        CS_NORMAL = 2,
        CS_BUS_MOVE = 3,
        CS_DEVICE_EXCHANGE = 4
    }

    /// <summary>
    /// DBT_NULL is declared last but holds 0, so it is also the unset value.
    /// </summary>
    public enum DevBusType
    {
        DBT_MODBUS = 1,
        DBT_CANOPEN = 2,
        DBT_ETHERCAT = 3,
        DBT_DP = 4,
        DBT_CANLINK = 5,
        DBT_MODBUS_TCP = 6,
        DBT_FREE_PROTOCOL = 7,
        DBT_HIGH_SPEED_IO = 8,
        DBT_SD_CARD = 9,
        DBT_LOCAL_BUSFIELD = 10,
        DBT_IRLINK = 11,
        DBT_DEVICENET = 12,
        DBT_ETHERNETIP = 13,
        DBT_ILINK = 14,
        DBT_ILINK_EXT = 15,
        DBT_CONTROLLER = 16,
        DBT_BRANEZA_MOTOR_CTRL = 17,
        DBT_RTEX = 18,
        DBT_FOCUS_LINK = 19,
        DBT_LOCAL_MOTOR_CTRL = 20,
        DBT_EMI2 = 21,
        DBT_USER_IO = 22,
        DBT_SRVPACK = 23,
        DBT_NULL = 0
    }

    /// <summary>
    /// The unknown member is 6, so an unset field reads as EtherCAT_RTU.
    /// </summary>
    public enum ECATDevType : uint
    {
        EtherCAT_RTU = 0,
        EtherCAT_AD = 1,
        EtherCAT_DA = 2,
        DIGITAL_IO = 3,
        MECHUNIT = 4,
        CONTROLLER_SLAVE = 5,
        EtherCAT_Unkown = 6
    }

    /// <summary>
    /// UNKNOW is 4, so an unset field reads as BASIC.
    /// </summary>
    public enum ECATFunctionType : uint
    {
        BASIC = 0,
        MECHUNIT = 1,
        FOLLOWCRAFT = 2,
        THIRDPARTY = 3,
        UNKNOW = 4
    }

    public enum EtherCATDeviceType
    {
        ECAT_SL_NULL = 0,
        ECAT_SL_GR10_4ADE = 1,
        ECAT_SL_GR10_4DAE = 2,
        ECAT_SL_GL20_RTU_ECT = 3,
        ECAT_MD_GL20_4AD = 4,
        ECAT_MD_GL20_4DA = 5
    }

    public enum Face
    {
        UP = 0,
        Down = 1
    }

    /// <summary>
    /// HDV_NULL is -1, so an unset field reads as HDV_SLOT rather than HDV_NULL.
    /// </summary>
    public enum HwDevType
    {
        HDV_SLOT = 0,
        HDV_RACK = 1,
        HDV_DATAMODULE = 2,
        HDV_ANALOGMODULE = 3,
        HDV_MOTIONMODULE = 4,
        HDV_TEMPERATUREMODULE = 5,
        HDV_BUS = 6,
        HDV_CPU = 7,
        HDV_DP_MODULE = 8,
        HDV_CANOPEN_MODULE = 9,
        HDV_ETHERCAT_MODULE = 10,
        HDV_MODBUS_MODULE = 11,
        HDV_FREE_PROTOCOL = 12,
        HDV_MODBUS_TCP = 13,
        HDV_CANLINK = 14,
        HDV_POWER = 15,
        HDV_IRLINK_MODULE = 16,
        HDV_ENCODERMODULE = 17,
        HDV_DEVICENET_MODULE = 18,
        HDV_ETHERNETIP_MODULE = 19,
        HDV_ROBOT = 20,
        HDV_ILINK = 21,
        HDV_ILINK_EXT = 22,
        HDV_NULL = -1
    }

    /// <summary>
    /// UNKNOWN is -1, so an unset field reads as CANOPEN; NetworkFieldBusInfo.Type and
    /// FBusCompressModel.ActivatedFieldBusTypes use this enum.
    /// </summary>
    public enum NetworkFieldBusType
    {
        UNKNOWN = -1,
        CANOPEN = 0,
        DEVICENET = 1,
        ECAT = 2,
        EIP = 3
    }

    /// <summary>
    /// As with VectorType and UndoRedoType below, the null member is -1, so an unset value is the
    /// first member.
    /// </summary>
    public enum ShapeType
    {
        ST_VECTOR = 0,
        ST_BIT_GRAPHIC = 1,
        ST_GROUP = 2,
        ST_NULL = -1
    }

    public enum ToolType
    {
        TT_RACK = 0,
        TT_CPU = 1,
        TT_COMM_MODULE = 2,
        TT_IO_MODULE = 3,
        TT_SELECT = 4,
        TT_NW_SELECT = 5,
        TT_NW_DP_MODULE = 6,
        TT_NW_CANOPEN_MODULE = 7,
        TT_NW_MODBUS = 8,
        TT_NW_MODBUS_TCP = 9,
        TT_NW_MODBUS_FREE_PROTOCOL = 10,
        TT_NW_ETHERCAT = 11,
        TT_NW_IRLINK = 12,
        TT_NW_DEVICENET_MODULE = 13,
        TT_NW_ETHERNETIP = 14,
        TT_NW_COPY = 15
    }

    public enum UndoRedoType
    {
        URT_RACK_ADD = 0,
        URT_NW_ADD_DEV = 1,
        URT_NW_ADD_DP = 2,
        URT_DEFAULT = -1
    }

    public enum VectorType
    {
        VT_LINE = 0,
        VT_RECT = 1,
        VT_NULL = -1
    }
}
