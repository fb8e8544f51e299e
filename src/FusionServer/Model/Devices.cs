/*
 * Ordered list of Device entries returned by the host's OnGetDeviceInfo, which Handler walks by
 * index with Size and GetAt. Add skips nulls, a null Collection reads as empty, and an
 * out-of-range index makes GetAt throw ArgumentOutOfRangeException.
 */
using System.Collections.Generic;
using System.Linq;

namespace FusionServer.Model
{
    public class Devices
    {
        private IList<Device> _collection = new List<Device>();

        public Devices()
        {
        }

        public void Add(Device deviceDetail)
        {
            if (deviceDetail != null)
            {
                _collection.Add(deviceDetail);
            }
        }

        public int Size()
        {
            if (_collection != null)
            {
                return _collection.Count;
            }
            return 0;
        }

        public Device GetAt(int index)
        {
            if (_collection != null)
            {
                return _collection.ElementAt(index);
            }
            return null;
        }


        public IList<Device> Collection
        {
            get { return _collection; }
            set { _collection = value; }
        }
    }
}
