/*
 * Saves the network configuration project held by the shared ConfigurationSyncProject instance, so
 * the previously open project is written out before another configuration project is loaded.
 */
using SyvaTia.Business;
using SyvaTia.IBusiness;


namespace Braneza.DralaRaLab.UI.View.FieldBus
{
    /// <summary>
    /// 组态树节点的双击创建工厂的具体实现
    /// </summary>
    public class ConfigurationNodeCreator
    {
        #region public
        /// <summary>
        /// 在加载组态工程之前把上一个打开的工程实例完全保存起来
        /// </summary>
        public void ConfigurationProjSaveFirst()
        {
            //进行网络组态工程的保存操作
            IConfigurationSyncProject IprojectOrigin = ConfigurationSyncProject.GetInstance();
            IprojectOrigin.NetworkConfigProject.SaveNetWorkConfiguratioin();		//保存网络组态文件
        }
        #endregion
    }
}
