/*
 * Undoable command that adds a DeviceNet slave. Execute creates the hardware module in slot 0,
 * then builds the matching network diagram device through NetworkDeviceNetFactory, registers it in
 * the network project and gives it a station number and a caption. Undo removes only the network
 * device. ReDo builds both sides again and then restores state from the stream. Undo and redo are
 * allowed only while the CPU's DeviceNet master exists on this port.
 */
using SyvaTia.Business;
using SyvaTia.IBusiness;
using SyvaTia.Model;
using System.Drawing;

namespace DralaRa.DeviceNet
{
    public class NwDeviceNetAddAction : ConfigAction
    {
        private string _sProductName = null;
        private DeviceIdentification _di = null;
        private string _sPicName = null;
        private string _sDescription = null;
        private string _sEdsFile;
        private int _nPortIndex = 0;
        private int _nPortNo;
        private int _stationId;                                   //从站站号
        private IHardwareConfigProj _hwProj = null;
        private INetworkConfigProj _nwProj = null;
        /// <summary>
        /// The network device built most recently; Undo and the final scale step in Execute rely on
        /// it.
        /// </summary>
        private INetworkDevice _newDev = null;
        private NetworkActionParamModel _nwActionPM;
        public NwDeviceNetAddAction(NetworkActionParamModel networkActionModel)
        {
            _nwActionPM = networkActionModel;
            _sProductName = networkActionModel.ProductName;
            _di = networkActionModel.DeviceIdentification;
            _sDescription = networkActionModel.Description;
            _sEdsFile = networkActionModel.EdsFile;
            _nPortIndex = networkActionModel.PortIndex;
            _nPortNo = networkActionModel.PortNo;
            _hwProj = networkActionModel.HwPorj;
            _nwProj = networkActionModel.NwProj;
            _stationId = networkActionModel.StationId;

            _sPicName = networkActionModel.PicName;
        }

        private IHardwareDevice CreateHardwareConifgDevice()
        {
            // The project's current topology and port are set first because GetSlotRect below
            // reads them back from the project.
            _nwActionPM.HwPorj.CurrentBusTopologyDisp = DevBusType.DBT_DEVICENET;
            _nwActionPM.HwPorj.CurrentPortNo = _nPortNo;
            int nMasterCpuSlotIndex = 0;   //主站和远程置slot为0,sub为1
            ConfigRect rect = ConvertToModuleRect(_hwProj.GetSlotRect(nMasterCpuSlotIndex, 0, _hwProj.CurrentBusTopologyDisp, _hwProj.CurrentPortNo));
            IHardwareDevice newDev = _hwProj.CreateDevObj(HwDevType.HDV_DEVICENET_MODULE, _sProductName, nMasterCpuSlotIndex, 0, rect, _sDescription, _sPicName, _di, _hwProj.GetCpuModule(), null, null, null);
            newDev.PortNo = _nPortNo;
            // The created object must implement IDeviceNetModule, or this cast throws
            // InvalidCastException.
            var dev = (IDeviceNetModule)newDev;
            dev.EDSFilePath = _sEdsFile;
            return newDev;
        }

