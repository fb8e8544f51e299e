/*
 * Holds one device's IP address and port, with its shafts in an ordered list that Handler fills
 * from the service message.
 */
using System.Collections.Generic;
using System.Linq;

namespace FusionClient.Model
{
    public class Device
    {
        private string _ip;
        private ushort _port;
        private IList<Shaft> _collection;

        public Device()
        {
            _collection = new List<Shaft>();
        }
        public string IP
        {
            get { return _ip; }
            set { _ip = value; }
        }
        public ushort Port
        {
            get { return _port; }
            set { _port = value; }
        }
        /// <summary>
        /// Null shafts are ignored, so Size counts only real entries.
        /// </summary>
        public void Add(Shaft shaft)
        {
            if (shaft != null)
            {
                _collection.Add(shaft);
            }
        }
        public int Size()
        {
            // Returns 0 once Collection has been set to null.
            return _collection != null ? _collection.Count : 0;
        }
        public Shaft GetAt(int index)
        {
            // ElementAt throws ArgumentOutOfRangeException for an index outside 0 to Size() - 1.
            return _collection != null ? _collection.ElementAt<Shaft>(index) : null;
        }
        public IList<Shaft> Collection
        {
            get { return _collection; }
            // Replaces the list outright, dropping the constructor's list, and accepts null.
            set { _collection = value; }
        }
    }
}
