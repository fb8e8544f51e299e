/*
 * Represents an EtherCAT module in a rack slot. The constructor fixes its device group, builds its
 * picture from the picture name and position through PictureFactory, and keeps the CPU device it
 * is given. The module also holds an XML file path and a list of buses added by AttachBus, which
 * ObjectClone copies bus by bus.
 */
using SyvaTia.IBusiness;
using SyvaTia.Model;
using System.Collections.Generic;

namespace SyvaTia.Business
{
    public class EtherCATModule : HdWareDevBase, IEtherCATModule
    {
        /// <summary>
        /// Set by the constructor; ObjectClone hands the same reference to the copy rather than
        /// cloning it.
        /// </summary>
        private IHardwareDevice _hwCpu;
        private string _sXmlFilePath;
        public string XMLFilePath
        {
            get { return _sXmlFilePath; }
            set
            {
                _sXmlFilePath = value;
            }
        }
        /// <summary>
        /// 总线列表
        /// </summary>
        private List<IBus> _busList = new List<IBus>();
        public EtherCATModule() { }
        public EtherCATModule(int nRackNo, int nSlotNo ,ConfigRect pos, string sDevModel, string sDeviceDescription, string sPictureName, DeviceIdentification di, IHardwareDevice hwCpu)
            : base(nRackNo, nSlotNo, sDevModel, HwDevType.HDV_ETHERCAT_MODULE, sDeviceDescription, sPictureName, di)
        {
            IPictureFactory factory = new PictureFactory();
            this._graphic = factory.CreatePicture(sPictureName, pos);
            this._hwCpu = hwCpu;
        }
        public void AttachBus(IBus bus)
        {
            // Buses are appended in call order with no duplicate check.
            _busList.Add(bus);
        }

        public override IHardwareDevice ObjectClone()
        {

            // The model is passed as null and copied afterwards through DevModel; the picture the
            // constructor builds from the source position is then replaced by a clone of this
            // module's graphic.
            EtherCATModule cpu = new EtherCATModule(this.RACKNO, this.SLOTNO, this._graphic.SrcPos, null, this._sDeviceDescription, this._sPictureName, this._deviceIdentification, this._hwCpu);
            cpu._bSelected = this._bSelected;
            cpu._graphic = this._graphic.ObjectClone();
            cpu.DevModel = this.DevModel;
            cpu._sXmlFilePath = this._sXmlFilePath;

            List<IBus> busList = new List<IBus>();
            foreach (IBus bus in this._busList)
            {
                // Each bus is cloned so the copy has its own list; a clone that is not an IBus is
                // added as null.
                busList.Add(bus.ObjectClone() as IBus);
            }
            cpu._busList = busList;
            return cpu;
        }
    }
}
