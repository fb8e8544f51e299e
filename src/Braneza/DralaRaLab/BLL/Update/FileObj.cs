/*
 * Holds one file's bare name, which FolderObj stores and later joins back onto its parent folder's
 * path.
 */
namespace Braneza.DralaRaLab.BLL.Update
{
    public class FileObj
    {
        private string _name;

        public FileObj()
        {
        }

        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                _name = value;
            }
        }
    }
}
