namespace DralaRa.EtherCAT
{
    /// <summary>
    /// What an analog output channel does when the bus stops, as stored in the slave's output
    /// state byte (0 go to zero, 1 hold, 2 preset value).
    /// </summary>
    public enum EOutputState : byte
    {
        ToZero = 0,
        Maintain = 1,
        Presets = 2
    }
}
