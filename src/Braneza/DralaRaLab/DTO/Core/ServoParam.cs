/*
 * Per-axis servo parameter set: an axis index, an item count and an array of entries, each
 * addressed by index and subindex, with a typed value and a reboot flag.
 */
namespace Braneza.DralaRaLab.DTO.Core
{
    public class ServoParam
    {
        public int axis_index;
        public int item_total;
        public SIMPLE_SERVO_FUNCTION_ITEM[] items;
    }



    public class SIMPLE_SERVO_FUNCTION_ITEM
    {
        public ushort index;
        public byte subindex;
        public uint targetsize;        //目标大小
        public ServoDataType u8DataType;        //参数类型
        public double value;
        public byte u8RebootFlag;        //重启标志
    }
}
