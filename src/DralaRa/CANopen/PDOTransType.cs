namespace DralaRa.CANopen
{
    /// <summary>
    /// PDO的同步类型
    /// </summary>
    public enum PDOTransType
    {
        /// <summary>
        /// Starts at 1, so the zero default is not a valid transmission type.
        /// </summary>
        SYNC = 1,
        ASYNC = 2,
    }
}
