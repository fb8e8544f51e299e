/*
 * An undoable command that adds a Modbus device on one CPU port. Execute first creates the
 * hardware device through the hardware project, then builds the matching network device with
 * NetworkModbusFactory. It registers that device in the network project with an object id, a
 * station number and a text label, and keeps it in _newDev. Undo deletes that network device.
 * CanUndo and CanRedo read _newDev, so they need Execute to have run first.
 */
using System.Drawing;
using SyvaTia.IBusiness;
using SyvaTia.Model;

namespace SyvaTia.Business
{
    public class NwModubsAddAction : ConfigAction
    {
        private string _sProductName;
        private DeviceIdentification _di;
        private string _sPicName;
        private string _sDescription;
        private int _nPortIndex; 
        private int _nPortNo;
        private IHardwareConfigProj _hwProj = null;
        private INetworkConfigProj _nwProj = null;
        /// <summary>
        /// Set by CreateNetworkConfigDevice; it stays null when the hardware device comes back
        /// null.
        /// </summary>
        INetworkDevice _newDev = null;

        public NwModubsAddAction(string sProductName, DeviceIdentification di,
            string sPicName,string sDescription, int nPortIndex, int nPortNo, IHardwareConfigProj hwPorj,
            INetworkConfigProj nwProj)
        {
            _sProductName = sProductName;
            _di = di;
            _sPicName = sPicName;
            _sDescription = sDescription;
            _nPortIndex = nPortIndex;
            _nPortNo = nPortNo;
            _hwProj = hwPorj;
            _nwProj = nwProj;
        }

        private IHardwareDevice CreateHardwareConifgDevice()
        {
            // The current topology and port are saved, switched to Modbus and this port while the
            // device is created, and then restored.
            DevBusType curtopology = _hwProj.CurrentBusTopologyDisp;
            int nCurport = _hwProj.CurrentPortNo;
            _hwProj.CurrentBusTopologyDisp = DevBusType.DBT_MODBUS;
            _hwProj.CurrentPortNo = _nPortNo;


            int nStartSlot = 0;

            // The slot number is always 1, so the device always requests slot 1 of the Modbus
            // layout for _nPortNo.
            int nHwSlotNo = nStartSlot + 1;
            IHardwareDevice hwSlave = null;
            ConfigRect rect = ConvertToModuleRect(_hwProj.GetSlotRect(nHwSlotNo, 0, DevBusType.DBT_MODBUS, _nPortNo));
            IHardwareDevice HdDev = _hwProj.CreateDevObj(HwDevType.HDV_MODBUS_MODULE, _sProductName, nHwSlotNo, 0, rect, _sDescription, _sPicName, _di, _hwProj.GetCpuModule(), null, null, null);
            HdDev.PortNo = _nPortNo;
            _hwProj.CurrentBusTopologyDisp = curtopology;
            _hwProj.CurrentPortNo = nCurport;
            return HdDev;
        }

        private void CreateNetworkConfigDevice(IHardwareDevice hwSlave)
        {
            if (hwSlave == null)
            {
                return;
            }
            INetworkDeviceFactory nwFactory = new NetworkModbusFactory();

            INetworkDevice nwDev = nwFactory.BuildDev(hwSlave, _sProductName, DevBusType.DBT_MODBUS, _nwProj.GetNwCpuModule() as INetworkCpu, _di, _sPicName, _sDescription,
                _hwProj.GetCpuModule(), null, _nPortIndex, _nPortNo);

            // The project's selection is reset first, then the new device is marked selected.
            _nwProj.ResetDevSelState();
            nwDev.Selected = true;

            // The object id and the station number both come from the hardware project for the
            // device's attached port; the id is set before AddDev and the station number after it.
            nwDev.DeviceObjectId = _hwProj.CreateDevObjectId(nwDev.AttachPortIndex);
            _nwProj.AddDev(nwDev);
            _newDev = nwDev;

            nwDev.StationNo = _hwProj.CreateStationNo(nwDev.AttachPortIndex);

            Color c = Color.Black;

            ConfigRect rectObj = nwDev.GetDevInfoBlock().DrawingDeVRect;
            string sText = nwDev.GetDeviceDisplayText();

            // The label goes 5 units right of the block and 5 down from its top, in an 80 by 100
            // box, in black 12-point Arial.
            nwDev.GetDevInfoBlock().CreateTextOjbect(sText, new ConfigRect(rectObj.X + rectObj.Width + 5,rectObj.Y+5, 80, 100), c.ToArgb(), 12, "Arial", 0);

            _newDev = nwDev;
        }


        public override void Execute()
        {
            base.Execute();
            IHardwareDevice hwSlave = CreateHardwareConifgDevice();
            CreateNetworkConfigDevice(hwSlave);

            // Remapping to the drawing scale runs once the block, port, bus and label have all
            // been added.
            _newDev.DrawingScaleMappingToNormalSpec();
        }

        public override bool CanUndo(ConfigType configType, DevBusType busType)
        {
            INetworkCpu cpuModule = _nwProj.GetNwCpuModule() as INetworkCpu;
            if (cpuModule == null)
            {
                return false;
            }
            // Undo is allowed only while the CPU reports an internal Modbus device on the new
            // device's port and the base flag permits it.
            if (!cpuModule.InternalDeviceCreated(DevBusType.DBT_MODBUS, _newDev.PortNo,CommunicationMode.CM_NULL) || !_bCanUndo)
            {
                return false;
            }
            return true;
        }

        public override bool CanRedo(ConfigType configType, DevBusType busType)
        {
            INetworkCpu cpuModule = _nwProj.GetNwCpuModule()  as INetworkCpu;
            if (cpuModule == null)
            {
                return false;
            }
            if (!cpuModule.InternalDeviceCreated(DevBusType.DBT_MODBUS, _newDev.PortNo,CommunicationMode.CM_NULL) || !_bCanRedo)
            {
                return false;
            }
            return true;

        }

        public override void Undo()
        {
            base.Undo();

            // Only the network device is deleted here; this method does not touch the hardware
            // project.
            _nwProj.DeleteOneDev(_newDev);
        }


        private void ReSetDeviceGuid()
        {
        }

        public override void ReDo()
        {
            // Redo does nothing beyond the base action.
            base.ReDo();
        }
    }
}
