namespace DralaRa.Model
{
    /// <summary>
    /// 标签的数据长度 (bits): bit, byte and word labels.
    /// </summary>
    public enum DataSize
    {
        Size1 = 1,
        Size8 = 8,
        Size16 = 16
    }
}
