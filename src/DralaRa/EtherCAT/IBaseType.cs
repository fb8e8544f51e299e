namespace DralaRa.EtherCAT
{
    /// <summary>
    /// Number bases the digital slave page shows its values in; the value is the radix given to
    /// Convert.
    /// </summary>
    public enum IBaseType
    {
        BIN = 2,
        DEC = 10,
        HEX = 16
    }
}
