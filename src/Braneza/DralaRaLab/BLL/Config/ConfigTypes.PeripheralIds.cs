namespace Braneza.DralaRaLab.BLL.Config
{
    /// <summary>The robot configuration and peripheral nodes below the system module.</summary>
    public static partial class M_ITEM
    {
        public const uint CLB_MCU = (uint)Core.NodeItemType.ROBOT_CONFIG;
        public const uint ETH_A1 = (uint)Core.NodeItemType.PERIPHERAL;
    }

    /// <summary>The remote I/O input and output maps of the peripheral node.</summary>
    public static partial class M_MEMBER_ID
    {
        public const uint ID_ETHERCAT_MASTER_PRODUCT_IO_MAP = (uint)Core.PeripheralParametersParaType.REMOT_IO_INPUT;
        public const uint ID_ETHERCAT_MASTER_PROGRAM_IO_MAP = (uint)Core.PeripheralParametersParaType.REMOT_IO_OUTPUT;
    }
}
