/*
 * Pairs a fixed number with each remote slave model, through a power enum and a type enum numbered
 * 1 to 8.
 */
namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    public enum eIRSlavePower
    {
        UNKNOW = 0,
        ID_SLAVE_POWER_0808 = 1440,
        ID_SLAVE_POWER_16DO = 1250,
        /// <summary>
        /// Equal to 16DO's 1250, so a cast value can't tell the two apart; 0808 and 4DA share 1440,
        /// 8AD and 2ENC share 2880, and 4AD and 3232 share 0 with UNKNOW.
        /// </summary>
        ID_SLAVE_POWER_16DI = 1250,
        ID_SLAVE_POWER_4DA  = 1440,
        ID_SLAVE_POWER_4AD  = 0,
        ID_SLAVE_POWER_8AD = 2880,
        ID_SLAVE_POWER_2ENC = 2880,
        ID_SLAVE_POWER_3232 = 0,

    }

    public enum eIRSlaveType
    {
        UNKNOW = 0,
        ID_SLAVE_TYPE_0808 = 1,
        ID_SLAVE_TYPE_16DO = 2,
        ID_SLAVE_TYPE_16DI = 3,
        ID_SLAVE_TYPE_4DA = 4,
        ID_SLAVE_TYPE_4AD = 5,
        ID_SLAVE_TYPE_8AD = 6,
        ID_SLAVE_TYPE_2ENC = 7,
        ID_SLAVE_TYPE_3232 = 8,
    }

}
