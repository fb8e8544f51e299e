/*
 * Ordered container of Device objects that Handler builds and hands to the interactor; null
 * entries are ignored.
 */
using System.Collections.Generic;
using System.Linq;

namespace FusionClient.Model
{
    public class Devices
    {
        private IList<Device> _collection;

        public Devices()
        {
            _collection = new List<Device>();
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
            // Returns 0 once Collection has been set to null.
            return _collection != null ? _collection.Count : 0;
        }
        public Device GetAt(int index)
        {
            // An index outside 0 to Size() - 1 makes ElementAt throw.
            return _collection != null ? _collection.ElementAt<Device>(index) : null;
        }
        public IList<Device> Collection
        {
            get { return _collection; }
            set { _collection = value; }
        }
    }
}
