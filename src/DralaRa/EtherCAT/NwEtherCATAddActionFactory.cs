/*
 * Implements the undoable command that adds an EtherCAT slave to a configuration project. The
 * factory only wraps the action model in NwEtherCATAddAction, which copies the model's fields when
 * it is built. Execute and ReDo first create the hardware module in the hardware project, then
 * pass it to NetworkEtherCATFactory to build the network node. They add that node to the network
 * project, give it a station number and a text label, and keep it in _newDev; Undo deletes it
 * again. CanUndo and CanRedo both need the network CPU to have its EtherCAT slave-mode internal
 * device on this port.
 */
using System;
using System.Drawing;
using SyvaTia.IBusiness;
using SyvaTia.Business;
using SyvaTia.Model;

namespace DralaRa.EtherCAT
{
    public class NwEtherCATAddActionFactory : INwEtherCATAddActionFactory
    {
        public IConfigAction CreateEtherCATAddAction(NetworkActionParamModel networkActionModel)
        {
            return new NwEtherCATAddAction(networkActionModel);
        }
        public class NwEtherCATAddAction : ConfigAction
        {
            #region 变量
            private string _sProductName;
            private DeviceIdentification _di;
            private string _sPicName;
            private string _sDescription;
            private string _sXmlFile;
            private int _nPortIndex;
            private int _nPortNo;      //端口号
            /// <summary>
            /// -1 means the station number is assigned automatically in CreateNetworkConfigDevice.
            /// </summary>
            private int _stationId;
            private IHardwareConfigProj _hwProj;
            private INetworkConfigProj _nwProj;
            /// <summary>
            /// Set by CreateNetworkConfigDevice and then used by Execute, Undo and ReDo.
            /// </summary>
            private INetworkDevice _newDev;
            private NetworkActionParamModel _nwActionPM;
            #endregion

            #region 构造
            public NwEtherCATAddAction(NetworkActionParamModel networkActionModel)
            {
                _nwActionPM = networkActionModel;
                _sProductName = networkActionModel.ProductName;
                _di = networkActionModel.DeviceIdentification;
                _sDescription = networkActionModel.Description;
                _sXmlFile = networkActionModel.XmlFile;
                _nPortIndex = networkActionModel.PortIndex;
                _nPortNo = networkActionModel.PortNo;
                _hwProj = networkActionModel.HwPorj;
                _nwProj = networkActionModel.NwProj;
                _stationId = networkActionModel.StationId;
                _sPicName = networkActionModel.PicName;
            }
            #endregion
            #region 私有方法
            /// <summary>
            /// 创建组态设备
            /// </summary>
            /// <returns>EtherCAT硬件组态设备</returns>
            private IHardwareDevice CreateHardwareConifgDevice()
            {
                // Topology and port number are set before GetSlotRect, whose call passes these
                // same two properties; the rectangle is taken for slot 0.
                _nwActionPM.HwPorj.CurrentBusTopologyDisp = DevBusType.DBT_ETHERCAT;
                _nwActionPM.HwPorj.CurrentPortNo = _nPortNo;
                int nSlot = 0;
                ConfigRect devRect = ConvertToModuleRect(_hwProj.GetSlotRect(nSlot, 0, _hwProj.CurrentBusTopologyDisp, _hwProj.CurrentPortNo));
                IHardwareDevice hwSlave = null;
                hwSlave = _hwProj.CreateDevObj(HwDevType.HDV_ETHERCAT_MODULE, _sProductName, nSlot, 0, devRect, _sDescription, _sPicName, _di,
                    _hwProj.GetCpuModule(), null, null, null);
                // When creation fails, null is returned and CreateNetworkConfigDevice then does
                // nothing.
                if (hwSlave == null) return null;
                hwSlave.PortNo = _nPortNo;
                // The created object must implement IEtherCATModule, or the cast throws.
                IEtherCATModule etherCATModule = (IEtherCATModule)hwSlave;

                etherCATModule.XMLFilePath = _sXmlFile;
                return hwSlave;
            }

