/*
 * A named shaft of a device with a byte Enable value, which Handler copies unchanged into the
 * reply's ShaftDetail.
 */
namespace FusionServer.Model
{
    public class Shaft
    {
        private string _name;
        private byte _enable;

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
        public byte Enable
        {
            get { return _enable; }
            set { _enable = value; }
        }

    }
}
