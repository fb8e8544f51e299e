/*
 * Undoable action that adds an EthernetIP slave to a project in two stages. First it creates a
 * hardware module in slot column 0, row 0 of the hardware project; then NetworkEthernetIPFactory
 * builds a network group device from that module, which is added to the network project. Execute
 * and ReDo run both stages and keep the network device in _newDev, which Undo removes. Undo and
 * redo are allowed only while the network CPU has an internal EthernetIP master on the action's
 * port number.
 */
using SyvaTia.Business;
using SyvaTia.IBusiness;
using SyvaTia.Model;

namespace DralaRa.EthernetIP
{
   public class NwEthernetIPAddAction : ConfigAction
    {
        private string _sProductName;
        private DeviceIdentification _di;
        private string _sPicName;
        private string _sDescription;
        private string _sEdsFile;
        private int _nPortIndex;
        private int _nPortNo;
        private int _stationId;
        private IHardwareConfigProj _hwProj;
        private INetworkConfigProj _nwProj;
        private INetworkDevice _newDev;
        private NetworkActionParamModel _nwActionPM;
        public NwEthernetIPAddAction(NetworkActionParamModel networkActionModel)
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
            // Topology and port number are set on the project before GetSlotRect, which is called
            // with the project's current values.
            _nwActionPM.HwPorj.CurrentBusTopologyDisp = DevBusType.DBT_ETHERNETIP;
            _nwActionPM.HwPorj.CurrentPortNo = _nPortNo;
            int nCol = 0;
            ConfigRect rc = ConvertToModuleRect(_hwProj.GetSlotRect(nCol, 0, _hwProj.CurrentBusTopologyDisp, _hwProj.CurrentPortNo));
            IHardwareDevice hwSlave = _hwProj.CreateDevObj(HwDevType.HDV_ETHERNETIP_MODULE, _sProductName, nCol, 0, rc, _sDescription, _sPicName, _di, _hwProj.GetCpuModule(), null, null, null);
            hwSlave.PortNo = _nPortNo;
            ((IEthernetIPModule)hwSlave).EDSFilePath = _sEdsFile;
            return hwSlave;
        }

        private void CreateNetworkConfigDevice(IHardwareDevice hwSlave)
        {
            if (hwSlave == null) return;
            INetworkDeviceFactory ethernetIPFactory = new NetworkEthernetIPFactory();
            BuildDevParamModel _buildModel = new BuildDevParamModel(_nwActionPM);
            _buildModel.HwDev = hwSlave;
            _buildModel.BusType = DevBusType.DBT_ETHERNETIP;
            _buildModel.NwCpu = _nwProj.GetNwCpuModule() as INetworkCpu;
            _buildModel.HwCpu = _hwProj.GetCpuModule();
            INetworkDevice ethernetIP = ethernetIPFactory.BuildDev(_buildModel);
            // Clearing the existing selection first lets the new device become the selected one.
            _nwProj.ResetDevSelState();
            ethernetIP.Selected = true;
            ethernetIP.DeviceObjectId = _hwProj.CreateDevObjectId(ethernetIP.AttachPortIndex);
            _nwProj.AddDev(ethernetIP);
            // A station id of -1 means automatic numbering: if the highest existing slave node id
            // is 3, the new device gets 4.
            if (_stationId == -1)
            {

                ethernetIP.StationNo = GlobalEthernetIP.GetMaxSlaveEthernetIPNodeId() + 1;
            }
            else
            {
                ethernetIP.StationNo = _stationId;

            }
            System.Drawing.Color bcolor = System.Drawing.Color.Black;
            INetworkDevice deviceInfo = ethernetIP.GetDevInfoBlock();
            var tempRect = deviceInfo.DrawingDeVRect;
            // As in NetworkEthernetIP.Draw, the displayed index is StationNo minus one, so station
            // 4 shows index 3.
            byte stationId = (byte)(ethernetIP.StationNo - 1);
            string text = ethernetIP.GetDeviceDisplayText() + EthernetIPSlaveHelper.GetEthernetIPSlaveDisplayText(stationId);
            // The label sits 5 units right of and 5 units below the info block's top-right corner,
            // in an 80 by 100 box with black 8-point Arial.
            deviceInfo.CreateTextOjbect(text, new ConfigRect(tempRect.X + tempRect.Width + 5, tempRect.Y + 5, 80, 100), bcolor.ToArgb(), 8, "Arial", 0);
            _newDev = ethernetIP;
        }

        public override void Execute()
        {
            base.Execute();
            IHardwareDevice hwCpu = CreateHardwareConifgDevice();
            CreateNetworkConfigDevice(hwCpu);
            _newDev.DrawingScaleMappingToNormalSpec();
        }

        public override void Undo()
        {
            base.Undo();
            // Undo removes the network device held in _newDev, and the undo type is then marked as
            // a network add.
            _nwProj.DeleteOneDev(_newDev);
            UndoRedoManager._urType = UndoRedoType.URT_NW_ADD_DEV;
        }
        private void ReSetDeviceGuid()
        {

        }
        public override bool CanUndo(ConfigType configType, DevBusType busType)
        {
            INetworkCpu cpu = _nwProj.GetNwCpuModule() as INetworkCpu;

            if (cpu == null)
                return false;

            // Returns false when the CPU has no internal EthernetIP master device for this port
            // number, or when the base flag forbids undo.
            if (!cpu.InternalDeviceCreated(DevBusType.DBT_ETHERNETIP, _nPortNo, CommunicationMode.CM_MASTER) || !_bCanUndo)
            {
                return false;
            }

            return true;
        }

        public override bool CanRedo(ConfigType configType, DevBusType busType)
        {
            INetworkCpu cpu = _nwProj.GetNwCpuModule() as INetworkCpu;

            if (cpu == null)
                return false;

            if (!cpu.InternalDeviceCreated(DevBusType.DBT_ETHERNETIP, _nPortNo, CommunicationMode.CM_MASTER) || !_bCanRedo)
            {
                return false;
            }

            return true;
        }


        public override void ReDo()
        {
            base.ReDo();
            IHardwareDevice hwCpu = CreateHardwareConifgDevice();
            CreateNetworkConfigDevice(hwCpu);
            // After both devices are rebuilt, stored device objects are pasted back from the
            // stream, and then the hardware text and both scales are regenerated.
            base.PasteDeviceObjectFromStream();
            ReSetDeviceGuid();
            //text不会重做，重新生成
            hwCpu.CreateTextObj();
            hwCpu.DrawingScaleMappingToNormalSpec();
            _newDev.DrawingScaleMappingToNormalSpec();
            UndoRedoManager._urType = UndoRedoType.URT_NW_ADD_DEV;
        }
    }
}
