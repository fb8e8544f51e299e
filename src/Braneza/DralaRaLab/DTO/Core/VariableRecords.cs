/*
 * Two lists of the same ten kinds in the same order, so each ServoDataType member has the number
 * of its ServoResultItemDataType counterpart: u8 and ITEM_U8 are both 0, double64 and ITEM_DOUBLE
 * both 9.
 */
namespace Braneza.DralaRaLab.DTO.Core
{
    /// <summary>伺服数据类型</summary>
    public enum ServoDataType
    {
        u8,
        i8,
        u16,
        i16,
        u32,
        i32,
        u64,
        i64,
        float32,
        double64
    }

    /// <summary>伺服结果项数据类型</summary>
    public enum ServoResultItemDataType
    {
        ITEM_U8,
        ITEM_I8,
        ITEM_U16,
        ITEM_I16,
        ITEM_U32,
        ITEM_I32,
        ITEM_U64,
        ITEM_I64,
        ITEM_FLOAT,
        ITEM_DOUBLE
    }
}
