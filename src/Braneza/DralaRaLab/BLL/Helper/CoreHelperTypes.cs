namespace Braneza.DralaRaLab.BLL.Helper
{
    /// <summary>
    /// Result of the coordinate calibration calculations; EMR_OK (0) is success.
    /// </summary>
    public enum EM_ERROR_CODE : int
    {
        EMR_OK = 0,
    }

    /// <summary>
    /// Permission a node requests for writing: reading only.
    /// </summary>
    public enum PERMISSION : uint
    {
        PERMISSION_READ = 1,
    }

    /// <summary>
    /// Kind of a robot point variable: Ji is the global P (any other kind is the local LP).
    /// </summary>
    public enum ZiXianKind
    {
        Ji = 0,
    }

    /// <summary>
    /// Kind of a joint point variable: J is the global JP (any other kind is the local LJP).
    /// </summary>
    public enum JPointKind
    {
        J = 0,
    }

    /// <summary>
    /// An EtherCAT DA channel write: which channel and what to set (EcatDASetFlag: data or switch).
    /// </summary>
    public class EcatADModel
    {
        public int EcatDASetFlag { get; set; }
        public int ChannelId { get; set; }
    }
}

namespace MInoBoxDataService
{
    /// <summary>
    /// Which EtherCAT analog channels a read is about: AD (inputs) or DA (outputs).
    /// </summary>
    public enum EcatAdMode : short
    {
        EcatAdMode_AD = 0,
        EcatAdMode_DA = 1,
    }
}

namespace Braneza.DralaRaLab.BLL.Core
{
    /// <summary>
    /// Flags of a callback id: the low bits are the id, the top bit asks to remove the callback.
    /// </summary>
    public enum eCallbackFlag : uint
    {
        ID_MASK = 0x7FFFFFFF,
        REMOVE = CallbackID.MASK,
    }
}

namespace Braneza.DralaRaLab.DTO.Core
{
    /// <summary>
    /// Status word positions in the controller's module communication state array.
    /// </summary>
    public enum MRC_CommStatusPos
    {
        RC_COMM_ETH1_STATUS = 0,
        RC_COMM_ETH2_STATUS,
        RC_COMM_USB_STATUS,
        RC_COMM_SD_STATUS,
        RC_COMM_ECAT_STATUS,
        RC_COMM_IRLINK1_STATUS,
        RC_COMM_STATUS_NUM,
    }

    public enum MRC_ETH_STS : ushort
    {
        RC_ETH_STS_DISCONNECT = 0,
        RC_ETH_STS_OK,
        RC_ETH_STS_DISABLED,
    }

    public enum MRC_USB_STS : ushort
    {
        RC_USB_STS_DISCONNECT = 0,
        RC_USB_STS_MOUNT_OK,
        RC_USB_STS_MOUNT_FAIL,
    }

    public enum MRC_SD_STS : ushort
    {
        RC_SD_STS_DISCONNECT = 0,
        RC_SD_STS_MOUNT_OK,
        RC_SD_STS_MOUNT_FAIL,
        RC_SD_STS_FORMAT_ERR,
    }

    public enum MRC_EtherCat_STS : ushort
    {
        RC_EC_STS_OK = 0,
        RC_EC_STS_SLAVE_ERR,
        RC_EC_STS_NOT_MOUNT,
        RC_EC_STS_INAVLID_TYPE,
        RC_EC_STS_PORT_DISABLE,
    }

    public enum MRC_IrLink_STS : ushort
    {
        RC_IRLINK_STS_OK = 0,
        RC_IRLINK_STS_SLAVE_ERR,
        RC_IRLINK_STS_NOT_MOUNT,
        RC_IRLINK_STS_INAVLID_TYPE,
        RC_IRLINK_STS_PORT_DISABLE,
        RC_IRLINK_STS_DEV_UNDEF,
        RC_IRLINK_STS_COMM_ERR,
    }
}
