/*
 * Models a Modbus module as a hardware device. It keeps a station number and a list of attached
 * buses on top of the rack, slot and identity data handed to HdWareDevBase, and it draws itself
 * through a picture built from its picture name and position. ObjectClone builds a new module from
 * the current fields, then calls ObjectClone on the graphic and on every attached bus and gives
 * the copy those results.
 */
using System.Collections.Generic;
using SyvaTia.IBusiness;
using SyvaTia.Business;
using SyvaTia.Model;

namespace SyvaTia.Business
{
    public class ModbusModule : HdWareDevBase, IModbusModule
    {
        /// <summary>
        /// 从站号
        /// </summary>
        private int _nStationNo;
        public int StationNo
        {
            get { return _nStationNo; }
            set { _nStationNo = value; }
        }

        /// <summary>
        /// Bus集合
        /// </summary>
        private List<IBus> _busList = new List<IBus>();

        /// <summary>
        /// Leaves _graphic unset; only the full constructor creates one.
        /// </summary>
        public ModbusModule()
        {

        }

        public ModbusModule(int nRackNo,
                            int nSlotNo,
                            ConfigRect pos,
                            string sDevModel,
                            string sDeviceDes,
                            string sPicName,
                            DeviceIdentification di,
                            IHardwareDevice parentDevice)
            : base(nRackNo, nSlotNo, sDevModel, HwDevType.HDV_MODBUS_MODULE, sDeviceDes, sPicName, di)
        {
            // parentDevice is accepted but not stored; the picture is created from sPicName and
            // pos.
            IPictureFactory factory = new PictureFactory();
            _graphic = factory.CreatePicture(sPicName,pos);
        }


        public void AttachBus(IBus bus)
        {
            // No duplicate check is made, so a bus attached twice is also cloned twice.
            _busList.Add(bus);
        }

        public override IHardwareDevice ObjectClone()
        {
            // The fresh picture created by this constructor call is replaced below by a clone of
            // this module's graphic. The device model is passed as null and copied afterwards, and
            // no parent device is passed.
            ModbusModule imported = new ModbusModule(this.RACKNO, this.SLOTNO, _graphic.SrcPos, null,_sDeviceDescription,_sPictureName,_deviceIdentification, null);
            imported._bSelected = _bSelected;

            imported._graphic = this._graphic.ObjectClone();
            imported.DevModel = this.DevModel;
            imported._nStationNo = this._nStationNo;

            List<IBus> clonedBusList = new List<IBus>();
            foreach (IBus bus in this._busList)
            {
                clonedBusList.Add(bus.ObjectClone() as IBus);
            }
            imported._busList = clonedBusList;

            return imported;
        }

    }
}
