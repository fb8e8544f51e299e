/*
 * Deletes one network device as an undoable action; the factory builds the action around the
 * device and both projects. Execute and ReDo remove the device from the network project. Undo adds
 * the same device object back, reapplies its drawing scale, gets it a new object id, selects it
 * and, except on DP and Modbus TCP buses, gives it a new station number. Undo and redo are offered
 * only while the network CPU module reports its internal master device as created for the device's
 * bus type and port.
 */
using System.Collections.Generic;
using System.Drawing;

using SyvaTia.Model;
using SyvaTia.IBusiness;

namespace SyvaTia.Business
{
    public class NwDeviceDeleteActionFactory : INwDeviceDeleteActionFactory
    {
        public IConfigAction CreateNwDeviceDeleteAction(INetworkDevice device, IHardwareConfigProj hwPorj
            , INetworkConfigProj nwProj)
        {
            return new NwDeviceDeleteAction(device, hwPorj, nwProj);
        }
    }                      

    public class NwDeviceDeleteAction : ConfigAction
    {
        /// <summary>
        /// The deleted device object is kept, so Undo restores it with the property values it had
        /// before deletion.
        /// </summary>
        INetworkDevice _delDevice = null;
        IHardwareConfigProj _hwProj = null;
        INetworkConfigProj _nwProj = null;

        List<IHardwareDevice> _hwDevList = new List<IHardwareDevice>();

        List<ConfigPoint> _needMovedEctSlavePos = new List<ConfigPoint>();
        int _nDelEctSlaveMetaObjIndex = -1;

        public NwDeviceDeleteAction(INetworkDevice device, IHardwareConfigProj hwPorj, INetworkConfigProj nwProj)
        {
            _delDevice = device;
            _nwProj = nwProj;
            _hwProj = hwPorj;
        }

        public override bool CanUndo(ConfigType configType, DevBusType busType)
        {
            INetworkCpu nwCpu = _nwProj.GetNwCpuModule() as INetworkCpu;

            //未找到子网CPU模块时不可撤销
            if (nwCpu == null)
            { 
                return false;
            }

            // The CPU check and the base flag must both hold. The flag is true after Execute or
            // ReDo and false after Undo.
            if (nwCpu.InternalDeviceCreated(_delDevice.BusType, _delDevice.PortNo, CommunicationMode.CM_MASTER)
                && _bCanUndo)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public override bool CanRedo(ConfigType configType, DevBusType busType)
        {
            INetworkCpu nwCpu = _nwProj.GetNwCpuModule() as INetworkCpu;

            //未找到子网CPU模块时不可重做
            if (nwCpu == null)
            { 
                return false;
            }

            // The redo flag is true only after Undo.
            if (nwCpu.InternalDeviceCreated(_delDevice.BusType, _delDevice.PortNo, CommunicationMode.CM_MASTER)
                && _bCanRedo)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public override void Execute()
        {
            base.Execute();

            _nwProj.DeleteOneDev(_delDevice);
        }

        private void EtherCATSlaveMoveBack()
        {
            List<ConfigPoint> srcCurrPos = new List<ConfigPoint>();

            Graphics g = ComInstance.GetGraphics();

            IGraphicDrawing drawing = new GraphicDrawing();

            g.ScaleTransform(drawing.NetworkDrawingScale, drawing.NetworkDrawingScale);

            for (int i = 0; i < _needMovedEctSlavePos.Count; ++i)
            {
                Point[] pts = new Point[1];

                pts[0] = new Point(_needMovedEctSlavePos[i].X, _needMovedEctSlavePos[i].Y);

                g.TransformPoints(System.Drawing.Drawing2D.CoordinateSpace.Page, System.Drawing.Drawing2D.CoordinateSpace.World, pts);

                srcCurrPos.Add(new ConfigPoint(pts[0].X, pts[0].Y));

                g.ResetTransform();
            }

            g.ResetTransform();
        }

        public override void Undo()
        {
            base.Undo();

            // The direct cast and the call on its result assume a network CPU exists, which is the
            // condition CanUndo checks.
            INetworkCpu nwCpu = (INetworkCpu)_nwProj.GetNwCpuModule();
            ConfigPoint cfgPt = nwCpu.GetCommModuleStartPoint(_delDevice.AttachPortIndex);

            if (_delDevice.BusType == DevBusType.DBT_ETHERCAT)
            {
                EtherCATSlaveMoveBack();
            }

            //将该设备添加到指定的总线中即可，无需修改该设备的相关属性
            _nwProj.AddDev(_delDevice);

            ////设置设备和编辑比例
            _delDevice.SetDeviceDrawingScale();

            //为设备创建一个对应的对象ID
            _delDevice.DeviceObjectId = _hwProj.CreateDevObjectId(_delDevice.AttachPortIndex);

            // The project-wide selection reset runs first, so it cannot clear the restored
            // device's flag.
            _nwProj.ResetDevSelState();
            _delDevice.Selected = true;

            PasteDeviceObjectFromStream();

            // DP and Modbus TCP devices keep their previous station number; every other bus type
            // gets a fresh one from the hardware project for its attach port.
            if (_delDevice.BusType != DevBusType.DBT_DP && _delDevice.BusType != DevBusType.DBT_MODBUS_TCP)
            {
                _delDevice.StationNo = _hwProj.CreateStationNo(_delDevice.AttachPortIndex);
            }
        }

        public override void ReDo()
        {
            base.ReDo();

            _nwProj.DeleteOneDev(_delDevice);
        }
    }
}
