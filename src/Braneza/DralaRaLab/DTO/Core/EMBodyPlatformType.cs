/*
 * Lists body platform types and controller cabinet types, each member tagged with a Description
 * attribute holding its display text. Body values start at 0, while controller values start at 1,
 * so 0 is not a defined controller.
 */
using System.ComponentModel;

namespace Braneza.DralaRaLab.DTO.Core
{
    /// <summary>
    /// 本体类型
    /// </summary>
    public enum BodyPlatformType
    {
        [DescriptionAttribute("1.0系列")]
        B0 = 0,
        [DescriptionAttribute("带陀螺仪功能本体")]
        B1 = 1,
        [DescriptionAttribute("2.0系列")]
        B2 = 2
    }

    /// <summary>
    /// 控制柜类型 
    /// </summary>
    public enum ControllerPlatformType
    {
        [DescriptionAttribute("ARM驱控一体控制柜(IP20)")]
        A = 1,
        [DescriptionAttribute("ARM驱控一体控制柜(IP54)")]
        B = 2,
        [DescriptionAttribute("ARM驱控一体控制柜(IP20+双DSP)")]
        C = 3,
        [DescriptionAttribute("ARM驱控一体控制柜(IP54+双DSP)")]
        D = 4,
        [DescriptionAttribute("分立式电柜")]
        E = 5
    }
}
