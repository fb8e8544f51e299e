/*
 * Stores up to 255 integer x/y positions with a count. The array slots start null, and each must
 * be filled before it is used.
 */
namespace MelraLia
{
    public class M_LOCKDATA_T
    {
        public int xPos = 0;
        public int yPos = 0;
    }

    public class M_LOCKDATA_ARR
    {
        public int PosNum = 0;
        public M_LOCKDATA_T[] m_LockData;

        public M_LOCKDATA_ARR()
        {
            m_LockData = new M_LOCKDATA_T[255];
            PosNum = 0;
        }
    }
}
