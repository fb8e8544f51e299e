/*
 * Looks up a device's EDS file path from the registered custom devices, parses that file, and
 * turns its vendor and product data into a DeviceNet slave entry. InitEdsFile returns the parsed
 * file object, or null when no path is registered or parsing fails. InitSlaveInfoFromEds takes
 * that object with a node ID, reads the next free IN and OUT offsets, and adds the slave with
 * empty mappings to the global DeviceNet list. Callers must pass a non-null parse result, since a
 * null one throws on its first use.
 */
using System.Linq;
using SyvaTia.Model;
using SyvaTia.Business;


namespace DralaRa.DeviceNet
{
    /// <summary>
    /// DeviceNet从站操作助手
    /// </summary>
    public class DeviceNetSlaverHelper
    {
        #region 解析eds文件及IO配置等功能
        /// <summary>
        /// 通过eds文件名,初始化eds文件类
        /// </summary>
        /// <param name="deviceName"></param>
        public static IniFileProcess InitEdsFile(string deviceName)
        {
            var initFile = new IniFileProcess();
            // Only the first entry matching the device name is used.
            string edsFilePath = GlobalData.SlaveDeviceCustomInfos.Where(c => c.DeviceName == deviceName).Select(c => c.EdsFilePath).FirstOrDefault();
            // A device name with no match, or with an empty path, returns null before any parse is
            // tried.
            if (string.IsNullOrEmpty(edsFilePath)) return null;
            bool result = initFile.ParseIniFile(edsFilePath);
            if (!result)
            {
                LogHelper.LogMessage("EDS file parsing error：" + edsFilePath);
                return null;
            }
            return initFile;
        }
        /// <summary>
        /// 从eds文件中读取从站固定的节点及vender等参数
        /// </summary>
        /// <param name="nodeId"></param>
        public static void InitSlaveInfoFromEds(IniFileProcess iniFileProcess,int nodeId)
        {
            // With null device info nothing is added and nothing is reported.
            DeviceNetDeviceInfo deviceInfo = iniFileProcess.GetDeviceNetDeviceInfo();
            if (deviceInfo != null)
            {
                // The caller's node ID overwrites the value read from the EDS data.
                deviceInfo.NodeID = nodeId;
                int OffsetOut = 0;
                // Size 0 is passed, so the offsets come back as the next free IN and OUT positions
                // without reserving any space.
                GlobalData.CanAddDevice(GlobalData.FieldBusIOType.FieldBusIOOut, 0, ref OffsetOut);
                int OffsetIn = 0;
                GlobalData.CanAddDevice(GlobalData.FieldBusIOType.FieldBusIOIn, 0, ref OffsetIn);
                DeviceNetSlaveInfo slave = new DeviceNetSlaveInfo()
                {

                    nodeID = nodeId,
                    ProdCode= deviceInfo.ProductCode,
                    ProdType= deviceInfo.ProdType,
                    VendCode = deviceInfo.VendorCode,
                    Erp=10,
                    Input =new DeviceNetIOMapping() { Size=0,Offset= OffsetIn },
                    Output = new DeviceNetIOMapping() { Size=0,Offset= OffsetOut },
                    DevStatus=1,
                };
                // The slave starts with Size 0 for both Input and Output at the free offsets, with
                // Erp 10 and DevStatus 1.
                GlobalDeviceNet.AddDeviceNetSlaveInfo(slave);
            }
        }
        #endregion
    }
}