        private void CreateNetworkConfigDevice(IHardwareDevice hwSlave)
        {
            if (hwSlave == null)
            {
                return;
            }
            INetworkDeviceFactory nwDevFactory = new NetworkDeviceNetFactory();
            BuildDevParamModel pm = new BuildDevParamModel(_nwActionPM)
            {
                HwDev = hwSlave,
                BusType = DevBusType.DBT_DEVICENET,
                NwCpu = _nwProj.GetNwCpuModule() as INetworkCpu,
                HwCpu = _hwProj.GetCpuModule()
            };
            var nwDev = nwDevFactory.BuildDev(pm);
            _nwProj.ResetDevSelState();
            nwDev.Selected = true;
            // The object id is derived from the port index the factory attached the device to.
            nwDev.DeviceObjectId = _hwProj.CreateDevObjectId(nwDev.AttachPortIndex);
            _nwProj.AddDev(nwDev);
            // A value of -1 means no station was chosen, so the number becomes one past the
            // highest DeviceNet node id; for example, a highest id of 5 gives 6.
            if (_stationId != -1)
            {
                nwDev.StationNo = _stationId;
            }
            else
            {
                nwDev.StationNo = GlobalDeviceNet.GetMaxSlaveDeviceNetNodeId() + 1;
            }
            //为网络设备创建文本说明块
            Color devColor = Color.Black;
            INetworkDevice netInfoBlock = nwDev.GetDevInfoBlock();
            ConfigRect rec = netInfoBlock.DrawingDeVRect;
            string devStr = nwDev.GetDeviceDisplayText();
            // The caption sits 5 units to the right of the info block's top-right corner and 5
            // units below it, in 12-point Arial black. For example, block (100,200,60,40) gives
            // (165,205,80,100).
            netInfoBlock.CreateTextOjbect(devStr, new ConfigRect(rec.X + rec.Width + 5, rec.Y + 5, 80, 100),
                devColor.ToArgb(), 12, "Arial", 0);
            _newDev = nwDev;
        }

        public override void Execute()
        {
            base.Execute();
            IHardwareDevice hwDev = CreateHardwareConifgDevice();
            CreateNetworkConfigDevice(hwDev);
            // Mapping runs after the device is fully built so that every child is converted too.
            _newDev.DrawingScaleMappingToNormalSpec();
        }
        /// <summary>
        /// 撤销
        /// </summary>
        public override void Undo()
        {
            base.Undo();
            _nwProj.DeleteOneDev(_newDev);
            // Records the last undo/redo kind in the manager's shared static field.
            UndoRedoManager._urType = UndoRedoType.URT_NW_ADD_DEV;
        }
        private void ReSetDeviceGuid()
        {
        }

        public override bool CanUndo(ConfigType configType, DevBusType busType)
        {
            // CanUndo and CanRedo share this guard: a missing network CPU, a missing DeviceNet
            // master on _nPortNo or a cleared flag each blocks the step.
            INetworkCpu cpu = _nwProj.GetNwCpuModule() as INetworkCpu;
            if (cpu == null)
            {
                return false;
            }
            if (!cpu.InternalDeviceCreated(DevBusType.DBT_DEVICENET, _nPortNo, CommunicationMode.CM_MASTER))
            {
                return false;
            }
            if (!_bCanUndo)
            {
                return false;
            }
            return true;
        }

        public override bool CanRedo(ConfigType configType, DevBusType busType)
        {
            INetworkCpu cpu = _nwProj.GetNwCpuModule() as INetworkCpu;
            if (cpu == null)
            {
                return false;
            }
            if (!cpu.InternalDeviceCreated(DevBusType.DBT_DEVICENET, _nPortNo, CommunicationMode.CM_MASTER))
            {
                return false;
            }
            if (!_bCanRedo)
            {
                return false;
            }
            return true;
        }

       
        /// <summary>
        /// 重做
        /// </summary>
        public override void ReDo()
        {
            base.ReDo();
            // New hardware and network objects are built instead of reusing the ones Undo removed,
            // and PasteDeviceObjectFromStream runs afterwards.
            IHardwareDevice hwDev = CreateHardwareConifgDevice();
            CreateNetworkConfigDevice(hwDev);
            PasteDeviceObjectFromStream();
            ReSetDeviceGuid();
            // The hardware module's caption and scale are set here, which are steps Execute does
            // not take.
            hwDev.CreateTextObj();
            hwDev.DrawingScaleMappingToNormalSpec();
            _newDev.DrawingScaleMappingToNormalSpec();
            UndoRedoManager._urType = UndoRedoType.URT_NW_ADD_DEV;
        }
    }
}
