/*
 * Holds one SDO configuration error: node ID, a count and an error code.
 */
namespace SyvaTia.Model
{
    public class CANopenSDOCfgError
    {
        public int NodeId;
        public int Count;
        public int ErrorCode;
    }
}
