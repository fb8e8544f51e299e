/*
 * Holds one device's IP, port and ordered shafts, which Handler reads by index through Size and
 * GetAt. Add skips nulls. If Collection is set to null, Size gives 0 and GetAt gives null. GetAt
 * throws ArgumentOutOfRangeException outside 0 to Size() - 1.
 */
using System.Collections.Generic;
using System.Linq;

namespace FusionServer.Model
{
    public class Device
    {
        private string _ip;
        private ushort _port;
        private IList<Shaft> _collection = new List<Shaft>();

        public Device()
        {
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
        public void Add(Shaft shaft)
        {
            if (shaft != null)
            {
                _collection.Add(shaft);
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

        public Shaft GetAt(int index)
        {
            if (_collection != null)
            {
                return _collection.ElementAt(index);
            }
            return null;
        }


        /// <summary>
        /// Exposes the live list, so changes made through it show up in Size and GetAt.
        /// </summary>
        public IList<Shaft> Collection
        {
            get { return _collection; }
            set { _collection = value; }
        }
    }
}
