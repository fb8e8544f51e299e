/*
 * Internal enum with three implicit values starting at zero: Mandatory 0, Manufacturer 1, Options
 * 2.
 */
namespace DralaRa.CANopen
{
    /// <summary>
    /// 解析Eds参数
    /// </summary>
    internal enum EdsObjectsType
    {
        Mandatory,
        Manufacturer,
        Options
    }
}
