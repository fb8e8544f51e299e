/*
 * Plain data holder for one shaft of a device: its name and an Enable byte copied from the service
 * message.
 */
namespace FusionClient.Model
{
    public class Shaft
    {
        private string _name;

        private byte _enable;

        public Shaft()
        {

        }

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
