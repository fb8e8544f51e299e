/*
 * Describes how a device sits on a bus: protocol, electrical port, master or slave mode, identity,
 * and two flags. The constructor sets bus and port from its arguments, resets the mode to CM_NULL
 * and sets both flags to false. ObjectClone builds a fresh instance and copies values across,
 * giving the copy its own DeviceIdentification so that edits to one identity do not show up in the
 * other.
 */
using System;

namespace SyvaTia.Model
{
    public class BusDescriptioin
    {
        // 总线总类，例如CANOPEN, MODBUS
        public DevBusType BusType;
        // 电气接口的类型，例如CAN Port，COM Port，ETHERNET PORT
        public CommunicationPortType ElectricInterfaceType;
        // 通信模式，主站或者从站
        public CommunicationMode CurrentCommMode;
        // 总线设备身份识别
        public DeviceIdentification DevIdentification = new DeviceIdentification();
        // 是否支持主从可切换功能
        public bool IsSupportMasterSlave;
        // 是否需要显示在树栏节点下
        public bool IsShowNetwork;

        // 构造函数
        public BusDescriptioin(DevBusType busType, CommunicationPortType portType)
        {
            this.BusType = busType;
            this.ElectricInterfaceType = portType;
            this.DevIdentification = new DeviceIdentification();
            this.CurrentCommMode = CommunicationMode.CM_NULL;
            this.IsShowNetwork = false;
            this.IsSupportMasterSlave = false;
        }

        public BusDescriptioin ObjectClone()
        {
            // The bus and port passed here are placeholders; both are overwritten below with this
            // instance's values.
            BusDescriptioin TempBusDescription = new BusDescriptioin(DevBusType.DBT_NULL, CommunicationPortType.CPT_CAN_PORT);
            TempBusDescription.ElectricInterfaceType = this.ElectricInterfaceType;
            TempBusDescription.CurrentCommMode = this.CurrentCommMode;
            // Copies the identity members one by one into the clone's new DeviceIdentification
            // instead of sharing the reference.
            TempBusDescription.DevIdentification.DevGuid = this.DevIdentification.DevGuid;
            TempBusDescription.DevIdentification.Type = this.DevIdentification.Type;
            TempBusDescription.DevIdentification.DeviceName = this.DevIdentification.DeviceName;
            TempBusDescription.DevIdentification.Id = this.DevIdentification.Id;
            TempBusDescription.DevIdentification.Version = this.DevIdentification.Version;
            TempBusDescription.IsShowNetwork = this.IsShowNetwork;
            TempBusDescription.BusType = this.BusType;
            TempBusDescription.IsSupportMasterSlave = this.IsSupportMasterSlave;
            return TempBusDescription;
        }
    }
}
