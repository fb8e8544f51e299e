/*
 * Holds seven descriptive strings that SlaveInfo.InitUI copies one-to-one into its value labels;
 * no field is validated or defaulted.
 */
namespace DralaRa.EthernetIP
{
    public class InfoModel
    {
        public string InfoName { get; set; }

        public string Vendor { get; set; }

        public string GroupValue { get; set; }

        public string TypeValue { get; set; }

        public string IDValue { get; set; }

        public string Version { get; set; }

        public string Description { get; set; }

    }
}
