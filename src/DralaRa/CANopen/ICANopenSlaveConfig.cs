using SyvaTia.IBusiness;
using SyvaTia.Model;

namespace DralaRa.CANopen
{
    /// <summary>
    /// Contract for loading a slave's EDS data and applying its default node ID and PDO COB-IDs.
    /// </summary>
    public interface ICANopenSlaveConfig
    {
        /// <summary>
        /// 获取从站节点ID 
        /// </summary>
        /// <returns></returns>
        int GetCanOpenNodeId();

        /// <summary>
        /// 获取从站设备信息
        /// </summary>
        /// <param name="sEdsFileName"></param>
        /// <returns></returns>
        CANopenDeviceInfo GetCanOpenDeviceInfo(string sEdsFileName);

        /// <summary>
        /// 读取EDS文件
        /// </summary>
        /// <param name="sFilePathName"></param>
        /// <returns></returns>
        bool FillEdsFileToDeviceObject(string sFilePathName);

        /// <summary>
        /// 加载从站PDO.Object到内存表
        /// </summary>
        /// <param name="hardConfig"></param>
        /// <returns></returns>
        bool ReloadCanOpenSlave(IHardwareConfigProj hardConfig);
        /// <summary>
        /// 设置eds作为从站的默认节点ID
        /// </summary>
        /// <returns></returns>
        bool SetCanOpenSlaveDefaultNodeID();

        /// <summary>
        /// 设置PDO的COBID作为默认值
        /// </summary>
        /// <returns></returns>
        bool SetPdoCobIdUserChangedDefault();
    }
}
