/*
 * Groups local and peer address records with a network status and a local network type. Both
 * numbers start at -1, and both address objects are created in the constructor.
 */
using System.Security.Principal;
using System.Security.Policy;

namespace MelraLia
{
    public class M_CommonNetStatus
    {
        public M_AddrInfo stLocalAddrInfo;
        public M_AddrInfo stPeerAddrInfo;
        public int nNetStatus;
        public int nLocalNetType;

        public M_CommonNetStatus()
        {
            stLocalAddrInfo = new M_AddrInfo();
            stPeerAddrInfo = new M_AddrInfo();
            nNetStatus = -1;
            nLocalNetType = -1;
        }
    };
}
