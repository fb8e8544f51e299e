/*
 * Adds one CANopen slave to a project as an undoable configuration action. Execute builds the
 * hardware-side module first, then the network-side device from it, and keeps the network device
 * in _newDev. Undo deletes that network device. ReDo builds both objects again from the saved
 * constructor parameters instead of reusing the old ones. Undo and Redo are allowed only while a
 * network CPU is installed and provides the internal CANopen device on the configured port, and
 * only once the action has run or been undone.
 */
using SyvaTia.Business;
using SyvaTia.IBusiness;
using SyvaTia.Model;
using System.Drawing;

namespace DralaRa.CANopen
{
    public class NwCanopenAddAction : ConfigAction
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

        /// <summary>
        /// Every parameter is copied up front, so ReDo can build identical objects from them later.
        /// </summary>
        public NwCanopenAddAction(NetworkActionParamModel networkActionModel)
        {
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

        // 硬件配置
        private IHardwareDevice CreateHardwareConifgDevice()
        {
            // The project's current bus and port are set first because they are passed straight
            // back into GetSlotRect. The module always goes into slot 0.
            _hwProj.CurrentBusTopologyDisp = DevBusType.DBT_CANOPEN;
            _hwProj.CurrentPortNo = _nPortNo;
            int nSlotNo = 0;
            ConfigRect cgRect = ConvertToModuleRect(_hwProj.GetSlotRect(nSlotNo, 0, _hwProj.CurrentBusTopologyDisp, _hwProj.CurrentPortNo));
            var hwSalve = _hwProj.CreateDevObj(HwDevType.HDV_CANOPEN_MODULE, _sProductName, nSlotNo, 0, cgRect, _sDescription, _sPicName, _di, _hwProj.GetCpuModule(), null, null, null);
            hwSalve.PortNo = _nPortNo;
            var cs = hwSalve as ICanOpenModule;
            cs.EDSFilePath = _sEdsFile;   // 用于导出导入
            return hwSalve;
        }

        // 网路配置
        private void CreateNetworkConfigDevice(IHardwareDevice hwSlave)
        {
            if (hwSlave == null)
            {
                return;
            }
            INetworkDeviceFactory factory = new NetworkCanopenFactory();
            var slaveObj = factory.BuildDev(hwSlave, _sProductName, DevBusType.DBT_CANOPEN, _nwProj.GetNwCpuModule() as INetworkCpu, _di, _sPicName, _sDescription, _hwProj.GetCpuModule(), _sEdsFile, _nPortIndex, _nPortNo);
            // Clearing every device's selection first leaves the new slave as the only selected
            // one.
            _nwProj.ResetDevSelState();
            slaveObj.Selected = true; //右键点击某个设备之前，快捷菜单命令中需要知道被点击设备的状态，所以这里需要设置为被选中
            slaveObj.DeviceObjectId = _hwProj.CreateDevObjectId(slaveObj.AttachPortIndex); //设备ID的命名规则与设备在哪个网口上配置有关
            _nwProj.AddDev(slaveObj);
            // A station id of -1 means none was given. The next number after the highest CANopen
            // slave node id is used, for example 4 when the highest is 3.
            if (_stationId != -1)
            {
                slaveObj.StationNo = _stationId;
            }
            else
            {
                slaveObj.StationNo = GlobalCANopen.GetMaxSlaveCANopenNodeId() + 1;
            }

            //设备名称标签Object
            Color color = Color.Black;
            var slaveObjTextOj = slaveObj.GetDevInfoBlock();
            ConfigRect cgTextRect = slaveObjTextOj.DrawingDeVRect;
            string drawingDeviceDisplayName = slaveObj.GetDeviceDisplayText();
            // The name label box starts 5 units right of the device rectangle's right edge and 5
            // below its Y, is 80 by 100, and uses black 12-point Arial.
            slaveObjTextOj.CreateTextOjbect(drawingDeviceDisplayName,
                new ConfigRect(cgTextRect.X + cgTextRect.Width + 5, cgTextRect.Y + 5, 80, 100),
            color.ToArgb(),
            12,
            "Arial",
            DrawStringAlignMode.DefaultAlign);

            // _newDev is assigned only after the device is built and added. Undo and ReDo both act
            // on it.
            _newDev = slaveObj;
        }

        /// <summary>
        /// 添加设备
        /// </summary>
        public override void Execute()
        {
            base.Execute();
            var hwSlave = CreateHardwareConifgDevice();
            CreateNetworkConfigDevice(hwSlave);
            _newDev.DrawingScaleMappingToNormalSpec();
        }

        /// <summary>
        /// 撤销添加操作
        /// </summary>
        public override void Undo()
        {
            base.Undo();
            // Removes the device through the network project only.
            _nwProj.DeleteOneDev(_newDev);
            // Records the kind of the last step in the shared UndoRedoManager. ReDo sets the same
            // value.
            UndoRedoManager._urType = UndoRedoType.URT_NW_ADD_DEV;
        }


        /// <summary>
        /// 用于在Redo时重设alias no
        /// </summary>
        private void ReSetDeviceGuid()
        {
        }

        /// <summary>
        /// 决定是否可撤销
        /// </summary>
        /// <returns></returns>
        public override bool CanUndo(ConfigType configType, DevBusType busType)
        {
            //判断网路CPU是否安装
            var nwCpu = _nwProj.GetNwCpuModule() as INetworkCpu;
            // CanUndo and CanRedo make the same CPU and internal-device checks, for port _nPortNo
            // at index 0.
            if (nwCpu == null) return false;

            //判断网络CPU是否提供内部集成Can Bus设备
            if (!nwCpu.InternalDeviceCreated(DevBusType.DBT_CANOPEN, _nPortNo, 0))
                return false;

            //还没有执行，不能Undo
            if (!_bCanUndo)
                return false;

            return true;
        }

        public override bool CanRedo(ConfigType configType, DevBusType busType)
        {
            //判断网路CPU是否安装
            var nwCpu = _nwProj.GetNwCpuModule() as INetworkCpu;
            if (nwCpu == null) return false;

            //判断网络CPU是否提供内部集成Can Bus设备
            if (!nwCpu.InternalDeviceCreated(DevBusType.DBT_CANOPEN, _nPortNo, 0))
                return false;

            //还没有撤销，不能Redo
            if (!_bCanRedo)
                return false;

            return true;
        }

        /// <summary>
        /// 恢复添加设备的操作
        /// </summary>
        public override void ReDo()
        {
            base.ReDo();

            // Builds new hardware and network objects from the stored parameters, so the objects
            // removed by Undo are replaced, not restored.
            var hwSlave = CreateHardwareConifgDevice();
            CreateNetworkConfigDevice(hwSlave);
            PasteDeviceObjectFromStream();
            ReSetDeviceGuid();

            //恢复环境信息（也就是 line和point的所属）
            hwSlave.CreateTextObj();
            // Both the hardware module and the network device are rescaled, after the module's
            // text object has been created again.
            hwSlave.DrawingScaleMappingToNormalSpec();
            _newDev.DrawingScaleMappingToNormalSpec();

            UndoRedoManager._urType = UndoRedoType.URT_NW_ADD_DEV;
        }
    }
}
