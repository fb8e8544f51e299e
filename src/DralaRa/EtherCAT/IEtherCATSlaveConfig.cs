using SyvaTia.Model;

namespace DralaRa.EtherCAT
{
    /// <summary>
    /// Reads an EtherCAT device description (ESI XML) into the slave information the tree and the
    /// slave pages show.
    /// </summary>
    public interface IEtherCATSlaveConfig
    {
        EtherCATSlaveInfo GetDeviceInfo(string sXmlFileName, bool isSlave, bool recordAll = true);
    }
}
