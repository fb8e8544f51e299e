using SyvaTia.Model;
using SyvaTia.Business;
using System.IO;

namespace DralaRa.DeviceNet
{
    /// <summary>
    /// DeviceNet slave configuration manager
    /// </summary>
    public class DeviceNetSlaveConfig : IDeviceNetSlaveConfig
    {

        /// <summary>
        /// Get the device information of a DeviceNet device from an EDS file
        /// </summary>
        /// <param name="sEdsFilePath"></param>
        /// <returns>The eds information of the device</returns>
        public DeviceNetDeviceInfo GetDeviceInfo(string sEdsFilePath)
        {
            var iniFileProcess = new IniFileProcess();
            if (importEds(iniFileProcess, sEdsFilePath))
            {
                return iniFileProcess.GetDeviceNetDeviceInfo();
            }
            return null;
        }


        /// <summary>
        /// Gets the device information from an EDS file
        /// </summary>
        /// <param name="iniFileProcess"></param>
        /// <param name="sEdsFilePath"></param>
        /// <returns></returns>
        private bool importEds(IniFileProcess iniFileProcess, string sEdsFilePath)
        {
            if (string.IsNullOrEmpty(sEdsFilePath) || !File.Exists(sEdsFilePath))
            {
                LogHelper.LogMessage("File does not exist ：" + sEdsFilePath);
                return false;
            }
            // The second argument is passed as true, unlike the parse in DeviceNetSlaverHelper.
            return iniFileProcess.ParseIniFile(sEdsFilePath,true);
        }


    }
}
