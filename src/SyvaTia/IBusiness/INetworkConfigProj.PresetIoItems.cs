using SyvaTia.Model;

namespace SyvaTia.IBusiness
{
    public partial interface INetworkConfigProj
    {
        /// <summary>
        /// Preset I/O items that a newly added slave gets; null when no table file exists.
        /// </summary>
        NetPresetIoItemTable PresetIoItemTable { get; }
    }
}
