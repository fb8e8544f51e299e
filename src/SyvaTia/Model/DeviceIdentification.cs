/*
 * Identity record for a bus device: id, numeric type, version, name, a Guid and an insert index.
 * The properties only pass values to and from private fields, and ObjectClone returns a separate
 * instance with the same values.
 */
using System;

namespace SyvaTia.Model
{
    public class DeviceIdentification
    {
        private string _strDeviceId;
        private int _nDeviceType;
        private string _strDeviceVersion;
        private string _strDeviceName;
        public Guid DevGuid;
        /// <summary>
        /// Starts at -1; no property exposes it, so inside this class only ObjectClone reads it.
        /// </summary>
        private int _nInsertIndex = -1;

        public DeviceIdentification()
        {
        }

        /// <summary>
        /// Copies every field, including _nInsertIndex, which outside code cannot reach without a
        /// property.
        /// </summary>
        public DeviceIdentification ObjectClone()
        {
            DeviceIdentification tempIdentification = new DeviceIdentification();
            tempIdentification.DevGuid = this.DevGuid;
            tempIdentification._nDeviceType = this._nDeviceType;
            tempIdentification._strDeviceId = this._strDeviceId;
            tempIdentification._strDeviceVersion = this._strDeviceVersion;
            tempIdentification.DeviceName = this.DeviceName;
            tempIdentification._nInsertIndex = this._nInsertIndex;
            return tempIdentification;
        }

        public string Id
        {
            get { return _strDeviceId; }
            set { _strDeviceId = value; }
        }

        public int Type
        {
            get { return _nDeviceType; }
            set { _nDeviceType = value; }
        }

        public string Version
        {
            get { return _strDeviceVersion; }
            set { _strDeviceVersion = value; }
        }

        public string DeviceName
        {
            get { return _strDeviceName; }
            set { _strDeviceName = value; }
        }
    }
}
