/*
 * Three enums describe a forced IO by category, direction and level. Each one starts at 1, so a
 * zero-initialized value matches no member.
 */
using System;
using System.Windows.Forms;

namespace Braneza.DralaRaLab.BLL.Core
{
    public enum SoftWareForceIoCatgory : UInt32
    {
        NORMAL = 0x01,
        SYSTEM = 0x02,
    }

    public enum SoftWareForceIoMode : UInt32
    {
        //输入
        INPUT = 0x01,

        //输出
        OUTPUT = 0x02,
    }

    public enum SoftwareForceIoLevel : UInt32
    {
        LOW = 0x01,

        HIGH = 0x02,

        DISABLE = 0x03,
    }
}
