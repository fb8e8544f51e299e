/*
 * Base implementation of IHardwareDevice that stores a device's rack and slot, model string,
 * device and bus type, description, picture name and identification. Draw, CreateTextObj and
 * AddDeviceConfigurationData are empty virtual hooks for derived types.
 * DrawingScaleMappingToNormalSpec, SetDeviceDrawingScale, InitModuleConfigruationBaseInfo and
 * SetTextContent are empty and not virtual. PictureName is the only setter that does more than
 * assign a field: it also pushes the path into the attached graphic when that graphic is a
 * picture.
 */
using SyvaTia.Model;
using System.Drawing;

namespace SyvaTia.IBusiness
{
    public class HdWareDevBase : IHardwareDevice
    {
        public const int SLOT_NUM_TOTAL = 19;
        public const int SEL_BORDER_WIDTH = 2;

        protected string _sDevModel;
        protected IGraphicDrawing _graphic;
        protected int _portNo;
        /// <summary>
        /// Starts at -1, so a device made with the parameterless constructor reports rack -1 and
        /// slot -1 until RACKNO and SLOTNO are set.
        /// </summary>
        protected int _nRackNo = -1;
        protected int _slotNo = -1;
        protected HwDevType _devType;
        protected DevBusType _busNetworkTopology;
        protected string _sDeviceDescription;
        protected string _sPictureName;
        protected DeviceIdentification _deviceIdentification;
        /// <summary>
        /// Public and also reached through SELECTED, so writing either one changes the same value.
        /// </summary>
        public bool _bSelected;

        public HdWareDevBase()
        {
        }
       /// <summary>
       /// Stores a clone of di rather than the caller's instance, so later edits to di do not reach
       /// this device. di must not be null, because ObjectClone is called on it unconditionally.
       /// Port number, bus type and graphic are not set by this constructor.
       /// </summary>
       public HdWareDevBase(int nRackNo, int nSlotNo, string sDevModel, HwDevType dt, string sDeviceDescription, string sPictureName, DeviceIdentification di)
        {
            _nRackNo = nRackNo;
            _slotNo = nSlotNo;
            _sDevModel = sDevModel;
            _devType = dt;
            _sDeviceDescription = sDeviceDescription;
            _sPictureName = sPictureName;
            _deviceIdentification = di.ObjectClone();
        }

        public int PortNo
        {
            get
            {
                return _portNo;
            }
            set
            {
                _portNo = value;
            }
        }

        public DeviceIdentification Identification
        {
            get
            {
                return _deviceIdentification;
            }
        }

        /// <summary>
        /// Read-only, so the description can only come from the full constructor. A device built
        /// with the parameterless constructor reports null here.
        /// </summary>
        public string DeviceDescriptioin
        {
            get
            {
                return _sDeviceDescription;
            }
        }

        public string PictureName
        {
            get
            {
                return _sPictureName;
            }
            set
            {
                _sPictureName = value;
                // The graphic's path is updated only when a graphic exists and its runtime type
                // implements IPictrure. Otherwise only the stored name changes.
                if(_graphic != null && typeof(IPictrure).IsAssignableFrom(_graphic.GetType()))
                {
                    ((IPictrure)_graphic).PicPath = _sPictureName;
                }
            }
        }

        virtual public void CreateTextObj()
        {
        }

        public bool SELECTED
        {
            get
            {
                return _bSelected;
            }
            set
            {
                _bSelected = value;
            }
        }

        /// <summary>
        /// RACKNO is virtual so derived devices can change how it is read or stored; SLOTNO is not
        /// virtual.
        /// </summary>
        virtual public int RACKNO
        {
            get
            {
                return _nRackNo;
            }
            set
            {
                _nRackNo = value;
            }
        }

        public int SLOTNO
        {
            get
            {
                return _slotNo;
            }
            set
            {
                _slotNo = value;
            }
        }


        public HwDevType DEVTYPE
        {
            get
            {
                return _devType;
            }
            set
            {
                _devType = value;
            }
        }

        public DevBusType DevBusType
        {
            get
            {
                return _busNetworkTopology;
            }
            set
            {
                _busNetworkTopology = value;
            }
        }

        public string DevModel
        {
            get
            {
                return _sDevModel;
            }

            set
            {
                _sDevModel = value;
            }
        }



        public void DrawingScaleMappingToNormalSpec()
        {
          
        }

        public void SetDeviceDrawingScale()
        {

        }

        public void InitModuleConfigruationBaseInfo()
        {
        }

        virtual public void AddDeviceConfigurationData()
        {
        }

        virtual public void Draw(Graphics g)
        {
        }


        public void SetTextContent(string sText)
        {
        }

        /// <summary>
        /// Returns null unless a derived type overrides it, so cloning a plain HdWareDevBase yields
        /// no copy.
        /// </summary>
        virtual public IHardwareDevice ObjectClone()
        {
            return null;
        }
    }
}
