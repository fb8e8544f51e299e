/*
 * Members take implicit values starting at zero: REQUIRED 0, OPTIONAL 1, CUSTOMIZE 2.
 */
namespace DralaRa.CANopen
{
    /// <summary>
    /// SDO,PDO的类型（必备、可选、客户定义）
    /// </summary>
    public enum SDOType
    {
        REQUIRED,
        OPTIONAL,
        CUSTOMIZE,
    }
}
