using SyvaTia.Model;

namespace SyvaTia.Business
{
    public partial class NetworkConfigProj
    {
        private NetPresetIoItemTable _presetIoItemTable;

        /// <summary>
        /// Read from its file on first use, then kept for this project.
        /// </summary>
        public NetPresetIoItemTable PresetIoItemTable
        {
            get
            {
                if (_presetIoItemTable == null)
                    _presetIoItemTable = NetPresetIoItemTable.Load(NetPresetIoItemTable.FilePath);
                return _presetIoItemTable;
            }
        }
    }
}
