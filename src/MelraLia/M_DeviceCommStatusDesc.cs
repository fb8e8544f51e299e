/*
 * Two plain holders: M_ECatPdoLostInfo keeps three 16-bit loss counters that start at 0, and
 * M_DeviceCommStatusDesc keeps per-interface status strings.
 */
namespace MelraLia
{
    public class M_ECatPdoLostInfo
    {
        public ushort u16TotalLostCount;
        public ushort u16ContinueLostCount;
        public ushort u16LostFlag;

        public M_ECatPdoLostInfo()
        {
            // The counters are ushort, so incrementing past 65535 wraps back to 0 in an unchecked
            // context.
            u16TotalLostCount = 0;
            u16ContinueLostCount = 0;
            u16LostFlag = 0;
        }
    }

    public class M_DeviceCommStatusDesc
    {
        public string strRCEth1Status;
        public string strRCEth2Status;
        public string strRCUSBStatus;
        public string strRCSDCardStatus;
        public string strRCECat1Status;
        public string strRCIRLink1Status;

        public string strReserved1;
        public string strReserved2;
        public M_DeviceCommStatusDesc()
        {
            // Only the six interface strings start empty; strReserved1 and strReserved2 are left
            // null.
            strRCEth1Status = "";
            strRCEth2Status = "";
            strRCUSBStatus = "";
            strRCSDCardStatus = "";
            strRCECat1Status = "";
            strRCIRLink1Status = "";
        }
    };
}
