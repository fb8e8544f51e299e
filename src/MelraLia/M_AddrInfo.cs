/*
 * Pairs a 16-byte IP text buffer with a port that stays -1 until it is assigned.
 */
namespace MelraLia
{
    public class M_AddrInfo
    {
        public sbyte[] sIP;
        public int nPort;

        public M_AddrInfo()
        {
            sIP = new sbyte[16];
            nPort = -1;
        }
    };
}
