/*
 * Adds a CANopen slave, described by the dragged node tag, to the network configuration view.
 * AddDeviceToUI runs a chain of checks that each end the add with false, builds an add action from
 * the tag and its EDS file, and hands it to the undo manager. It then updates the device tree,
 * drawing and scroll position for whichever device the network project reports as selected. When
 * updateCache is true, the EDS data for that device is parsed into the CANopen caches on a
 * background task.
 */
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using SyvaTia.Business;
using SyvaTia.IBusiness;
using SyvaTia.Model;
using DralaRa.CANopen;
using System;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Braneza.DralaRaLab.UI.View.FieldBus
{
    /// <summary>
    /// 网络视图添加从站的工具
    /// </summary>
    public class NwCanopenDevTool: ConfigTool
    {
        /// <summary>
        /// 构造函数：创建添加从站设备的工具
        /// </summary>
        /// <param name="toolType">工具类型</param>
        /// <param name="networkForm">网络组态的主框架</param>
        public NwCanopenDevTool(ToolType toolType, NetworkConfigForm networkForm, NodeTag nodeTag)
            : base(toolType, networkForm, nodeTag)
        { }

        /// <summary>
        /// 添加CANopen设备
        /// </summary>
        public override bool AddDeviceToUI(ConfigPoint pt, Graphics g,bool updateCache =true)
        {
            //获取硬件组态中CPU设备模块
            ICpuModule cpu = (ICpuModule)HdConfigProj.GetCpuModule();
            if (cpu == null)
                return false;
            // The tag must be a NetworkCanopenTag; any other tag type ends the add with false.
            NetworkCanopenTag SlaverNodeTag = SlaverDevNodeTag as NetworkCanopenTag;
            if (SlaverNodeTag == null)
                return false;
            //根据端口号获取所需的插入位置
            int portIndex = cpu.GetPortIndex(SlaverNodeTag._nPortNo, SlaverNodeTag._protType);
            //如果当前插槽位置已经存在CanOpen设备，则不再添加
            if (!ContainSpeccialBus(DevBusType.DBT_CANOPEN, portIndex))
            {
                return false;
            }
            //无LUC，能插入的CANopen从站设备的个数最多支持30个
            if (GlobalCANopen.SlavesCANopenNodeIDs.Count >= 30)
            {
                // The check rejects once 30 or more node IDs are registered, so with 29 slaves one
                // more is accepted and any further attempt shows this message.
                DevMessageboxHelper.ShowDialogOKTranslated("CANopen最大从站个数是30！", MessageBoxIcon.Information);
                return false;
            }

            if (!CANopenSlaverHelper.IsExistSuitableIO(SlaverNodeTag))
            {
                DevMessageboxHelper.ShowDialogOKTranslated("当前I/O映射地址已达上限", MessageBoxIcon.Information);
                return false;
            }

            //判断是否安装了需添加的CAN从站的描述文件
            DeviceIdentification slaveDeviceIden = SlaverNodeTag._deviceIdentification;
            // Type, Id and Version of the tag's identification must all match an installed
            // description file before anything is created.
            if (!DevicePreInstalled(slaveDeviceIden.Type, slaveDeviceIden.Id, slaveDeviceIden.Version))
            {
                DevMessageboxHelper.ShowDialogOKTranslated("请先添加相应的设备描述文件", MessageBoxIcon.Information);
                return false;
            }
            string edsFilePath = SlaverNodeTag.EdsFilePath;
            ICANopenSlaveConfig slaveConfig = new CANopenSlaveConfig();
            // ProductName below is read with a null-conditional, so a null device info from this
            // EDS file gives a null product name rather than an exception.
            CANopenDeviceInfo cANopenDeviceInfo = slaveConfig.GetCanOpenDeviceInfo(edsFilePath);
            NwConfigFrm.Cursor = Cursors.WaitCursor;

            INwCanopenAddActionFactory factory = new NwCanopenAddActionFactory();
            NetworkActionParamModel paramModel = new NetworkActionParamModel
            {
                 ProductName = cANopenDeviceInfo?.ProductName,
                DeviceIdentification = SlaverNodeTag._deviceIdentification,
                PicName = SlaverNodeTag._sPicName,
                Description = SlaverNodeTag._sDevDescription,
                EdsFile = edsFilePath,
                PortIndex = portIndex,
                PortNo = SlaverNodeTag._nPortNo,
                HwPorj = HdConfigProj,
                NwProj = NetConfigProj,
                StationId = SlaverNodeTag._stationId
            };
            // The action carries both projects and the port index, so the add can be undone as one
            // step.
            IConfigAction action = factory.CreateCanopenAddAction(paramModel);

            IConfigUnDoManagerFactory undoManager = new ConfigUnDoManagerFactory();
            IConfigUndoManager unDo = undoManager.CreateConfigUndoManager();
            //将Action加入UnDo系统队列
            unDo.AddToUnDoManager(ConfigType.CT_NW, action, DevBusType.DBT_CANOPEN);
            // After queuing, the device the network project reports as selected is taken as the
            // new device for the tree, drawing and scrolling.
            INetworkDevice selDevice = NetConfigProj.GetCurSelectedDevice();

            NwCfgView nwCfgView = UserControlHelper.FindNwCfgView();
            if (nwCfgView != null && selDevice != null)
            {
                nwCfgView.AddTreeNode(BusMsType.CANopen_Slaver, selDevice, ParameterNodeType.NetWorkConfig);
                nwCfgView.SetTabPageCfgSelect();
            }

            //根据Action进行相应的界面显示
            UpdateOneDev(g, ConfigType.CT_NW, selDevice);
            NwConfigFrm.Cursor = Cursors.Default;

            NwConfigFrm.GotoSelectDeviceArea(selDevice);

            if (updateCache)
            {
                // Not awaited, so the method returns true before the device info, SDO and PDO
                // caches for this station are filled; a null ini result leaves them unfilled.
                Task.Run(() =>
                {
                    IniFileProcess config = CANopenSlaverHelper.InitEdsFile(selDevice.DevModel);
                    if (config != null)
                    {
                        CANopenSlaverHelper.InitDeviceInfoFromEds(config, selDevice.StationNo);
                        CANopenSlaverHelper.InitSDOFromEds(config, selDevice.StationNo);
                        CANopenSlaverHelper.InitPDOFromEds(config, selDevice.StationNo);
                    }
                });

            }
            return true;
        }
    }
}
