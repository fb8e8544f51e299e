/*
 * Holds one shared vendor identifier, kept as a string constant.
 */
namespace DralaRa.EtherCAT
{
    public class ConstantECAT
    {
        public const string VendorIdBraneza = "1048576";
    }
}
