/*
 * Holds what a copy operation records about one device: its configuration kind, its own and its
 * parent's device type, whether it is an empty rack, and two byte arrays of data. Each property
 * reads and writes its backing field directly with no checks. The arrays are kept by reference, so
 * changing an array after setting it changes what this object holds.
 */
using SyvaTia.Model;
namespace SyvaTia.IBusiness
{
    public class DeviceCopiedInformation : IDeviceCopiedInformation
    {
        private ConfigType _configurationType;
        private HwDevType _parentType;
        private HwDevType _devType;
        private bool _bIsEmptyRack;
        /// <summary>
        /// Exposed as DeviceObjStream. This class never reads these bytes, and a null value is
        /// stored as given.
        /// </summary>
        private byte[] _devObjStream;
        /// <summary>
        /// Exposed as CopiedDeviceArchive and kept separate from DeviceObjStream. It is stored as
        /// given, with no length or null check.
        /// </summary>
        private byte[] _copiedDeviceArchive;

        public byte[] CopiedDeviceArchive
        {
            get
            {
                return _copiedDeviceArchive;
            }
            set
            {
                _copiedDeviceArchive = value;
            }
        }

        public byte[] DeviceObjStream
        {
            get
            {
                return _devObjStream;
            }
            set
            {
                _devObjStream = value;
            }
        }

        /// <summary>
        /// The name ConifgDeviceType is fixed by IDeviceCopiedInformation, so renaming it here
        /// alone would break the interface implementation.
        /// </summary>
        public ConfigType ConifgDeviceType
        {
            get
            {
                return _configurationType;
            }
            set
            {
                _configurationType = value;
            }
        }

        public HwDevType ParentDeviceType
        {
            get
            {
                return _parentType;
            }
            set
            {
                _parentType = value;
            }
        }

        public HwDevType DeviceType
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

        public bool IsEmptyRack
        {
            get
            {
                return _bIsEmptyRack;
            }
            set
            {
                _bIsEmptyRack = value;
            }
        }

    }
}
