/*
 * Adds a Modbus slave, described by the dragged node tag, to the network configuration view. The
 * port index comes from the tag's port number and type, and the add stops with false when there is
 * no CPU, when ContainSpeccialBus returns false, or when no matching description file is
 * installed. The add action is queued in the undo manager, all devices are redrawn, and the view
 * scrolls to the device the network project reports as selected. Unlike the CANopen tool, it has
 * no slave-count or I/O check and fills no caches.
 */
using System;
using System.Drawing;
using SyvaTia.Business;
using SyvaTia.IBusiness;
using SyvaTia.Model;

namespace Braneza.DralaRaLab.UI.View.FieldBus
{
    /// <summary>
    /// 网络视图添加从站的工具
    /// </summary>
    public class NwModbusDevTool: ConfigTool
    {
        /// <summary>
        /// 构造函数：创建添加从站设备的工具
        /// </summary>
        /// <param name="toolType">工具类型</param>
        /// <param name="networkForm">网络组态的主框架</param>
        public NwModbusDevTool(ToolType toolType, NetworkConfigForm networkForm, NodeTag nodeTag)
            : base(toolType, networkForm, nodeTag)
        { }
        /// <summary>
        /// 添加ModBus设备
        /// </summary>
        public override bool AddDeviceToUI(ConfigPoint pt, Graphics g,bool updateCache =true)
        {
            //获取硬件组态中CPU设备模块
            ICpuModule cpu = (ICpuModule)HdConfigProj.GetCpuModule();
            if (cpu == null)
                return false;
            //根据端口号获取所需的插入位置
            int portIndex = cpu.GetPortIndex(((NetworkSlaveDevTag)SlaverDevNodeTag)._nPortNo, ((NetworkSlaveDevTag)SlaverDevNodeTag)._protType);
            //如果当前插槽位置已经存在ModBus设备，则不再添加
            if (!ContainSpeccialBus(DevBusType.DBT_MODBUS, portIndex))
            {
                return false;
            }
            //判断是否安装了需添加的ModBus从站的描述文件
            DeviceIdentification slaveDeviceIden = ((NetworkSlaveDevTag)SlaverDevNodeTag)._deviceIdentification;
            if (!DevicePreInstalled(slaveDeviceIden.Type, slaveDeviceIden.Id, slaveDeviceIden.Version))
            {
                // A missing description file is only logged, with a translated message, not shown
                // in a dialog.
                LogHelper.LogMessage(UITools.GTR("请先添加相应的设备描述文件"));
                return false;
            }
            INwModubsAddActionFactory factory = new NwModubsAddActionFactory();
            // The action gets null as its first argument, then the identification, picture,
            // description, port index, port number and both projects from the tag.
            IConfigAction action = factory.CreateModubsAddAction(null, ((NetworkSlaveDevTag)SlaverDevNodeTag)._deviceIdentification,
                ((NetworkSlaveDevTag)SlaverDevNodeTag)._sPicName, ((NetworkSlaveDevTag)SlaverDevNodeTag)._sDevDescription, portIndex, ((NetworkSlaveDevTag)SlaverDevNodeTag)._nPortNo, HdConfigProj, NetConfigProj);

            IConfigUnDoManagerFactory undoManager = new ConfigUnDoManagerFactory();
            IConfigUndoManager unDo = undoManager.CreateConfigUndoManager();
            //将Action加入UnDo系统队列
            unDo.AddToUnDoManager(ConfigType.CT_NW, action, DevBusType.DBT_MODBUS);

            //根据Action进行相应的界面显示
            UpdateAllDev(g, ConfigType.CT_NW);
            INetworkDevice selDevice = NetConfigProj.GetCurSelectedDevice();
            NwConfigFrm.GotoSelectDeviceArea(selDevice);
            return true;
        }
    }
}
