/*
 * Plain data classes for safety parameters in two shapes. The raw form is node, unit, then items
 * keyed by index and subindex, each holding one value as object. The UI form is groups of named
 * items with double current, display, set and limit values. Counts are stored apart from their
 * arrays, so nothing keeps them equal.
 */
namespace Braneza.DralaRaLab.DTO.Core
{
    public class SafeParamNode
    {
        public int u8SafeUpdateFlag;
        public SAFE_PARAM_UNIT stSafeParamsUnit;
    }
    public class SAFE_PARAM_UNIT
    {
        public int i32ItemTotal;
        public SAFE_PARAM_ITEM[] stSafeParamsItem;

    }
    public class SAFE_PARAM_ITEM
    {
        public ushort u16Index;			           //0x----
        public ushort u16SubIndex;			       //0x--__
        public byte u8TargetSize;			       // 8\16\32
        public RobotParamDataType u8DataType; //int/float/string/bool/array
        public object f64Data;			        //真实值：00、10.5double
    }
    public class SafeUIParam
    {
        public int isUpdateFlagSafe;
        public int itemTotalSafe;
        public SAFE_PARAM_UI_GROUP[] groupsSafe;
    }
    public class SAFE_PARAM_UI_GROUP
    {
        public string groupSafe;  // 组名  0x4000  0x5000
        public SAFE_PARAM_UI_ITEM[] itemsSafe;
    }
    public class SAFE_PARAM_UI_ITEM
    {
        public ushort index;     // 参数ID 10-1F
        public ushort subindex;  // 参数SubID 01-0B
        public double dataLength;// 数据长度
        public RobotParamDataType DataType; // 参数类型
        public string name;      // 参数名
        public string group;     // 参数组名
        public double currentValue;  // 伺服当前值(实值)
        public double value;	// 设置值，用于显示
        /// <summary>
        /// Unlike the other numeric fields, starts at double.MinValue instead of 0.
        /// </summary>
        public double setValue = double.MinValue;  // 设置值，用于下发
        public double minValue;  // 参数最小值
        public double maxValue;  // 参数最大值
        public bool isUpdate;
    }
}
