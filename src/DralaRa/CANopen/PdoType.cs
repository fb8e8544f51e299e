namespace DralaRa.CANopen
{
    /// <summary>
    /// PDO类型
    /// </summary>
    public enum PdoType
    {
        /// <summary>
        /// Explicit values start at 1, so a zero default matches neither kind.
        /// </summary>
        RPDO = 1,
        TPDO =2,
    }
}
