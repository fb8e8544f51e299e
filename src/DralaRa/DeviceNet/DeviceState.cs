namespace DralaRa.DeviceNet
{
    /// <summary>
    /// State kept in a network device's DevStatus; the diagram shows 0 as disabled and any other
    /// value as active, so a newly shown DeviceNet device is active.
    /// </summary>
    public enum DeviceState
    {
        DEVICE_DIS_ACTIVE = 0,
        DISPLAY = 1
    }
}
