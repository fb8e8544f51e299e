/*
 * Describes per-axis servo parameters for display and for packaging. Each UI item carries its
 * address, description, type, range, unit, permission and restart flag, with both the current
 * value and the edited one. The package item has the same fields without the current value and
 * setValue. Neither container ties item_total to the array length.
 */
namespace Braneza.DralaRaLab.DTO.Core
{
    public class ServoUIParam
    {

        public int axis_index;
        public int item_total;
        public SERVO_PARAM_UI_ITEM[] items;

    }



    public class SERVO_PARAM_UI_ITEM
    {
        public int num;
        public string funcode;
        public ushort index;
        /// <summary>
        /// Subindex is ushort here, wider than the byte subindex of SIMPLE_SERVO_FUNCTION_ITEM, so
        /// copying it into that type needs a narrowing cast.
        /// </summary>
        public ushort subindex;
        public string description;
        public uint targetsize;        //目标大小
        public ServoDataType u8DataType;        //参数类型
        public double currentValue; //当前参数值
        public double value;        //修改的参数值
        public string minUnit;        //该参数的格式化时需要的最小单位
        public double minValue;       // 最小值
        public double maxValue;       // 最大值
        public bool isAllowUserModify;        //伺服参数权限 true允许用户修改 false 不允许客户修改
        public int restartFlag;       // 该参数是否要重启生效 0不重启 1重启
        public bool isUpdate;

        /// <summary>
        /// Unlike the other doubles, which default to 0, this starts at double.MinValue, so a
        /// comparison against that value shows whether it was ever assigned.
        /// </summary>
        public double setValue = double.MinValue;

    }

    public class ServoUIParamForPacakage
    {

        public int axis_index;
        public int item_total;
        public ServoUIParamForPacakageItem[] items;

    }



    public class ServoUIParamForPacakageItem
    {
        public int num;
        public string funcode;
        public ushort index;
        public ushort subindex;
        public string description;
        public uint targetsize;        //目标大小
        public ServoDataType u8DataType;        //参数类型
        public double value;
        public string minUnit;        //该参数的格式化时需要的最小单位
        public double minValue;       // 最小值
        public double maxValue;       // 最大值
        public bool isAllowUserModify;        //伺服参数权限 true允许用户修改 false 不允许客户修改
        public int restartFlag;       // 该参数是否要重启生效 0不重启 1重启
        public bool isUpdate;

    }
}