            /// <summary>
            /// 创建组网设备
            /// </summary>
            private void CreateNetworkConfigDevice(IHardwareDevice hwSlave)
            {
                if (hwSlave == null) return;
                INetworkDeviceFactory factory = new NetworkEtherCATFactory();
                // The build model starts from the same action model; the hardware device, bus type
                // and both CPUs are then filled in.
                BuildDevParamModel buildDevParam = new BuildDevParamModel(_nwActionPM);
                buildDevParam.HwDev = hwSlave;
                buildDevParam.BusType = DevBusType.DBT_ETHERCAT;
                buildDevParam.NwCpu = _nwProj.GetNwCpuModule() as INetworkCpu;
                buildDevParam.HwCpu = _hwProj.GetCpuModule();

                INetworkDevice dev = factory.BuildDev(buildDevParam);
                // All other devices are deselected, so only the new node is selected.
                _nwProj.ResetDevSelState();
                dev.Selected = true;

                // The object id is derived from the port index that BuildDev gave the node.
                dev.DeviceObjectId = _hwProj.CreateDevObjectId(dev.AttachPortIndex);
                _nwProj.AddDev(dev);
                // Uses the given station when it is not -1; otherwise the highest existing slave
                // node id plus one, so a maximum of 3 gives station 4.
                if (_stationId != -1)
                {
                    dev.StationNo = _stationId;
                }
                else
                {
                    dev.StationNo = GlobalEtherCAT.GetMaxSlaveEtherCATNodeId() + 1;
                }
                Color color = Color.Black;
                INetworkDevice info = dev.GetDevInfoBlock();
                ConfigRect rect = info.DrawingDeVRect;
                // Converts to the zero-based node id used in the label, so station 4 becomes node
                // 3.
                Byte nodeId = (Byte)(dev.StationNo - 1);
                string sDevText = dev.GetDeviceDisplayText() + EtherCATSlaveHelper.GetEtherCATSlaveDisplayText(nodeId);
                // The label is placed 5 units right of the info block and 5 down, in a 90 by 100
                // box, in black 8-point Arial.
                info.CreateTextOjbect(sDevText, new ConfigRect(rect.X + rect.Width + 5, rect.Y + 5, 90, 100), color.ToArgb(),
                    8, "Arial", DrawStringAlignMode.DefaultAlign);
                _newDev = dev;
            }
            #endregion
            #region 外部方法
            public override void Execute()
            {
                base.Execute();
                IHardwareDevice hwSlave = CreateHardwareConifgDevice();
                CreateNetworkConfigDevice(hwSlave);
                // Scaling is mapped after both devices exist.
                _newDev.DrawingScaleMappingToNormalSpec();
            }
            public override void Undo()
            {
                base.Undo();
                // Only the network node is deleted in this method; the undo-redo type is then
                // recorded as a network add.
                _nwProj.DeleteOneDev(_newDev);
                UndoRedoManager._urType = UndoRedoType.URT_NW_ADD_DEV;
            }
            /// <summary>
            /// 复位设备唯一ID
            /// </summary>
            private void ReSetDeviceGuid()
            {
            }
            public override bool CanUndo(ConfigType configType, DevBusType busType)
            {
                INetworkCpu networkCpu = _nwProj.GetNwCpuModule() as INetworkCpu;

                if (networkCpu == null)
                    return false;
                // Undo needs both the slave-mode internal EtherCAT device on this port and the
                // base flag to allow it.
                if (!networkCpu.InternalDeviceCreated(DevBusType.DBT_ETHERCAT, _nPortNo, CommunicationMode.CM_SALVE)
                    || !_bCanUndo)
                    return false;
                return true;
            }
            public override bool CanRedo(ConfigType configType, DevBusType busType)
            {
                INetworkCpu networkCpu = _nwProj.GetNwCpuModule() as INetworkCpu;
                if (networkCpu == null)
                    return false;
                if (!networkCpu.InternalDeviceCreated(DevBusType.DBT_ETHERCAT, _nPortNo, CommunicationMode.CM_SALVE)
                    || !_bCanRedo)
                    return false;
                return true;
            }

            public override void ReDo()
            {
                base.ReDo();
                IHardwareDevice hwSlave = CreateHardwareConifgDevice();
                CreateNetworkConfigDevice(hwSlave);
                // Compared with Execute, ReDo also pastes from the stream, resets the GUID,
                // creates the hardware text object and scales both devices.
                PasteDeviceObjectFromStream();
                ReSetDeviceGuid();
                hwSlave.CreateTextObj();
                hwSlave.DrawingScaleMappingToNormalSpec();
                _newDev.DrawingScaleMappingToNormalSpec();
                UndoRedoManager._urType = UndoRedoType.URT_NW_ADD_DEV;
            }
            #endregion
        }
    }
}
