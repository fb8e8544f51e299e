namespace SyvaTia.Model
{
    /// <summary>
    /// One I/O item that a device model brings with it when it is added to a bus.
    /// </summary>
    public class NetPresetIoItemModel
    {
        public DevBusType BusType { get; set; }
        public string DevModel { get; set; }
        public string Name { get; set; }
    }
}
