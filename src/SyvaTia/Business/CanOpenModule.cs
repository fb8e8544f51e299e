/*
 * Models a CANopen module placed in a rack slot, holding an EDS file path, a CPU device reference
 * and the list of buses attached through AttachBus. The detailed constructor builds the module's
 * picture through a PictureFactory from the picture name and position. ObjectClone builds a new
 * module with the same rack, slot, description and identification, then replaces the copy's
 * graphic and buses with results of their own ObjectClone calls, while the CPU reference is passed
 * on as is.
 */
using System.Collections.Generic;
using SyvaTia.Model;
using SyvaTia.IBusiness;


namespace SyvaTia.Business
{
    public class CanOpenModule : HdWareDevBase, ICanOpenModule
    {
        private IHardwareDevice _hwCpu;
        private string _sEdsFilePath;



        public string EDSFilePath
        {
            set { _sEdsFilePath = value; }
            get { return _sEdsFilePath; }
        }



        private List<IBus> _busList = new List<IBus>();

        public CanOpenModule()
            : base()
        { }

        public CanOpenModule(int nRackNo, int nSlotNo, ConfigRect pos, string sDevModel,
            string sDeviceDescription, string sPictureName, DeviceIdentification di, IHardwareDevice hwCpu)
            : base(nRackNo, nSlotNo, sDevModel, HwDevType.HDV_CANOPEN_MODULE, sDeviceDescription, sPictureName, di)
        {
            
            IPictureFactory pictureFactory = new PictureFactory();
            _graphic = pictureFactory.CreatePicture(sPictureName,pos);

            _hwCpu = hwCpu;

        }


        public void AttachBus(IBus bus)
        {
            _busList.Add(bus);
        }

        public override IHardwareDevice ObjectClone()
        {
            // The model is passed as null here and copied into DevModel further down; the graphic
            // the constructor builds is then replaced by a clone of this module's graphic.
            CanOpenModule m = new CanOpenModule(RACKNO, SLOTNO, _graphic.SrcPos, null, _sDeviceDescription, _sPictureName, _deviceIdentification, _hwCpu);

            m._bSelected = _bSelected;

            m._graphic = _graphic.ObjectClone();

            m.DevModel = DevModel;
            m._sEdsFilePath = _sEdsFilePath;

            List<IBus> bus = new List<IBus>();

            // Each bus is replaced by its ObjectClone result; a result that is not an IBus is
            // added as null.
            foreach (IBus b in _busList)
            {

                bus.Add(b.ObjectClone() as IBus);
            }
            m._busList = bus;
            return m;
        }
    }
}
