/*
 * Wraps one 12-byte state text buffer, zeroed on creation.
 */
using MMicroSoftDataService;

namespace MelraLia
{
    public class M_SERVOSTATEITEM
    {
        public sbyte[] cStateItem;
        public M_SERVOSTATEITEM()
        {
            cStateItem = new sbyte[12];
        }
    }
}
